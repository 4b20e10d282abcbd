/*
 * Finds a customer's payment-checkout records that still have money outstanding and whose linked
 * stock item is not yet checked out to the customer. It returns them as view rows and also reports
 * the summed NotRPMoney through an out parameter. The query is built once and run twice: once for
 * the total and once for the list.
 */
namespace ZalbeRio.BLL
{
    using ZalbeRio.Data;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Transactions;

    public partial class CheckOutManager : BaseManager
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<VPaymentCheckoutList> GetCustomerNoCheckout(int customerId, out decimal notRPMoney)
        {
            IQueryable<VPaymentCheckoutList> source;
            ServiceDBEntities insDbContext = DbContextHelper.InsDbContext;
            // This is an inner join on SerialNumber. A payment with no matching stock row is
            // dropped, and one matching several stock rows appears once per match.
            var query = from p in insDbContext.TPaymentCheckout
                         join sd in insDbContext.TStockDetails on p.SerialNumber equals sd.SerialNumber
                         select new
                         {
                             p = p,
                             sd = sd
                         };
            // Rows are ordered oldest first. A row is kept only when NotRPMoney exceeds RPMoney:
            // 100 and 40 stays, while 100 and 100 is excluded.
            source = from x in query
                      orderby x.p.CreatedDt
                      where (((x.p.ObjectType == (int)ObjectType.Customer) && (x.p.ObjectId == customerId)) && ((x.p.SerialNumber != null) && (x.p.SerialNumber != ""))) && ((x.sd.IsCheckoutCustomer == false) && ((x.p.NotRPMoney - x.p.RPMoney) > 0M))
                      select new VPaymentCheckoutList
                      {
                          // Every returned row starts with Select set to false.
                          Select = false,
                          CreatedDt = x.p.CreatedDt,
                          CreatedUser = x.p.CreatedUser,
                          Summary = x.p.Summary,
                          SerialNumber = x.p.SerialNumber,
                          PaymentCode = x.p.PaymentCode,
                          ProductGuid = x.p.ProductGuid,
                          ProductName = x.p.ProductName,
                          ObjectType = x.p.ObjectType,
                          ObjectId = x.p.ObjectId,
                          NotRPMoney = x.p.NotRPMoney,
                          RPMoney = x.p.RPMoney,
                          TotalMoney = x.p.TotalMoney,
                          Remark = x.p.Remark,
                          CheckState = x.p.CheckState,
                          CheckUser = x.p.CheckUser,
                          CheckDt = x.p.CheckDt,
                          Enabled = x.p.Enabled,
                          BusinessType = x.p.BusinessType
                      };
            // This sums the full NotRPMoney, not the outstanding difference. DefaultIfEmpty makes
            // the total 0 when no rows match.
            notRPMoney = source.Select<VPaymentCheckoutList, decimal>(p => p.NotRPMoney).DefaultIfEmpty<decimal>(0M).Sum();
            return source.ToList<VPaymentCheckoutList>();
        }
    }
}

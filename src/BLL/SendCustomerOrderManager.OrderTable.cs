/*
 * Exposes send-order rows from the database context as VSendCustomerOrder objects, copying each
 * listed field of TSendCustomerOrder unchanged. The result stays an IQueryable, so code in this
 * partial class can add filters, sorting or paging that the provider folds into a single query.
 */
using System.Linq;
using System.Web;
using System.Data.Entity;
using ZalbeRio.Data;

#pragma warning disable CS1591

namespace ZalbeRio.BLL
{
    public partial class SendCustomerOrderManager : BaseOrderManager
    {
        /// <summary>
        /// Private and static, so only this class builds on it; each read returns a fresh query
        /// that has not yet run.
        /// </summary>
        private static IQueryable<VSendCustomerOrder> SendCustomerOrderTable
        {
            get
            {
                // Entity Framework translates this projection into SQL, so only these columns are
                // selected and no rows are read until the query is enumerated.
                return DbContextHelper.InsDbContext.TSendCustomerOrder.Select(x => new VSendCustomerOrder
                {
                    OrderId = x.OrderId,
                    ShopId = x.ShopId,
                    OrderCode = x.OrderCode,
                    OrderDt = x.OrderDt,
                    CustomerId = x.CustomerId,
                    CustomerName = x.CustomerName,
                    CustomerUser = x.CustomerUser,
                    CustomerMobile = x.CustomerMobile,
                    CustomerAddress = x.CustomerAddress,
                    CustomerWebType = x.CustomerWebType,
                    CustomerWebId = x.CustomerWebId,
                    OrderUser = x.OrderUser,
                    TotalQuantity = x.TotalQuantity,
                    TotalMoney = x.TotalMoney,
                    CheckDt = x.CheckDt,
                    CheckState = x.CheckState,
                    CheckUser = x.CheckUser,
                    CreatedDt = x.CreatedDt,
                    UpdatedDt = x.UpdatedDt,
                    CreatedUser = x.CreatedUser,
                    UpdatedUser = x.UpdatedUser,
                    Remark = x.Remark,
                    OrderGuid = x.OrderGuid,
                    CRK = x.CRK
                });
            }
        }
    }
}

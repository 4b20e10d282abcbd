using System.Data.Entity;
using System.Linq;
using ZalbeRio.Data;
using System.Linq.Expressions;
using System.Collections.Generic;

namespace ZalbeRio.BLL
{
    public partial class CustomerReturnOrderManager : BaseOrderManager
    {
        public static VCustomerReturnOrderList Get(string serialNumber)
        {
            var list = ListTable.Where(cp => cp.SerialNumber == serialNumber).FirstOrDefault();
            return list;
        }
        public static int GetOrderId(string serialNumber)
        {
            using (ServiceDBEntities context = new ServiceDBEntities())
            {
                DbSet<TCustomerReturnOrder> DataTable1 = context.TCustomerReturnOrder;
                DbSet<TCustomerReturnOrderDetails> DataTable2 = context.TCustomerReturnOrderDetails;

                var query = DataTable1.Join(DataTable2,
                    a => a.OrderId,
                    b => b.OrderId,
                    (o, d) => new { o, d })
                    .Where(cp => cp.d.SerialNumber == serialNumber);

                return query.Select(o => o.o.OrderId).FirstOrDefault();
            }
        }

        public static List<VCustomerReturnOrderList> GetCanSendCustomerProductList(int customerId, int? crkType)
        {
            var query = ListTable.Where(cp => cp.CustomerId == customerId && cp.CheckState == true && cp.StockQuantity > 0
                && (cp.IsRepair == false || cp.SupplierReturnState == 39))
                .OrderByDescending(o => o.OrderId);

            return query.ToList();
        }
    }
}

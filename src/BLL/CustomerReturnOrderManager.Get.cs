/*
 * Looks up customer return orders by serial number and lists a customer's checked, in-stock rows
 * that can be sent.
 */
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
            // Yields the type's default when no row has this serial number.
            return ListTable.Where(cp => cp.SerialNumber == serialNumber).FirstOrDefault();
        }
        public static int GetOrderId(string serialNumber)
        {
            using (ServiceDBEntities context = new ServiceDBEntities())
            {
                DbSet<TCustomerReturnOrder> orders = context.TCustomerReturnOrder;
                DbSet<TCustomerReturnOrderDetails> orderDetails = context.TCustomerReturnOrderDetails;

                // Inner join on OrderId, so the serial number is matched against detail lines
                // rather than order headers.
                var query = orders.Join(orderDetails,
                    a => a.OrderId,
                    b => b.OrderId,
                    (o, d) => new { o, d })
                    .Where(cp => cp.d.SerialNumber == serialNumber);

                // Returns 0 when no detail line matches.
                return query.Select(o => o.o.OrderId).FirstOrDefault();
            }
        }

        public static List<VCustomerReturnOrderList> GetCanSendCustomerProductList(int customerId, int? crkType)
        {
            // Rows under repair qualify only once their supplier return state is
            // SupplierReturnOrderCheck; the largest OrderId comes first.
            var query = ListTable.Where(cp => cp.CustomerId == customerId && cp.CheckState == true && cp.StockQuantity > 0
                && (cp.IsRepair == false || cp.SupplierReturnState == (int)RepairState.SupplierReturnOrderCheck))
                .OrderByDescending(o => o.OrderId);

            return query.ToList();
        }
    }
}

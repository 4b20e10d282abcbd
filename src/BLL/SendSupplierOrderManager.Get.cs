/*
 * Looks up supplier orders in two ways: by order id, returning a single list row, and by detail
 * serial number, returning the id of the order that owns it.
 */
using System.Linq;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    public partial class SendSupplierOrderManager : BaseOrderManager
    {
        public static VSendSupplierOrderList Get(int orderId)
        {
            VSendSupplierOrderList result = null;
            {
                var query = ListTable.Where(it => it.OrderId == orderId);
                // If several rows share the order id, the one with the greatest ProductGuid wins;
                // with no match the result stays null.
                result = query.OrderByDescending(it => it.ProductGuid).FirstOrDefault();
            }
            return result;
        }

        public static int GetOrderId(string serialNumber)
        {
            var db = DbContextHelper.InsDbContext;
            int result = 0;
            {
                var masterTable = db.TSendSupplierOrder;
                var detailTable = db.TSendSupplierOrderDetails;
                var join = masterTable.Join(detailTable, o => o.OrderId, d => d.OrderId, (o, d) => new { o, d });
                var query = join.Where(it => it.d.SerialNumber == serialNumber);
                // Yields 0 when no detail has this serial number; if several match, the first
                // order id the query returns is used.
                result = query.Select(it => it.o.OrderId).FirstOrDefault();
            }
            return result;
        }
    }
}

/*
 * Looks up supplier return orders and their detail lines by order id, serial number, order code or
 * product guid. Each method filters a queryable source and takes its first match, giving null (or
 * 0 for an id) when nothing matches. GetOrderId joins orders to detail lines through the entity
 * context, while the others read OrderTable, DetailsTable, ListTable or SendSupplierOrderManager's
 * list.
 */
using System.Collections.Generic;
using System.Linq;
using ZalbeRio.Data;


using System.Linq.Expressions;
using System.Data.SqlClient;


namespace ZalbeRio.BLL
{
    public partial class SupplierReturnOrderManager : BaseOrderManager
    {
        /// <summary>
        /// Header and details come from two separate queries, so details is still set, as an empty
        /// list if no lines exist, even when the order is not found.
        /// </summary>
        public static VSupplierReturnOrder Get(int orderId, out List<VSupplierReturnOrderDetails> details)
        {
            VSupplierReturnOrder order;

            order = OrderTable.FirstOrDefault(p => p.OrderId == orderId);
            details = DetailsTable.Where(p => p.OrderId == orderId).ToList();
            return order;
        }

        public static VSupplierReturnOrderList Get(int orderId)
        {
            return ListTable.FirstOrDefault(p => p.OrderId == orderId);
        }

        public static VSupplierReturnOrderList Get(string serialNumber)
        {
            IQueryable<VSupplierReturnOrderList> query;
            query = ListTable.Where(p => p.SerialNumber == serialNumber);
            return query.FirstOrDefault();
        }

        public static int GetOrderId(string serialNumber)
        {
            ServiceDBEntities db;
            db = DbContextHelper.InsDbContext;

            // Inner join: one row per detail line, so orders without lines are never returned.
            var joined = db.TSupplierReturnOrder.Join(
                db.TSupplierReturnOrderDetails,
                p => p.OrderId,
                p => p.OrderId,
                (p, d) => new { o = p, d = d });

            var query = joined.Where(p => p.d.SerialNumber == serialNumber);

            // Returns 0 when no detail line has this serial number.
            return query.Select(p => p.o.OrderId).FirstOrDefault();
        }

        public static VSupplierReturnOrderDetails GetDetailByProductGuid(string productGuid)
        {
            return DetailsTable.FirstOrDefault(p => p.ProductGuid == productGuid);
        }

        public static VSupplierReturnOrder GetOrder(string orderCode)
        {
            IQueryable<VSupplierReturnOrder> query = OrderTable.Where(p => p.OrderCode == orderCode);
            return query.FirstOrDefault();
        }

        public static VSendSupplierOrderList GetProductByGuidOrBarCode(string value)
        {
            IQueryable<VSendSupplierOrderList> query;
            query = SendSupplierOrderManager.ListTable;

            // A null or empty value returns null without querying.
            if (string.IsNullOrEmpty(value)) return null;


            // One value is compared against both barcode and product guid.
            query = query.Where(p => p.BarCode == value || p.ProductGuid == value);

            return query.FirstOrDefault();
        }
    }
}

/*
 * Looks up orders sent to suppliers and their detail rows by order id, serial number or order
 * code, and lists customer-return items a supplier can be sent, all as static queries over the
 * class's shared tables.
 */
using System.Collections.Generic;
using System.Linq;
using ZalbeRio.Data;
using System.Runtime.CompilerServices;

namespace ZalbeRio.BLL
{
    public partial class SendSupplierOrderManager : BaseOrderManager
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static VSendSupplierOrder Get(int orderId, out List<VOrderDetails> details)
        {
            VSendSupplierOrder order = null;
            order = OrderTable.Where(p => p.OrderId == orderId).FirstOrDefault();

            // Details load even when no order matches, so a missing order gives null with a
            // possibly empty list.
            details = DetailsTable.Where(p => p.OrderId == orderId).ToList();
            return order;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static VOrderDetails GetDetail(string serialNumber)
        {
            // Returns the first match, or null when no detail has this serial number.
            VOrderDetails item = DetailsTable.Where(p => p.SerialNumber == serialNumber).FirstOrDefault();
            return item;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static VSendSupplierOrder GetOrder(string orderCode)
        {
            VSendSupplierOrder item = OrderTable.Where(p => p.OrderCode == orderCode).FirstOrDefault();
            return item;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<VCustomerReturnOrderList> GetCanSendSupplierList(int supplierId)
        {
            // Each Where below narrows one query, which runs only at ToList, so an item must pass
            // every condition.
            IQueryable<VCustomerReturnOrderList> detailTable = CustomerReturnOrderManager.ListTable;

            detailTable = detailTable.Where(p => p.SupplierId == supplierId);

            detailTable = detailTable.Where(p => p.CheckState == true);

            // Items with zero or negative stock are excluded.
            detailTable = detailTable.Where(p => p.StockQuantity > 0);

            detailTable = detailTable.Where(p => p.IsRepair == true);

            detailTable = detailTable.Where(p => p.CustomerReturnState == (int)RepairState.CustomerReturnOrderCheck);

            detailTable = detailTable.Where(p => p.ProductStream == (int)ProductStream.CustomerReturn);

            return detailTable.ToList();
        }


    }
}

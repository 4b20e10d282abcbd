/*
 * Copies the send-supplier order's supplier onto the product detail and delegates to the shared
 * SaveProduct with the SendSupplierOrder state, in the same way as the customer return path.
 */
using System.Collections.Generic;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    public partial class SendSupplierOrderManager
    {
        /// <summary>
        /// 保存送厂返修单的产品、费用和运费
        /// </summary>
        private static ReturnInfo UpdateOrderDetails(ServiceDBEntities db, TSendSupplierOrder order, VOrderDetails detail, List<TFeeOrder> payOrders, List<VShippingOrder> shipOrders)
        {
            // The supplier is taken from the order, so the saved product is linked to whichever
            // supplier the order names.
            detail.SupplierId = order.SupplierId;
            detail.SupplierName = order.SupplierName;
            return SaveProduct(db, RepairState.SendSupplierOrder, order.OrderId, detail, payOrders, shipOrders);
        }
    }
}

/*
 * Helpers for the customer return order. One copies the order's customer onto the product detail
 * and then delegates to the shared SaveProduct with the CustomerReturnOrder state; the other maps
 * list rows to order details by serial number.
 */
using System.Collections.Generic;
using System.Linq;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    public partial class CustomerReturnOrderManager
    {
        /// <summary>
        /// 保存客户返修单的产品、费用和运费
        /// </summary>
        private static ReturnInfo UpdateStockDetails(ServiceDBEntities db, TCustomerReturnOrder order, VOrderDetails detail, List<TFeeOrder> payOrders, List<VShippingOrder> shipOrders)
        {
            // The customer fields are copied from the order so that SaveProduct stores them on the
            // product; for a new customer this is the id created in AddOrder.
            detail.CustomerId = order.CustomerId;
            detail.CustomerName = order.CustomerName;
            return SaveProduct(db, RepairState.CustomerReturnOrder, order.OrderId, detail, payOrders, shipOrders);
        }

        /// <summary>
        /// 转为订单明细
        /// </summary>
        public static List<VOrderDetails> GetOrderDetails(List<VCustomerReturnOrderList> list)
        {
            // Makes one GetStockDetail lookup per row, in list order; an empty list gives an empty
            // result.
            return list.Select(i => GetStockDetail(i.SerialNumber)).ToList();
        }
    }
}

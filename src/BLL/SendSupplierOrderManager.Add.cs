/*
 * Opens a send-to-supplier order for one product and offers a supplier lookup. AddOrder requires
 * the stock row to pass IsCanCheck for the CustomerReturn stream and to have a checked
 * customer-return state. It then saves the header and its single detail line and hands the rest to
 * UpdateOrderDetails. Finally it moves the product to the SendSupplier stream, and it completes
 * the transaction only when both steps report 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    public partial class SendSupplierOrderManager
    {
        /// <summary>
        /// 新增送厂返修单：产品须是已审核、在库的客户返件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnInfo AddOrder(TSendSupplierOrder order, VOrderDetails detail, List<TFeeOrder> payOrders, List<VShippingOrder> shipOrders)
        {
            VUser user = UserManager.CurrentUser;
            using (System.Transactions.TransactionScope ts = new System.Transactions.TransactionScope())
            {
                ServiceDBEntities db = DbContextHelper.InsDbContext;
                TStockDetails sd = db.TStockDetails.FirstOrDefault(p => p.SerialNumber == detail.SerialNumber);
                ReturnInfo ret = IsCanCheck(true, sd, ProductStream.CustomerReturn);
                if (ret.Code != 1)
                {
                    return ret;
                }
                // IsCanCheck covers only stock and stream; a return order still waiting for its
                // check leaves CustomerReturnState at 10 rather than 19, and is refused with -5.
                if (sd.CustomerReturnState != (int)RepairState.CustomerReturnOrderCheck)
                {
                    return new ReturnInfo(-5, string.Format("产品 {0} 的客户返件单未审核，不能送厂返修", sd.ProductGuid));
                }
                // The code is SC followed by a 14-digit timestamp down to the second.
                order.OrderCode = "SC" + DateTime.Now.ToString("yyyyMMddHHmmss");
                order.OrderGuid = Guid.NewGuid().ToString();
                order.ShopId = user.ShopId;
                order.CreatedDt = DateTime.Now;
                order.CreatedUser = user.UserName;
                db.TSendSupplierOrder.Add(order);
                // The header is saved first so its identity OrderId exists for the detail row.
                db.SaveChanges();
                db.TSendSupplierOrderDetails.Add(new TSendSupplierOrderDetails { OrderId = order.OrderId, DetailsIndex = 1, SerialNumber = sd.SerialNumber });
                db.SaveChanges();
                ret = UpdateOrderDetails(db, order, detail, payOrders, shipOrders);
                if (ret.Code == 1)
                {
                    ret = RepairStateManager.AddStreamRepairState(db, sd.SerialNumber, ProductStream.SendSupplier, RepairState.SendSupplierOrder, "");
                }
                if (ret.Code == 1)
                {
                    ts.Complete();
                }
                // There is no catch here: an exception leaves the method, and disposing the scope
                // without Complete rolls back what was saved.
                return ret;
            }
        }

        /// <summary>
        /// 按名称或编码查找厂家
        /// </summary>
        public static List<TSupplier> GetSupplierList(string search)
        {
            IQueryable<TSupplier> list = DbContextHelper.InsDbContext.TSupplier;
            // With no search text every supplier is returned; otherwise the name or code must
            // contain the text, and results are sorted by code.
            if (search.HasValue())
            {
                list = list.Where(s => s.SupplierName.Contains(search) || s.SupplierCode.Contains(search));
            }
            return list.OrderBy(s => s.SupplierCode).ToList();
        }
    }
}

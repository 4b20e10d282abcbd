/*
 * Saves edits to a send-to-supplier repair order and records its inspection acceptance.
 * UpdateOrder overwrites the header inside a TransactionScope, then passes the same context to
 * UpdateOrderDetails for the details, fee orders and shipping orders. The scope commits only if
 * both steps succeed. CheckYes first checks the order and one stock row joined through the order's
 * details. It then, in one scope, adds a repair-state record and an outbound log, marks the order
 * as checked, moves the stock rows to the checked state and refreshes the supplier fee.
 */
using ZalbeRio.Common;
using ZalbeRio.Data;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 送厂家返修 业务逻辑
    /// </summary>
    public partial class SendSupplierOrderManager : BaseOrderManager
    {
        /// <summary>
        /// 保存更改
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnInfo UpdateOrder(TSendSupplierOrder order, VOrderDetails detail, List<TFeeOrder> payOrders, List<VShippingOrder> shipOrders)
        {
            // Any return before ts.Complete() leaves the scope uncompleted, so all writes made
            // inside it are rolled back.
            int rows = 0;
            VUser user = UserManager.CurrentUser;
            using (System.Transactions.TransactionScope ts = new System.Transactions.TransactionScope())
            {
                TimeHelper timer = new TimeHelper();
                timer.Start(false);

                ServiceDBEntities db = DbContextHelper.InsDbContext;
                TSendSupplierOrder orderInfo = db.TSendSupplierOrder.Where(p => p.OrderId == order.OrderId).FirstOrDefault();
                if (orderInfo == null)
                {
                    return new ReturnInfo(-1, "当前订单可能已被删除，请检查");
                }
                orderInfo.OrderDt = order.OrderDt;
                orderInfo.SupplierId = order.SupplierId;
                orderInfo.SupplierName = order.SupplierName;
                orderInfo.SupplierUser = order.SupplierUser;
                orderInfo.SupplierMobile = order.SupplierMobile;
                orderInfo.SupplierAddress = order.SupplierAddress;
                orderInfo.TotalQuantity = order.TotalQuantity;
                orderInfo.TotalMoney = order.TotalMoney;
                orderInfo.OrderUser = order.OrderUser;
                // The shop comes from the logged-in user, not from the submitted order.
                orderInfo.ShopId = user.ShopId;

                orderInfo.UpdatedDt = DateTime.Now;
                orderInfo.UpdatedUser = user.UserName;
                orderInfo.Remark = order.Remark;

                // Only one written entry is accepted here; any other count is reported as a
                // deleted order.
                rows = db.SaveChanges();
                if (rows != 1)
                {
                    return new ReturnInfo(-1, "当前订单可能已被删除，请检查");
                }
                // Since the row was found by this id, the value is unchanged; it keeps the
                // caller's object consistent with the saved header.
                order.OrderId = orderInfo.OrderId;

                //记录时间消耗
                timer.Stop("更新送厂家返修单主表", true);
                timer.Start(false);
                // Runs on the same context inside the same scope, so a failed detail update also
                // discards the header change.
                ReturnInfo ret = UpdateOrderDetails(db, orderInfo, detail, payOrders, shipOrders);
                if (ret.Code != 1)
                {
                    return ret;
                }
                ts.Complete();

                //记录时间消耗
                timer.Stop("更新送厂家返修单从表", true);

                // On success, the message is the timing text rather than an empty string.
                return new ReturnInfo(1, timer.Message());
            }

        }

        /// <summary>
        /// 验货准入
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnInfo CheckYes(int orderId, bool value)
        {
            string userName = "";
            ServiceDBEntities db = null;
            ProductStream stream = ProductStream.SendSupplier;
            RepairState repairState = RepairState.SendSupplierOrderCheck;
            TSendSupplierOrder order = null;
            
            userName = UserManager.CurrentUser.UserName;
            db = DbContextHelper.InsDbContext;

            // These validation reads run before the transaction scope is opened.
            order = db.TSendSupplierOrder.Where(p => p.OrderId == orderId).FirstOrDefault();
            if (order == null)
            {
                return new ReturnInfo(-1, "该厂家返修单可能已被删除，请检查");
            }

            // A null or false CheckState lets the order continue.
            if(order.CheckState == true)
            {
                return new ReturnInfo(-2, "该厂家返修单已经验货，请检查");
            }

            var q = from sd in db.TStockDetails
                    join d in db.TSendSupplierOrderDetails on sd.SerialNumber equals d.SerialNumber
                    where d.OrderId == orderId
                    select sd;

            // Only the first stock row joined to the order's details is checked by the rules
            // below.
            TStockDetails stockDetail = q.FirstOrDefault();
            if (stockDetail == null)
            {
                return new ReturnInfo(-3, "可能已被删除，请检查");
            }

            // A quantity of zero or less means the item has already left stock through another
            // outbound action.
            if (stockDetail.StockQuantity <= 0)
            {
                string msg = string.Format("可能已被 销售出库、厂家返修出库、报废出库、调拨出库 等出库动作，编码{0}", stockDetail.ProductGuid);
                return new ReturnInfo(-4, msg);
            }

            if (stockDetail.ProductStream != (int)ProductStream.SendSupplier)
            {
                // The stored integer is turned back into the enum so that its display name can be
                // used in the message.
                ProductStream currentStream = (ProductStream)Enum.Parse(typeof(ProductStream), stockDetail.ProductStream.ToString());
                string msg = string.Format("序列号：{0}在库存中状态为{1}，可能已被后续动作处理", stockDetail.SerialNumber, currentStream.GetName());

                return new ReturnInfo(-1,msg);
            }

            if (stockDetail.SendSupplierState != (int)RepairState.SendSupplierOrder)
            {
                string msg = string.Format("序列号：{0}在库存中送厂家状态不符，可能已被后续动作处理", stockDetail.SerialNumber);
                
                return new ReturnInfo(-1, msg);
            }

            ReturnInfo ret = null;
            using (System.Transactions.TransactionScope ts = new System.Transactions.TransactionScope())
            {
                // Adds a SendSupplierOrderCheck record for the first serial number under the
                // SendSupplier stream.
                ret = RepairStateManager.AddStreamRepairState(db, stockDetail.SerialNumber, stream, repairState, "");
                if (ret.Code != 1)
                {
                    return ret;
                }

                // Writes an outbound log tied to the order's GUID; exactly one row must be
                // inserted.
                int rows = CRKOrderManager.AddCRKLog(db, stockDetail, CheckRecordKind.Out, order.OrderGuid, CheckState.CheckYes.GetName());
                if (rows != 1)
                {
                    return new ReturnInfo(-4, "生成出库单失败，请检查");
                }

                //更新单据验货信息
                TSendSupplierOrder orderInfo = db.TSendSupplierOrder.Where(p => p.OrderId == orderId).FirstOrDefault();
                orderInfo.CheckState = true;
                orderInfo.CheckUser = userName;
                orderInfo.CheckDt = DateTime.Now;
                rows = db.SaveChanges();
                if (rows != 1)
                {
                    return new ReturnInfo(-1, "该厂家返修单可能已被删除，请检查");
                }

                StringBuilder sql = new StringBuilder();
                sql.Append(@"update TStockDetails set ");
                // Every stock row whose serial number appears in this order's details gets the
                // checked state and the supplier fields copied from the header.
                sql.AppendFormat(@"SendSupplierState={0} ", (int)repairState);
                sql.Append(@",supplierOrderId = o.OrderId ,SupplierId = o.SupplierId ,SupplierName = o.SupplierName ");
                sql.Append(@"from TSendSupplierOrderDetails d join TSendSupplierOrder o on o.OrderId = d.OrderId ");
                // The orderId is an int, so it is formatted into the SQL as a number.
                sql.AppendFormat(@"where TStockDetails.SerialNumber = d.SerialNumber and d.OrderId = {0}", orderId);
                rows = db.Database.ExecuteSqlCommand(sql.ToString());

                //更新厂家加工费
                FeeOrderManager.SetSupplierPaymentMoney(db, stockDetail.SerialNumber);

                // If the bulk update touches no rows, the scope is not completed, so the repair
                // state, log and check flag are rolled back too.
                if (rows > 0)
                {
                    ts.Complete();
                    ret = new ReturnInfo(1, "");
                }
                else
                {
                    ret = new ReturnInfo(-2, "验货失败，送返失败");
                }
            }

            return ret;
        }


    }

}

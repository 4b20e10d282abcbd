/*
 * Approves a supplier return order in one transaction. It finds the stock item whose serial number
 * is on the order and lets a shared check decide whether approval may go ahead. For exchange
 * returns, it refuses when an exchanged-in product is already in stock. It then marks the order
 * checked, updates its detail rows with raw SQL, refreshes the item's repair state, adds a stream
 * entry and writes an inbound log. A failing step returns before Complete, so disposing the scope
 * rolls every write back.
 */
using System;
using System.Linq;
using System.Text;
using ZalbeRio.Data;
using System.Transactions;
using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    public partial class SupplierReturnOrderManager : BaseOrderManager
    {
        public static ReturnInfo CheckYes(int orderId)
        {
            string userName = UserManager.CurrentUser.UserName;

            ProductStream prodStream = ProductStream.SupplierReturn;
            RepairState repairState = RepairState.SupplierReturnOrderCheck;

            ServiceDBEntities ctx = DbContextHelper.InsDbContext;
            TStockDetails pItem;

            // Only the first matching stock row is used; an order with no joined detail leaves
            // pItem null, and that null is passed to the check as it is.
            pItem = (from d in ctx.TStockDetails
                     join od in ctx.TSupplierReturnOrderDetails
                     on d.SerialNumber equals od.SerialNumber
                     where od.OrderId == orderId
                     select d).FirstOrDefault();
            // Any code other than 1 stops approval before anything is written.
            ReturnInfo returnInfo = BaseOrderManager.IsCanCheck(true, pItem, prodStream);
            if (returnInfo.Code != 1)
                return returnInfo;

            // For exchange returns, a replacement serial with positive stock blocks approval, and
            // the message names its product id.
            if (pItem.SupplierReturnType == EnumExtensions.GetValue(OrderReturnType.Changed))
            {
                string productGuid = (from sd in ctx.TStockDetails
                                      join ex in ctx.TSupplierReturnExchangeProduct
                                      on sd.SerialNumber equals ex.DestSerialNumber
                                      where sd.StockQuantity > 0 && ex.SourceSerialNumber == pItem.SerialNumber
                                      select sd.ProductGuid).FirstOrDefault();
                if (StrExt.HasValue(productGuid))
                    return new ReturnInfo(-1, string.Format("产品 {0} 已过账，待审核 ", productGuid));
            }

            int rows = 0;
            using (TransactionScope trans = new TransactionScope())
            {
                TSupplierReturnOrder order = ctx.TSupplierReturnOrder.Where(o => o.OrderId == orderId).FirstOrDefault();
                if (order == null)
                    return new ReturnInfo(-1, "数据异常，审核单据序列号为空");

                int[] types = new int[] { EnumExtensions.GetValue(OrderReturnType.Changed), EnumExtensions.GetValue(OrderReturnType.GiveUp), EnumExtensions.GetValue(OrderReturnType.Return) };
                // An order that is already checked returns -2 without saving.
                if (order.CheckState == true)
                    return new ReturnInfo(-2, "该单据已审核，不能再次审核");
                else
                    order.CheckState = true;
                order.CheckDt = DateTime.Now;
                order.CheckUser = userName;

                // Exactly one saved row, the order itself, is expected; any other count returns
                // with the scope left uncompleted.
                rows = ctx.SaveChanges();
                if (rows != 1)
                    return new ReturnInfo(-1, "数据异常，审核单据序列号为空");

                StringBuilder sbSQL = new StringBuilder();
                // Changed, GiveUp and Return types mark the details as returned (1), and any other
                // type sets 0. Every detail of the order also gets the repair state value and the
                // database server's current time.
                if (types.Contains(pItem.SupplierReturnType))
                    sbSQL.Append("update TSupplierReturnOrderDetails set IsReturned = 1");
                else
                    sbSQL.Append("update TSupplierReturnOrderDetails set IsReturned = 0");
                sbSQL.AppendFormat(",CheckState = {0} ", EnumExtensions.GetValue(repairState));
                sbSQL.Append(",CheckDt = getdate()");
                sbSQL.Append(" where 1 = 1");
                sbSQL.AppendFormat(" and OrderId = {0} ", orderId);
                rows = ctx.Database.ExecuteSqlCommand(sbSQL.ToString());

                ReturnInfo stateInfo = RepairStateManager.UpdateRepairState(ctx, pItem.SerialNumber);
                if (stateInfo.Code != 1)
                    return new ReturnInfo(-1, stateInfo.Message);

                string remark = string.Empty;
                if (types.Contains(pItem.SupplierReturnType))
                    remark = ((OrderReturnType)Enum.Parse(typeof(OrderReturnType), pItem.SupplierReturnType.ToString())).ToString();

                ReturnInfo streamResult = RepairStateManager.AddStreamRepairState(ctx, pItem.SerialNumber, prodStream, repairState, remark);
                if (streamResult.Code != 1)
                    return streamResult;

                // The inbound log is tied to the order's guid, and any result other than one row
                // returns -4.
                rows = CRKOrderManager.AddCRKLog(ctx, pItem, CheckRecordKind.In, order.OrderGuid, CheckState.CheckYes.ToString());
                if (rows != 1)
                    return new ReturnInfo(-4, "写出库记录表失败！");

                if (rows > 0)
                {
                    // Commits the writes made through ctx and the raw SQL inside this scope.
                    trans.Complete();
                    return new ReturnInfo(1, "");
                }
                else
                    return new ReturnInfo(-2, "审核失败");
            }
        }

    }
}

/*
 * Approves an inbound order in one step so that it takes effect. It rejects missing or already
 * approved orders, then looks up a stock batch joined to the order's detail rows and requires that
 * batch to have positive quantity. Inside a TransactionScope it records a repair-state entry and
 * an approval log for that batch, then marks the order checked, first through the entity context
 * and then with a direct SQL update. Every failure comes back as a ReturnInfo code rather than an
 * exception.
 */
using System;
using System.Linq;
using System.Text;
using ZalbeRio.Common;
using ZalbeRio.Data;
using System.Data.Entity;
using System.Linq.Expressions;
using System.Web;
using System.Transactions;

namespace ZalbeRio.BLL
{
    public partial class CRKOrderManager
    {
        /// <summary>
        /// 审核入库订单，使之生效
        /// </summary>
        /// <param name="orderId">入库订单编号</param>
        /// <returns>操作结果</returns>
        public static ReturnInfo CheckInStockYes(int orderId)
        {
            // The record kind passed to AddCRKLog, marking the log entry as inbound.
            CheckRecordKind crk = CheckRecordKind.In;
            string userName = UserManager.CurrentUser.UserName;

            var serviceDb = DataCache.GetServiceDB();
            TCRKOrder order = serviceDb.TCRKOrder.Where(c => c.OrderId == orderId)
            .FirstOrDefault();
            if (order == null)
            {
                return new ReturnInfo((int)CommonReturnCode.NotFound, "入库表找不到该订单！");
            }
            // CheckState is compared with true, so an order whose state is false or unset can
            // still be approved.
            if (order.CheckState == true)
            {
                return new ReturnInfo((int)CommonReturnCode.Unknowerror, "订单已经生效了，无需重复操作！");
            }


            // Detail rows are matched to stock rows by SerialNumber, then filtered to this order.
            var detailStocks = from o in serviceDb.TCRKOrderDetails
                           join s in serviceDb.TStockDetails on o.SerialNumber equals s.SerialNumber
                           select new { d = o, sd = s };
            var orderStocks = from c in detailStocks
                           where c.d.OrderId == orderId
                           select c.sd;


            // Only the first matching stock row is used, even when the order has several detail
            // rows.
            var stockDetail = orderStocks.FirstOrDefault();
            if (stockDetail == null)
            {
                return new ReturnInfo((int)CommonReturnCode.ParamError, "出库流水批次找不到该订单！");
            }

            // Zero or negative stock quantity blocks approval, and the returned message carries
            // that batch's serial number.
            if (stockDetail.StockQuantity <= 0)
            {
                //查找批次号
                string log = "找到批次:" + stockDetail.SerialNumber;
                return new ReturnInfo((int)CommonReturnCode.ParamError, log);
            }

            #region --事务--
            //使用事务处理
            TransactionScope tran = new TransactionScope();
            // Any return inside this try skips Complete, so Dispose in the finally ends the scope
            // without committing it.
            try
            {
                int updateRows = 0;
                //更改返修状态表
                ReturnInfo stateResult = RepairStateManager.AddStreamRepairState(serviceDb, stockDetail.SerialNumber, ProductStream.Unknow, RepairState.Nothing, "检测通过，入库审核");
                // 单号检查失败信息
                if (stateResult.Code != (int)CommonReturnCode.Success)
                {
                    return stateResult;
                }

                // 增加日志记录
                updateRows = AddCRKLog(serviceDb, stockDetail, crk, order.OrderGuid, CheckState.CheckYes.GetName());
                // AddCRKLog must report exactly one affected row, or the approval stops here.
                if (updateRows != 1)
                {
                    return new ReturnInfo(-4, "TCRKLog记录新增失败！");
                }

                TCRKOrder updateCrk = (from crko in serviceDb.TCRKOrder where crko.OrderId == orderId select crko).FirstOrDefault();
                updateCrk.CheckState = true;
                updateCrk.CheckUser = userName;
                updateCrk.CheckDt = DateTime.Now;
                // SaveChanges must report exactly one changed row for the order's checked state,
                // user and time.
                updateRows = serviceDb.SaveChanges();
                if (updateRows != 1)
                {
                    return new ReturnInfo((int)CommonReturnCode.NotFound, "入库表找不到该订单！");
                }

                //更新记录
                StringBuilder sql = new StringBuilder();
                sql.Append("update TCRKOrder set CheckState=1, CheckDt=getdate()");
                sql.Append(",CheckUser=");
                sql.Append("CheckUser");
                sql.Append(" where");
                sql.AppendFormat(" OrderId={0}", orderId);
                // ExecuteSqlCommand returns the number of affected rows, so zero means no
                // TCRKOrder row has this OrderId.
                updateRows = serviceDb.Database.ExecuteSqlCommand(sql.ToString());
                if (updateRows <= 0)
                {
                    return new ReturnInfo((int)CommonReturnCode.Unknowerror, "TCRKOrder更新失败！");
                }

                // Complete marks the scope to commit when it is disposed in the finally block.
                tran.Complete();
            }
            finally
            {
                if (tran != null)
                {
                    tran.Dispose();
                }
            }
            #endregion
            return new ReturnInfo((int)CommonReturnCode.Success, "");
        }
    }
}

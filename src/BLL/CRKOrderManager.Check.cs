/*
 * Approves a stock in/out order by its id. CheckYes finds a stock detail matching one of the
 * order's serial numbers and refuses the order if there is none or it has no warehouse. Inside a
 * transaction it then marks the order checked, moves the order's serials into the order's
 * warehouse or clears their location, records a repair state entry and writes a log. Any return
 * before Complete leaves the transaction uncompleted, so its changes roll back.
 */
using ZalbeRio.Common;
using ZalbeRio.Data;
using System;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Text;
using System.Transactions;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 出入库订单管理类
    /// 负责订单审核等操作
    /// </summary>
    public partial class CRKOrderManager
    {

        /// <summary>
        /// 审核通过
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="crk"></param>
        /// <returns></returns>
        public static ReturnInfo CheckYes(int orderId, CheckRecordKind crk)
        {
            // Out is the default, and only CheckRecordKind.In switches to the incoming stream;
            // this value goes into the repair state entry.
            ProductStream ps = ProductStream.OutForService;
            if (crk == CheckRecordKind.In)
            {
                ps = ProductStream.InFromService;

            }

            string userName = UserManager.CurrentUser.UserName;

            ServiceDBEntities db = DbContextHelper.InsDbContext;

            var query = (from d in db.TCRKOrderDetails
                      join sdd in db.TStockDetails on d.SerialNumber equals sdd.SerialNumber
                      select new { d, sd = sdd });

            // Only the first matching detail is used, for the repair state and the log, while the
            // SQL below updates every serial on the order.
            ZalbeRio.Data.TStockDetails sd = query.Where(m => m.d.OrderId == orderId).Select(m => m.sd).FirstOrDefault();

            if (sd == null)
            {
                return new ReturnInfo(-3, "缺少订单对应的备件数据");

            }

            // A StockId of zero or less means no warehouse is assigned, so the order is refused
            // before anything changes.
            if (sd.StockId <= 0)
            {
                string msg = string.Format("没有找到序列号为：{0} 的备件在哪个仓，请在菜单【备件管理->维修备件管理->清点在库备件】中重新入库", sd.SerialNumber);
                return new ReturnInfo(-3, msg);

            }

            using (TransactionScope scope = new TransactionScope())
            {
                //-------操作开始--------

                int nCount = 0;

                ReturnInfo ri;


                ZalbeRio.Data.TCRKOrder order = db.TCRKOrder.Where(u => u.OrderId == orderId).FirstOrDefault();
                int count = 0;
                if (order == null)
                {
                    return new ReturnInfo(-1, "入库单号不存在");
                }
                else if (order.CheckState == true)
                {
                    return new ReturnInfo(-2, "该订单已经被出入库审核");
                }

                order.CheckState = true;
                order.CheckUser = userName;
                order.CheckDt = DateTime.Now;
                // The only change saved here is the order row, so any count other than 1 aborts.
                count = db.SaveChanges();

                if (count != 1)
                {
                    return new ReturnInfo(-1, "入库单号不存在");
                }

                //更新备件的仓库信息
                StringBuilder sbSql = new StringBuilder();
                sbSql.Append(@"UPDATE  [TStockDetails] ");
                if (crk == CheckRecordKind.In)
                {
                    // For an in order each serial takes CWCode and StockId from its order row; an
                    // out order sets them to '' and 0.
                    sbSql.Append(@"SET     [CWCode] = t.CWCode,
                                [StockId] = t.StockId ");
                }
                else
                {
                    sbSql.Append(@"SET     [CWCode] = '',
                                [StockId] = 0 ");
                }
                sbSql.Append(@"FROM TCRKOrderDetails details ");
                sbSql.Append(@"INNER JOIN TCRKOrder t ON details.OrderId = t.OrderId ");
                sbSql.AppendFormat(@"WHERE   TStockDetails.SerialNumber = details.SerialNumber AND t.OrderId = {0}", orderId);
                nCount = db.Database.ExecuteSqlCommand(sbSql.ToString());

                ri = RepairStateManager.AddStreamRepairState(db, sd.SerialNumber, ps, RepairState.Unknow, "");

                if (ri.Code != 1)
                {
                    return ri;
                }

                AddCRKLog(db, sd, crk, order.OrderGuid, CheckState.CheckYes.ToString());
                //--------事务结束--------
                if (nCount > 0)
                {
                    // Complete runs only when the SQL updated at least one stock row; otherwise
                    // the order flag rolls back too.
                    scope.Complete();
                    return new ReturnInfo(1, "");

                }
                else
                {
                    return new ReturnInfo(-2, "无更新");
                }
            }
        }
    }
}

/*
 * Approves a send-to-supplier order by finding the stock detail row for the order's serial number,
 * checking it with IsCanCheck, and then, inside one transaction scope, marking the order checked,
 * setting every detail row's state, releasing the serial, recording the new stream state and
 * writing an outbound CRK log. Each failing step returns early before Complete, so the scope is
 * disposed without committing.
 */
using ZalbeRio.Common;
using ZalbeRio.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Validation;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Transactions;


namespace ZalbeRio.BLL
{
    public partial class SendSupplierOrderManager:BaseOrderManager
    {
        /// <summary>
        /// Returns code 1 on success, -1 on a failed update or any exception, -2 when the order is
        /// already checked, -4 when the CRK log fails, or the failing code passed through from
        /// IsCanCheck or AddStreamRepairState.
        /// </summary>
        public static ReturnInfo CheckYes(int orderId)
        {
            var loginName = UserManager.CurrentUser.LoginName;
            ZalbeRio.Data.ServiceDBEntities db = Data.DbContextHelper.InsDbContext;
            ProductStream ps = ProductStream.SendSupplier;
            RepairState newRS = RepairState.SendSupplierOrderCheck;
            //查询库存明细
            TStockDetails sd = ( from s in db.TStockDetails
                       join d in db.TSendSupplierOrderDetails on
                       s.SerialNumber equals d.SerialNumber
                       where d.OrderId == orderId
                       select s
                   ).FirstOrDefault();
             // sd is the first stock row whose serial matches a detail of this order, or null if
             // none matches; IsCanCheck decides whether approval may go on.
             ReturnInfo rtn = IsCanCheck( true,  sd,   ps);
         if (rtn.Code != 1)
         { return rtn; }
                   using (TransactionScope transactionScope = new TransactionScope())
            {
                try
                {
                    //订单状态
                    TSendSupplierOrder sso = db.TSendSupplierOrder.Where(c => c.OrderId == orderId).FirstOrDefault();
                    if (sso == null)
                    { return new Common.ReturnInfo(-1, "更新失败,重新审核!"); }
                    // This stops a second approval when the order was already checked, for example
                    // by another user.
                    if (sso.CheckState == true)
                    { return new Common.ReturnInfo(-2, "别人先审核或已经反审核，此单返修不可审核!"); }
                    sso.CheckState = true;
                    sso.CheckUser = loginName;
                    sso.CheckDt = DateTime.Now;
                    // Only the order row was changed, so anything other than one saved row counts
                    // as a failure.
                    int result = db.SaveChanges();
                    if (result != 1)
                    { return new Common.ReturnInfo(-1, "更新失败,重新审核!"); }


                    //修改明细表--审核
                    StringBuilder sql = new StringBuilder();
                    // The statement sets the state on all detail rows of the order, for example
                    // every detail row with OrderId 42.
                    sql.AppendLine("UPDATE TSendSupplierOrderDetails SET SendSupplierOrderState");
                    sql.AppendFormat("=\'{0}\'", newRS.GetValue());
                    sql.AppendLine("WHERE");
                    sql.Append("OrderId");
                    sql.AppendFormat("={0}", orderId);
                    result = db.Database.ExecuteSqlCommand(sql.ToString());
                    // The serial is released before its state is updated, and both use the same
                    // context.
                    StockManager.UnOccupySerial(db, sd.SerialNumber);//解锁串号

                    //库存表修改状态
                    ReturnInfo state = RepairStateManager.AddStreamRepairState(db, sd.SerialNumber, ps, newRS, "");
                    if (state.Code != 1)
                    {
                        return state;
                    }
                    //CRK记录
                    result = CRKOrderManager.AddCRKLog(db, sd, CheckRecordKind.Out, sso.CheckUser, CheckState.CheckYes.GetName());
                    if (result != 1)
                    {
                        return new ReturnInfo(-4, "插入CRK表失败，重新审核" );
                    }

                    if (result > 0)
                    {
                        // Only this call commits; every other return leaves the scope uncompleted.
                        transactionScope.Complete();
                        return new ReturnInfo(1, "");
                    }
                    return new ReturnInfo(-1, "入库失败，重新审核");
                }
                catch (DbEntityValidationException validationException)
                {
                    // Exceptions are turned into code -1 with their message instead of being
                    // rethrown.
                    return new ReturnInfo(-1, validationException.Message);
                }
                catch (DbUpdateException updateException)
                {
                    return new ReturnInfo(-1, updateException.Message);
                }
                catch (Exception exception)
                {
                    return new ReturnInfo(-1, exception.Message);
                }
            }

        }
    }
}

/*
 * Approves or rejects a customer return order and, in one transaction, records the review on the
 * order, closes matching open stream-state records, adds a new repair state for the product's
 * serial number and writes a stock check log. Both methods first find the stock row joined to the
 * order's detail serial number and let IsCanCheck veto the review before any write. Results travel
 * in ReturnInfo, where Code 1 means success. Approval also settles the customer payment, which
 * rejection does not.
 */
using System;
using System.Linq;
using ZalbeRio.Common;
using ZalbeRio.Data;
using System.Data.Entity.Validation;
using System.Data.Entity;
namespace ZalbeRio.BLL
{
    /// <summary>
    /// 客户拒退换单管理
    /// </summary>
    public partial class CustomerReturnOrderManager : BaseOrderManager
    {
        #region 审核
        /// <summary>
        /// 审核通过
        /// </summary>
        /// <param name="orderId">单号</param>
        /// <returns>成功后的提示</returns>
        public static ReturnInfo CheckYes(int orderId)
        {
            int count = 0;
            // This state both selects which open stream records get closed and is the new state
            // added for the serial number.
            RepairState state = RepairState.CustomerReturnOrderCheck;
            ProductStream stream = ProductStream.CustomerReturn;
            var checkUser = UserManager.CurrentUser.UserName;
            var db = DbContextHelper.InsDbContext;
            var orderDetails = db.TCustomerReturnOrderDetails;
            var stockDetails = db.TStockDetails;
            // Joins detail rows to stock rows by serial number; FirstOrDefault keeps only the
            // first match, so one stock row stands for the whole order.
            var query =
                from i in orderDetails
                join t in stockDetails on i.SerialNumber equals t.SerialNumber
                where i.OrderId == orderId
                select t;
            var stockDetail = query.FirstOrDefault();
            //判断
            var checkResult = IsCanCheck(true, stockDetail, ProductStream.CustomerReturn);
            // Validation runs before the transaction opens, so a refused review writes nothing and
            // its ReturnInfo is handed back unchanged.
            if (checkResult.Code != 1) { return checkResult; }

            // Any return inside this block before ts.Complete() leaves the scope uncompleted, so
            // disposing it rolls back the work enlisted in it, such as the saved CheckState.
            using (System.Transactions.TransactionScope ts = new System.Transactions.TransactionScope())
            {
                try
                {

                    var orders = db.TCustomerReturnOrder;

                    TCustomerReturnOrder order =
                      orders.Where(m => m.OrderId == orderId).FirstOrDefault();
                    if (order == null)
                    {
                        return new ReturnInfo(-1, "없음");
                    };
                    // CheckState is nullable: only an order already approved (true) is turned
                    // away, so a null (not yet reviewed) or false (rejected) order can still be
                    // approved.
                    if (order.CheckState == true && order.CheckState != null)
                    {
                        return new ReturnInfo(-2, "审换单已经审核通过，无需重复审核。");
                    }
                    order.CheckState = true;
                    order.CheckUser = checkUser;
                    order.CheckDt = DateTime.Now;
                    // SaveChanges must report exactly one changed entity, the order row; any other
                    // count aborts the review.
                    count = db.SaveChanges();
                    if (count != 1)
                    {
                        return new ReturnInfo(-1, "없음");
                    };
                    //更新返修流转记录status,finish字段
                    string sqlFinish = "update TStreamStateRecord set status=2,finish=1 where status=1 and finish=0  and repairType=2";
                    // Narrows the update to this order and state; e.g. if state.GetValue() gave 5
                    // and orderId were 42, the text would end " and repairState=5 and orderId=42".
                    // Only records with status 1, finish 0 and repairType 2 are changed.
                    sqlFinish += string.Format(" and repairState={0} and orderId={1}", state.GetValue(), orderId);
                    // This row count is overwritten later without being checked, so an order with
                    // no open record still proceeds.
                    count = db.Database.ExecuteSqlCommand(sqlFinish);
                    //客户返款
                    FeeOrderManager.SetCustomerPaymentMoney(db, stockDetail.SerialNumber);
                    //更新返修状态
                    ReturnInfo stateResult = RepairStateManager.AddStreamRepairState(db, stockDetail.SerialNumber, stream, state, "");
                    if (stateResult.Code != 1) { return stateResult; }
                    //加日志
                    count = CRKOrderManager.AddCRKLog(db, stockDetail, CheckRecordKind.In, order.OrderGuid, CheckState.CheckYes.ToString());
                    if (count != 1) { return new ReturnInfo(-4, "없음"); };
                    if (count > 0)
                    {
                        // Completing the scope lets every write above commit when the using block
                        // disposes it.
                        ts.Complete();
                        return new ReturnInfo(1, "");
                    }
                    else
                    {
                        return new ReturnInfo(-2, "없음");
                    }
                }
                catch (DbEntityValidationException ex1)
                {
                    return new ReturnInfo(-1, Utils.GetError(ex1));
                }
                catch (Exception ex)
                {
                    return new ReturnInfo(-1, ex.Message);
                }
            }

        }
        /// <summary>
        /// 审核不过
        /// </summary>
        /// <param name="orderId">单号</param>
        /// <returns>成功后的提示</returns>
        public static ReturnInfo CheckNo(int orderId)
        {
            int count = 0;
            // Rejection closes and re-adds the CustomerReturnOrder state, not the check state that
            // approval uses.
            RepairState state = RepairState.CustomerReturnOrder;
            ProductStream stream = ProductStream.CustomerReturn;
            var checkUser = UserManager.CurrentUser.UserName;
            var db = DbContextHelper.InsDbContext;
            var orderDetails = db.TCustomerReturnOrderDetails;
            var stockDetails = db.TStockDetails;
            var query =
                from i in orderDetails
                join t in stockDetails on i.SerialNumber equals t.SerialNumber
                where i.OrderId == orderId
                select t;
            var stockDetail = query.FirstOrDefault();
            //判断
            var checkResult = IsCanCheck(false, stockDetail, ProductStream.CustomerReturn);
            if (checkResult.Code != 1) { return checkResult; }

            using (System.Transactions.TransactionScope ts = new System.Transactions.TransactionScope())
            {
                try
                {

                    var orders = db.TCustomerReturnOrder;

                    TCustomerReturnOrder order =
                      orders.Where(m => m.OrderId == orderId).FirstOrDefault();
                    if (order == null)
                    {
                        return new ReturnInfo(-1, "없음");
                    };
                    // Mirror of the approval guard: only an order already rejected (false) is
                    // refused, so a null or approved order can be rejected.
                    if (order.CheckState == false && order.CheckState != null)
                    {
                        return new ReturnInfo(-2, "审换单已经审核不通过，无需重复审核。");
                    }
                    order.CheckState = false;
                    order.CheckUser = checkUser;
                    order.CheckDt = DateTime.Now;
                    count = db.SaveChanges();
                    if (count != 1)
                    {
                        return new ReturnInfo(-1, "없음");
                    };
                    //更新返修流转记录status,finish字段
                    string sqlFinish = "update TStreamStateRecord set status=2,finish=1 where status=1 and finish=0  and repairType=2";
                    sqlFinish += string.Format(" and repairState={0} and orderId={1}", state.GetValue(), orderId);
                    // Unlike approval, no customer payment is settled between closing the records
                    // and adding the new repair state.
                    count = db.Database.ExecuteSqlCommand(sqlFinish);
                    //更新返修状态
                    ReturnInfo stateResult = RepairStateManager.AddStreamRepairState(db, stockDetail.SerialNumber, stream, state, "");
                    if (stateResult.Code != 1) { return stateResult; }
                    //加日志
                    count = CRKOrderManager.AddCRKLog(db, stockDetail, CheckRecordKind.Out, order.OrderGuid, CheckState.CheckNo.ToString());
                    if (count != 1) { return new ReturnInfo(-4, "없음"); };
                    if (count > 0)
                    {
                        ts.Complete();
                        return new ReturnInfo(1, "");
                    }
                    else
                    {
                        return new ReturnInfo(-1, "없음");
                    }
                }
                catch (DbEntityValidationException ex1)
                {
                    return new ReturnInfo(-1, Utils.GetError(ex1));
                }
                catch (Exception ex)
                {
                    return new ReturnInfo(-1, ex.Message);
                }
            }
        }
        #endregion
    }
}

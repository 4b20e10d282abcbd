/*
 * Finds customer return orders whose reminders are due, and updates an existing customer return
 * order. The two reminder queries filter ListTable on IsRemind, on a SendCustomerState other than
 * SendCustomerOrderCheck, and on the time elapsed since RemindDt. One returns only stock detail
 * ids; the other returns full rows for a set of shops. UpdateOrder copies the editable header
 * fields onto the stored row and saves. It then passes the same context to UpdateStockDetails, all
 * inside one TransactionScope, so a failure reported by either step leaves nothing committed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalbeRio.Common;
using ZalbeRio.Data;
using System.Data.Entity;
using System.Linq.Expressions;
using System.Data.Entity.Core.Objects;
using System.Transactions;
using System.Data.Entity.Validation;
using System.Data.Entity.Infrastructure;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 客户退件单处理类
    /// </summary>
    public partial class CustomerReturnOrderManager : BaseOrderManager
    {
        /// <summary>
        /// 返回提醒的产品明细
        /// </summary>
        /// <param name="minutes"></param>
        /// <returns></returns>
        public static List<int> GetRemindProduct(int minutes)
        {
            try
            {
                // The database computes the minute difference for each row. Because the test is
                // strictly greater, a reminder set 45 minutes ago passes when minutes is 30 but
                // not when it is 45.
                var qry = ListTable.Where(c => c.IsRemind == true && c.SendCustomerState != (int)RepairState.SendCustomerOrderCheck && EntityFunctions.DiffMinutes(c.RemindDt, DateTime.Now) > minutes).Select(d => new
                {
                    StockDetailsId = d.StockDetailsId,
                });
                // The anonymous projection is materialized first, then reduced in memory to a
                // plain list of ids; several rows sharing a StockDetailsId yield duplicate ids.
                return qry.ToList().Select(c => c.StockDetailsId).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 返回提醒的产品明细
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="hours"></param>
        /// <param name="containsObsolete"></param>
        /// <returns></returns>
        public static List<VCustomerReturnOrderList> GetRemindProductList(List<int> shopId, decimal hours, bool containsObsolete)
        {
            IQueryable<VCustomerReturnOrderList> qry;
            // With containsObsolete set, any row whose RemindDt is already in the past also
            // qualifies, whatever the hours threshold.
            if (containsObsolete)
            {
                qry = from c in ListTable
                      where shopId.Contains(c.ShopId) && c.IsRemind == true && c.SendCustomerState != (int)RepairState.SendCustomerOrderCheck
                      && (EntityFunctions.DiffHours(c.RemindDt, DateTime.Now) > hours || c.RemindDt < DateTime.Now)
                      select c;
            }
            else
            {
                // Without it, only rows more than hours past RemindDt are returned; with hours 2,
                // a reminder 3 hours old qualifies and one exactly 2 hours old does not.
                qry = from c in ListTable
                      where shopId.Contains(c.ShopId) && c.IsRemind == true && c.SendCustomerState != (int)RepairState.SendCustomerOrderCheck
                      && EntityFunctions.DiffHours(c.RemindDt, DateTime.Now) > hours
                      && EntityFunctions.DiffHours(c.RemindDt, DateTime.Now) > hours
                      select c;
            }
            // The query runs here; an empty shopId list matches no rows and yields an empty list.
            return qry.ToList();
        }

        /// <summary>
        /// 更新客户返修单
        /// </summary>
        /// <param name="order"></param>
        /// <param name="detail"></param>
        /// <param name="payOrders"></param>
        /// <param name="shipOrders"></param>
        /// <returns></returns>
        public static ReturnInfo UpdateOrder(TCustomerReturnOrder order, VOrderDetails detail, List<TFeeOrder> payOrders, List<VShippingOrder> shipOrders)
        {
            // The current user supplies ShopId and UpdatedUser, so the shop on the incoming order
            // is not written.
            VUser user = UserManager.CurrentUser;
            int count = 0;
            ReturnInfo returnInfo = new ReturnInfo(1, "");
            // Every early return and caught exception leaves the scope without Complete, so its
            // disposal rolls back the header save and any detail changes.
            using (TransactionScope ts = new TransactionScope())
            {
                try
                {
                    ServiceDBEntities db = DbContextHelper.InsDbContext;

                    TCustomerReturnOrder existOrder = db.TCustomerReturnOrder.Where(c => c.OrderId == order.OrderId).FirstOrDefault();
                    if (existOrder == null)
                    {
                        // Returns -1 without writing anything when no row has this OrderId.
                        return new ReturnInfo(-1, "该单据不存在！");
                    }

                    existOrder.OrderDt = order.OrderDt;
                    existOrder.CustomerName = order.CustomerName;
                    existOrder.CustomerUser = order.CustomerUser;
                    existOrder.CustomerMobile = order.CustomerMobile;
                    existOrder.CustomerId = order.CustomerId;
                    existOrder.CustomerAddress = order.CustomerAddress;
                    existOrder.CustomerWebType = order.CustomerWebType;
                    existOrder.CustomerWebId = order.CustomerWebId;
                    existOrder.WarehouseId = order.WarehouseId;
                    existOrder.WarehouseName = order.WarehouseName;
                    existOrder.ShopId = user.ShopId;
                    existOrder.OrderUser = order.OrderUser;
                    existOrder.Remark = order.Remark;
                    existOrder.TotalMoney = order.TotalMoney;
                    existOrder.TotalQuantity = order.TotalQuantity;
                    existOrder.RealTotalMoney = order.TotalMoney;
                    existOrder.UpdatedDt = DateTime.Now;
                    existOrder.UpdatedUser = user.UserName;
                    count = db.SaveChanges();
                    // Only the one header row is modified here, so any other count is reported as
                    // a save failure.
                    if (count != 1)
                    {
                        return new ReturnInfo(-1, "客户返修单保存失败！");
                    }

                    // Passes the same context, so detail, fee and shipping changes join this
                    // transaction; a -1 code skips Complete and aborts it.
                    returnInfo = UpdateStockDetails(db, existOrder, detail, payOrders, shipOrders);
                    if (returnInfo.Code == -1)
                    {
                        return returnInfo;
                    }

                    ts.Complete();
                    return new ReturnInfo(1, "");
                }
                catch (DbEntityValidationException dbEx)
                {
                    // Validation errors are turned into a message by Utils.GetError and returned
                    // as a -1 result rather than rethrown.
                    return new ReturnInfo(-1, Utils.GetError(dbEx));
                }
                catch (DbUpdateException dbEx2)
                {
                    return new ReturnInfo(-1, dbEx2.InnerException.Message);
                }
                catch (Exception ex)
                {
                    return new ReturnInfo(-1, ex.Message);
                }
            }
        }
    }
}

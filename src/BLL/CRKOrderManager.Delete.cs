/*
 * Deletes an order that has not been checked, together with one stock detail and one order detail
 * linked to it, inside a TransactionScope. Each removal is saved at once, and it must affect
 * exactly one row. Any failure returns code -1 with a message. Only a full run reaches Complete
 * and returns code 1.
 */
using System.Linq;
using System.Collections.Generic;
using System.Transactions;
using ZalbeRio.Data;
using System.Data.Entity;
using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    public partial class CRKOrderManager
    {
        /// <summary>
        /// 删除订单
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public static ReturnInfo Delete(int orderId)
        {
            int result = 0;
            var dbContext = DbContextHelper.InsDbContext;
            var order = dbContext.TCRKOrder.FirstOrDefault(o => o.OrderId == orderId);
            if (order == null)
            {
                return new ReturnInfo(-1, "订单不存在！");
            }
            // A false or null CheckState lets the delete go ahead.
            if (order.CheckState == true)
            {
                return new ReturnInfo(-1, "已审核订单不能删除");
            }
            // A return inside this block skips Complete, so disposing the scope does not commit
            // the SaveChanges calls already made in it.
            using (TransactionScope scope = new TransactionScope())
            {

                //1.删除明细
                var query = from d in dbContext.TCRKOrderDetails
                            join sd in dbContext.TStockDetails on d.SerialNumber equals sd.SerialNumber
                            where d.OrderId == orderId
                            select new { d, sd };
                // Only the first joined pair is used, so one stock detail is handled per call.
                var item = query.Select(p => p.sd).FirstOrDefault();
                if (item == null)
                {
                    return new ReturnInfo(-1, "未找到标识码！");
                }
                // Looks the stock row up again by the serial number it matched on, and that row is
                // the one removed.
                var stockDetail = dbContext.TStockDetails.Where(p => p.SerialNumber == item.SerialNumber).FirstOrDefault();
                if (stockDetail == null)
                {
                    return new ReturnInfo(-1, "未找到标识码！");
                }
                dbContext.TStockDetails.Remove(stockDetail);
                result = dbContext.SaveChanges();
                // SaveChanges returns the number of rows written, so one removed entity should
                // give 1.
                if (result != 1)
                {
                    return new ReturnInfo(-1, "操作商品明细失败！");
                }

                // Only the first detail row of the order is removed.
                var detail = dbContext.TCRKOrderDetails.Where(o => o.OrderId == orderId).FirstOrDefault();
                if (detail != null)
                {
                    dbContext.TCRKOrderDetails.Remove(detail);
                }
                else
                {
                    return new ReturnInfo(-1, "操作订单明细失败！");
                }
                result = dbContext.SaveChanges();

                if (result != 1)
                {
                    return new ReturnInfo(-1, "删除订单明细错错误！");
                }
                //2.删除订单
                dbContext.TCRKOrder.Remove(order);
                result = dbContext.SaveChanges();

                if (result != 1)
                {
                    return new ReturnInfo(-1, "更新库存商品状态错误！");
                }
                // Commits the three saved deletions together.
                scope.Complete();
            }
            return new ReturnInfo(1, "");
        }
    }
}

/*
 * Builds a list of send-customer order rows from ListTable, narrowed by whichever criteria are set
 * on an optional filter object. Each supplied criterion adds another Where call, so a row must
 * satisfy all of them. The rows come back sorted by order id, highest first. When no filter is
 * passed, every row is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    public partial class SendCustomerOrderManager : BaseOrderManager
    {
        #region 查询数据列表

        public static List<VSendCustomerOrderList> GetList(WSendCustomerOrder item = null)
        {
            // Each reassignment of q stacks one more condition on the query, and nothing is
            // materialized until ToList at the end.
            var q = ListTable;
            if (item != null)
            {
                if (!string.IsNullOrWhiteSpace(item.OrderCode))
                    q = q.Where(m => m.OrderCode.Contains(item.OrderCode));
                if (item.OrderDtStart.HasValue)
                {
                    // Both date bounds are inclusive, and they pass through GetStartTime and
                    // GetEndDateTime before being compared with OrderDt.
                    var startDt = item.OrderDtStart.Value.GetStartTime();
                    q = q.Where(m => m.OrderDt >= startDt);
                }
                if (item.OrderDtEnd.HasValue)
                {
                    var endDt = item.OrderDtEnd.Value.GetEndDateTime();
                    q = q.Where(m => m.OrderDt <= endDt);
                }
                if (!string.IsNullOrWhiteSpace(item.CustomerName))
                    q = q.Where(m => m.CustomerName.Contains(item.CustomerName));
                if (!string.IsNullOrWhiteSpace(item.CustomerTel))
                    q = q.Where(m => m.CustomerTel.Contains(item.CustomerTel) || m.CustomerMobile.Contains(item.CustomerTel));
                if (!string.IsNullOrWhiteSpace(item.CustomerQQ))
                    q = q.Where(m => m.CustomerQQ.Contains(item.CustomerQQ));
                if (!string.IsNullOrWhiteSpace(item.CustomerWebNo))
                    q = q.Where(m => m.CustomerWebNo.Contains(item.CustomerWebNo));
                if (!string.IsNullOrWhiteSpace(item.OrderUser))
                    q = q.Where(m => m.OrderUser.Contains(item.OrderUser));
                if (!string.IsNullOrWhiteSpace(item.ProductGuid))
                    q = q.Where(m => m.ProductGuid == item.ProductGuid);
                if (!string.IsNullOrWhiteSpace(item.ProductName))
                    q = q.Where(m => m.ProductName.Contains(item.ProductName));
                if (!string.IsNullOrWhiteSpace(item.BarCode))
                    q = q.Where(m => m.BarCode.Contains(item.BarCode));
                if (!string.IsNullOrWhiteSpace(item.BrandName))
                    q = q.Where(m => m.BrandName.Contains(item.BrandName));
                if (!string.IsNullOrWhiteSpace(item.ModelName))
                    q = q.Where(m => m.ModelName.Contains(item.ModelName));
                if (item.StreamType != null)
                    q = q.Where(m => m.ProductStream == item.StreamType.Value);
                // A category or area list keeps a row whose id is any one of the listed ids; a
                // null or empty list adds no condition.
                if (item.CategoryId != null && item.CategoryId.Count > 0)
                    q = q.Where(m => item.CategoryId.Contains(m.CategoryId.Value));
                if (item.AreaId != null && item.AreaId.Count > 0)
                    q = q.Where(m => item.AreaId.Contains(m.AreaId.Value));
                // A negative CheckState skips this filter. NotCheck matches a null state, Success
                // matches true and Fail matches false, and any other value adds no condition.
                if (item.CheckState != null && item.CheckState >= 0)
                {
                    switch (item.CheckState.Value)
                    {
                        case (int)CheckState.NotCheck: q = q.Where(m => m.CheckState == null); break;
                        case (int)CheckState.Success: q = q.Where(m => m.CheckState == true); break;
                        case (int)CheckState.Fail: q = q.Where(m => m.CheckState == false); break;
                        default: break;
                    }
                }
            }
            // Sorting on OrderId descending puts the highest ids first.
            return q.OrderByDescending(m => m.OrderId).ToList();
        }

        #endregion
    }
}

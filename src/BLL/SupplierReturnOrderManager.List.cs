/*
 * Builds the supplier return order list from ListTable, narrowing it by each criterion set in the
 * filter object and returning rows sorted by OrderId, highest first. All conditions combine with
 * AND. Null or blank criteria add no condition. The Obsolete attribute with true makes any
 * reference to this method a compile error.
 */
using ZalbeRio.Common;
using ZalbeRio.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// （供应商退货单）
    /// </summary>
    public partial class SupplierReturnOrderManager : BaseOrderManager
    {
        /// <summary>
        /// 列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]//禁止内联
        [Obsolete("过时", true)]
        public static List<VSupplierReturnOrderList> GetList(WSupplierReturnOrder item = null)
        {
            // Each Where below only narrows the sequence, and evaluation is deferred until ToList
            // runs it.
            var table = ListTable;
            // With no filter object, every row is returned, still sorted by OrderId descending.
            if (item != null)
            {
                // Blank or whitespace-only text adds no condition; text criteria match as
                // substrings, so "12" matches the order code "A120".
                if (!string.IsNullOrWhiteSpace(item.OrderCode))
                {
                    table = table.Where(t => t.OrderCode.Contains(item.OrderCode));
                }
                if (item.OrderDtStart != null)
                {
                    // Both date bounds are inclusive and are first passed through DateTimeHelper.
                    var startDt = DateTimeHelper.GetStartTime(item.OrderDtStart.Value);
                    table = table.Where(t => t.OrderDt >= startDt);
                }
                if (item.OrderDtEnd != null)
                {
                    var endDt = DateTimeHelper.GetEndDateTime(item.OrderDtEnd.Value);
                    table = table.Where(t => t.OrderDt <= endDt);
                }
                if (!string.IsNullOrWhiteSpace(item.SupplierName))
                {
                    table = table.Where(t => t.SupplierName.Contains(item.SupplierName));
                }
                if (!string.IsNullOrWhiteSpace(item.OrderUser))
                {
                    table = table.Where(t => t.OrderUser.Contains(item.OrderUser));
                }
                if (!string.IsNullOrWhiteSpace(item.ProductGuid))
                {
                    table = table.Where(t => t.ProductGuid.Contains(item.ProductGuid));
                }
                if (!string.IsNullOrWhiteSpace(item.ProductName))
                {
                    table = table.Where(t => t.ProductName.Contains(item.ProductName));
                }
                if (!string.IsNullOrWhiteSpace(item.BarCode))
                {
                    table = table.Where(t => t.BarCode.Contains(item.BarCode));
                }
                if (!string.IsNullOrWhiteSpace(item.BrandName))
                {
                    table = table.Where(t => t.BrandName.Contains(item.BrandName));
                }
                if (!string.IsNullOrWhiteSpace(item.ModelName))
                {
                    table = table.Where(t => t.ModelName.Contains(item.ModelName));
                }
                // An empty list is treated like null, so no category condition is added; otherwise
                // a row must have one of the listed ids.
                if (item.CategoryId != null && item.CategoryId.Count > 0)
                {
                    table = table.Where(t => item.CategoryId.Contains(t.CategoryId.Value));
                }
                if (item.AreaId != null && item.AreaId.Count > 0)
                {
                    table = table.Where(t => item.AreaId.Contains(t.AreaId.Value));
                }
                // A negative or null CheckState means any state, and values outside the three
                // cases add no condition.
                if (item.CheckState != null && item.CheckState >= 0)
                {
                    switch (item.CheckState)
                    {
                        // The enum maps onto a nullable bool column: NotCheck is null, Success is
                        // true and Fail is false.
                        case (int)CheckState.NotCheck:
                            table = table.Where(t => t.CheckState == null);
                            break;
                        case (int)CheckState.Success:
                            table = table.Where(t => t.CheckState == true);
                            break;
                        case (int)CheckState.Fail:
                            table = table.Where(t => t.CheckState == false);
                            break;
                    }
                }
            }
            // ToList runs the combined query once, sorted so the highest OrderId comes first.
            var list = table.OrderByDescending(t => t.OrderId).ToList();
            return list;
        }
    }
}

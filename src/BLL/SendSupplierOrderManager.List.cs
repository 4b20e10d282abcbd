/*
 * Builds a filtered list of return-to-supplier order rows from ListTable. GetList starts from the
 * whole table, adds one Where for each filled-in field of the WSendSupplierOrder criteria, then
 * sorts by OrderId, highest first, and materializes the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalbeRio.Data;
using ZalbeRio.Common;
using System.Runtime.CompilerServices;
using ZalbeRio.BLL;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 返厂作业单管理
    /// </summary>
    public partial class SendSupplierOrderManager : BaseOrderManager
    {
        /// <summary>
        /// Passing true as the second argument of Obsolete makes any call to this method a
        /// compile-time error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Obsolete("无效", true)]
        public static List<VSendSupplierOrderList> GetList(WSendSupplierOrder item = null)
        {
            // Each Where wraps r again, so the filters combine as AND and nothing runs until
            // ToList; a null item returns every row.
            var r = ListTable;
            if (item != null)
            {
                // Text fields match as substrings, so "123" keeps any order code containing 123;
                // blank or whitespace-only values add no filter.
                if (!string.IsNullOrWhiteSpace(item.OrderCode))
                {
                    r = r.Where(i => i.OrderCode.Contains(item.OrderCode));
                }
                if (item.OrderDtStart != null)
                {
                    // Each date bound is inclusive and applies on its own, so a start date alone
                    // keeps everything from that point on.
                    var startDt = item.OrderDtStart.Value.GetStartTime();
                    r = r.Where(i => i.OrderDt >= startDt);
                }
                if (item.OrderDtEnd != null)
                {
                    var endDt = item.OrderDtEnd.Value.GetEndDateTime();
                    r = r.Where(i => i.OrderDt <= endDt);
                }
                if (!string.IsNullOrWhiteSpace(item.SupplierName))
                {
                    r = r.Where(i => i.SupplierName.Contains(item.SupplierName));
                }
                if (!string.IsNullOrWhiteSpace(item.OrderUser))
                {
                    r = r.Where(i => i.OrderUser.Contains(item.OrderUser));
                }
                if (!string.IsNullOrWhiteSpace(item.ProductGuid))
                {
                    r = r.Where(i => i.ProductGuid.Contains(item.ProductGuid));
                }
                if (!string.IsNullOrWhiteSpace(item.ProductName))
                {
                    r = r.Where(i => i.ProductName.Contains(item.ProductName));
                }
                if (!string.IsNullOrWhiteSpace(item.BarCode))
                {
                    r = r.Where(i => i.BarCode.Contains(item.BarCode));
                }
                if (!string.IsNullOrWhiteSpace(item.BrandName))
                {
                    r = r.Where(i => i.BrandName.Contains(item.BrandName));
                }
                if (!string.IsNullOrWhiteSpace(item.ModelName))
                {
                    r = r.Where(i => i.ModelName.Contains(item.ModelName));
                }
                // A null or empty id list adds no filter rather than excluding every row.
                if (item.CategoryId != null && item.CategoryId.Count > 0)
                {
                    r = r.Where(i => item.CategoryId.Contains(i.CategoryId.Value));
                }
                if (item.AreaId != null && item.AreaId.Count > 0)
                {
                    r = r.Where(i => item.AreaId.Contains(i.AreaId.Value));
                }

                // A null or negative CheckState skips this step. NotCheck keeps null flags,
                // Success keeps true and Fail keeps false. Any other non-negative number matches
                // no case, so nothing is filtered.
                if (item.CheckState != null && item.CheckState >= 0)
                {
                    switch (item.CheckState)
                    {
                        case (int)CheckState.NotCheck:
                            r = r.Where(i => i.CheckState == null);
                            break;
                        case (int)CheckState.Success:
                            r = r.Where(i => i.CheckState == true);
                            break;
                        case (int)CheckState.Fail:
                            r = r.Where(i => i.CheckState == false);
                            break;
                    }
                }

            }
            // Descending OrderId puts the highest ids first.
            return r.OrderByDescending(i => i.OrderId).ToList();

        }

    }
}

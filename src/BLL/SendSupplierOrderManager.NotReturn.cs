/*
 * Returns the send-to-supplier orders that passed the send check but whose supplier return has not
 * reached the return-check state. GetNotReturnList starts from ListTable and adds one Where clause
 * per supplied criterion, so all active filters must match together. Null or blank criteria are
 * skipped. The materialized list comes back ordered by OrderId, highest first.
 */
using ZalbeRio.Common;
using ZalbeRio.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ZalbeRio.BLL
{
    public partial class SendSupplierOrderManager : BaseOrderManager
    {
        #region Access

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<VSendSupplierOrderList> GetNotReturnList(WSendSupplierOrder item = null, int? supplierId = null)
        {
            // Base condition: only rows whose SendSupplierState equals SendSupplierOrderCheck are
            // candidates.
            var ret = ListTable.Where(p => 
                p.SendSupplierState == (int)RepairState.SendSupplierOrderCheck
                );
            // Rows already at SupplierReturnOrderCheck are dropped; rows in any other return state
            // remain.
            ret = ret.Where(p =>
              p.SupplierReturnState != (int)RepairState.SupplierReturnOrderCheck
             );
            if (supplierId.HasValue)
            {
                ret = ret.Where(p => p.SupplierId == supplierId.Value);
            }
            // When item is null, only the two state conditions and the optional supplierId filter
            // apply.
            if (item != null)
            {
                if (!string.IsNullOrWhiteSpace(item.OrderCode))
                {
                    // Text criteria are substring matches, so an OrderCode criterion of "12" also
                    // keeps a row whose OrderCode is "A123".
                    ret = ret.Where(p => p.OrderCode.Contains(item.OrderCode));
                }
                if (item.OrderDtStart != null)
                {
                    // Each bound is computed once, outside the lambda, so the query compares every
                    // row against a fixed value. Both bounds are inclusive.
                    var startDt = DateTimeHelper.GetStartTime(item.OrderDtStart.Value);
                    ret = ret.Where(p => p.OrderDt >= startDt);
                }
                if (item.OrderDtEnd != null)
                {
                    var endDt = DateTimeHelper.GetEndDateTime(item.OrderDtEnd.Value);
                    ret = ret.Where(p => p.OrderDt <= endDt);
                }
                if (!string.IsNullOrWhiteSpace(item.SupplierName))
                {
                    ret = ret.Where(p => p.SupplierName.Contains(item.SupplierName));
                }
                if (!string.IsNullOrWhiteSpace(item.OrderUser))
                {
                    ret = ret.Where(p => p.OrderUser.Contains(item.OrderUser));
                }
                if (!string.IsNullOrWhiteSpace(item.ProductGuid))
                {
                    ret = ret.Where(p => p.ProductGuid.Contains(item.ProductGuid));
                }
                if (!string.IsNullOrWhiteSpace(item.ProductName))
                {
                    ret = ret.Where(p => p.ProductName.Contains(item.ProductName));
                }
                if (!string.IsNullOrWhiteSpace(item.BarCode))
                {
                    ret = ret.Where(p => p.BarCode.Contains(item.BarCode));
                }
                if (!string.IsNullOrWhiteSpace(item.BrandName))
                {
                    ret = ret.Where(p => p.BrandName.Contains(item.BrandName));
                }
                if (!string.IsNullOrWhiteSpace(item.ModelName))
                {
                    ret = ret.Where(p => p.ModelName.Contains(item.ModelName));
                }
                // An empty list is treated like null and adds no category restriction. The same
                // rule holds for AreaId below.
                if (item.CategoryId != null && item.CategoryId.Count > 0)
                {
                    ret = ret.Where(p => item.CategoryId.Contains(p.CategoryId.Value));
                }
                if (item.AreaId != null && item.AreaId.Count > 0)
                {
                    ret = ret.Where(p => item.AreaId.Contains(p.AreaId.Value));
                }
                // A negative CheckState means no check filter. A value that matches none of the
                // three cases also leaves the query unchanged.
                if (item.CheckState != null
                    && item.CheckState >= 0)
                {
                    switch (item.CheckState.Value)
                    {
                        // The enum is mapped onto the row's nullable flag: NotCheck selects null,
                        // Success selects true and Fail selects false.
                        case (int)CheckState.NotCheck:
                            ret = ret.Where(p => p.CheckState == null);
                            break;
                        case (int)CheckState.Success:
                            ret = ret.Where(p => p.CheckState == true);
                            break;
                        case (int)CheckState.Fail:
                            ret = ret.Where(p => p.CheckState == false);
                            break;
                    }
                }
            }
            // Sorting by descending OrderId puts the highest ids first, and ToList runs the
            // composed query once.
            var retList = ret.OrderByDescending(chk => chk.OrderId).ToList();
            return retList;
        }
        #endregion
    }
}

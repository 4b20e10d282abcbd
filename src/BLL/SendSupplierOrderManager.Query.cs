/*
 * Builds one page of return-to-supplier order rows from ListTable, plus totals for the whole
 * filtered set. Rows are first limited to shop ids from GetCurrentUserViewShopIdList, optionally
 * narrowed by the ShopId values in item. The criteria in item and the free-text searchValue are
 * then added as further Where clauses, so a row must pass all of them. Quantity and money totals
 * are taken before ordering and paging, and the sorted query is handed to PagedList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalbeRio.Data;
using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 返供单管理
    /// </summary>
    public partial class SendSupplierOrderManager : BaseOrderManager
    {
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="item"></param>
        /// <param name="searchValue"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="totalQuantity"></param>
        /// <param name="totalMoney"></param>
        /// <returns></returns>
        public static List<VSendSupplierOrderList> GetQueryList(WSendSupplierOrder item, string searchValue, int pageIndex, int pageSize, out int totalCount, out int totalQuantity, out decimal totalMoney)
        {
            var list = ListTable;
            // The user's shop id list is the upper bound: requested shops can only narrow it,
            // never add to it.
            List<int> shopItems = UserManager.GetCurrentUserViewShopIdList();
            if (item != null && item.ShopId != null && item.ShopId.Count() > 0)
            {
                // Requested ids missing from the user's list are dropped; if none overlap,
                // shopItems is empty and no row matches.
                shopItems = shopItems.Where(s => item.ShopId.Contains(s)).ToList();
            }
            // Applied even when item is null, so the shop restriction holds for every call.
            list = list.Where(e => shopItems.Contains(e.ShopId));
            if (item != null)
            {
                #region
                // Both date bounds are inclusive and each is optional, so a start without an end
                // leaves the range open above.
                if (item.OrderDtStart.HasValue)
                {
                    DateTime startDt = DateTimeHelper.GetStartTime(item.OrderDtStart.Value);
                    list = list.Where(m => m.OrderDt >= startDt);
                }
                if (item.OrderDtEnd.HasValue)
                {
                    DateTime endDt = DateTimeHelper.GetEndDateTime(item.OrderDtEnd.Value);
                    list = list.Where(m => m.OrderDt <= endDt);
                }
                if (item.CategoryId != null && item.CategoryId.Count>0)
                {
                    list = list.Where(e => item.CategoryId.Contains(e.CategoryId.Value));
                }

                if (item.AreaId != null && item.AreaId.Count>0)
                {
                    list = list.Where(e => item.AreaId.Contains(e.AreaId.Value));
                }
                if (!string.IsNullOrWhiteSpace(item.SupplierName))
                {
                    list = list.Where(e => e.SupplierName.Contains(item.SupplierName));
                }
                if (!string.IsNullOrWhiteSpace(item.OrderUser))
                {
                    list = list.Where(e => e.OrderUser.Contains(item.OrderUser));
                }
                if (!string.IsNullOrWhiteSpace(item.ProductGuid))
                {
                    list = list.Where(e => e.ProductGuid.Contains(item.ProductGuid));
                }
                #endregion
                if (!string.IsNullOrWhiteSpace(item.ProductName))
                {
                    list = list.Where(e => e.ProductName.Contains(item.ProductName));
                }
                if (!string.IsNullOrWhiteSpace(item.BarCode))
                {
                    list = list.Where(e => e.BarCode.Contains(item.BarCode));
                }
                if (!string.IsNullOrWhiteSpace(item.BrandName))
                {
                    list = list.Where(e => e.BrandName.Contains(item.BrandName));
                }
                if (!string.IsNullOrWhiteSpace(item.ModelName))
                {
                    list = list.Where(e => e.ModelName.Contains(item.ModelName));
                }
                #region
                // A negative CheckState skips the filter; a non-negative value not named in the
                // switch matches no case and also adds no filter.
                if (item.CheckState != null && item.CheckState >=0 && item.CheckState.HasValue)
                {
                    switch (item.CheckState.Value)
                    {
                        // The integer state maps onto the row's nullable bool: NotCheck matches
                        // null, Success matches true, Fail matches false.
                        case (int)CheckState.NotCheck:
                            list = list.Where(m => m.CheckState == null);
                            break;
                        case (int)CheckState.Success:
                            list = list.Where(m => m.CheckState == true);
                            break;
                        case (int)CheckState.Fail:
                            list = list.Where(m => m.CheckState == false);
                            break;                        
                    }
                }
                #endregion
                #region   0:全部 1:退回 2:未退回
                // True keeps rows with any nonzero SupplierReturnState; false keeps rows whose
                // state is zero and whose ProductStream is SendSupplier.
                if (item.IsReturn != null && item.IsReturn.HasValue)
                {
                    if (item.IsReturn.Value)
                    {
                        list = list.Where(m => m.SupplierReturnState != 0);
                    }
                    else
                    {
                        list = list.Where(m => m.SupplierReturnState == 0 && m.ProductStream==(int)ProductStream.SendSupplier);
                    }
                }
                #endregion
                #region 是否收货
                if (item.IsGet != null)
                {
                    // Only false adds a filter: rows whose SendSupplierState is
                    // SendSupplierOrderCheck and whose SupplierReturnState is not
                    // SupplierReturnOrderCheck. True leaves the list unchanged.
                    if (!item.IsGet.Value)//是否收货(false:未收货,这里合并发货状态为已发货，并且供应商是未退回)
                    {
                        list = list.Where(m => m.SendSupplierState == (int)RepairState.SendSupplierOrderCheck && m.SupplierReturnState != (int)RepairState.SupplierReturnOrderCheck);
                    }
                }
                #endregion
            }

            if (!string.IsNullOrWhiteSpace(searchValue))
            {
                // The search text matches if any one of the eight text columns contains it, and it
                // is combined with the filters above as a further AND.
                list = list.Where(e => e.OrderCode.Contains(searchValue) || e.SupplierName.Contains(searchValue) || e.OrderUser.Contains(searchValue) || e.ProductGuid.Contains(searchValue)
                    || e.ProductName.Contains(searchValue) || e.BarCode.Contains(searchValue) || e.BrandName.Contains(searchValue) || e.ModelName.Contains(searchValue));
            }
            // DefaultIfEmpty(0) makes an empty result total 0. Because this runs before paging,
            // the totals cover every filtered row, not just the returned page.
            totalQuantity = list.Select(m => m.Quantity).DefaultIfEmpty(0).Sum();
            totalMoney = list.Select(m => m.TotalMoney).DefaultIfEmpty(0).Sum();
            // Newest OrderId first gives a stable order for paging.
            list = list.OrderByDescending(m => m.OrderId);
            // A caller's pageIndex of 1 reaches PagedList as 0, so callers count pages from 1.
            var pageList = new PagedList<VSendSupplierOrderList>(list, pageIndex-1, pageSize);
            // totalCount comes from PagedList, so it is the filtered row count across all pages,
            // not the size of this page.
            totalCount = pageList.TotalCount;
            return pageList;
        }
    }
}

/*
 * Lists stock-in and stock-out order lines for one order kind, and loads a single order with its
 * detail rows. GetQueryList narrows the list view step by step: order kind, the shops the current
 * user may see, then optional form filters and a free-text search. It sums quantity and money over
 * all matching rows before it cuts out one page. Get reads the order header and its detail rows as
 * two separate queries on the same order id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.Entity.Core.Objects;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    public partial class CRKOrderManager
    {
        #region 查询方法
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<VCRKOrderList> GetQueryList(CheckRecordKind crk, WCRKOrder item, string searchValue, int pageIndex, int pageSize, out int totalCount, out int totalQuantity, out decimal totalMoney)
        {
            // The filters below only build up the query; it runs when the totals and the page are
            // read.
            var query = ListTable;

            query = query.Where(i => i.CRK == (int)crk);
            var shopItems = UserManager.GetCurrentUserViewShopIdList();
            // Rows from shops the current user may not view are dropped here, before any filter
            // the user chose.
            query = query.Where(i => shopItems.Contains(i.ShopId));
            //含有界面筛选数据
            if (item != null && item.ShopId != null && item.ShopId.Count() > 0)
            {
                var selectedShopIds = item.ShopId;
                // This is applied on top of the visibility filter, so a chosen shop the user may
                // not see still returns no rows.
                query = query.Where(i => selectedShopIds.Contains(i.ShopId));
            }
            
            if (item != null)
            {
                if (item.OrderDtStart != null)
                {
                    // The start date is widened to the beginning of its day and the end date to
                    // the end of its day, so a one-day range includes the whole day.
                    var startDt = DateTimeHelper.GetStartTime(item.OrderDtStart.Value);
                    query = query.Where(i => i.OrderDt >= startDt);
                }
                if (item.OrderDtEnd != null)
                {
                    var endDt = DateTimeHelper.GetEndDateTime(item.OrderDtEnd.Value);
                    query = query.Where(i => i.OrderDt <= endDt);
                }
                if (!string.IsNullOrWhiteSpace(item.WarehouseName))
                    query = query.Where(i => i.WarehouseName.Contains(item.WarehouseName));
                if (!string.IsNullOrWhiteSpace(item.OrderUser))
                    query = query.Where(i => i.OrderUser.Contains(item.OrderUser));
                if (!string.IsNullOrWhiteSpace(item.ProductName))
                    query = query.Where(i => i.ProductName.Contains(item.ProductName));
                if (!string.IsNullOrWhiteSpace(item.BarCode))
                    query = query.Where(i => i.BarCode.Contains(item.BarCode));
                if (!string.IsNullOrWhiteSpace(item.BrandName))
                    query = query.Where(i => i.BrandName.Contains(item.BrandName));
                if (!string.IsNullOrWhiteSpace(item.ModelName))
                    query = query.Where(i => i.ModelName.Contains(item.ModelName));

                // A null or negative CheckState means no check-state filter. NotCheck matches rows
                // whose nullable flag is null, Success matches true and Fail matches false; any
                // other value adds no filter.
                if (item.CheckState != null && item.CheckState >= 0 && item.CheckState!=null)
                {
                    switch (item.CheckState)
                    {
                        case (int)CheckState.NotCheck:
                            query = query.Where(i => i.CheckState == null);
                            break;
                        case (int)CheckState.Success:
                            query = query.Where(i => i.CheckState == true);
                            break;
                        case (int)CheckState.Fail:
                            query = query.Where(i => i.CheckState == false);
                            break;
                        default:
                            break;
                    }
                }
            }
            // Here a row matches if any one of the listed columns contains the search text.
            if (!string.IsNullOrWhiteSpace(searchValue))
                query = query.Where(i => i.OrderCode.Contains(searchValue) || i.WarehouseName.Contains(searchValue) || i.OrderUser.Contains(searchValue)
                    || i.ProductName.Contains(searchValue) || i.BarCode.Contains(searchValue) || i.BrandName.Contains(searchValue) || i.ModelName.Contains(searchValue));
            // The totals cover every matching row, not just the current page. DefaultIfEmpty(0)
            // makes them 0 when nothing matches.
            totalQuantity = query.Select(i => i.Quantity).DefaultIfEmpty(0).Sum();
            totalMoney = query.Select(i => i.TotalMoney).DefaultIfEmpty(0).Sum();
            // Newest orders come first. The caller's page index starts at 1 and is passed on as
            // 0-based, so page 1 becomes 0.
            query = query.OrderByDescending(i => i.OrderId);
            var list = new PagedList<VCRKOrderList>(query, pageIndex - 1, pageSize);
            totalCount = list.TotalCount;
            return list;
        }

        /// <summary>
        /// 获取入库单
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="details"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static VCRKOrder Get(int orderId, out List<VCRKOrderDetails> details)
        {
            VCRKOrder item = null;
            // For order id 0 the header is not looked up and null is returned.
            if (orderId != 0)
            {
                item = OrderTable.FirstOrDefault(i => i.OrderId == orderId);
            }
            // The detail rows are queried even when the header was skipped or not found, so an
            // empty list can come back with a null order.
            details = DetailsTable.Where(i => i.OrderId == orderId).ToList();
            return item;
        }

        #endregion
    }
}

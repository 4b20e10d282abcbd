/*
 * Builds one page of customer send-order rows, plus totals, from the shared ListTable query. The
 * rows are first restricted to the shops the current user may view. Optional filters from item and
 * a free-text search are then stacked on as further Where clauses. Quantity and money totals are
 * taken over every matching row, then the rows are ordered newest-first and cut into the requested
 * page.
 */
using ZalbeRio.Common;
using ZalbeRio.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalbeRio.BLL
{
    public partial class SendCustomerOrderManager : BaseOrderManager
    {
        public static List<VSendCustomerOrderList> GetQueryList(WSendCustomerOrder item,
            string searchValue,
            int pageIndex, int pageSize,
            out int totalCount,out int totalQuantity,out decimal totalMoney)
        {
            var ListTable = SendCustomerOrderManager.ListTable;
            //商家权限控制
            var shopItems = UserManager.GetCurrentUserViewShopIdList();
            // The shop restriction is applied before and regardless of item, so a requested ShopId
            // list can only narrow it: allowed shops {1,2} with item.ShopId {2,3} leaves only shop
            // 2.
            ListTable = ListTable.Where(m => shopItems.Contains(m.ShopId));
            // A null item skips every field filter below, leaving only the shop restriction and
            // the search text.
            if (item != null)
            {
                if (item.ShopId != null && item.ShopId.Count() > 0)
                {
                    ListTable = ListTable.Where(m => item.ShopId.Contains(m.ShopId));
                }
                if (item.OrderDtStart != null)
                {
                    // The bound is computed outside the lambda so the query compares against a
                    // fixed value; both ends of the range are inclusive (>= and <=).
                    var startDt = item.OrderDtStart.Value.GetStartTime();
                    ListTable = ListTable.Where(m => m.OrderDt >= startDt);
                }
                if (item.OrderDtEnd != null)
                {
                    var endDt = item.OrderDtEnd.Value.GetEndDateTime();
                    ListTable = ListTable.Where(m => m.OrderDt <= endDt);
                }
                if (item.CategoryId != null && item.CategoryId.Count>0)
                {
                    ListTable = ListTable.Where(m => item.CategoryId.Contains(m.CategoryId.Value));
                }
                if (item.AreaId != null && item.AreaId.Count > 0)
                {
                    ListTable = ListTable.Where(m => item.AreaId.Contains(m.AreaId.Value));
                }
                if (!string.IsNullOrWhiteSpace(item.CustomerName))
                {
                    ListTable = ListTable.Where(m => m.CustomerName.Contains(item.CustomerName));
                }
                if (!string.IsNullOrWhiteSpace(item.CustomerTel))
                {
                    // The phone filter matches either the telephone or the mobile column, so one
                    // number finds a customer stored under either.
                    ListTable = ListTable.Where(m => m.CustomerTel.Contains(item.CustomerTel) || m.CustomerMobile.Contains(item.CustomerTel));
                }
                if (!string.IsNullOrWhiteSpace(item.CustomerQQ))
                {
                    ListTable = ListTable.Where(m => m.CustomerQQ.Contains(item.CustomerQQ));
                }
                if (!string.IsNullOrWhiteSpace(item.CustomerWebNo))
                {
                    ListTable = ListTable.Where(m => m.CustomerWebNo.Contains(item.CustomerWebNo));
                }
                if (!string.IsNullOrWhiteSpace(item.OrderUser))
                {
                    ListTable = ListTable.Where(m => m.OrderUser.Contains(item.OrderUser));
                }
                if (!string.IsNullOrWhiteSpace(item.ProductGuid))
                {
                    // Product GUID must match exactly here, unlike the substring match the
                    // free-text search uses on the same column.
                    ListTable = ListTable.Where(m => m.ProductGuid == item.ProductGuid);
                }
                if (!string.IsNullOrWhiteSpace(item.ProductName))
                {
                    ListTable = ListTable.Where(m => m.ProductName.Contains(item.ProductName));
                }
                if (!string.IsNullOrWhiteSpace(item.BarCode))
                {
                    ListTable = ListTable.Where(m => m.BarCode.Contains(item.BarCode));
                }
                if (!string.IsNullOrWhiteSpace(item.BrandName))
                {
                    ListTable = ListTable.Where(m => m.BrandName.Contains(item.BrandName));
                }
                if (!string.IsNullOrWhiteSpace(item.ModelName))
                {
                    ListTable = ListTable.Where(m => m.ModelName.Contains(item.ModelName));
                }
                if (item.StreamType != null)
                {
                    ListTable = ListTable.Where(m => m.ProductStream == item.StreamType.Value);
                } 
                // The check-state code maps onto a nullable flag: NotCheck is null, Success is
                // true and Fail is false; a negative code or any other value adds no filter.
                if (item.CheckState !=null && item.CheckState >= 0)
                {
                    switch (item.CheckState)
                    {
                        case (int)CheckState.NotCheck:
                            ListTable = ListTable.Where(m => m.CheckState == null);
                            break;
                        case (int)CheckState.Success:
                            ListTable = ListTable.Where(m => m.CheckState == true);
                            break;
                        case (int)CheckState.Fail:
                            ListTable = ListTable.Where(m => m.CheckState == false);
                            break;
                        default: break;
                    }
                }
            }
            // The search value is ORed across all listed text columns, so a row matching any one
            // of them is kept, and it is ANDed with the filters above.
            if (!string.IsNullOrWhiteSpace(searchValue))
            {
                ListTable = ListTable.Where(m => m.OrderCode.Contains(searchValue) || m.CustomerName.Contains(searchValue) || m.CustomerTel.Contains(searchValue) || m.CustomerMobile.Contains(searchValue)
                    || m.CustomerQQ.Contains(searchValue) || m.CustomerWebNo.Contains(searchValue) || m.OrderUser.Contains(searchValue) || m.ProductGuid.Contains(searchValue)
                    || m.ProductName.Contains(searchValue) || m.BarCode.Contains(searchValue) || m.BrandName.Contains(searchValue) || m.ModelName.Contains(searchValue));
            }
            // Totals are taken before ordering and paging so they cover every matching row, not
            // just the returned page; DefaultIfEmpty(0) makes an empty result sum to 0.
            totalQuantity = ListTable
               .Select(m => m.Quantity).DefaultIfEmpty(0).Sum();

            totalMoney = ListTable
               .Select(m => m.TotalMoney).DefaultIfEmpty(0).Sum();
            // Descending OrderId gives a stable newest-first order, so pages do not overlap or
            // skip rows between requests.
            ListTable = ListTable.OrderByDescending(m => m.OrderId);
            // pageIndex is treated as one-based and shifted down, so a caller's page 1 is passed
            // as index 0.
            var PagedList = new PagedList<VSendCustomerOrderList>(ListTable, pageIndex - 1, pageSize);
            totalCount = PagedList.TotalCount;
            return PagedList;
        }
    }
}

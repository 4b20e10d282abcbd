/*
 * Returns one page of customer return orders plus totals. It starts from the list view and keeps
 * only shops the current user may view. Then it either applies the reminder-only filter or ANDs
 * together the individual field filters and the free-text search. The quantity and money totals
 * cover every matching row, not just the page. Results are ordered by order id and handed to
 * PagedList, which also supplies the total row count.
 */
using ZalbeRio.Common;
using ZalbeRio.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity.Core.Objects;
using System.Transactions;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 销售退货的管理器
    /// </summary>
    public partial class CustomerReturnOrderManager : BaseOrderManager
    {
 
        /// <summary>
        /// 查询销售退货单列表
        /// </summary>
        public static List<VCustomerReturnOrderList> GetQueryList(WCustomerReturnOrder item, string searchValue, int pageIndex, int pageSize, out int totalCount,out int totalQuantity,out decimal totalMoney)
        {
            // The query stays an IQueryable, so each Where only adds a condition and nothing runs
            // until the sums and the paging at the end.
            IQueryable<VCustomerReturnOrderList> list = ListTable;
            List<int> shopItems = UserManager.GetCurrentUserViewShopIdList();
            // The shop restriction applies even when item is null; an empty shop list matches no
            // rows.
            list = list.Where(k => shopItems.Contains(k.ShopId));
            if (item != null)
            {
                // Any non-null IsRemind, even false, takes this branch, and every other filter in
                // item is then ignored.
                if (item.IsRemind != null)
                {
                    // The hour difference is computed in the database. For example, with
                    // RemindHours 24, a row reminded 30 hours ago passes (30 > 24), while one
                    // reminded 10 hours ago does not.
                    list = list.Where(k => k.IsRemind == true
                        && k.SendCustomerState != (int)RepairState.SendCustomerOrderCheck
                        && System.Data.Entity.Core.Objects.EntityFunctions.DiffHours(k.RemindDt, DateTime.Now) > item.RemindHours);
                }
                else
                {
                    if (item.ShopId != null)
                        list = list.Where(k => k.ShopId == item.ShopId);
                    // Text filters are substring matches and are skipped when blank; all that
                    // apply are ANDed.
                    if (!string.IsNullOrWhiteSpace(item.CustomerName))
                        list = list.Where(k => k.CustomerName.Contains(item.CustomerName));
                    if (!string.IsNullOrWhiteSpace(item.CustomerTel))
                        list = list.Where(k => k.CustomerTel.Contains(item.CustomerTel) || k.CustomerMobile.Contains(item.CustomerTel));
                    if (!string.IsNullOrWhiteSpace(item.CustomerQQ))
                        list = list.Where(k => k.CustomerQQ.Contains(item.CustomerQQ));
                    if (!string.IsNullOrWhiteSpace(item.CustomerWebNo))
                        list = list.Where(k => k.CustomerWebId.Contains(item.CustomerWebNo));
                    if (!string.IsNullOrWhiteSpace(item.WarehouseName))
                        list = list.Where(k => k.WarehouseName.Contains(item.WarehouseName));
                    if (!string.IsNullOrWhiteSpace(item.OrderUser))
                        list = list.Where(k => k.OrderUser.Contains(item.OrderUser));
                    if (!string.IsNullOrWhiteSpace(item.ProductGuid))
                        list = list.Where(k => k.ProductGuid.Contains(item.ProductGuid));
                    if (!string.IsNullOrWhiteSpace(item.ProductName))
                        list = list.Where(k => k.ProductName.Contains(item.ProductName));
                    if (!string.IsNullOrWhiteSpace(item.BarCode))
                        list = list.Where(k => k.BarCode.Contains(item.BarCode));
                    if (!string.IsNullOrWhiteSpace(item.BrandName))
                        list = list.Where(k => k.BrandName.Contains(item.BrandName));
                    if (!string.IsNullOrWhiteSpace(item.ModelName))
                        list = list.Where(k => k.ModelName.Contains(item.ModelName));
                    // A zero or negative SupplierId means no supplier filter.
                    if (item.SupplierId > 0)
                        list = list.Where(k => k.SupplierId ==  item.SupplierId);
                    if (item.CRKType != null)
                        list = list.Where(k => k.CRKType == item.CRKType);
                    if (item.StreamType != null)
                        list = list.Where(k => k.ProductStream == item.StreamType.Value);
                    if (item.OrderDtStart != null)
                    {
                        // The bound is computed into a local first, so the query captures a plain
                        // DateTime value. The start bound and the end bound below are both
                        // inclusive.
                        DateTime startDt = item.OrderDtStart.Value.GetStartTime();
                        list = list.Where(k => k.OrderDt >= startDt);
                    }
                    if (item.OrderDtEnd != null)
                    {
                        DateTime endDt = item.OrderDtEnd.Value.GetEndDateTime();
                        list = list.Where(k => k.OrderDt <= endDt);
                    }
                    if (!string.IsNullOrWhiteSpace(item.StateName))
                        list = list.Where(k => k.StateName == item.StateName);
                    // An empty id list is skipped rather than turned into a filter that no row can
                    // match.
                    if (item.CategoryId != null && item.CategoryId.Count > 0)
                        list = list.Where(k => item.CategoryId.Contains(k.CategoryId.Value));
                    if (item.AreaId != null && item.AreaId.Count > 0)
                        list = list.Where(k => item.AreaId.Contains(k.AreaId.Value));
                    if (item.IsRepair != null)
                    {
                        // Only true narrows the list, to repaired items whose stream is Exchange;
                        // false adds no condition.
                        if (item.IsRepair.Value)
                        {
                            list = list.Where(k => k.IsRepair == true && k.ProductStream == (int)ProductStream.Exchange);
                        }
                    }
                    if (item.IsSend != null)
                    {
                        if (item.IsSend.Value)
                        {
                            // Keeps repaired items whose supplier-send state is either the sent
                            // state or the checked state.
                            list = list.Where(k => k.IsRepair == true && (k.SendSupplierState == (int)RepairState.SendSupplierOrder || k.SendSupplierState == (int)RepairState.SendSupplierOrderCheck));
                        }
                    }
                    if (item.IsGet != null)
                    {
                        // Only false narrows the list, excluding rows already checked on the
                        // customer return or the customer send side.
                        if (item.IsGet.Value == false)
                        {
                            list = list.Where(k => k.CustomerReturnState != (int)RepairState.CustomerReturnOrderCheck && k.SendCustomerState != (int)RepairState.SendCustomerOrderCheck);
                        }
                    }
                    if (item.CheckState != null && item.CheckState >= 0 && item.CheckState != null)
                    {
                        // The integer code maps onto the nullable CheckState column: NotCheck
                        // means null, Success means true and Fail means false. Other non-negative
                        // codes add no filter, and negative codes are excluded by the guard above.
                        switch (item.CheckState.Value)
                        {
                            case (int)CheckState.NotCheck:
                                list = list.Where(k => k.CheckState == null);
                                break;
                            case (int)CheckState.Success:
                                list = list.Where(k => k.CheckState == true);
                                break;
                            case (int)CheckState.Fail:
                                list = list.Where(k => k.CheckState == false);
                                break;
                        }
                    }
                    // Runs only when item.Search is non-blank, and matches the separate
                    // searchValue argument against twenty columns, any one of which may match.
                    if (!string.IsNullOrWhiteSpace(item.Search))
                        list = list.Where(k => k.CustomerName.Contains(searchValue)
                            || k.CustomerTel.Contains(searchValue)
                            || k.CustomerMobile.Contains(searchValue)
                            || k.CustomerQQ.Contains(searchValue)
                            || k.CustomerWebId.Contains(searchValue)
                            || k.CustomerWebType.Contains(searchValue)
                            || k.WarehouseName.Contains(searchValue)
                            || k.ProductAddend.Contains(searchValue)
                            || k.ProductConfig.Contains(searchValue)
                            || k.ProductProblems.Contains(searchValue)
                            || k.OrderUser.Contains(searchValue)
                            || k.ProductGuid.Contains(searchValue)
                            || k.ProductName.Contains(searchValue)
                            || k.BarCode.Contains(searchValue)
                            || k.ModelName.Contains(searchValue)
                            || k.StateName.Contains(searchValue)
                            || k.CustomerSourceName.Contains(searchValue)
                            || k.CustomerTypeName.Contains(searchValue)
                            || k.AreaName.Contains(searchValue)
                            || k.CategoryName.Contains(searchValue)
                            );
                }
            }
            // DefaultIfEmpty supplies a default element, so an empty filtered set sums to zero.
            // Both totals are taken before ordering and paging.
            totalQuantity = list.Select(k => k.Quantity).DefaultIfEmpty().Sum();
            totalMoney = list.Select(k => k.TotalMoney).DefaultIfEmpty().Sum();
            // Higher order ids come first. The ordering also gives the page split a fixed row
            // sequence.
            list = list.OrderByDescending(k => k.OrderId);
            // pageIndex is decremented, so a caller passing 1 for the first page gives PagedList
            // 0.
            PagedList<VCustomerReturnOrderList> pagelist = new PagedList<VCustomerReturnOrderList>(list, pageIndex - 1, pageSize);
            // TotalCount comes from the PagedList, which receives the whole filtered query.
            totalCount = pagelist.TotalCount;
            return pagelist;
        }



    }
}

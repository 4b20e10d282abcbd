/*
 * Builds a filtered, paged list of customer return orders: each non-empty field of the criteria
 * object narrows a query over ListTable, and the result is sorted by OrderId descending and handed
 * to PagedList, which also reports the total count. The method carries Obsolete with error set to
 * true, so any code calling it fails to compile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalbeRio.Data;
using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    public partial class CustomerReturnOrderManager:BaseOrderManager
    {
        /// <summary>
        /// 查询返回订单(12月15日后使用)
        /// </summary>
        [Obsolete("无效", true)]
        public static List<VCustomerReturnOrderList> GetMoreQueryList(WCustomerReturnOrder item, int pageIndex, int pageSize, out int totalCount)
        {
            var query = ListTable;
            // Every filter below sits inside this null check, so a null criteria object returns
            // all rows, only sorted and paged.
            if (item != null)
            {
                if (!string.IsNullOrWhiteSpace(item.OrderCode))
                    query = query.Where(d => d.OrderCode.Contains(item.OrderCode));
                if (item.OrderDtStart != null)
                {
                    // Both date bounds are inclusive; each is adjusted by its helper before it is
                    // compared with OrderDt.
                    var startDt = item.OrderDtStart.Value.GetStartTime();
                    query = query.Where(d => d.OrderDt >= startDt);
                }
                if (item.OrderDtEnd != null)
                {
                    var endDt = item.OrderDtEnd.Value.GetEndDateTime();
                    query = query.Where(d => d.OrderDt <= endDt);
                }
                if (!string.IsNullOrWhiteSpace(item.CustomerName))
                    query = query.Where(d => d.CustomerName.Contains(item.CustomerName));
                if (!string.IsNullOrWhiteSpace(item.CustomerTel))
                    query = query.Where(d => d.CustomerTel.Contains(item.CustomerTel) || d.CustomerMobile.Contains(item.CustomerTel));
                if (!string.IsNullOrWhiteSpace(item.CustomerQQ))
                    query = query.Where(d => d.CustomerQQ.Contains(item.CustomerQQ));
                if (!string.IsNullOrWhiteSpace(item.CustomerWebNo))
                    query = query.Where(d => d.CustomerWebId.Contains(item.CustomerWebNo));
                if (!string.IsNullOrWhiteSpace(item.WarehouseName))
                    query = query.Where(d => d.WarehouseName.Contains(item.WarehouseName));
                if (!string.IsNullOrWhiteSpace(item.OrderUser))
                    query = query.Where(d => d.OrderUser.Contains(item.OrderUser));
                if (!string.IsNullOrWhiteSpace(item.ProductGuid))
                    query = query.Where(d => d.ProductGuid.Contains(item.ProductGuid));
                if (!string.IsNullOrWhiteSpace(item.ProductName))
                    query = query.Where(d => d.ProductName.Contains(item.ProductName));
            if (!string.IsNullOrWhiteSpace(item.BarCode))
                query = query.Where(d => d.BarCode.Contains(item.BarCode));
            if (!string.IsNullOrWhiteSpace(item.BrandName))
                query = query.Where(d => d.BrandName.Contains(item.BrandName));
            if (!string.IsNullOrWhiteSpace(item.ModelName))
                query = query.Where(d => d.ModelName.Contains(item.ModelName));
            // A SupplierId of zero or less means the supplier is not filtered.
            if (item.SupplierId > 0)
                query = query.Where(d => d.SupplierId == item.SupplierId);
            if (item.CRKType != null)
                query = query.Where(d => d.CRKType == item.CRKType);
            if (item.StreamType != null)
                query = query.Where(d => d.ProductStream == item.StreamType.Value);
            // Empty lists are skipped, so only non-empty lists restrict rows to the listed
            // categories; the area filter below works the same way.
            if (item.CategoryId != null && item.CategoryId.Count > 0)
                query = query.Where(d => item.CategoryId.Contains(d.CategoryId.Value));
            if (item.AreaId != null && item.AreaId.Count > 0)
                query = query.Where(d => item.AreaId.Contains(d.AreaId.Value));
            if (item.CheckState != null && item.CheckState >= 0 && item.CheckState != null)
            {
                // The requested integer state is mapped onto the nullable column: NotCheck matches
                // null, Success matches true and Fail matches false; any other non-negative value
                // adds no filter.
                switch (item.CheckState)
                {
                    case (int)CheckState.NotCheck://未审核
                        query = query.Where(d => d.CheckState == null);
                        break;
                    case (int)CheckState.Success://已审核
                        query = query.Where(d => d.CheckState == true);
                        break;
                    case (int)CheckState.Fail://不通过
                        query = query.Where(d => d.CheckState == false);
                        break;
                }
            }
            }
            // The sort is applied before paging so each page takes a stable slice, newest OrderId
            // first.
            query = query.OrderByDescending(d => d.OrderId);
            // The page number is passed minus one, so a caller's page 1 becomes index 0.
            var retval = new PagedList<VCustomerReturnOrderList>(query, pageIndex - 1, pageSize);
            totalCount = retval.TotalCount;
            return retval;
        }
    }
}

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
            var ddl = ListTable;
            if (item != null)
            {
                if (!string.IsNullOrWhiteSpace(item.OrderCode))
                    ddl = ddl.Where(d => d.OrderCode.Contains(item.OrderCode));
                if (item.OrderDtStart != null)
                {
                    var startDt = item.OrderDtStart.Value.GetStartTime();
                    ddl = ddl.Where(d => d.OrderDt >= startDt);
                }
                if (item.OrderDtEnd != null)
                {
                    var endDt = item.OrderDtEnd.Value.GetEndDateTime();
                    ddl = ddl.Where(d => d.OrderDt <= endDt);
                }
                if (!string.IsNullOrWhiteSpace(item.CustomerName))
                    ddl = ddl.Where(d => d.CustomerName.Contains(item.CustomerName));
                if (!string.IsNullOrWhiteSpace(item.CustomerTel))
                    ddl = ddl.Where(d => d.CustomerTel.Contains(item.CustomerTel) || d.CustomerMobile.Contains(item.CustomerTel));
                if (!string.IsNullOrWhiteSpace(item.CustomerQQ))
                    ddl = ddl.Where(d => d.CustomerQQ.Contains(item.CustomerQQ));
                if (!string.IsNullOrWhiteSpace(item.CustomerWebNo))
                    ddl = ddl.Where(d => d.CustomerWebId.Contains(item.CustomerWebNo));
                if (!string.IsNullOrWhiteSpace(item.WarehouseName))
                    ddl = ddl.Where(d => d.WarehouseName.Contains(item.WarehouseName));
                if (!string.IsNullOrWhiteSpace(item.OrderUser))
                    ddl = ddl.Where(d => d.OrderUser.Contains(item.OrderUser));
                if (!string.IsNullOrWhiteSpace(item.ProductGuid))
                    ddl = ddl.Where(d => d.ProductGuid.Contains(item.ProductGuid));
                if (!string.IsNullOrWhiteSpace(item.ProductName))
                    ddl = ddl.Where(d => d.ProductName.Contains(item.ProductName));
            if (!string.IsNullOrWhiteSpace(item.BarCode))
                ddl = ddl.Where(d => d.BarCode.Contains(item.BarCode));
            if (!string.IsNullOrWhiteSpace(item.BrandName))
                ddl = ddl.Where(d => d.BrandName.Contains(item.BrandName));
            if (!string.IsNullOrWhiteSpace(item.ModelName))
                ddl = ddl.Where(d => d.ModelName.Contains(item.ModelName));
            if (item.SupplierId > 0)
                ddl = ddl.Where(d => d.SupplierId == item.SupplierId);
            if (item.CRKType != null)
                ddl = ddl.Where(d => d.CRKType == item.CRKType);
            if (item.StreamType != null)
                ddl = ddl.Where(d => d.ProductStream == item.StreamType.Value);
            if (item.CategoryId != null && item.CategoryId.Count > 0)
                ddl = ddl.Where(d => item.CategoryId.Contains(d.CategoryId.Value));
            if (item.AreaId != null && item.AreaId.Count > 0)
                ddl = ddl.Where(d => item.AreaId.Contains(d.AreaId.Value));
            if (item.CheckState != null && item.CheckState >= 0 && item.CheckState != null)
            {
                switch (item.CheckState)
                {
                    case 0://未审核
                        ddl = ddl.Where(d => d.CheckState == null);
                        break;
                    case 1://已审核
                        ddl = ddl.Where(d => d.CheckState == true);
                        break;
                    case 2://不通过
                        ddl = ddl.Where(d => d.CheckState == false);
                        break;
                }
            }
            }
            ddl = ddl.OrderByDescending(d => d.OrderId);
            var retval = new PagedList<VCustomerReturnOrderList>(ddl, pageIndex - 1, pageSize);
            totalCount = retval.TotalCount;
            return retval;
        }
    }
}

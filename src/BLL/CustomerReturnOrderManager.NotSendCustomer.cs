using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    public partial class CustomerReturnOrderManager : BaseOrderManager
    {

        public static List<VCustomerReturnOrderList> GetNotSendCustomerProductList(WCustomerReturnOrder item)
        {
            //待处理订单
            IQueryable<VCustomerReturnOrderList> obj = ListTable.Where(a => a.SendCustomerState != 49);
            if (item != null)
            {
                //订单查询
                if (!string.IsNullOrWhiteSpace(item.OrderCode))
                    obj = obj.Where(a => a.OrderCode.Contains(item.OrderCode));
                if (item.OrderDtStart != null)
                    obj = obj.Where(a => a.OrderDt >= item.OrderDtStart);
                if (item.OrderDtEnd != null)
                {
                    DateTime endDt = item.OrderDtEnd.Value.GetEndDateTime();
                    obj = obj.Where(a => a.OrderDt <= endDt);
                }
                if (!string.IsNullOrWhiteSpace(item.CustomerName))
                    obj = obj.Where(a => a.CustomerName.Contains(item.CustomerName));
                if (!string.IsNullOrWhiteSpace(item.CustomerTel))
                    obj = obj.Where(a => a.CustomerMobile.Contains(item.CustomerTel) || a.CustomerTel.Contains(item.CustomerTel));
                if (!string.IsNullOrWhiteSpace(item.CustomerQQ))
                    obj = obj.Where(a => a.CustomerQQ.Contains(item.CustomerQQ));
                if (!string.IsNullOrWhiteSpace(item.CustomerWebNo))
                    obj = obj.Where(a => a.CustomerWebId.Contains(item.CustomerWebNo));
                if (!string.IsNullOrWhiteSpace(item.OrderUser))
                    obj = obj.Where(a => a.OrderUser.Contains(item.OrderUser));
                if (!string.IsNullOrWhiteSpace(item.ProductGuid))
                    obj = obj.Where(a => a.ProductGuid.Contains(item.ProductGuid));
                //产品名称
                if (!string.IsNullOrWhiteSpace(item.ProductName))
                    obj = obj.Where(a => a.ProductName.Contains(item.ProductName));
                if (item.CategoryId != null && item.CategoryId.Count > 0)
                    obj = obj.Where(a => item.CategoryId.Contains(a.CategoryId.Value));
                //地区
                if (item.AreaId != null && item.AreaId.Count > 0)
                    obj = obj.Where(a => item.AreaId.Contains(a.AreaId.Value));
                if (!string.IsNullOrWhiteSpace(item.BarCode))
                    obj = obj.Where(a => a.BarCode.Contains(item.BarCode));
            }
            obj = obj.OrderByDescending(a => a.ProductGuid);
            return obj.ToList();
        }
    }
}

/*
 * Returns the customer return order rows whose send-to-customer state is anything but the
 * order-check state, narrowed by whichever search fields the given criteria object fills in. Each
 * filled field adds one more condition, so all conditions must hold together. The query runs once,
 * after sorting, when the list is built.
 */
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
            IQueryable<VCustomerReturnOrderList> query = ListTable.Where(a => a.SendCustomerState != (int)RepairState.SendCustomerOrderCheck);
            // A null criteria object skips every filter, so all rows outside the order-check state
            // come back.
            if (item != null)
            {
                //订单查询
                if (!string.IsNullOrWhiteSpace(item.OrderCode))
                    query = query.Where(a => a.OrderCode.Contains(item.OrderCode));
                if (item.OrderDtStart != null)
                    query = query.Where(a => a.OrderDt >= item.OrderDtStart);
                if (item.OrderDtEnd != null)
                {
                    // The end date goes through GetEndDateTime into a local before the lambda, so
                    // the query captures that computed value rather than the call.
                    DateTime endDt = item.OrderDtEnd.Value.GetEndDateTime();
                    query = query.Where(a => a.OrderDt <= endDt);
                }
                if (!string.IsNullOrWhiteSpace(item.CustomerName))
                    query = query.Where(a => a.CustomerName.Contains(item.CustomerName));
                if (!string.IsNullOrWhiteSpace(item.CustomerTel))
                    query = query.Where(a => a.CustomerMobile.Contains(item.CustomerTel) || a.CustomerTel.Contains(item.CustomerTel));
                if (!string.IsNullOrWhiteSpace(item.CustomerQQ))
                    query = query.Where(a => a.CustomerQQ.Contains(item.CustomerQQ));
                if (!string.IsNullOrWhiteSpace(item.CustomerWebNo))
                    query = query.Where(a => a.CustomerWebId.Contains(item.CustomerWebNo));
                if (!string.IsNullOrWhiteSpace(item.OrderUser))
                    query = query.Where(a => a.OrderUser.Contains(item.OrderUser));
                if (!string.IsNullOrWhiteSpace(item.ProductGuid))
                    query = query.Where(a => a.ProductGuid.Contains(item.ProductGuid));
                //产品名称
                if (!string.IsNullOrWhiteSpace(item.ProductName))
                    query = query.Where(a => a.ProductName.Contains(item.ProductName));
                // A null or empty id list adds no condition; otherwise a row must carry one of the
                // listed ids.
                if (item.CategoryId != null && item.CategoryId.Count > 0)
                    query = query.Where(a => item.CategoryId.Contains(a.CategoryId.Value));
                //地区
                if (item.AreaId != null && item.AreaId.Count > 0)
                    query = query.Where(a => item.AreaId.Contains(a.AreaId.Value));
                if (!string.IsNullOrWhiteSpace(item.BarCode))
                    query = query.Where(a => a.BarCode.Contains(item.BarCode));
            }
            // Rows are sorted by product GUID in descending order, not by order date.
            query = query.OrderByDescending(a => a.ProductGuid);
            return query.ToList();
        }
    }
}

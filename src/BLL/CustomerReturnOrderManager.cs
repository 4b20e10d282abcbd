/*
 * Reads customer return orders and the ListTable rows that belong to them. A static query property
 * joins each return order to its warehouse and projects it into a VCustomerReturnOrder view. Two
 * public lookups filter ListTable by order id: one returns every matching row and the other
 * returns a single row. Each query is deferred, so nothing runs against the database until a
 * caller enumerates it.
 */
using ZalbeRio.Data;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace ZalbeRio.BLL
{
    public partial class CustomerReturnOrderManager : BaseOrderManager
    {
        //--------------商品回退订单-----------------
        static IQueryable<VCustomerReturnOrder> OrderTable
        {
            get
            {
                ServiceDBEntities db = DbContextHelper.InsDbContext;
                // DefaultIfEmpty makes this a left join, so orders whose WarehouseId matches no
                // warehouse are still returned. Every projected field, WarehouseName included, is
                // copied from the order row itself.
                var table = from o in db.TCustomerReturnOrder
                            join ow in db.TWarehouse on o.WarehouseId equals ow.WarehouseId into warehouses
                            from ow in warehouses.DefaultIfEmpty()
                            select new VCustomerReturnOrder
                            {
                                OrderId = o.OrderId
                                ,
                                OrderCode = o.OrderCode
                                ,
                                OrderDt = o.OrderDt
                                ,
                                CustomerName = o.CustomerName
                                ,
                                CustomerUser = o.CustomerUser
                                ,
                                CustomerMobile = o.CustomerMobile
                                ,
                                CustomerId = o.CustomerId
                                ,
                                CustomerAddress = o.CustomerAddress
                                ,
                                CustomerWebType = o.CustomerWebType
                                ,
                                CustomerWebId = o.CustomerWebId
                                ,
                                WarehouseId = o.WarehouseId
                                ,
                                WarehouseName = o.WarehouseName
                                ,
                                ShopId = o.ShopId
                                ,
                                OrderUser = o.OrderUser
                                ,
                                Remark = o.Remark
                                ,
                                TotalQuantity = o.TotalQuantity
                                ,
                                RealTotalMoney = o.RealTotalMoney
                                ,
                                CheckState = o.CheckState
                                ,
                                CheckDt = o.CheckDt
                                ,
                                CheckUser = o.CheckUser
                                ,
                                CreatedDt = o.CreatedDt
                                ,
                                UpdatedDt = o.UpdatedDt
                                ,
                                CreatedUser = o.CreatedUser
                                ,
                                UpdatedUser = o.UpdatedUser
                            };
                // Returns the query without running it, so callers can add filters, sorting or
                // paging that become part of the same database query.
                return table;
            }
        }

        /// <summary>
        /// Returns all ListTable rows for the order, sorted by ProductGuid descending. An order id
        /// with no rows yields an empty list rather than null.
        /// </summary>
        public static List<VCustomerReturnOrderList> GetOrderList(int orderId)
        {
            var table = from p in ListTable
                        where p.OrderId == orderId
                        orderby p.ProductGuid descending
                        select p;

            return table.ToList();
        }

        /// <summary>
        /// Returns one ListTable row for the order, or null when none matches. Because there is no
        /// orderby, the database decides which row comes back when several match.
        /// </summary>
        public static VCustomerReturnOrderList Get(int orderId)
        {
            var table = from p in ListTable
                        where p.OrderId == orderId
                        select p;

            return table.FirstOrDefault(); ;
        }

    }
}

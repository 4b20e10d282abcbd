/*
 * Builds a deferred query that joins send-customer orders to their detail rows and stock products
 * and projects order, customer and product fields into VSendCustomerOrderList, which callers can
 * filter further before it runs.
 */
using System.Linq;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    public partial class SendCustomerOrderManager
    {
        /// <summary>
        /// 订单明细列表（订单、明细、库存产品）；每单只取开单时的一行（DetailsIndex 为 1）
        /// </summary>
        public static IQueryable<VSendCustomerOrderList> ListTable
        {
            get
            {
                // Because the shared context is used, the returned query stays bound to it and
                // runs only when it is enumerated.
                ServiceDBEntities db = DbContextHelper.InsDbContext;
                // Inner joins drop any order without a matching detail row, and any detail whose
                // serial has no stock row.
                return from o in db.TSendCustomerOrder
                    join d in db.TSendCustomerOrderDetails on o.OrderId equals d.OrderId
                    join t in db.TStockDetails on d.SerialNumber equals t.SerialNumber
                    where d.DetailsIndex == 1
                    select new VSendCustomerOrderList
                    {
                        // Product fields come from the stock row t and order and customer fields
                        // from o; the detail row d is used only for the join and the DetailsIndex
                        // filter.
                        ProductGuid = t.ProductGuid,
                        SendSupplierState = t.SendSupplierState,
                        AreaId = t.AreaId,
                        BarCode = t.BarCode,
                        BrandName = t.BrandName,
                        CategoryId = t.CategoryId,
                        CheckState = o.CheckState,
                        CustomerMobile = o.CustomerMobile,
                        CustomerName = o.CustomerName,
                        CustomerQQ = o.CustomerQQ,
                        CustomerTel = o.CustomerTel,
                        CustomerWebNo = o.CustomerWebNo,
                        ModelName = t.ModelName,
                        OrderCode = o.OrderCode,
                        OrderDt = o.OrderDt,
                        OrderId = o.OrderId,
                        OrderUser = o.OrderUser,
                        ProductName = t.ProductName,
                        ProductStream = t.ProductStream,
                        Quantity = t.Quantity,
                        ShopId = o.ShopId,
                        TotalMoney = o.TotalMoney,
                    };
            }
        }
    }
}

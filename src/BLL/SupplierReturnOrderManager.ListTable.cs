/*
 * Builds the supplier-return list as a deferred query that joins each order to its detail lines
 * and each line to its stock row by serial, giving one row per product line. Lines with no stock
 * row drop out.
 */
using System.Linq;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    public partial class SupplierReturnOrderManager
    {
        /// <summary>
        /// 订单明细列表（订单、明细、库存产品）
        /// </summary>
        public static IQueryable<VSupplierReturnOrderList> ListTable
        {
            get
            {
                // The query executes only when enumerated, so callers can add filters and paging
                // first.
                ServiceDBEntities db = DbContextHelper.InsDbContext;
                return from o in db.TSupplierReturnOrder
                    join d in db.TSupplierReturnOrderDetails on o.OrderId equals d.OrderId
                    join t in db.TStockDetails on d.SerialNumber equals t.SerialNumber
                    select new VSupplierReturnOrderList
                    {
                        // The serial comes from the detail line; supplier name, check state and
                        // total come from the order; product and stream fields come from the stock
                        // row's current values.
                        AreaId = t.AreaId,
                        BarCode = t.BarCode,
                        BrandName = t.BrandName,
                        CategoryId = t.CategoryId,
                        CheckState = o.CheckState,
                        ModelName = t.ModelName,
                        OrderCode = o.OrderCode,
                        OrderDt = o.OrderDt,
                        OrderId = o.OrderId,
                        OrderUser = o.OrderUser,
                        ProductGuid = t.ProductGuid,
                        ProductName = t.ProductName,
                        ProductStream = t.ProductStream,
                        Quantity = t.Quantity,
                        SerialNumber = d.SerialNumber,
                        ShopId = o.ShopId,
                        SupplierName = o.SupplierName,
                        TotalMoney = o.TotalMoney,
                    };
            }
        }
    }
}

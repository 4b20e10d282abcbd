/*
 * Builds the send-to-supplier list as a deferred inner-join query over order, detail line and
 * stock row, giving one row per product line. Lines without a matching stock row are dropped, and
 * product and state fields show the stock row's current values.
 */
using System.Linq;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    public partial class SendSupplierOrderManager
    {
        /// <summary>
        /// 订单明细列表（订单、明细、库存产品）
        /// </summary>
        public static IQueryable<VSendSupplierOrderList> ListTable
        {
            get
            {
                // The query runs only when the caller enumerates it, so filters and paging added
                // by callers become part of the SQL.
                ServiceDBEntities db = DbContextHelper.InsDbContext;
                return from o in db.TSendSupplierOrder
                    join d in db.TSendSupplierOrderDetails on o.OrderId equals d.OrderId
                    join t in db.TStockDetails on d.SerialNumber equals t.SerialNumber
                    select new VSendSupplierOrderList
                    {
                        // Supplier id and name come from the order header, and product and
                        // per-stage state fields come from the stock row; no field is read from
                        // the detail line.
                        BarCode = t.BarCode,
                        ProductGuid = t.ProductGuid,
                        AreaId = t.AreaId,
                        BrandName = t.BrandName,
                        CategoryId = t.CategoryId,
                        CheckState = o.CheckState,
                        ModelName = t.ModelName,
                        OrderCode = o.OrderCode,
                        OrderDt = o.OrderDt,
                        OrderId = o.OrderId,
                        OrderUser = o.OrderUser,
                        ProductName = t.ProductName,
                        ProductStream = t.ProductStream,
                        Quantity = t.Quantity,
                        SendSupplierState = t.SendSupplierState,
                        ShopId = o.ShopId,
                        SupplierName = o.SupplierName,
                        SupplierReturnState = t.SupplierReturnState,
                        TotalMoney = o.TotalMoney,
                        SupplierId = o.SupplierId,
                    };
            }
        }
    }
}

/*
 * Builds LINQ query sources over the order and order-detail tables and returns a materialized list
 * for one order. The two private properties return deferred IQueryable projections, rebuilt on
 * each get and run only when enumerated. GetOrderList filters ListTable by order id and runs that
 * query at once.
 */
using System.Linq;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 入库订单(审核数据),业务逻辑类
    /// </summary>
    public partial class CRKOrderManager
    {
        /// <summary>
        /// 入库列表
        /// </summary>
        private static IQueryable<VCRKOrder> OrderTable
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Copies each TCRKOrder column one to one into VCRKOrder; a column added to the
                // view stays at its default unless it is also assigned here.
                return from O in DbContextHelper.InsDbContext.TCRKOrder
                       select new VCRKOrder { OrderId = O.OrderId, WarehouseId = O.WarehouseId, WarehouseName = O.WarehouseName, OrderCode = O.OrderCode, OrderDt = O.OrderDt, CheckState = O.CheckState, CheckDt = O.CheckDt, CheckUser = O.CheckUser, CreatedDt = O.CreatedDt, UpdatedDt = O.UpdatedDt, CreatedUser = O.CreatedUser, UpdatedUser = O.UpdatedUser, OrderGuid = O.OrderGuid, Remark = O.Remark, TotalQuantity = O.TotalQuantity, TotalMoney = O.TotalMoney, OrderUser = O.OrderUser, ShopId = O.ShopId, OrderType = O.OrderType, CRKType = O.CRKType, CRK = O.CRK };
            }
        }

        /// <summary>
        /// 入库单明细
        /// </summary>
        private static IQueryable<VCRKOrderDetails> DetailsTable
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Inner join on SerialNumber: a detail row with no matching stock row is dropped,
                // and one matching two stock rows appears twice. Only the ids and DetailsIndex
                // come from the detail row; Quantity, Price, TotalMoney and the product fields
                // come from the stock row.
                return from a in DbContextHelper.InsDbContext.TCRKOrderDetails join b in DbContextHelper.InsDbContext.TStockDetails  on a.SerialNumber equals b.SerialNumber select new VCRKOrderDetails {  DetailsId = a.DetailsId, OrderId = a.OrderId, DetailsIndex = a.DetailsIndex, StockDetailsId = b.StockDetailsId, ProductGuid = b.ProductGuid, ProductId = b.ProductId, ProductName = b.ProductName, Quantity = b.Quantity, Price = b.Price, TotalMoney = b.TotalMoney, BuyDt = b.BuyDt, SaleDt = b.SaleDt, InvoiceNo = b.InvoiceNo, ModelId = b.ModelId, ModelName = b.ModelName, ColorId = b.ColorId, ColorName = b.ColorName, BrandId = b.BrandId, BrandName = b.BrandName,BarCode=b.BarCode, ProductConfig = b.ProductConfig, ProductAddend = b.ProductAddend, ProductProblems = b.ProductProblems, CRKType = b.CRKType, IsRepair = b.IsRepair, StockQuantity = b.StockQuantity, ProductStream = b.ProductStream, SupplierId = b.SupplierId, SupplierName = b.SupplierName ,SerialNumber=b.SerialNumber};
            }
        }

        /// <summary>
        /// 获取订单列表
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.Collections.Generic.List<VCRKOrderList> GetOrderList(int orderId)
        {
               // ToList runs the query when called, so later data changes are not reflected; an
               // order id with no rows yields an empty list, not null.
               return ListTable.Where(x => x.OrderId == orderId).ToList();
        }
    }
}

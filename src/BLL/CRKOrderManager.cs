/*
 * Builds a query of warehouse order lines by joining order detail rows to their order header and
 * then to stock detail rows, flattening all three into one VCRKOrderList per match. The query is
 * only composed here; it runs when the caller enumerates it, so callers can add filters, sorting
 * and paging that get translated along with the joins.
 */
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using ZalbeRio.Data;
using ZalbeRio.Common;
using System.Data.Entity.Core.Objects;
namespace ZalbeRio.BLL
{
    public partial class CRKOrderManager
    {
        #region 基本查询订单列表
        /// <summary>
        /// Each access composes a new query from the context that DbContextHelper.InsDbContext
        /// returns. No data is read until the result is enumerated.
        /// </summary>
        public static IQueryable<VCRKOrderList> ListTable
        {
            // Stops the JIT from inlining this getter. It has no effect on the query the getter
            // builds.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The returned query stays bound to this context instance and runs through it when
                // enumerated.
                var db = DbContextHelper.InsDbContext;
                var sqldetails = db.TCRKOrderDetails;
                var sqlmaster = db.TCRKOrder;

   

                // Both joins are inner joins. A detail row with no matching OrderId, or with no
                // stock row sharing its SerialNumber, drops out. A serial number found on two
                // stock rows gives two result rows with the same DetailsId. Money fields come from
                // two sources: OrderTotalMoney is taken from the header's TotalMoney, while
                // TotalMoney, Price and Quantity are taken from the stock row rather than from the
                // detail row.
                return sqldetails.Join(sqlmaster, d => d.OrderId, o => o.OrderId, (d, o) => new { d, o })
                    .Join(db.TStockDetails, x => x.d.SerialNumber, y => y.SerialNumber,

                    (x, y) => new VCRKOrderList
                    {
                        OrderId = x.o.OrderId,
                        OrderCode = x.o.OrderCode,
                        OrderDt = x.o.OrderDt,

                        WarehouseId = x.o.WarehouseId,
                        WarehouseName = x.o.WarehouseName,

                        ShopId = x.o.ShopId,
                        OrderUser = x.o.OrderUser,

                        Remark = x.o.Remark,
                        OrderTotalMoney = x.o.TotalMoney,

                        TotalQuantity = x.o.TotalQuantity,


                        CheckState = x.o.CheckState,
                        CheckDt = x.o.CheckDt,
                        CheckUser = x.o.CheckUser,

                        CreatedDt = x.o.CreatedDt,
                        UpdatedDt = x.o.UpdatedDt,
                        CreatedUser = x.o.CreatedUser,
                        UpdatedUser = x.o.UpdatedUser,
                        OrderGuid = x.o.OrderGuid,



                        CRK = x.o.CRK,
                        CRKType = x.o.CRKType,

                        DetailsId = x.d.DetailsId,
                        DetailsIndex = x.d.DetailsIndex,

                        StockDetailsId = y.StockDetailsId,
                        ProductGuid = y.ProductGuid,
                        SerialNumber = y.SerialNumber,
                        ProductId = y.ProductId,
                        ProductName = y.ProductName,
                        Quantity = y.Quantity,
                        Price = y.Price,
                        TotalMoney = y.TotalMoney,
                        BuyDt = y.BuyDt,

                        SaleDt = y.SaleDt,

                        InvoiceNo = y.InvoiceNo,
                        ModelId = y.ModelId,
                        ModelName = y.ModelName,
                        ColorId = y.ColorId,
                        ColorName = y.ColorName,
                        BrandId = y.BrandId,
                        BrandName = y.BrandName,
                        BarCode = y.BarCode,
                        ProductConfig = y.ProductConfig,
                        ProductAddend = y.ProductAddend,
                        ProductProblems = y.ProductProblems,

                        IsRepair = y.IsRepair,
                        StockQuantity = y.StockQuantity,

                        ProductStream = y.ProductStream,
                        SupplierId = y.SupplierId,
                        SupplierName = y.SupplierName,


                        ReceiveUser = y.ReceiveUser,
                        ReceiveDt = y.ReceiveDt,


                        WarrantyId = y.WarrantyId,
                        WarrantyName = y.WarrantyName,


                        RecevieRemark = y.RecevieRemark,
                        ServiceLevel = y.ServiceLevel,
                        ReceiveModeName = y.ReceiveModeName,
                        ReceiveModeId = y.ReceiveModeId,

                        PreOfferPrice = y.PreOfferPrice,
                        RepairUser = y.RepairUser,

                        CustomerFeedbackContent = y.CustomerFeedbackContent,

                        IsRemind = y.IsRemind,
                        RemindDt = y.RemindDt,

                        SendSupplierRemark = y.SendSupplierRemark,
                        SupplierReturnRemark = y.SupplierReturnRemark,
                        SendCustomerRemark = y.SendCustomerRemark,

                        CustomerReturnType = y.CustomerReturnType,
                        SupplierReturnType = y.SupplierReturnType



                    });

            }
        }
        #endregion
    }
}

/*
 * Builds a deferred query of order detail views by joining send-customer order detail rows to
 * stock detail rows on serial number, then to order header rows on order id. Stock-side fields
 * such as product, supplier, states and remarks fill the view. Order-side fields fill the index
 * and ids. Nothing runs against the database until a caller enumerates the returned query.
 */
using System.Linq;
using System.Data.Entity.Core.Objects;
using System.Data.Entity;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace ZalbeRio.BLL
{
    public partial class SendCustomerOrderManager : BaseOrderManager
    {
        static IQueryable<VSendCustomerOrderDetails> OrderDetailsTable
        {
            // Keeps the JIT from inlining this getter, so it stays a separate frame in stack
            // traces.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The tables come from whatever context this helper returns at the moment of the
                // read, so the query is tied to that context.
                var db = Data.DbContextHelper.InsDbContext;
                var tsd = db.TSendCustomerOrderDetails;
                var td = db.TStockDetails;
                // This is an inner join, so a detail row whose serial number has no stock match is
                // dropped. A serial number matching two stock rows yields two rows. In the pair, d
                // holds the order detail row and sd holds the stock detail row.
                var tj = tsd.Join(td, o => o.SerialNumber, d => d.SerialNumber
                    , (o, d) => new { d = o, sd = d });
                var trs = db.TSendCustomerOrder;
                // The header row tr is never read in the projection. This join only keeps details
                // whose OrderId has a header, and a header id that occurs twice would duplicate
                // the detail.
                var q = tj.Join(trs, t => t.d.OrderId, t => t.OrderId
                    , (t, tr) => new VSendCustomerOrderDetails
                    {
                        DetailsIndex = t.d.DetailsIndex,
                        DetailsId = t.d.DetailsId,
                        OrderId = t.d.OrderId,
                        StockDetailsId = t.sd.StockDetailsId,
                        ProductGuid = t.sd.ProductGuid,
                        SerialNumber = t.sd.SerialNumber,
                        ProductId = t.sd.ProductId,
                        ProductName = t.sd.ProductName,
                        Quantity = t.sd.Quantity,
                        Price = t.sd.Price,
                        TotalMoney = t.sd.TotalMoney,
                        BuyDt = t.sd.BuyDt,
                        SaleDt = t.sd.SaleDt,
                        InvoiceNo = t.sd.InvoiceNo,
                        ModelId = t.sd.ModelId,
                        ModelName = t.sd.ModelName,
                        ColorId = t.sd.ColorId,
                        ColorName = t.sd.ColorName,
                        BrandId = t.sd.BrandId,
                        BrandName = t.sd.BrandName,
                        BarCode = t.sd.BarCode,
                        ProductConfig = t.sd.ProductConfig,
                        ProductAddend = t.sd.ProductAddend,
                        ProductProblems = t.sd.ProductProblems,
                        StockQuantity = t.sd.StockQuantity,
                        CRKType = t.sd.CRKType,
                        ProductStream = t.sd.ProductStream,
                        SupplierId = t.sd.SupplierId,
                        SupplierName = t.sd.SupplierName,
                        SendCustomerState = t.sd.SendCustomerState,
                        SendSupplierState = t.sd.SendSupplierState,
                        SupplierReturnState = t.sd.SupplierReturnState,
                        CustomerReturnState = t.sd.CustomerReturnState,
                        ReceiveUser = t.sd.ReceiveUser,
                        ReceiveDt = t.sd.ReceiveDt,
                        WarrantyId = t.sd.WarrantyId,
                        WarrantyName = t.sd.WarrantyName,
                        RecevieRemark = t.sd.RecevieRemark,
                        ServiceLevel = t.sd.ServiceLevel,
                        ReceiveModeName = t.sd.ReceiveModeName,
                        ReceiveModeId = t.sd.ReceiveModeId,
                        PreOfferPrice = t.sd.PreOfferPrice,
                        RepairUser = t.sd.RepairUser,
                        CustomerFeedbackContent = t.sd.CustomerFeedbackContent,
                        IsRemind = t.sd.IsRemind,
                        RemindDt = t.sd.RemindDt,
                        SendSupplierRemark = t.sd.SendSupplierRemark,
                        SupplierReturnRemark = t.sd.SupplierReturnRemark,
                        SendCustomerRemark = t.sd.SendCustomerRemark,
                        CustomerReturnType = t.sd.CustomerReturnType,
                        SupplierReturnType = t.sd.SupplierReturnType,

                    });
                // Returning IQueryable rather than a list lets callers add filters or paging,
                // which Entity Framework folds into one SQL statement.
                return q;
            }
        }
    }
}

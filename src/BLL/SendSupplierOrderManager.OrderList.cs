/*
 * Builds read-only queries over repair orders sent to suppliers. DetailsTable pairs each
 * send-to-supplier detail row with the stock record that has the same serial number. GetOrderList
 * filters the ListTable query by order number and loads the matching rows into memory. Both rely
 * on LINQ deferred execution: nothing touches the database until the query is enumerated.
 */
using System.Collections.Generic;
using System.Linq;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 返修送供应商订单信息管理类
    /// </summary>
    public partial class SendSupplierOrderManager : BaseOrderManager
    {
        /// <summary>
        /// 明细表查询表
        /// </summary>
        static IQueryable<VOrderDetails> DetailsTable
        {
            // Each read builds a new query expression against whatever context
            // DbContextHelper.InsDbContext returns at that moment. It runs nothing until a caller
            // enumerates or filters the result.
            get
            {
                var dbcontext = DbContextHelper.InsDbContext;
                // This is an inner join on SerialNumber. A detail row whose serial number has no
                // stock record is left out. A detail row whose serial number matches several stock
                // records appears once per match.
                return from d in dbcontext.TSendSupplierOrderDetails
                       join t in dbcontext.TStockDetails on d.SerialNumber equals t.SerialNumber
                       select new VOrderDetails()
                       {
                           // Only DetailsIndex, DetailsId and OrderId come from the
                           // send-to-supplier detail row. Every other field, including the
                           // supplier, customer and state columns, comes from the joined stock
                           // record.
                           DetailsIndex = d.DetailsIndex,
                           DetailsId = d.DetailsId,
                           OrderId = d.OrderId,
                           StockDetailsId = t.StockDetailsId,
                           ProductGuid = t.ProductGuid,
                           SerialNumber = t.SerialNumber,
                           CustomerId = t.CustomerId,
                           CustomerName = t.CustomerName,
                           ProductId = t.ProductId,
                           ProductName = t.ProductName,
                           Quantity = t.Quantity,
                           Price = t.Price,
                           TotalMoney = t.TotalMoney,
                           BuyDt = t.BuyDt,
                           SaleDt = t.SaleDt,
                           InvoiceNo = t.InvoiceNo,
                           ModelId = t.ModelId,
                           ModelName = t.ModelName,
                           ColorId = t.ColorId,
                           ColorName = t.ColorName,
                           BrandId = t.BrandId,
                           BrandName = t.BrandName,
                           BarCode = t.BarCode,
                           ProductConfig = t.ProductConfig,
                           ProductAddend = t.ProductAddend,
                           ProductProblems = t.ProductProblems,
                           IsRepair = t.IsRepair,
                           StockQuantity = t.StockQuantity,
                           CRKType = t.CRKType,
                           ProductStream = t.ProductStream,
                           ShopId = t.ShopId,
                           WarehouseId = t.WarehouseId,
                           SupplierId = t.SupplierId,
                           SupplierName = t.SupplierName,
                           CreatedDt = t.CreatedDt,
                           CreatedUser = t.CreatedUser,
                           UpdatedDt = t.UpdatedDt,
                           UpdatedUser = t.UpdatedUser,
                           SendCustomerState = t.SendCustomerState,
                           SendSupplierState = t.SendSupplierState,
                           SupplierReturnState = t.SupplierReturnState,
                           CustomerReturnState = t.CustomerReturnState,
                           ReceiveUser = t.ReceiveUser,
                           ReceiveDt = t.ReceiveDt,
                           WarrantyId = t.WarrantyId,
                           WarrantyName = t.WarrantyName,
                           RecevieRemark = t.RecevieRemark,
                           ServiceLevel = t.ServiceLevel,
                           ReceiveModeName = t.ReceiveModeName,
                           ReceiveModeId = t.ReceiveModeId,
                           PreOfferPrice = t.PreOfferPrice,
                           RepairUser = t.RepairUser,
                           CustomerFeedbackContent = t.CustomerFeedbackContent,
                           IsRemind = t.IsRemind,
                           RemindDt = t.RemindDt,
                           SendSupplierRemark = t.SendSupplierRemark,
                           SupplierReturnRemark = t.SupplierReturnRemark,
                           SendCustomerRemark = t.SendCustomerRemark,
                           CustomerReturnType = t.CustomerReturnType,
                           SupplierReturnType = t.SupplierReturnType

                       };

            }
        }

        /// <summary>
        /// 根据订单编号(OrderId)查询出送供应商订单列表
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public static List<VSendSupplierOrderList> GetOrderList(int orderId)
        {

            // The filter and descending ProductGuid sort are added to the query before ToList runs
            // it, so both can be applied in a single database round trip. If no row has this
            // OrderId, the result is an empty list rather than null.
            List<VSendSupplierOrderList> listsendsupporderdetails =
                (from od in ListTable
                 where od.OrderId == orderId
                 orderby od.ProductGuid descending
                 select od).ToList();


            // Callers get a materialized list, so later changes to the database do not affect it.
            return listsendsupporderdetails;
        }



    }
}

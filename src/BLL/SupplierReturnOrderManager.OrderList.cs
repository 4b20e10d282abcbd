/*
 * Builds database queries for supplier return orders. One query pairs each return-order detail row
 * with the stock detail row that has the same serial number and flattens both into one view
 * object. The other returns the list rows of one order. The details query is deferred and does not
 * run until it is enumerated, while the order-list lookup runs at once and returns a materialized
 * list.
 */
using System.Collections.Generic;
using System.Linq;
using ZalbeRio.Data;
using System.Data.Entity;

namespace ZalbeRio.BLL
{
    public partial class SupplierReturnOrderManager : BaseOrderManager
    {

        /// <summary>
        /// The query-syntax join is an inner join. A return detail with no stock row of the same
        /// serial number is dropped, and a serial that matches two stock rows yields two results.
        /// The property returns an IQueryable, so filters that callers chain onto it become part of
        /// the SQL and do not run in memory.
        /// </summary>
        private static IQueryable<VSupplierReturnOrderDetails> DetailsTable
        {
            get
            {
                // The getter reads the context from DbContextHelper.InsDbContext on each access,
                // and the query is bound to that context when it later executes.
                var db = DbContextHelper.InsDbContext;
                // Only DetailsIndex, DetailsId and OrderId are taken from the return-order row r.
                // Every other field comes from the stock detail row d. To add a field to the view,
                // decide which of these two tables owns it.
                var list = (from r in db.TSupplierReturnOrderDetails
                            join d in db.TStockDetails on r.SerialNumber equals d.SerialNumber
                            select new VSupplierReturnOrderDetails
                            {
                                DetailsIndex = r.DetailsIndex,
                                DetailsId = r.DetailsId,
                                OrderId = r.OrderId,

                                //批发商 库存明细信息
                                #region 批发商 库存明细信息
                                StockDetailsId = d.StockDetailsId,
                                ProductGuid = d.ProductGuid,
                                SerialNumber = d.SerialNumber,
                                CustomerId = d.CustomerId,
                                CustomerName = d.CustomerName,

                                ProductId = d.ProductId,
                                ProductName = d.ProductName,
                                Quantity = d.Quantity,
                                Price = d.Price,
                                TotalMoney = d.TotalMoney,

                                BuyDt = d.BuyDt,
                                SaleDt = d.SaleDt,
                                InvoiceNo = d.InvoiceNo,

                                ModelId = d.ModelId,
                                ModelName = d.ModelName,
                                ColorId = d.ColorId,
                                ColorName = d.ColorName,
                                BrandId = d.BrandId,
                                BrandName = d.BrandName,
                                BarCode = d.BarCode,

                                ProductConfig = d.ProductConfig,
                                ProductAddend = d.ProductAddend,
                                ProductProblems = d.ProductProblems,

                                IsRepair = d.IsRepair,
                                StockQuantity = d.StockQuantity,

                                CRKType = d.CRKType,
                                ProductStream = d.ProductStream,

                                ShopId = d.ShopId,
                                WarehouseId = d.WarehouseId,
                                SupplierId = d.SupplierId,
                                SupplierName = d.SupplierName,

                                CreatedDt = d.CreatedDt,
                                CreatedUser = d.CreatedUser,
                                UpdatedDt = d.UpdatedDt,
                                UpdatedUser = d.UpdatedUser,

                                SendCustomerState = d.SendCustomerState,
                                SendSupplierState = d.SendSupplierState,
                                SupplierReturnState = d.SupplierReturnState,
                                CustomerReturnState = d.CustomerReturnState,

                                ReceiveUser = d.ReceiveUser,
                                ReceiveDt = d.ReceiveDt,

                                WarrantyId = d.WarrantyId,
                                WarrantyName = d.WarrantyName,

                                RecevieRemark = d.RecevieRemark,
                                ServiceLevel = d.ServiceLevel,

                                ReceiveModeName = d.ReceiveModeName,
                                ReceiveModeId = d.ReceiveModeId,

                                PreOfferPrice = d.PreOfferPrice,

                                RepairUser = d.RepairUser,

                                CustomerFeedbackContent = d.CustomerFeedbackContent,

                                IsRemind = d.IsRemind,
                                RemindDt = d.RemindDt,

                                //备注
                                SendSupplierRemark = d.SendSupplierRemark,
                                SupplierReturnRemark = d.SupplierReturnRemark,
                                SendCustomerRemark = d.SendCustomerRemark,

                                //客户返回类型： 三包、维修
                                CustomerReturnType = d.CustomerReturnType,
                                SupplierReturnType = d.SupplierReturnType,
                                #endregion
                            });
                // The query has not run yet at this point. Each enumeration by a caller sends it
                // to the database again.
                return list;
            }
        }

        /// <summary>
        /// Gives every list row of one order. With orderId 5, only rows whose OrderId is 5 come
        /// back. If no row matches, the result is an empty list, not null.
        /// </summary>
        public static List<VSupplierReturnOrderList> GetOrderList(int orderId)
        {
            // ToList runs the query at once. The rows are sorted by ProductGuid in descending
            // order, so the order follows the guid values and not the time the rows were created.
            var ret = ListTable.Where(t => t.OrderId == orderId).OrderByDescending(t => t.ProductGuid).ToList();
            return ret;
        }

    }
}

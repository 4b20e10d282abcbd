/*
 * Records products coming back from the supplier. AddOrder accepts only a stock row that passes
 * IsCanCheck for the SendSupplier stream and has a checked send-to-supplier state. It saves the
 * header, then UpdateOrderDetails saves the detail line, fees and shipping through SaveProduct and
 * rebuilds the exchange products, after which the product moves to the SupplierReturn stream.
 * UpdateOrder edits unchecked orders only and keeps their code, guid and CRK. In both methods, any
 * result other than 1 returns before Complete, so the transaction rolls back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 工厂返件单：保存
    /// </summary>
    public partial class SupplierReturnOrderManager
    {
        /// <summary>
        /// 新增工厂返件单（产品须已送厂返修并审核、未返回）
        /// </summary>
        public static ReturnInfo AddOrder(TSupplierReturnOrder order, VOrderDetails detail, List<TFeeOrder> payOrders, List<VShippingOrder> shipOrders, List<VSupplierReturnExchange> exchanges)
        {
            VUser user = UserManager.CurrentUser;
            using (TransactionScope ts = new TransactionScope())
            {
                ServiceDBEntities db = DbContextHelper.InsDbContext;
                TStockDetails sd = db.TStockDetails.FirstOrDefault(s => s.SerialNumber == detail.SerialNumber);
                ReturnInfo ret = IsCanCheck(true, sd, ProductStream.SendSupplier);
                if (ret.Code != 1)
                {
                    return ret;
                }
                // The order is refused unless SendSupplierState is 29; an unchecked send order
                // leaves it at 20.
                if (sd.SendSupplierState != (int)RepairState.SendSupplierOrderCheck)
                {
                    return new ReturnInfo(-1, string.Format("产品 {0} 的送厂返修单未审核，不能返件", sd.ProductGuid));
                }

                order.OrderGuid = Guid.NewGuid().ToString();
                // The code is GCFJ followed by a 17-digit timestamp that includes milliseconds.
                order.OrderCode = "GCFJ" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
                order.CRK = (int)CheckRecordKind.In;
                order.ShopId = user.ShopId;
                order.CreatedDt = DateTime.Now;
                order.CreatedUser = user.UserName;
                db.TSupplierReturnOrder.Add(order);
                // The header is saved first for its identity OrderId; the detail line added next
                // is written by SaveProduct's SaveChanges.
                db.SaveChanges();
                db.TSupplierReturnOrderDetails.Add(new TSupplierReturnOrderDetails { OrderId = order.OrderId, DetailsIndex = 1, SerialNumber = sd.SerialNumber });

                ret = UpdateOrderDetails(db, order, detail, payOrders, shipOrders, exchanges);
                if (ret.Code != 1)
                {
                    return ret;
                }
                ret = RepairStateManager.AddStreamRepairState(db, sd.SerialNumber, ProductStream.SupplierReturn, RepairState.SupplierReturnOrder, "");
                if (ret.Code != 1)
                {
                    return ret;
                }
                ts.Complete();
                return new ReturnInfo(1, "");
            }
        }

        /// <summary>
        /// 保存更改
        /// </summary>
        public static ReturnInfo UpdateOrder(TSupplierReturnOrder order, VOrderDetails detail, List<TFeeOrder> payOrders, List<VShippingOrder> shipOrders, List<VSupplierReturnExchange> exchanges)
        {
            VUser user = UserManager.CurrentUser;
            using (TransactionScope ts = new TransactionScope())
            {
                ServiceDBEntities db = DbContextHelper.InsDbContext;
                TSupplierReturnOrder orderInfo = db.TSupplierReturnOrder.Where(p => p.OrderId == order.OrderId).FirstOrDefault();
                if (orderInfo == null)
                {
                    return new ReturnInfo(-1, "当前单据可能已被删除，请检查");
                }
                // Only a CheckState of true blocks editing.
                if (orderInfo.CheckState == true)
                {
                    return new ReturnInfo(-2, "该单据已审核，不能修改");
                }
                // The stored code, guid and CRK are placed on the incoming order first, so CopyTo
                // writes the same values back.
                order.OrderCode = orderInfo.OrderCode;
                order.OrderGuid = orderInfo.OrderGuid;
                order.CRK = orderInfo.CRK;
                CopyTo(order, orderInfo);
                orderInfo.ShopId = user.ShopId;
                orderInfo.UpdatedDt = DateTime.Now;
                orderInfo.UpdatedUser = user.UserName;
                // Any written-row count other than one returns before Complete, which rolls back
                // the transaction.
                if (db.SaveChanges() != 1)
                {
                    return new ReturnInfo(-1, "当前单据可能已被删除，请检查");
                }

                ReturnInfo ret = UpdateOrderDetails(db, orderInfo, detail, payOrders, shipOrders, exchanges);
                if (ret.Code != 1)
                {
                    return ret;
                }
                ts.Complete();
                return new ReturnInfo(1, "");
            }
        }

        /// <summary>
        /// 保存产品、费用、运费和互换产品（换新时厂家给的新产品作为新的库存明细，未入库）
        /// </summary>
        private static ReturnInfo UpdateOrderDetails(ServiceDBEntities db, TSupplierReturnOrder order, VOrderDetails detail, List<TFeeOrder> payOrders, List<VShippingOrder> shipOrders, List<VSupplierReturnExchange> exchanges)
        {
            // SaveProduct runs first, so the stock row, fee rows and shipping rows are saved
            // before any exchange work; a missing stock row stops here with -1.
            ReturnInfo ret = SaveProduct(db, RepairState.SupplierReturnOrder, order.OrderId, detail, payOrders, shipOrders);
            if (ret.Code != 1)
            {
                return ret;
            }

            string serial = detail.SerialNumber;
            List<TSupplierReturnExchangeProduct> old = db.TSupplierReturnExchangeProduct.Where(x => x.SourceSerialNumber == serial).ToList();
            List<string> oldSerials = old.Select(x => x.DestSerialNumber).ToList();
            // Stock rows created by earlier exchanges are deleted only while their StockQuantity
            // is 0; their link rows are removed either way. oldSerials becomes an IN list in SQL.
            db.TStockDetails.RemoveRange(db.TStockDetails.Where(s => oldSerials.Contains(s.SerialNumber) && s.StockQuantity == 0));
            db.TSupplierReturnExchangeProduct.RemoveRange(old);
            // New exchange rows are built only for the Changed return type; any other type leaves
            // the product with no exchange links.
            if (detail.SupplierReturnType == (int)OrderReturnType.Changed)
            {
                TStockDetails source = db.TStockDetails.First(s => s.SerialNumber == serial);
                foreach (VSupplierReturnExchange item in exchanges)
                {
                    // CopyTo keeps the source's descriptive fields but skips the key, serial,
                    // stream, quantity, states and creation stamp, so each copy starts as a new
                    // row. Example: two exchange items give two new stock rows in the Exchange
                    // stream (50), each with a fresh GUID serial and a link from the source
                    // serial.
                    TStockDetails dest = CopyTo(source, new TStockDetails());
                    dest.SerialNumber = Guid.NewGuid().ToString();
                    dest.ProductGuid = item.ProductGuid;
                    dest.BarCode = item.BarCode;
                    dest.ProductName = item.ProductName;
                    dest.ProductStream = (int)ProductStream.Exchange;
                    dest.CreatedDt = DateTime.Now;
                    dest.CreatedUser = UserManager.CurrentUser.UserName;
                    db.TStockDetails.Add(dest);
                    db.TSupplierReturnExchangeProduct.Add(new TSupplierReturnExchangeProduct { SourceSerialNumber = serial, DestSerialNumber = dest.SerialNumber });
                }
            }
            // One SaveChanges writes the deletes, the new stock rows and the links together.
            db.SaveChanges();
            return new ReturnInfo(1, "");
        }

        /// <summary>
        /// 产品流转记录（查看跟踪）
        /// </summary>
        public static List<VStreamStateRecord> GetStreamRecords(string serialNumber)
        {
            // The serial is passed as a parameter, and the records come back in RecordId order.
            return DbContextHelper.InsDbContext.Database.SqlQuery<VStreamStateRecord>(
                "select ProductStream, RepairState, Remark, CreatedUser, CreatedDt from TStreamStateRecord where SerialNumber = {0} order by RecordId", serialNumber).ToList();
        }
    }
}

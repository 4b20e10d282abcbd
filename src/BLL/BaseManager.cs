/*
 * Shared helpers for the repair-order managers. IsCanCheck gates an order step on the stock row
 * being in stock and in the expected stream. CopyTo moves same-named, same-typed properties
 * between entities and view models, but leaves keys, stream, quantity, any *State value and any
 * Created* value alone. SaveProduct writes an edited detail back onto its stock row and replaces
 * that order's fee and shipping rows in one SaveChanges, and the Get* readers load untracked rows
 * for editing. Utils flattens validation errors and DataCache hands out the shared context.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Linq;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 业务管理基类
    /// </summary>
    public class BaseManager
    {
    }

    /// <summary>
    /// 订单管理基类
    /// </summary>
    public class BaseOrderManager : BaseManager
    {
        /// <summary>
        /// 判断产品能否审核：产品须在库，且处在该环节的流向
        /// </summary>
        public static ReturnInfo IsCanCheck(bool isCheckYes, TStockDetails sd, ProductStream stream)
        {
            // Checks run in order and the first failure wins: a missing row gives -3, a quantity
            // of zero or less gives -4, and a wrong stream gives -1; success is code 1 with an
            // empty message.
            if (sd == null)
            {
                return new ReturnInfo(-3, "找不到该订单的产品明细！");
            }
            if (sd.StockQuantity <= 0)
            {
                return new ReturnInfo(-4, string.Format("产品 {0} 已出库，不能审核！", sd.ProductGuid));
            }
            // Example: a row whose ProductStream is 20, checked against
            // ProductStream.CustomerReturn (10), fails, and the message shows the display name of
            // the row's current stream.
            if (sd.ProductStream != (int)stream)
            {
                return new ReturnInfo(-1, string.Format("序列号：{0}在库存中状态为{1}，可能已被后续动作处理", sd.SerialNumber, ((ProductStream)sd.ProductStream).GetName()));
            }
            return new ReturnInfo(1, "");
        }

        /// <summary>
        /// 复制同名同类型属性（主键、状态、库存数量和创建信息除外）
        /// </summary>
        public static T CopyTo<T>(object source, T target)
        {
            // Properties are matched by name on the runtime type of source and by exact type, so
            // an int and an int? with the same name are not copied; target properties that are
            // skipped keep their values.
            foreach (PropertyInfo p in typeof(T).GetProperties())
            {
                PropertyInfo s = source.GetType().GetProperty(p.Name);
                if (s != null && s.PropertyType == p.PropertyType && p.CanWrite && !NotCopied.Contains(p.Name) && !p.Name.EndsWith("State") && !p.Name.StartsWith("Created"))
                {
                    p.SetValue(target, s.GetValue(source));
                }
            }
            return target;
        }

        /// <summary>
        /// Leaving these keys and counters out of CopyTo means copying an edited model onto a
        /// stored row cannot move that row to another order, serial or stream; callers that need
        /// these values set them by hand, as GetStockDetail does.
        /// </summary>
        private static readonly string[] NotCopied = { "StockDetailsId", "SerialNumber", "DetailsId", "OrderId", "ProductStream", "StockQuantity" };

        /// <summary>
        /// 保存产品明细、费用和运费（费用、运费按单据类别和单号区分）
        /// </summary>
        protected static ReturnInfo SaveProduct(ServiceDBEntities db, RepairState orderType, int orderId, VOrderDetails detail, List<TFeeOrder> payOrders, List<VShippingOrder> shipOrders)
        {
            // The stock row is loaded tracked, so the changes from CopyTo and the update stamp are
            // saved by the SaveChanges below.
            TStockDetails sd = db.TStockDetails.FirstOrDefault(s => s.SerialNumber == detail.SerialNumber);
            if (sd == null)
            {
                return new ReturnInfo(-1, "找不到该产品！");
            }
            CopyTo(detail, sd);
            sd.UpdatedDt = DateTime.Now;
            sd.UpdatedUser = UserManager.CurrentUser.UserName;
            // The settlement party follows the order type: SendSupplierOrder (20) and
            // SupplierReturnOrder (30) bill the supplier (4), and every other type bills the
            // customer (2).
            int type = (int)(orderType == RepairState.SendSupplierOrder || orderType == RepairState.SupplierReturnOrder ? ObjectType.Supplier : ObjectType.Customer);
            int kind = (int)orderType;
            // Fee rows for this order type, serial and order are deleted and rebuilt from the
            // list, so a null or empty list clears them.
            db.TFeeOrder.RemoveRange(db.TFeeOrder.Where(f => f.OrderType == kind && f.SerialNumber == sd.SerialNumber && f.OrderId == orderId));
            foreach (TFeeOrder fee in payOrders ?? new List<TFeeOrder>())
            {
                TFeeOrder item = CopyTo(fee, new TFeeOrder());
                // CopyTo copies FeeOrderId, so it is zeroed here to make each row a new insert.
                item.FeeOrderId = 0;
                item.OrderType = kind;
                item.ObjectType = type;
                item.SerialNumber = sd.SerialNumber;
                item.OrderId = orderId;
                db.TFeeOrder.Add(item);
            }
            db.TShippingOrder.RemoveRange(db.TShippingOrder.Where(f => f.OrderType == kind && f.SerialNumber == sd.SerialNumber && f.OrderId == orderId));
            foreach (VShippingOrder ship in shipOrders ?? new List<VShippingOrder>())
            {
                TShippingOrder item = CopyTo(ship, new TShippingOrder());
                item.ShipId = 0;
                item.OrderType = kind;
                item.ObjectType = type;
                item.SerialNumber = sd.SerialNumber;
                item.OrderId = orderId;
                db.TShippingOrder.Add(item);
            }
            // One SaveChanges writes the stock update, the deletes and the inserts, together with
            // anything the caller left pending on the same context.
            db.SaveChanges();
            return new ReturnInfo(1, "");
        }

        /// <summary>
        /// 库存产品的完整明细（保存时整行写回库存）
        /// </summary>
        public static VOrderDetails GetStockDetail(string serialNumber)
        {
            // The read is untracked, so editing the returned model changes nothing until
            // SaveProduct copies it back; returns null when the serial is unknown.
            TStockDetails sd = DbContextHelper.InsDbContext.TStockDetails.AsNoTracking().FirstOrDefault(s => s.SerialNumber == serialNumber);
            // The initializer sets the four fields that CopyTo skips, so the model carries the
            // stock row's serial, key, stream and quantity.
            return sd == null ? null : CopyTo(sd, new VOrderDetails { SerialNumber = sd.SerialNumber, StockDetailsId = sd.StockDetailsId, ProductStream = sd.ProductStream, StockQuantity = sd.StockQuantity });
        }

        /// <summary>
        /// 单据产品的费用明细
        /// </summary>
        public static List<TFeeOrder> GetFeeRows(RepairState orderType, int orderId, string serialNumber)
        {
            int kind = (int)orderType;
            return DbContextHelper.InsDbContext.TFeeOrder.AsNoTracking().Where(f => f.OrderType == kind && f.OrderId == orderId && f.SerialNumber == serialNumber).ToList();
        }

        /// <summary>
        /// 单据产品的运费明细
        /// </summary>
        public static List<VShippingOrder> GetShipRows(RepairState orderType, int orderId, string serialNumber)
        {
            int kind = (int)orderType;
            // The rows are materialized before CopyTo runs, because the reflection copy cannot be
            // translated to SQL.
            return DbContextHelper.InsDbContext.TShippingOrder.AsNoTracking().Where(f => f.OrderType == kind && f.OrderId == orderId && f.SerialNumber == serialNumber).ToList()
                .Select(f => CopyTo(f, new VShippingOrder())).ToList();
        }
    }

    public static class Utils
    {
        /// <summary>
        /// 实体验证错误信息
        /// </summary>
        public static string GetError(DbEntityValidationException ex)
        {
            // Every property error of every entity is listed as Property:Message and joined with
            // semicolons, so two failures give "A:msg1;B:msg2".
            return string.Join(";", ex.EntityValidationErrors.SelectMany(e => e.ValidationErrors).Select(e => e.PropertyName + ":" + e.ErrorMessage));
        }
    }

    public static class DataCache
    {
        public static ServiceDBEntities GetServiceDB()
        {
            return DbContextHelper.InsDbContext;
        }
    }
}

/*
 * Static helpers that change product state and money through a context passed in by the caller.
 * RepairStateManager moves a stock row's stream and stage state and logs the move with raw SQL, or
 * closes open repair rows. FeeOrderManager totals the fee rows into one auto-created payment
 * checkout per object type and serial. StockManager clears the occupy flag with raw SQL. The state
 * and checkout methods call SaveChanges themselves, so any other pending changes on the same
 * context are saved along with them.
 */
using System;
using System.Linq;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 返修状态管理：产品流向、各环节状态及流转记录（TStreamStateRecord）
    /// </summary>
    public static class RepairStateManager
    {
        /// <summary>
        /// 更新产品的流向和环节状态，并记录流转
        /// </summary>
        public static ReturnInfo AddStreamRepairState(ServiceDBEntities db, string serialNumber, ProductStream stream, RepairState state, string remark)
        {
            // The stock row is looked up by serial; if it is missing, the method returns -1 before
            // changing anything.
            TStockDetails sd = db.TStockDetails.FirstOrDefault(s => s.SerialNumber == serialNumber);
            if (sd == null)
            {
                return new ReturnInfo(-1, string.Format("序列号：{0} 不存在", serialNumber));
            }
            // Passing Unknow leaves the current stream unchanged, so a caller can update only the
            // stage state.
            if (stream != ProductStream.Unknow)
            {
                sd.ProductStream = (int)stream;
            }
            int value = (int)state;
            // The numeric band of the state picks the column: 10–19 CustomerReturnState, 20–29
            // SendSupplierState, 30–39 SupplierReturnState, 40–49 SendCustomerState. A value of
            // 25, for example, sets only SendSupplierState; values outside 10–49 change no state
            // column but are still logged.
            if (value >= 10 && value < 20) sd.CustomerReturnState = value;
            else if (value >= 20 && value < 30) sd.SendSupplierState = value;
            else if (value >= 30 && value < 40) sd.SupplierReturnState = value;
            else if (value >= 40 && value < 50) sd.SendCustomerState = value;
            if (state == RepairState.SendCustomerOrderCheck)
            {
                // StockQuantity drops to 0 for this state only.
                sd.StockQuantity = 0;
            }
            sd.UpdatedDt = DateTime.Now;
            // The row is saved before the log insert, and the log reads sd.ProductStream after the
            // change, so with Unknow it records the stream that was already there.
            db.SaveChanges();
            // The {n} placeholders become SQL parameters; a null remark is stored as an empty
            // string.
            db.Database.ExecuteSqlCommand("insert into TStreamStateRecord (SerialNumber, ProductStream, RepairState, Remark, CreatedUser, CreatedDt) values ({0}, {1}, {2}, {3}, {4}, {5})",
                serialNumber, sd.ProductStream, value, remark ?? "", UserManager.CurrentUser.UserName, DateTime.Now);
            return new ReturnInfo(1, "");
        }

        /// <summary>
        /// 厂家返回：结束该产品未完成的维修记录
        /// </summary>
        public static ReturnInfo UpdateRepairState(ServiceDBEntities db, string serialNumber)
        {
            // Only repair rows that have no RepairDate yet are stamped with the current time; rows
            // already closed keep their date, and finding no matching row still returns success.
            db.Database.ExecuteSqlCommand("update TRepair set RepairDate = {0} where RepairDate is null and Product_Serial_Number = {1}", DateTime.Now, serialNumber);
            return new ReturnInfo(1, "");
        }
    }

    /// <summary>
    /// 费用单管理
    /// </summary>
    public static class FeeOrderManager
    {
        /// <summary>
        /// 客户应收：按客户费用生成往来账
        /// </summary>
        public static void SetCustomerPaymentMoney(ServiceDBEntities db, string serialNumber)
        {
            SetPaymentMoney(db, ObjectType.Customer, serialNumber);
        }

        /// <summary>
        /// 供应商应付：按供应商费用生成往来账
        /// </summary>
        public static void SetSupplierPaymentMoney(ServiceDBEntities db, string serialNumber)
        {
            SetPaymentMoney(db, ObjectType.Supplier, serialNumber);
        }

        private static void SetPaymentMoney(ServiceDBEntities db, ObjectType objectType, string serialNumber)
        {
            int type = (int)objectType;
            // DefaultIfEmpty(0) makes the sum 0 when the serial has no fee rows, rather than
            // failing on an empty sequence.
            decimal money = db.TFeeOrder.Where(f => f.ObjectType == type && f.SerialNumber == serialNumber).Select(f => f.Total).DefaultIfEmpty(0).Sum();
            TStockDetails sd = db.TStockDetails.FirstOrDefault(s => s.SerialNumber == serialNumber);
            // Only auto-created checkouts are matched, so checkouts entered by hand for the same
            // serial are never overwritten here.
            TPaymentCheckout checkout = db.TPaymentCheckout.FirstOrDefault(c => c.ObjectType == type && c.SerialNumber == serialNumber && c.AutoCreate);
            // && binds before ||, so this returns when there is no stock row, or when the total is
            // 0 and no auto checkout exists yet; a total of 0 with an existing checkout still goes
            // on and sets that checkout to 0.
            if (money == 0 && checkout == null || sd == null)
            {
                return;
            }
            if (checkout == null)
            {
                checkout = db.TPaymentCheckout.Create();
                checkout.ObjectType = type;
                checkout.SerialNumber = serialNumber;
                checkout.ProductGuid = sd.ProductGuid;
                checkout.ProductName = sd.ProductName;
                // The counterparty is the stock row's customer or its supplier, depending on the
                // object type.
                checkout.ObjectId = objectType == ObjectType.Customer ? sd.CustomerId : sd.SupplierId;
                checkout.Summary = "自动生成的" + objectType.GetName() + "费用";
                checkout.CreatedUser = UserManager.CurrentUser.UserName;
                checkout.CreatedDt = DateTime.Now;
                checkout.Enabled = true;
                checkout.AutoCreate = true;
                db.TPaymentCheckout.Add(checkout);
            }
            // The total is overwritten on every call, so running this again after fees change
            // keeps the single auto checkout in step with the current fee sum.
            checkout.TotalMoney = money;
            db.SaveChanges();
        }
    }

    /// <summary>
    /// 库存管理
    /// </summary>
    public static partial class StockManager
    {
        /// <summary>
        /// 解锁串号
        /// </summary>
        public static void UnOccupySerial(ServiceDBEntities db, string serialNumber)
        {
            // The raw SQL updates the database row directly; a TStockDetails entity already
            // tracked in the context keeps its old IsOccupy value.
            db.Database.ExecuteSqlCommand("update TStockDetails set IsOccupy = 0 where SerialNumber = {0}", serialNumber);
        }
    }
}

/*
 * Shared helpers for the UI tests: one database context, reflection to reach private form fields
 * and event handlers, and builders that write products and orders straight to the database so a
 * test can start at any stage. The assembly attribute turns off parallel test runs because all
 * tests use this one context. Each builder saves twice, since detail rows need the order's
 * generated OrderId.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ZalbeRio.BLL;
using Xunit;
using ZalbeRio.Data;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZalbeRio.Tests
{
    /// <summary>
    /// 测试数据库（tests/run.sh 运行前删除，由程序按 Schema.sql/BaseData.sql 重新创建）、窗体反射和造数
    /// </summary>
    public static class TestDb
    {
        /// <summary>
        /// Non-public is included so designer fields and handlers can be reached; static members
        /// are not matched.
        /// </summary>
        private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public static ServiceDBEntities Context
        {
            // Read on each access from DbContextHelper rather than cached here.
            get { return DbContextHelper.InsDbContext; }
        }

        /// <summary>
        /// 窗体（含基类）的字段
        /// </summary>
        public static T Field<T>(object frm, string name)
        {
            Type t = frm.GetType();
            // Walks up the base types until one declares the field. A name that no class in the
            // chain declares ends in a NullReferenceException once BaseType returns null.
            while (t.GetField(name, Any) == null)
                t = t.BaseType;
            return (T)t.GetField(name, Any).GetValue(frm);
        }

        /// <summary>
        /// 调用窗体的事件处理方法（如按钮单击）
        /// </summary>
        public static void Click(object frm, string handler, EventArgs e = null)
        {
            // Processes pending window messages before the handler runs.
            Application.DoEvents();
            // The handler gets a null sender, and e defaults to EventArgs.Empty. GetMethod with
            // these flags does not return private methods declared on base classes.
            frm.GetType().GetMethod(handler, Any).Invoke(frm, new object[] { null, e ?? EventArgs.Empty });
        }

        /// <summary>
        /// 在文本框输入后回车
        /// </summary>
        public static void Enter(Form frm, string textBox, string text)
        {
            Field<TextBox>(frm, textBox).Text = text;
            // The handler name is built from the box name, e.g. txtProductGuid gives
            // txtProductGuid_KeyDown.
            Click(frm, textBox + "_KeyDown", new KeyEventArgs(Keys.Enter));
        }

        public static T Scalar<T>(string sql, params object[] args)
        {
            // The args are bound to the {0}-style placeholders as parameters, and Single throws
            // unless the query yields exactly one row.
            return Context.Database.SqlQuery<T>(sql, args).Single();
        }

        /// <summary>
        /// 新的在库产品（未保存）：客户张三，厂家华南电子厂
        /// </summary>
        public static TStockDetails Stock(string productName, int stream = 0)
        {
            // The product guid and bar code take the first 8 characters of a new GUID with "P" and
            // "B" prefixes. Quantity and stock quantity are 1, and the shop, stock, customer and
            // supplier ids are all 1.
            string serial = Guid.NewGuid().ToString();
            return new TStockDetails { SerialNumber = serial, ProductGuid = "P" + serial.Substring(0, 8), BarCode = "B" + serial.Substring(0, 8), ProductName = productName, Quantity = 1, StockQuantity = 1, TotalMoney = 10m,
                ShopId = 1, StockId = 1, CustomerId = 1, CustomerName = "张三", SupplierId = 1, SupplierName = "华南电子厂", ProductStream = stream, CreatedDt = DateTime.Now };
        }

        /// <summary>
        /// 新增一个在库产品
        /// </summary>
        public static TStockDetails AddStock(string productName, int stream = 0)
        {
            TStockDetails sd = Stock(productName, stream);
            Context.TStockDetails.Add(sd);
            Context.SaveChanges();
            return sd;
        }

        /// <summary>
        /// 产品的客户返件单（产品未保存时一并新增）
        /// </summary>
        public static TCustomerReturnOrder AddCustomerReturn(TStockDetails sd, TCustomerReturnOrder order = null)
        {
            order = order ?? new TCustomerReturnOrder { CustomerId = 1, CustomerName = "张三" };
            order.OrderCode = order.OrderCode ?? "KH" + sd.ProductGuid;
            order.OrderDt = DateTime.Now;
            order.ShopId = 1;
            // A StockDetailsId of 0 means the product is not saved yet, so it is added here; an
            // already-saved product is reused as is.
            if (sd.StockDetailsId == 0)
                Context.TStockDetails.Add(sd);
            Context.TCustomerReturnOrder.Add(order);
            Context.SaveChanges();
            // The detail is added only after the first save, once the order's OrderId has been
            // generated.
            Context.TCustomerReturnOrderDetails.Add(new TCustomerReturnOrderDetails { OrderId = order.OrderId, SerialNumber = sd.SerialNumber });
            Context.SaveChanges();
            return order;
        }

        /// <summary>
        /// 产品的送厂返修单（已审核；产品未保存时一并新增）
        /// </summary>
        public static TSendSupplierOrder AddSendSupplier(TStockDetails sd, string orderCode = null)
        {
            // The send order is created already checked for supplier 1, with the same supplier
            // name Stock uses.
            TSendSupplierOrder order = new TSendSupplierOrder { OrderCode = orderCode ?? "SC" + sd.ProductGuid, OrderDt = DateTime.Now, SupplierId = 1, SupplierName = "华南电子厂", SupplierUser = "李工", CheckState = true, ShopId = 1 };
            if (sd.StockDetailsId == 0)
                Context.TStockDetails.Add(sd);
            Context.TSendSupplierOrder.Add(order);
            Context.SaveChanges();
            Context.TSendSupplierOrderDetails.Add(new TSendSupplierOrderDetails { OrderId = order.OrderId, DetailsIndex = 1, SerialNumber = sd.SerialNumber });
            Context.SaveChanges();
            return order;
        }

        /// <summary>
        /// 新增产品的出入库单
        /// </summary>
        public static TCRKOrder AddCRKOrder(TStockDetails sd, CheckRecordKind crk)
        {
            // The order stores the record kind as an int and targets stock 2.
            var order = new TCRKOrder { OrderCode = "CRK" + sd.ProductGuid, OrderGuid = Guid.NewGuid().ToString(), OrderDt = DateTime.Now, ShopId = 1, CRK = (int)crk, WarehouseName = "维修仓", StockId = 2, CWCode = "A-01" };
            Context.TCRKOrder.Add(order);
            Context.SaveChanges();
            Context.TCRKOrderDetails.Add(new TCRKOrderDetails { OrderId = order.OrderId, SerialNumber = sd.SerialNumber });
            Context.SaveChanges();
            return order;
        }
    }
}

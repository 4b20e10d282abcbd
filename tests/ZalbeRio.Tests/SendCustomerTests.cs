using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.JaldaLia;

namespace ZalbeRio.Tests
{
    /// <summary>
    /// 客户收件（AddSendCustomerFrm）
    /// </summary>
    public class SendCustomerTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// 前三步做完的产品：客户返件单已审核，工厂返件已审核，在库
        /// </summary>
        private static TStockDetails NewProduct(int stream = 30)
        {
            ServiceDBEntities db = TestDb.Context;
            string serial = Guid.NewGuid().ToString();
            var order = new TCustomerReturnOrder { CustomerId = 1, CustomerName = "张三", CustomerMobile = "13800000000", CustomerAddress = "广州天河", OrderCode = "KF-" + serial.Substring(0, 6), OrderDt = DateTime.Now, CheckState = true };
            var sd = new TStockDetails { SerialNumber = serial, ProductGuid = "P" + serial.Substring(0, 8), BarCode = "B" + serial.Substring(0, 8), ProductName = "路由器R1", CustomerId = 1, CustomerName = "张三",
                IsRepair = true, Quantity = 1, StockQuantity = 1, ProductStream = stream, CustomerReturnState = 19, SendSupplierState = 29, SupplierReturnState = stream == 30 ? 39 : 0, CustomerReturnType = 1 };
            db.TCustomerReturnOrder.Add(order);
            db.TStockDetails.Add(sd);
            db.SaveChanges();
            db.TCustomerReturnOrderDetails.Add(new TCustomerReturnOrderDetails { OrderId = order.OrderId, SerialNumber = serial });
            db.SaveChanges();
            return sd;
        }

        private static AddSendCustomerFrm Open(TStockDetails sd, decimal fee)
        {
            var frm = new AddSendCustomerFrm();
            frm.Show();
            Get<TextBox>(frm, "txtProductGuid").Text = sd.ProductGuid;
            Invoke(frm, "txtProductGuid_KeyDown", new KeyEventArgs(Keys.Enter));
            if (fee > 0)
            {
                Get<TabControl>(frm, "tcMain").SelectedIndex = 1;
                Invoke(frm, "btnFeeAdd_Click", EventArgs.Empty);
                Get<DataGridView>(frm, "dgvFee").EndEdit();
                Get<BindingList<TFeeOrder>>(frm, "FeeRows")[0].Total = fee;
            }
            return frm;
        }

        private static T Get<T>(object frm, string name)
        {
            Type t = frm.GetType();
            while (t.GetField(name, Private) == null) t = t.BaseType;
            return (T)t.GetField(name, Private).GetValue(frm);
        }

        private static void Invoke(AddSendCustomerFrm frm, string handler, EventArgs e)
        {
            typeof(AddSendCustomerFrm).GetMethod(handler, Private).Invoke(frm, new object[] { null, e });
        }

        [Fact]
        public void ProductLookupFillsCustomerAndProduct()
        {
            TStockDetails sd = NewProduct();
            using (var frm = Open(sd, 0))
            {
                Assert.Equal("张三", Get<TextBox>(frm, "txtCustomerName").Text);
                Assert.Equal("广州天河", Get<TextBox>(frm, "txtCustomerAddress").Text);
                Assert.Equal("路由器R1", Get<TextBox>(frm, "txtProductName").Text);
                Assert.Equal("维修", Get<ComboBox>(frm, "cboOrderReturnType").Text);
                Assert.Contains("快递寄回", (System.Collections.Generic.List<string>)Get<ComboBox>(frm, "cboCustomerGetType").DataSource);
                Assert.Equal(-1, frm.SelectProduct("不存在的产品").Code);
            }
        }

        [Fact]
        public void SaveOpensOrderWithFeeAndExchange()
        {
            TStockDetails sd = NewProduct();
            using (var frm = Open(sd, 50))
            {
                Get<ComboBox>(frm, "cboCustomerGetType").SelectedIndex = 1;
                Get<ComboBox>(frm, "cboOrderReturnType").SelectedValue = (int)OrderReturnType.Changed;
                Get<BindingList<TSupplierReturnExchangeProduct>>(frm, "ExchangeRows").Add(new TSupplierReturnExchangeProduct { DestSerialNumber = "NEW-1" });
                Assert.Equal(1, frm.SaveOrder().Code);
                Assert.Equal(1, frm.SaveOrder().Code);

                ServiceDBEntities db = TestDb.Context;
                int orderId = SendCustomerOrderManager.GetOrderId(sd.SerialNumber);
                TSendCustomerOrder order = db.TSendCustomerOrder.Single(o => o.OrderId == orderId);
                Assert.Equal("快递寄回", order.CustomerGetType);
                Assert.Equal(50m, order.TotalMoney);
                Assert.Equal(1, db.TFeeOrder.Count(f => f.OrderId == orderId && f.SerialNumber == sd.SerialNumber && f.ObjectType == 2));
                Assert.Equal("NEW-1", db.TSupplierReturnExchangeProduct.Single(x => x.SourceSerialNumber == sd.SerialNumber).DestSerialNumber);
                TStockDetails after = db.TStockDetails.AsNoTracking().Single(s => s.SerialNumber == sd.SerialNumber);
                Assert.Equal((int)ProductStream.SendCustomer, after.ProductStream);
                Assert.Equal((int)RepairState.SendCustomerOrder, after.SendCustomerState);
                Assert.Equal((int)OrderReturnType.Changed, after.CustomerReturnType);
                Assert.True(Get<CheckBox>(frm, "chkChecked").Visible);

                frm.NewOrder();
                Assert.Equal("", Get<TextBox>(frm, "txtProductName").Text);
                Assert.Equal(-1, frm.SaveOrder().Code);
                frm.SelectProduct(sd.ProductGuid);
                Assert.Equal(orderId, int.Parse(Get<TextBox>(frm, "txtOrderId").Text));
            }
        }

        [Fact]
        public void CheckPutsProductOutOfStockWithSettlement()
        {
            TStockDetails sd = NewProduct();
            using (var frm = Open(sd, 80))
            {
                Assert.Equal(1, frm.SaveOrder().Code);
                ReturnInfo ri = frm.CheckOrder();
                Assert.True(ri.Code == 1, ri.Message);

                ServiceDBEntities db = TestDb.Context;
                TStockDetails after = db.TStockDetails.AsNoTracking().Single(s => s.SerialNumber == sd.SerialNumber);
                Assert.Equal(0, after.StockQuantity);
                Assert.Equal((int)RepairState.SendCustomerOrderCheck, after.SendCustomerState);
                Assert.Equal(80m, db.TPaymentCheckout.Single(c => c.SerialNumber == sd.SerialNumber && c.ObjectType == 2).TotalMoney);
                Assert.Equal(2, db.Database.SqlQuery<int>("select count(*) from TCrkLog where SerialNumber = {0} and CrkType = 2", sd.SerialNumber).Single());
                Assert.False(Get<Button>(frm, "btnUpdate").Enabled);

                Assert.Equal(-2, frm.SaveOrder().Code);
                Assert.Equal(-4, frm.CheckOrder().Code);
                Invoke(frm, "btnClose_Click", EventArgs.Empty);
                Assert.True(frm.IsDisposed);
            }
        }

        [Fact]
        public void ErrorPaths()
        {
            TStockDetails atMaker = NewProduct(20);
            TStockDetails sd = NewProduct();
            using (var frm = new AddSendCustomerFrm())
            {
                frm.Show();
                Assert.Equal(-1, frm.SaveOrder().Code);
                Assert.Equal(-1, frm.SelectProduct(atMaker.ProductGuid).Code);
                Assert.Equal(1, frm.SelectProduct(sd.ProductGuid).Code);
                ComboBox getType = Get<ComboBox>(frm, "cboCustomerGetType");
                Invoke(frm, "btnEditCustomerGetType_Click", EventArgs.Empty);
                getType.Text = "";
                Assert.Equal(-1, frm.SaveOrder().Code);
                getType.Text = "朋友代取";
                Assert.Equal(1, frm.SaveOrder().Code);
                Assert.Contains("朋友代取", SendCustomerOrderManager.GetCustomerGetTypes());
            }
            var order = new TSendCustomerOrder { CustomerId = 1 };
            var detail = new VOrderDetails { SerialNumber = sd.SerialNumber };
            Assert.Equal(-1, SendCustomerOrderManager.AddOrder(order, detail, null, null, null).Code);
            detail.SerialNumber = atMaker.SerialNumber;
            Assert.Equal(-1, SendCustomerOrderManager.AddOrder(order, detail, null, null, null).Code);
            Assert.Equal(-1, SendCustomerOrderManager.UpdateOrder(new TSendCustomerOrder { OrderId = -1 }, detail, null, null, null).Code);

            int orderId = SendCustomerOrderManager.GetOrderId(sd.SerialNumber);
            TestDb.Context.TStockDetails.Single(s => s.SerialNumber == sd.SerialNumber).StockQuantity = 0;
            TestDb.Context.SaveChanges();
            Assert.Equal(-4, SendCustomerOrderManager.CheckYes(orderId).Code);
        }
    }
}

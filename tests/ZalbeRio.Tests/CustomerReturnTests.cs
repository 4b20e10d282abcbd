using System;
using System.ComponentModel;
using System.Data.Entity;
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
    public class CustomerReturnTests
    {
        private readonly ServiceDBEntities db = TestDb.Context;

        private static T Get<T>(object frm, string name)
        {
            return (T)typeof(AddCustomerReturnFrm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
        }

        private static void Click(object frm, string handler)
        {
            typeof(AddCustomerReturnFrm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// 程序打开的窗体（已载入），填好必填项
        /// </summary>
        private static AddCustomerReturnFrm Open(int orderId, string customer)
        {
            var frm = new AddCustomerReturnFrm(orderId);
            frm.Show();
            if (orderId == 0)
            {
                Get<TextBox>(frm, "txtCustomerName").Text = customer;
                Get<TextBox>(frm, "txtCustomerMobile").Text = "13800000000";
                Get<TextBox>(frm, "txtCustomerWebId").Text = "TB-001";
                Get<TextBox>(frm, "txtProductName").Text = "路由器R1";
                Get<TextBox>(frm, "txtProductProblems").Text = "不开机";
                Get<TextBox>(frm, "txtSaleDt").Text = "2026-01-02";
                Get<ComboBox>(frm, "cboWarranty").Text = "保内";
                Get<ComboBox>(frm, "cboReceiveMode").Text = "快递寄修";
            }
            return frm;
        }

        private static int OrderId(AddCustomerReturnFrm frm)
        {
            return Get<TCustomerReturnOrder>(frm, "order").OrderId;
        }

        private TStockDetails Stock(int orderId)
        {
            string serial = db.TCustomerReturnOrderDetails.Single(d => d.OrderId == orderId).SerialNumber;
            TStockDetails sd = db.TStockDetails.Single(s => s.SerialNumber == serial);
            db.Entry(sd).Reload();
            return sd;
        }

        [Fact]
        public void SaveNewOrderWithFeeAndShipAndReadBack()
        {
            int id;
            using (var frm = Open(0, "王五"))
            {
                Get<TabControl>(frm, "tcCustomerReturn").SelectedIndex = 1;
                Click(frm, "btnFeeAdd_Click");
                Get<BindingList<TFeeOrder>>(frm, "FeeRows")[0].Total = 30m;
                Click(frm, "btnShipAdd_Click");
                VShippingOrder ship = Get<BindingList<VShippingOrder>>(frm, "ShipRows")[0];
                ship.ShipCompany = "顺丰";
                ship.ShipNo = "SF1001";
                ship.ShipMoney = 12m;
                ReturnInfo ri = frm.SaveOrder();
                Assert.True(ri.Code == 1, ri.Message);
                id = OrderId(frm);
                // 再保存一次（修改）不重复费用行
                Assert.Equal(1, frm.SaveOrder().Code);
            }

            using (var frm = Open(id, null))
            {
                Assert.Equal("王五", Get<TextBox>(frm, "txtCustomerName").Text);
                Assert.Equal("2026-01-02", Get<TextBox>(frm, "txtSaleDt").Text);
                Assert.Equal("保内", Get<ComboBox>(frm, "cboWarranty").Text);
                Assert.Equal(30m, Get<BindingList<TFeeOrder>>(frm, "FeeRows").Single().Total);
                Assert.Equal("SF1001", Get<BindingList<VShippingOrder>>(frm, "ShipRows").Single().ShipNo);
            }
            TCustomerReturnOrder order = db.TCustomerReturnOrder.Single(o => o.OrderId == id);
            Assert.StartsWith("KH", order.OrderCode);
            Assert.Equal(30m, order.TotalMoney);
            Assert.Equal("王五", db.TCustomer.Single(c => c.CustomerId == order.CustomerId).CustomerName);
            TStockDetails sd = Stock(id);
            Assert.Equal((int)ProductStream.CustomerReturn, sd.ProductStream);
            Assert.Equal((int)RepairState.CustomerReturnOrder, sd.CustomerReturnState);
            Assert.Equal(1, sd.StockQuantity);
            Assert.Equal("不开机", sd.ProductProblems);
        }

        [Fact]
        public void EmptyRequiredFieldIsRefused()
        {
            int count = db.TCustomerReturnOrder.Count();
            using (var frm = Open(0, ""))
            {
                Assert.Equal("请填写客户姓名！", frm.SaveOrder().Message);
                Get<TextBox>(frm, "txtCustomerName").Text = "赵六";
                Get<TextBox>(frm, "txtSaleDt").Text = "去年";
                Assert.Equal("发票日期格式不正确！", frm.SaveOrder().Message);
                Assert.Equal(-1, frm.CheckOrder(true).Code);
            }
            Assert.Equal(count, db.TCustomerReturnOrder.Count());
        }

        [Fact]
        public void CheckYesMovesProductState()
        {
            using (var frm = Open(0, "孙七"))
            {
                Assert.Equal(1, frm.SaveOrder().Code);
                int id = OrderId(frm);
                Get<CheckBox>(frm, "chkChecked").Checked = true;
                ReturnInfo ri = frm.SaveOrder();
                Assert.True(ri.Code == 1, ri.Message);
                Assert.Equal(true, db.TCustomerReturnOrder.AsNoTracking().Single(o => o.OrderId == id).CheckState);
                Assert.Equal((int)RepairState.CustomerReturnOrderCheck, Stock(id).CustomerReturnState);
                Assert.Equal(-2, frm.CheckOrder(true).Code);

                Get<CheckBox>(frm, "chkChecked").Checked = false;
                Assert.Equal(1, frm.SaveOrder().Code);
                Assert.Equal(false, db.TCustomerReturnOrder.AsNoTracking().Single(o => o.OrderId == id).CheckState);
                Assert.Equal((int)RepairState.CustomerReturnOrder, Stock(id).CustomerReturnState);
            }
        }

        [Fact]
        public void CheckRefusedWhenProductMovedOnOrOutOfStock()
        {
            string serial = Guid.NewGuid().ToString();
            var order = new TCustomerReturnOrder { OrderCode = "KH-T1", CustomerName = "周八", OrderDt = DateTime.Now };
            db.TCustomerReturnOrder.Add(order);
            db.TStockDetails.Add(new TStockDetails { SerialNumber = serial, ProductName = "交换机", StockQuantity = 1, ProductStream = (int)ProductStream.SendSupplier });
            db.SaveChanges();
            db.TCustomerReturnOrderDetails.Add(new TCustomerReturnOrderDetails { OrderId = order.OrderId, SerialNumber = serial });
            db.SaveChanges();

            Assert.Equal(-1, CustomerReturnOrderManager.CheckYes(order.OrderId).Code);
            db.Database.ExecuteSqlCommand("update TStockDetails set StockQuantity = 0 where SerialNumber = {0}", serial);
            db.Entry(db.TStockDetails.Single(s => s.SerialNumber == serial)).Reload();
            Assert.Equal(-4, CustomerReturnOrderManager.CheckYes(order.OrderId).Code);
            Assert.Equal(-1, CustomerReturnOrderManager.UpdateOrder(new TCustomerReturnOrder { OrderId = -5 }, new VOrderDetails(), null, null).Code);
        }

        [Fact]
        public void DictionaryAddAndDelete()
        {
            Assert.Equal(-1, DictionaryManager.Add("收货方式", " ").Code);
            Assert.Equal(-2, DictionaryManager.Add("收货方式", "快递寄修").Code);
            Assert.Equal(1, DictionaryManager.Add("收货方式", "上门取件").Code);
            TDictionary item = DictionaryManager.GetList("收货方式").Single(d => d.DictName == "上门取件");
            Assert.Equal(1, DictionaryManager.Delete(item.DictId).Code);
            Assert.Equal(-1, DictionaryManager.Delete(item.DictId).Code);
        }
    }
}

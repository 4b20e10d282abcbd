/*
 * These UI-level tests cover AddCustomerReturnFrm and CustomerReturnOrderManager. They open the
 * real form, reach its private controls, lists and handlers by name through the Field and Click
 * helpers, save with SaveOrder, and then compare the form with the database. Open either fills
 * every required field for a new order or loads an existing one. StockOf reloads the stock entity
 * so values written by the saves are read from the database, not from the shared context's cache.
 */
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
using static ZalbeRio.Tests.TestDb;

namespace ZalbeRio.Tests
{
    public class CustomerReturnTests
    {
        private readonly ServiceDBEntities db = Context;

        /// <summary>
        /// 程序打开的窗体（已载入）：orderId 为 0 时填好必填项，否则读入该单
        /// </summary>
        private static AddCustomerReturnFrm Open(int orderId, string customer)
        {
            var frm = new AddCustomerReturnFrm();
            // Show raises the form's Load before any field is filled or an order is loaded.
            frm.Show();
            if (orderId > 0)
            {
                // LoadOrder is non-public, so it is invoked through reflection with the order id.
                typeof(AddCustomerReturnFrm).GetMethod("LoadOrder", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { orderId });
                return frm;
            }
            Field<TextBox>(frm, "txtCustomerName").Text = customer;
            Field<TextBox>(frm, "txtCustomerMobile").Text = "13800000000";
            Field<TextBox>(frm, "txtCustomerWebId").Text = "TB-001";
            Field<TextBox>(frm, "txtProductName").Text = "路由器R1";
            Field<TextBox>(frm, "txtProductProblems").Text = "不开机";
            Field<TextBox>(frm, "txtSaleDt").Text = "2026-01-02";
            Field<ComboBox>(frm, "cboWarranty").Text = "保内";
            Field<ComboBox>(frm, "cboReceiveMode").Text = "快递寄修";
            return frm;
        }

        private static int OrderId(AddCustomerReturnFrm frm)
        {
            return Field<TCustomerReturnOrder>(frm, "order").OrderId;
        }

        private TStockDetails StockOf(int orderId)
        {
            string serial = db.TCustomerReturnOrderDetails.Single(d => d.OrderId == orderId).SerialNumber;
            TStockDetails sd = db.TStockDetails.Single(s => s.SerialNumber == serial);
            // Reload replaces the tracked values with the stored row, because the shared context
            // may still hold the entity as it was before the form saved.
            db.Entry(sd).Reload();
            return sd;
        }

        [Fact]
        public void SaveNewOrderWithFeeAndShipAndReadBack()
        {
            int id;
            using (var frm = Open(0, "王五"))
            {
                Field<TabControl>(frm, "tcCustomerReturn").SelectedIndex = 1;
                Click(frm, "btnFeeAdd_Click");
                // Setting Total on the bound row gives the order a fee of 30, which later appears
                // as the order's TotalMoney.
                Field<BindingList<TFeeOrder>>(frm, "FeeRows")[0].Total = 30m;
                Click(frm, "btnShipAdd_Click");
                VShippingOrder ship = Field<BindingList<VShippingOrder>>(frm, "ShipRows")[0];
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
                Assert.Equal("王五", Field<TextBox>(frm, "txtCustomerName").Text);
                Assert.Equal("2026-01-02", Field<TextBox>(frm, "txtSaleDt").Text);
                Assert.Equal("保内", Field<ComboBox>(frm, "cboWarranty").Text);
                Assert.Equal(30m, Field<BindingList<TFeeOrder>>(frm, "FeeRows").Single().Total);
                Assert.Equal("SF1001", Field<BindingList<VShippingOrder>>(frm, "ShipRows").Single().ShipNo);
            }
            // In the database, the order code starts with KH, TotalMoney equals the fee total, and
            // the stock row is a customer return with quantity 1 and the problem text typed in the
            // form.
            TCustomerReturnOrder order = db.TCustomerReturnOrder.Single(o => o.OrderId == id);
            Assert.StartsWith("KH", order.OrderCode);
            Assert.Equal(30m, order.TotalMoney);
            Assert.Equal("王五", db.TCustomer.Single(c => c.CustomerId == order.CustomerId).CustomerName);
            TStockDetails sd = StockOf(id);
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
                // Validation reports the empty customer name first; once that is filled, it
                // reports the unparsable invoice date.
                Assert.Equal("请填写客户姓名！", frm.SaveOrder().Message);
                Field<TextBox>(frm, "txtCustomerName").Text = "赵六";
                Field<TextBox>(frm, "txtSaleDt").Text = "去年";
                Assert.Equal("发票日期格式不正确！", frm.SaveOrder().Message);
                // CheckOrder(true) also refuses with -1, and the count check below confirms that
                // no order was saved.
                Assert.Equal(-1, frm.CheckOrder(true).Code);
            }
            Assert.Equal(count, db.TCustomerReturnOrder.Count());
        }

        [Fact]
        public void CheckYesMovesProductState()
        {
            using (var frm = Open(0, "孙七"))
            {
                Field<TabControl>(frm, "tcCustomerReturn").SelectedIndex = 1;
                Click(frm, "btnFeeAdd_Click");
                Field<BindingList<TFeeOrder>>(frm, "FeeRows")[0].Total = 30m;
                Assert.Equal(1, frm.SaveOrder().Code);
                int id = OrderId(frm);
                // Ticking chkChecked and saving approves the order: the stock moves to the checked
                // state and an automatic checkout of 30 appears.
                Field<CheckBox>(frm, "chkChecked").Checked = true;
                ReturnInfo ri = frm.SaveOrder();
                Assert.True(ri.Code == 1, ri.Message);
                Assert.Equal(true, db.TCustomerReturnOrder.AsNoTracking().Single(o => o.OrderId == id).CheckState);
                Assert.Equal((int)RepairState.CustomerReturnOrderCheck, StockOf(id).CustomerReturnState);
                string autoCheckout = "select TotalMoney from TPaymentCheckout where AutoCreate = 1 and SerialNumber = {0}";
                Assert.Equal(30m, Scalar<decimal>(autoCheckout, StockOf(id).SerialNumber));

                // Unticking and saving reverses both the review flag and the stock state.
                Field<CheckBox>(frm, "chkChecked").Checked = false;
                Assert.Equal(1, frm.SaveOrder().Code);
                Assert.Equal(false, db.TCustomerReturnOrder.AsNoTracking().Single(o => o.OrderId == id).CheckState);
                Assert.Equal((int)RepairState.CustomerReturnOrder, StockOf(id).CustomerReturnState);

                // 删去费用后再审核：自动生成的应收随之为 0
                Field<BindingList<TFeeOrder>>(frm, "FeeRows").Clear();
                Field<CheckBox>(frm, "chkChecked").Checked = true;
                Assert.Equal(1, frm.SaveOrder().Code);
                Assert.Equal(0m, Scalar<decimal>(autoCheckout, StockOf(id).SerialNumber));
            }
        }

        [Fact]
        public void CheckRefusedWhenProductMovedOnOrOutOfStock()
        {
            // A product already sent to the supplier cannot be checked (-1), and once its stock is
            // 0 the code becomes -4.
            TStockDetails sd = Stock("交换机", (int)ProductStream.SendSupplier);
            TCustomerReturnOrder order = AddCustomerReturn(sd);
            Assert.Equal(-1, CustomerReturnOrderManager.CheckYes(order.OrderId).Code);
            sd.StockQuantity = 0;
            db.SaveChanges();
            Assert.Equal(-4, CustomerReturnOrderManager.CheckYes(order.OrderId).Code);
            // Order id -5 matches no order, so UpdateOrder returns -1.
            Assert.Equal(-1, CustomerReturnOrderManager.UpdateOrder(new TCustomerReturnOrder { OrderId = -5 }, new VOrderDetails(), null, null).Code);
        }
    }
}

/*
 * Drives the send-to-supplier form AddSendSupplierForm against TestDb, and also the
 * supplier-return form once. CustomerReturn seeds a product from the previous step, with price 1
 * and a stock total of 75. SaveNew saves it as a new order and returns the order id shown on the
 * form. Stocked reads one column of that product's stock row, so each step's effect on the product
 * can be checked.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZalbeRio.BLL;
using ZalbeRio.Data;
using ZalbeRio.JaldaLia;
using static ZalbeRio.Tests.TestDb;

namespace ZalbeRio.Tests
{
    /// <summary>
    /// 送厂返修单窗体：选产品、选厂家、保存、审核
    /// </summary>
    public class SendSupplierTests
    {
        /// <summary>
        /// 上一环节的客户返件：产品在库、需维修，金额 75 为客户返件的费用合计；checkedOrder 为 false 时客户返件单未审核
        /// </summary>
        private static TStockDetails CustomerReturn(bool checkedOrder = true, int supplierId = 1)
        {
            TStockDetails sd = Stock("路由器R2", (int)ProductStream.CustomerReturn);
            sd.Price = 1m;
            sd.TotalMoney = 75m;
            sd.IsRepair = true;
            sd.ProductProblems = "不开机";
            // With checkedOrder false, both the product state and the order's CheckState stay
            // unchecked.
            sd.CustomerReturnState = (int)(checkedOrder ? RepairState.CustomerReturnOrderCheck : RepairState.CustomerReturnOrder);
            sd.SupplierId = supplierId;
            // A supplierId of 0 leaves no supplier name, so the form must get one by lookup before
            // saving.
            sd.SupplierName = supplierId > 0 ? "华南电子厂" : null;
            AddCustomerReturn(sd, new TCustomerReturnOrder { CustomerId = 1, CustomerName = "张三", CheckState = checkedOrder ? true : (bool?)null });
            return sd;
        }

        private static AddSendSupplierForm OpenNew()
        {
            AddSendSupplierForm frm = new AddSendSupplierForm();
            frm.Show();
            return frm;
        }

        /// <summary>
        /// 新单：回车选产品，带出厂家，保存后产品为“送厂返修”
        /// </summary>
        private static int SaveNew(AddSendSupplierForm frm, TStockDetails sd)
        {
            Enter(frm, "txtProductGuid", sd.ProductGuid);
            Assert.Equal("路由器R2", Field<TextBox>(frm, "txtProductName").Text);
            Assert.Equal("华南电子厂", Field<TextBox>(frm, "txtSupplierName").Text);
            // User and remark are set here so later tests can find them on the saved or reopened
            // order.
            Field<TextBox>(frm, "txtSupplierUser").Text = "李工";
            Field<TextBox>(frm, "txtSupplierRemark").Text = "主板故障";
            Assert.Equal(1, frm.SaveOrder().Code);
            // The order id is read back from the form after a successful save.
            return int.Parse(Field<TextBox>(frm, "txtOrderId").Text);
        }

        private static T Stocked<T>(string column, TStockDetails sd)
        {
            // The column name is built into the SQL text, and the serial is passed as a parameter.
            return Scalar<T>("select " + column + " from TStockDetails where SerialNumber = {0}", sd.SerialNumber);
        }

        [Fact]
        public void SendCheckedCustomerReturnToSupplierSaveAndCheck()
        {
            TStockDetails sd = CustomerReturn();
            using (AddSendSupplierForm frm = OpenNew())
            {
                // The fee row is added before any product is chosen, and the header check confirms
                // that the cell being edited is the amount column.
                Field<TabControl>(frm, "tcMain").SelectedIndex = 1;
                Click(frm, "btnFeeAdd_Click");
                DataGridView dgvFee = Field<DataGridView>(frm, "dgvFee");
                Assert.Equal("金额", dgvFee.CurrentCell.OwningColumn.HeaderText);
                dgvFee.EditingControl.Text = "50";
                dgvFee.EndEdit();

                int orderId = SaveNew(frm, sd);
                Assert.Equal((int)ProductStream.SendSupplier, Stocked<int>("ProductStream", sd));
                Assert.Equal((int)RepairState.SendSupplierOrder, Stocked<int>("SendSupplierState", sd));
                Assert.Equal("李工", Scalar<string>("select SupplierUser from TSendSupplierOrder where OrderId = {0}", orderId));
                // Saved orders get a code starting with SC.
                Assert.StartsWith("SC", Scalar<string>("select OrderCode from TSendSupplierOrder where OrderId = {0}", orderId));
                Assert.Equal(50m, Scalar<decimal>("select Total from TFeeOrder where ObjectType = 4 and SerialNumber = {0}", sd.SerialNumber));
                Assert.True(Field<CheckBox>(frm, "chkChecked").Visible);

                Field<CheckBox>(frm, "chkChecked").Checked = true;
                // Checking moves the state to checked and links the stock row to this order. It
                // also writes one log row and a payment record of 50, and disables the update
                // button.
                Assert.Equal(1, frm.CheckOrder().Code);
                Assert.Equal((int)RepairState.SendSupplierOrderCheck, Stocked<int>("SendSupplierState", sd));
                Assert.Equal(orderId, Stocked<int>("supplierOrderId", sd));
                Assert.Equal(1, Scalar<int>("select count(*) from TCrkLog where SerialNumber = {0}", sd.SerialNumber));
                Assert.Equal(50m, Scalar<decimal>("select TotalMoney from TPaymentCheckout where ObjectType = 4 and SerialNumber = {0}", sd.SerialNumber));
                Assert.True(Scalar<bool>("select CheckState from TSendSupplierOrder where OrderId = {0}", orderId));
                Assert.False(Field<Button>(frm, "btnUpdate").Enabled);
            }
        }

        [Fact]
        public void ProductThatCannotBeSentIsRefused()
        {
            TStockDetails notChecked = CustomerReturn(checkedOrder: false);
            using (AddSendSupplierForm frm = OpenNew())
            {
                // An unchecked customer return is refused with -3 and an unknown product with -2.
                // With no product loaded, saving and checking both return -1.
                Assert.Equal(-3, frm.SelectProduct(notChecked.ProductGuid).Code);
                Assert.Equal(-2, frm.SelectProduct("NO-SUCH-PRODUCT").Code);
                Assert.Equal(-1, frm.SaveOrder().Code);
                Assert.Equal(-1, frm.CheckOrder().Code);
            }
            VOrderDetails detail = SendSupplierOrderManager.GetStockDetail(notChecked.SerialNumber);
            // The manager refuses the same product with -5 without the form as well, and writes no
            // detail row.
            Assert.Equal(-5, SendSupplierOrderManager.AddOrder(new TSendSupplierOrder { SupplierId = 1, SupplierName = "华南电子厂" }, detail, null, null).Code);
            Assert.Equal(0, Scalar<int>("select count(*) from TSendSupplierOrderDetails where SerialNumber = {0}", notChecked.SerialNumber));
            // Order id -1 is refused with -1.
            Assert.Equal(-1, SendSupplierOrderManager.CheckYes(-1, true).Code);
        }

        [Fact]
        public void SaveWithoutSupplierIsRefusedAndSupplierLookupFillsIt()
        {
            TStockDetails sd = CustomerReturn(supplierId: 0);
            using (AddSendSupplierForm frm = OpenNew())
            {
                Assert.Equal(1, frm.SelectProduct(sd.ProductGuid).Code);
                // Saving with a product but no supplier is refused with a message asking for one.
                Assert.Equal("请选择厂家", frm.SaveOrder().Message);
                Assert.Equal(-1, frm.SelectSupplier("没有这个厂").Code);
                // An unknown supplier name is refused with -1, while part of a known name, entered
                // in the supplier box, is completed to the full name.
                Enter(frm, "txtSupplierName", "华南");
                Assert.Equal("华南电子厂", Field<TextBox>(frm, "txtSupplierName").Text);
                Assert.Equal(1, frm.SaveOrder().Code);
                // The chosen supplier's id is written to the stock row.
                Assert.Equal(1, Stocked<int>("SupplierId", sd));
            }
        }

        [Fact]
        public void SavedOrderReopensWhenProductIsEnteredAndIsChecked()
        {
            TStockDetails sd = CustomerReturn();
            int orderId;
            using (AddSendSupplierForm frm = OpenNew())
            {
                // A shipping row is added on the third tab, and EndEdit commits the new grid row
                // before its ShipNo is set on the bound list.
                Field<TabControl>(frm, "tcMain").SelectedIndex = 2;
                Click(frm, "btnShipAdd_Click");
                Field<DataGridView>(frm, "dgvShip").EndEdit();
                Field<BindingList<VShippingOrder>>(frm, "ShipRows")[0].ShipNo = "SF-SS1";
                orderId = SaveNew(frm, sd);
            }
            using (AddSendSupplierForm frm = OpenNew())
            {
                // The second form gets the bar code, not the guid, and reopens the saved order
                // with its supplier user and shipping row.
                Enter(frm, "txtProductGuid", sd.BarCode);
                Assert.Equal(orderId.ToString(), Field<TextBox>(frm, "txtOrderId").Text);
                Assert.Equal("李工", Field<TextBox>(frm, "txtSupplierUser").Text);
                Assert.Equal("SF-SS1", Field<BindingList<VShippingOrder>>(frm, "ShipRows").Single().ShipNo);
                Assert.True(Field<CheckBox>(frm, "chkChecked").Visible);
                // While the saved order is loaded, entering another ready product is refused with
                // -1.
                Assert.Equal(-1, frm.SelectProduct(CustomerReturn().ProductGuid).Code);

                Field<TextBox>(frm, "txtSupplierMobile").Text = "13800000000";
                // Saving the reopened order updates it. After checking, a second check through the
                // manager returns -2, and saving is refused with a message.
                Assert.Equal(1, frm.SaveOrder().Code);
                Assert.Equal(1, frm.CheckOrder().Code);
                Assert.Equal("13800000000", Scalar<string>("select SupplierMobile from TSendSupplierOrder where OrderId = {0}", orderId));
                Assert.Equal((int)RepairState.SendSupplierOrderCheck, Stocked<int>("SendSupplierState", sd));
                Assert.Equal(-2, SendSupplierOrderManager.CheckYes(orderId, true).Code);
                Assert.Equal("该送厂返修单已审核，不能修改", frm.SaveOrder().Message);
            }
        }

        [Fact]
        public void StockTotalIsKeptWhenSentAndReturned()
        {
            TStockDetails sd = CustomerReturn();
            using (AddSendSupplierForm frm = OpenNew())
            {
                SaveNew(frm, sd);
                // The order total shows 1.00 from the product price, while the stock row keeps its
                // total of 75.
                Assert.Equal("1.00", Field<TextBox>(frm, "txtTotalMoney").Text);
                Assert.Equal(75m, Stocked<decimal>("TotalMoney", sd));
                Assert.Equal(1, frm.CheckOrder().Code);
            }
            using (AddSupplierReturnForm frm = new AddSupplierReturnForm())
            {
                frm.Show();
                Assert.True(frm.LoadProduct(sd.ProductGuid));
                Assert.Equal(1, frm.SaveOrder().Code);
                // Saving the supplier-return order still leaves the stock total at 75.
                Assert.Equal(75m, Stocked<decimal>("TotalMoney", sd));
            }
        }

        [Fact]
        public void SaveAndNewKeepsSupplierInfo()
        {
            TStockDetails sd = CustomerReturn();
            using (AddSendSupplierForm frm = OpenNew())
            {
                Field<CheckBox>(frm, "chkKeepInfo").Checked = true;
                frm.SelectProduct(sd.ProductGuid);
                Field<TextBox>(frm, "txtSupplierUser").Text = "王工";
                // With chkKeepInfo ticked, save-and-new clears the order id and product box but
                // keeps the supplier user. The single detail row shows that the order was saved.
                Click(frm, "btnUpdateAdd_Click");
                Assert.Equal("", Field<TextBox>(frm, "txtOrderId").Text);
                Assert.Equal("", Field<TextBox>(frm, "txtProductGuid").Text);
                Assert.Equal("王工", Field<TextBox>(frm, "txtSupplierUser").Text);
                Assert.Equal(1, Scalar<int>("select count(*) from TSendSupplierOrderDetails where SerialNumber = {0}", sd.SerialNumber));
            }
        }
    }
}

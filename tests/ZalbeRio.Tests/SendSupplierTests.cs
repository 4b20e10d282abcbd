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
    /// 送厂返修单窗体：选产品、选厂家、保存、审核
    /// </summary>
    public class SendSupplierTests
    {
        private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Instance;

        private static T Ctl<T>(Form frm, string name)
        {
            return (T)frm.GetType().GetField(name, Any).GetValue(frm);
        }

        private static void Click(Form frm, string handler, EventArgs e = null)
        {
            frm.GetType().GetMethod(handler, Any).Invoke(frm, new object[] { null, e ?? EventArgs.Empty });
        }

        private static T Sql<T>(string sql, string serial)
        {
            return TestDb.Context.Database.SqlQuery<T>(sql, serial).Single();
        }

        /// <summary>
        /// 上一环节的客户返件：产品在库、需维修；checkedOrder 为 false 时客户返件单未审核
        /// </summary>
        private static string CustomerReturn(bool checkedOrder = true, int supplierId = 1)
        {
            ServiceDBEntities db = TestDb.Context;
            string guid = "P" + Guid.NewGuid().ToString("N").Substring(0, 10);
            db.TStockDetails.Add(new TStockDetails
            {
                SerialNumber = guid, ProductGuid = guid, BarCode = "B" + guid, ProductName = "路由器R2", Quantity = 1, Price = 120m, TotalMoney = 120m,
                StockQuantity = 1, IsRepair = true, ProductStream = (int)ProductStream.CustomerReturn,
                CustomerReturnState = (int)(checkedOrder ? RepairState.CustomerReturnOrderCheck : RepairState.CustomerReturnOrder),
                SupplierId = supplierId, SupplierName = supplierId > 0 ? "华南电子厂" : null, ProductProblems = "不开机", CustomerName = "张三", CreatedDt = DateTime.Now
            });
            TCustomerReturnOrder order = new TCustomerReturnOrder { OrderCode = "KF" + guid, OrderDt = DateTime.Now, CheckState = checkedOrder ? true : (bool?)null, CustomerId = 1, CustomerName = "张三", ShopId = 1 };
            db.TCustomerReturnOrder.Add(order);
            db.SaveChanges();
            db.TCustomerReturnOrderDetails.Add(new TCustomerReturnOrderDetails { OrderId = order.OrderId, SerialNumber = guid });
            db.SaveChanges();
            return guid;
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
        private static int SaveNew(AddSendSupplierForm frm, string guid)
        {
            Ctl<TextBox>(frm, "txtProductGuid").Text = guid;
            Click(frm, "txtProductGuid_KeyDown", new KeyEventArgs(Keys.Enter));
            Assert.Equal("路由器R2", Ctl<TextBox>(frm, "txtProductName").Text);
            Assert.Equal("华南电子厂", Ctl<TextBox>(frm, "txtSupplierName").Text);
            Ctl<TextBox>(frm, "txtSupplierUser").Text = "李工";
            Ctl<TextBox>(frm, "txtSupplierRemark").Text = "主板故障";
            Assert.Equal(1, frm.SaveOrder().Code);
            return int.Parse(Ctl<TextBox>(frm, "txtOrderId").Text);
        }

        [Fact]
        public void SendCheckedCustomerReturnToSupplierSaveAndCheck()
        {
            string guid = CustomerReturn();
            using (AddSendSupplierForm frm = OpenNew())
            {
                Ctl<TabControl>(frm, "tcMain").SelectedIndex = 1;
                Click(frm, "btnFeeAdd_Click");
                DataGridView dgvFee = Ctl<DataGridView>(frm, "dgvFee");
                Assert.Equal("金额", dgvFee.CurrentCell.OwningColumn.HeaderText);
                dgvFee.EditingControl.Text = "50";
                dgvFee.EndEdit();

                int orderId = SaveNew(frm, guid);
                Assert.Equal((int)ProductStream.SendSupplier, Sql<int>("select ProductStream from TStockDetails where SerialNumber = {0}", guid));
                Assert.Equal((int)RepairState.SendSupplierOrder, Sql<int>("select SendSupplierState from TStockDetails where SerialNumber = {0}", guid));
                Assert.Equal("李工", TestDb.Context.Database.SqlQuery<string>("select SupplierUser from TSendSupplierOrder where OrderId = {0}", orderId).Single());
                Assert.StartsWith("SC", TestDb.Context.Database.SqlQuery<string>("select OrderCode from TSendSupplierOrder where OrderId = {0}", orderId).Single());
                Assert.Equal(50m, Sql<decimal>("select Total from TFeeOrder where ObjectType = 4 and SerialNumber = {0}", guid));
                Assert.True(Ctl<CheckBox>(frm, "chkChecked").Visible);

                Ctl<CheckBox>(frm, "chkChecked").Checked = true;
                Assert.Equal(1, frm.CheckOrder().Code);
                Assert.Equal((int)RepairState.SendSupplierOrderCheck, Sql<int>("select SendSupplierState from TStockDetails where SerialNumber = {0}", guid));
                Assert.Equal(orderId, Sql<int>("select supplierOrderId from TStockDetails where SerialNumber = {0}", guid));
                Assert.Equal(1, Sql<int>("select count(*) from TCrkLog where SerialNumber = {0}", guid));
                Assert.Equal(50m, Sql<decimal>("select TotalMoney from TPaymentCheckout where ObjectType = 4 and SerialNumber = {0}", guid));
                Assert.True(TestDb.Context.Database.SqlQuery<bool>("select CheckState from TSendSupplierOrder where OrderId = {0}", orderId).Single());
                Assert.False(Ctl<Button>(frm, "btnUpdate").Enabled);
                Assert.Contains("已审核", frm.PrintContent());
            }
        }

        [Fact]
        public void ProductThatCannotBeSentIsRefused()
        {
            string notChecked = CustomerReturn(checkedOrder: false);
            using (AddSendSupplierForm frm = OpenNew())
            {
                Assert.Equal(-3, frm.SelectProduct(notChecked).Code);
                Assert.Equal(-2, frm.SelectProduct("NO-SUCH-PRODUCT").Code);
                Assert.Equal(-1, frm.SaveOrder().Code);
            }
            VOrderDetails detail = SendSupplierOrderManager.GetStockDetail(notChecked);
            Assert.Equal(-5, SendSupplierOrderManager.AddOrder(new TSendSupplierOrder { SupplierId = 1, SupplierName = "华南电子厂" }, detail, null, null).Code);
            Assert.Equal(0, Sql<int>("select count(*) from TSendSupplierOrderDetails where SerialNumber = {0}", notChecked));
        }

        [Fact]
        public void SaveWithoutSupplierIsRefusedAndSupplierLookupFillsIt()
        {
            string guid = CustomerReturn(supplierId: 0);
            using (AddSendSupplierForm frm = OpenNew())
            {
                Assert.Equal(1, frm.SelectProduct(guid).Code);
                Assert.Equal("请选择厂家", frm.SaveOrder().Message);
                Assert.Equal(-1, frm.SelectSupplier("没有这个厂").Code);
                Ctl<TextBox>(frm, "txtSupplierName").Text = "华南";
                Click(frm, "txtSupplierName_KeyDown", new KeyEventArgs(Keys.Enter));
                Assert.Equal("华南电子厂", Ctl<TextBox>(frm, "txtSupplierName").Text);
                Assert.Equal(1, frm.SaveOrder().Code);
                Assert.Equal(1, Sql<int>("select SupplierId from TStockDetails where SerialNumber = {0}", guid));
            }
        }

        [Fact]
        public void ExistingOrderLoadsAndUpdates()
        {
            string guid = CustomerReturn();
            int orderId;
            using (AddSendSupplierForm frm = OpenNew())
            {
                orderId = SaveNew(frm, guid);
            }
            using (AddSendSupplierForm frm = new AddSendSupplierForm(orderId))
            {
                frm.Show();
                Assert.Equal(guid, Ctl<TextBox>(frm, "txtProductGuid").Text);
                Assert.Equal("李工", Ctl<TextBox>(frm, "txtSupplierUser").Text);
                Assert.Equal(-1, frm.SelectProduct(CustomerReturn()).Code);
                Ctl<TextBox>(frm, "txtSupplierMobile").Text = "13800000000";
                Assert.Equal(1, frm.SaveOrder().Code);
                Assert.Equal("13800000000", TestDb.Context.Database.SqlQuery<string>("select SupplierMobile from TSendSupplierOrder where OrderId = {0}", orderId).Single());
                Assert.Equal("主板故障", Sql<string>("select SendSupplierRemark from TStockDetails where SerialNumber = {0}", guid));
            }
        }

        [Fact]
        public void CheckErrorPaths()
        {
            string guid = CustomerReturn();
            using (AddSendSupplierForm frm = OpenNew())
            {
                Assert.Equal(-1, frm.CheckOrder().Code);
                int orderId = SaveNew(frm, guid);
                Assert.Equal(1, frm.CheckOrder().Code);
                Assert.Equal(-2, SendSupplierOrderManager.CheckYes(orderId, true).Code);
                Assert.Equal("该送厂返修单已审核，不能修改", frm.SaveOrder().Message);
            }
            Assert.Equal(-1, SendSupplierOrderManager.CheckYes(-1, true).Code);
        }

        [Fact]
        public void SaveAndNewKeepsSupplierInfo()
        {
            string guid = CustomerReturn();
            using (AddSendSupplierForm frm = OpenNew())
            {
                Ctl<CheckBox>(frm, "chkKeepInfo").Checked = true;
                frm.SelectProduct(guid);
                Ctl<TextBox>(frm, "txtSupplierUser").Text = "王工";
                Click(frm, "btnUpdateAdd_Click");
                Assert.Equal("", Ctl<TextBox>(frm, "txtOrderId").Text);
                Assert.Equal("", Ctl<TextBox>(frm, "txtProductGuid").Text);
                Assert.Equal("王工", Ctl<TextBox>(frm, "txtSupplierUser").Text);
                Assert.Equal(1, Sql<int>("select count(*) from TSendSupplierOrderDetails where SerialNumber = {0}", guid));
            }
        }

        [Fact]
        public void ViewPrintFeeShipAndClose()
        {
            string guid = CustomerReturn();
            using (AddSendSupplierForm frm = OpenNew())
            {
                Assert.Equal(-1, frm.ViewProduct().Code);
                frm.SelectProduct(guid);
                ReturnInfo view = frm.ViewProduct();
                Assert.Equal(1, view.Code);
                Assert.Contains("KF" + guid, view.Message);
                Assert.Contains("不开机", view.Message);
                Assert.Contains(guid, frm.PrintContent());

                BindingList<VShippingOrder> ships = (BindingList<VShippingOrder>)typeof(BaseAddOrderFrm).GetField("ShipRows", Any).GetValue(frm);
                Ctl<TabControl>(frm, "tcMain").SelectedIndex = 2;
                Click(frm, "btnShipAdd_Click");
                Assert.Single(ships);
                Click(frm, "btnShipDelete_Click");
                Assert.Empty(ships);

                Click(frm, "btnClose_Click");
                Assert.False(frm.Visible);
            }
        }

        [Fact]
        public void ColumnWidthIsKeptForNextScreen()
        {
            using (AddSendSupplierForm frm = OpenNew())
            {
                DataGridView grid = Ctl<DataGridView>(frm, "dgvShip");
                grid.Columns["ShipNo"].Width = 150;
            }
            using (AddSendSupplierForm frm = OpenNew())
            {
                Assert.Equal(150, Ctl<DataGridView>(frm, "dgvShip").Columns["ShipNo"].Width);
            }
        }

        [Fact]
        public void MainWindowOpensSendSupplierScreen()
        {
            using (MainFrm main = new MainFrm())
            {
                AddSendSupplierForm opened = null;
                Timer timer = new Timer { Interval = 300 };
                timer.Tick += (s, e) =>
                {
                    opened = Application.OpenForms.OfType<AddSendSupplierForm>().FirstOrDefault();
                    if (opened != null)
                    {
                        timer.Stop();
                        opened.Close();
                    }
                };
                timer.Start();
                typeof(MainFrm).GetMethod("tbtnSendSupplier_Click", Any).Invoke(main, new object[] { null, EventArgs.Empty });
                Assert.NotNull(opened);
            }
        }
    }
}

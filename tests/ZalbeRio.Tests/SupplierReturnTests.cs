using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Xunit;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.JaldaLia;

namespace ZalbeRio.Tests
{
    /// <summary>
    /// 工厂返件（AddSupplierReturnForm）
    /// </summary>
    public class SupplierReturnTests
    {
        /// <summary>
        /// 已送厂返修并审核的产品（上一环节的状态直接写库）
        /// </summary>
        private static string AddSentProduct(string guid, int sendSupplierState = 29)
        {
            ServiceDBEntities db = TestDb.Context;
            string serial = Guid.NewGuid().ToString();
            db.TStockDetails.Add(new TStockDetails { SerialNumber = serial, ProductGuid = guid, BarCode = "BC-" + guid, ProductName = "路由器R1", Quantity = 1, Price = 150m, TotalMoney = 150m, StockQuantity = 1,
                ProductStream = (int)ProductStream.SendSupplier, CustomerReturnState = 19, SendSupplierState = sendSupplierState, SupplierId = 1, SupplierName = "华南电子厂", ShopId = 1, CreatedDt = DateTime.Now });
            TSendSupplierOrder order = new TSendSupplierOrder { OrderCode = "SS-" + guid, OrderDt = DateTime.Now, SupplierId = 1, SupplierName = "华南电子厂", SupplierUser = "李工", SupplierMobile = "13800000000", SupplierAddress = "深圳", CheckState = true, ShopId = 1 };
            db.TSendSupplierOrder.Add(order);
            db.SaveChanges();
            db.TSendSupplierOrderDetails.Add(new TSendSupplierOrderDetails { OrderId = order.OrderId, DetailsIndex = 1, SerialNumber = serial });
            db.SaveChanges();
            return serial;
        }

        private static void Call(AddSupplierReturnForm frm, string handler)
        {
            System.Windows.Forms.Application.DoEvents();
            typeof(AddSupplierReturnForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { null, EventArgs.Empty });
        }

        private static BindingList<T> Rows<T>(AddSupplierReturnForm frm, string name)
        {
            return (BindingList<T>)typeof(AddSupplierReturnForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.FlattenHierarchy).GetValue(frm);
        }

        /// <summary>
        /// 打开窗体，输入产品编号查找，选返修类型
        /// </summary>
        private static AddSupplierReturnForm OpenWithProduct(string guid, OrderReturnType type)
        {
            AddSupplierReturnForm frm = new AddSupplierReturnForm();
            frm.Show();
            frm.txtProductGuid.Text = guid;
            Call(frm, "btnHDataProduct_Click");
            frm.cboOrderReturnType.SelectedIndex = Array.IndexOf(Enum.GetValues(typeof(OrderReturnType)), type);
            return frm;
        }

        private static T Scalar<T>(string sql, object value)
        {
            return TestDb.Context.Database.SqlQuery<T>(sql, value).Single();
        }

        [Fact]
        public void RepairedReturnIsSavedAndChecked()
        {
            string serial = AddSentProduct("SR-R1");
            using (AddSupplierReturnForm frm = OpenWithProduct("SR-R1", OrderReturnType.Repaired))
            {
                Assert.Equal("华南电子厂", frm.txtSupplierName.Text);
                Assert.Equal("路由器R1", frm.txtProductName.Text);
                frm.tcMain.SelectedTab = frm.tpFee;
                Call(frm, "btnFeeAdd_Click");
                frm.dgvFee.EndEdit();
                Rows<TFeeOrder>(frm, "FeeRows")[0].Total = 30m;
                frm.tcMain.SelectedTab = frm.tpShip;
                Call(frm, "btnShipAdd_Click");
                frm.dgvShip.EndEdit();
                Rows<VShippingOrder>(frm, "ShipRows")[0].ShipNo = "SF001";
                frm.txtRemark.Text = "已修好";

                Assert.Equal(1, frm.SaveOrder().Code);
                TStockDetails sd = TestDb.Context.TStockDetails.Single(s => s.SerialNumber == serial);
                Assert.Equal((int)ProductStream.SupplierReturn, sd.ProductStream);
                Assert.Equal((int)RepairState.SupplierReturnOrder, sd.SupplierReturnState);
                Assert.Equal((int)OrderReturnType.Repaired, sd.SupplierReturnType);
                Assert.Equal("已修好", sd.SupplierReturnRemark);
                TSupplierReturnOrder order = TestDb.Context.TSupplierReturnOrder.Single(o => o.OrderId == frm.OrderId);
                Assert.Equal(30m, order.TotalMoney);
                Assert.Equal("李工", order.SupplierUser);
                Assert.Equal(30m, TestDb.Context.TFeeOrder.Where(f => f.SerialNumber == serial && f.ObjectType == (int)ObjectType.Supplier).Sum(f => f.Total));
                Assert.Equal("SF001", TestDb.Context.TShippingOrder.Single(s => s.SerialNumber == serial).ShipNo);

                // 再次保存：修改而不是新增，费用不重复
                Assert.Equal(1, frm.SaveOrder().Code);
                Assert.Equal(1, TestDb.Context.TFeeOrder.Count(f => f.SerialNumber == serial));
                Assert.Equal(1, TestDb.Context.TSupplierReturnOrderDetails.Count(d => d.SerialNumber == serial));

                Assert.Equal(1, frm.CheckOrder().Code);
                Assert.True(TestDb.Context.TSupplierReturnOrder.Single(o => o.OrderId == frm.OrderId).CheckState);
                Assert.Equal((int)RepairState.SupplierReturnOrderCheck, sd.SupplierReturnState);
                Assert.Equal(0, Scalar<int>("select IsReturned from TSupplierReturnOrderDetails where SerialNumber = {0}", serial));
                Assert.Equal((int)CheckRecordKind.In, Scalar<int>("select CrkType from TCrkLog where SerialNumber = {0}", serial));
                Assert.Equal(2, Scalar<int>("select count(*) from TStreamStateRecord where SerialNumber = {0}", serial));
                Assert.False(frm.btnUpdate.Enabled);
            }
        }

        [Fact]
        public void ExchangedReturnKeepsOneExchangeRow()
        {
            string serial = AddSentProduct("SR-C1");
            using (AddSupplierReturnForm frm = OpenWithProduct("SR-C1", OrderReturnType.Changed))
            {
                Assert.True(frm.gbExchange.Enabled);
                frm.tcMain.SelectedTab = frm.tpExchange;
                Assert.Equal(-1, frm.SaveOrder().Code);
                Call(frm, "btnExchangeAdd_Click");
                frm.dgvExchange.EditingControl.Text = "SR-C1-NEW"; // 在新行的第一格输入新产品编号

                Assert.Equal(1, frm.SaveOrder().Code);
                Assert.Equal(1, frm.SaveOrder().Code);
                TSupplierReturnExchangeProduct ex = TestDb.Context.TSupplierReturnExchangeProduct.Single(x => x.SourceSerialNumber == serial);
                TStockDetails dest = TestDb.Context.TStockDetails.Single(s => s.SerialNumber == ex.DestSerialNumber);
                Assert.Equal("SR-C1-NEW", dest.ProductGuid);
                Assert.Equal("路由器R1", dest.ProductName);
                Assert.Equal(0, dest.StockQuantity);
                Assert.Equal((int)ProductStream.Exchange, dest.ProductStream);
                Assert.Equal((int)OrderReturnType.Changed, TestDb.Context.TStockDetails.Single(s => s.SerialNumber == serial).SupplierReturnType);

                Assert.Equal(1, frm.CheckOrder().Code);
                Assert.Equal(1, Scalar<int>("select IsReturned from TSupplierReturnOrderDetails where SerialNumber = {0}", serial));
            }
        }

        [Fact]
        public void OnlyProductsSentToMakerAndNotReturnedAreFound()
        {
            AddSentProduct("SR-N1", (int)RepairState.SendSupplierOrder);
            using (AddSupplierReturnForm frm = OpenWithProduct("SR-N1", OrderReturnType.Repaired))
            {
                Assert.Equal("", frm.txtProductName.Text);
                Assert.Equal(-1, frm.SaveOrder().Code);
                Assert.False(frm.LoadProduct("SR-NONE"));
            }
            AddSentProduct("SR-N2");
            using (AddSupplierReturnForm frm = OpenWithProduct("SR-N2", OrderReturnType.GiveUp))
            {
                Assert.Equal(1, frm.SaveOrder().Code);
            }
            using (AddSupplierReturnForm frm = OpenWithProduct("SR-N2", OrderReturnType.GiveUp))
            {
                Assert.Equal("", frm.txtProductName.Text);
            }
        }

        [Fact]
        public void CheckedOrderIsNotCheckedOrChangedAgain()
        {
            AddSentProduct("SR-A1");
            using (AddSupplierReturnForm frm = OpenWithProduct("SR-A1", OrderReturnType.Return))
            {
                Assert.Equal(1, frm.SaveOrder().Code);
                Assert.Equal(1, frm.CheckOrder().Code);
                Assert.Equal(-2, SupplierReturnOrderManager.CheckYes(frm.OrderId).Code);
                Assert.Equal(-2, frm.SaveOrder().Code);
            }
        }

        [Fact]
        public void ExchangedProductAlreadyInStockIsNotChecked()
        {
            string serial = AddSentProduct("SR-E1");
            using (AddSupplierReturnForm frm = OpenWithProduct("SR-E1", OrderReturnType.Changed))
            {
                frm.tcMain.SelectedTab = frm.tpExchange;
                Call(frm, "btnExchangeAdd_Click");
                frm.dgvExchange.EditingControl.Text = "SR-E1-NEW"; // 在新行的第一格输入新产品编号
                Assert.Equal(1, frm.SaveOrder().Code);
                TStockDetails dest = TestDb.Context.TStockDetails.Single(s => s.ProductGuid == "SR-E1-NEW");
                dest.StockQuantity = 1;
                TestDb.Context.SaveChanges();

                ReturnInfo ri = frm.CheckOrder();
                Assert.Equal(-1, ri.Code);
                Assert.Contains("SR-E1-NEW", ri.Message);
                Assert.Null(TestDb.Context.TSupplierReturnOrder.Single(o => o.OrderId == frm.OrderId).CheckState);
            }
        }
    }
}

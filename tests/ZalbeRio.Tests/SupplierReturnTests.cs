/*
 * Exercises the supplier-return form end to end. Each test seeds a product that has already been
 * sent to the supplier, opens the form and enters the product code as a user would, then fills
 * fee, shipping or exchange rows. It then calls SaveOrder and CheckOrder and inspects the database
 * through the shared TestDb context. ReturnInfo.Code is 1 on success and -1 when the input is
 * rejected; -2 comes back once the order has been checked. All tests write to one database, so
 * each uses its own product codes.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Xunit;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.JaldaLia;
using static ZalbeRio.Tests.TestDb;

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
        private static string AddSentProduct(string guid, int sendSupplierState = (int)RepairState.SendSupplierOrderCheck)
        {
            // Stock creates the product in the send-to-supplier stream. Its generated guid and bar
            // code are replaced with known values, and the "BC-" bar code lets a later test find
            // the product by bar code instead of product code.
            TStockDetails sd = Stock("路由器R1", (int)ProductStream.SendSupplier);
            sd.ProductGuid = guid;
            sd.BarCode = "BC-" + guid;
            // These state fields are written directly to stand for earlier stages. The send state
            // defaults to its checked value; passing the unchecked value makes the product
            // unfindable, as OnlyProductsSentToMakerAndNotReturnedAreFound shows.
            sd.CustomerReturnState = (int)RepairState.CustomerReturnOrderCheck;
            sd.SendSupplierState = sendSupplierState;
            // Saves the product together with a checked send order, which supplies the supplier
            // contact later copied to the return order.
            AddSendSupplier(sd);
            // Assertions look rows up by serial number, while the form is driven by product code.
            return sd.SerialNumber;
        }

        /// <summary>
        /// 打开窗体，输入产品编号后回车，选返修类型
        /// </summary>
        private static AddSupplierReturnForm OpenWithProduct(string guid, OrderReturnType? type = null)
        {
            AddSupplierReturnForm frm = new AddSupplierReturnForm();
            frm.Show();
            // Sets the text and runs the KeyDown handler with Enter, which is what loads the
            // product into the form.
            Enter(frm, "txtProductGuid", guid);
            // The combo index is the value's position in Enum.GetValues, so the combo must list
            // the values in that order. A null type leaves whatever selection the load produced,
            // which the reopening test relies on.
            if (type != null)
                frm.cboOrderReturnType.SelectedIndex = Array.IndexOf(Enum.GetValues(typeof(OrderReturnType)), type.Value);
            return frm;
        }

        private static void AddExchange(AddSupplierReturnForm frm, string newGuid)
        {
            frm.tcMain.SelectedTab = frm.tpExchange;
            Click(frm, "btnExchangeAdd_Click");
            frm.dgvExchange.EditingControl.Text = newGuid; // 在新行的第一格输入新产品编号
        }

        [Fact]
        public void RepairedReturnIsSavedAndChecked()
        {
            string serial = AddSentProduct("SR-R1");
            using (AddSupplierReturnForm frm = OpenWithProduct("SR-R1", OrderReturnType.Repaired))
            {
                // Both names come from the seeded product, so they prove that entering the code
                // found it.
                Assert.Equal("华南电子厂", frm.txtSupplierName.Text);
                Assert.Equal("路由器R1", frm.txtProductName.Text);
                frm.tcMain.SelectedTab = frm.tpFee;
                Click(frm, "btnFeeAdd_Click");
                // Commits the new grid row before the bound FeeRows list is edited directly; the
                // 30 written there is the fee the save reads.
                frm.dgvFee.EndEdit();
                Field<BindingList<TFeeOrder>>(frm, "FeeRows")[0].Total = 30m;
                frm.tcMain.SelectedTab = frm.tpShip;
                Click(frm, "btnShipAdd_Click");
                frm.dgvShip.EndEdit();
                Field<BindingList<VShippingOrder>>(frm, "ShipRows")[0].ShipNo = "SF001";
                frm.txtRemark.Text = "已修好";

                // The first save moves the product into the supplier-return stream with the
                // unchecked return state.
                Assert.Equal(1, frm.SaveOrder().Code);
                TStockDetails sd = Context.TStockDetails.Single(s => s.SerialNumber == serial);
                Assert.Equal((int)ProductStream.SupplierReturn, sd.ProductStream);
                Assert.Equal((int)RepairState.SupplierReturnOrder, sd.SupplierReturnState);
                Assert.Equal((int)OrderReturnType.Repaired, sd.SupplierReturnType);
                Assert.Equal("已修好", sd.SupplierReturnRemark);
                TSupplierReturnOrder order = Context.TSupplierReturnOrder.Single(o => o.OrderId == frm.OrderId);
                // The order total is the sum of the fee rows: one row of 30 gives 30.
                Assert.Equal(30m, order.TotalMoney);
                Assert.Equal("李工", order.SupplierUser);
                Assert.Equal(30m, Context.TFeeOrder.Where(f => f.SerialNumber == serial && f.ObjectType == (int)ObjectType.Supplier).Sum(f => f.Total));
                Assert.Equal("SF001", Context.TShippingOrder.Single(s => s.SerialNumber == serial).ShipNo);

                // 再次保存：修改而不是新增，费用不重复
                Assert.Equal(1, frm.SaveOrder().Code);
                // A second save must update the existing rows, so the fee and detail counts stay
                // at 1.
                Assert.Equal(1, Context.TFeeOrder.Count(f => f.SerialNumber == serial));
                Assert.Equal(1, Context.TSupplierReturnOrderDetails.Count(d => d.SerialNumber == serial));

                Assert.Equal(1, frm.CheckOrder().Code);
                Assert.True(Context.TSupplierReturnOrder.Single(o => o.OrderId == frm.OrderId).CheckState);
                Assert.Equal((int)RepairState.SupplierReturnOrderCheck, sd.SupplierReturnState);
                // A repaired return leaves IsReturned at 0 on check, whereas an exchanged one sets
                // it to 1.
                Assert.Equal(0, Scalar<int>("select IsReturned from TSupplierReturnOrderDetails where SerialNumber = {0}", serial));
                Assert.Equal((int)CheckRecordKind.In, Scalar<int>("select CrkType from TCrkLog where SerialNumber = {0}", serial));
                // After save, re-save and check, the product's stream-state history holds exactly
                // two rows.
                Assert.Equal(2, Scalar<int>("select count(*) from TStreamStateRecord where SerialNumber = {0}", serial));
                // Once checked, the order can no longer be updated from the form.
                Assert.False(frm.btnUpdate.Enabled);
            }
        }

        [Fact]
        public void ExchangedReturnKeepsOneExchangeRow()
        {
            string serial = AddSentProduct("SR-C1");
            using (AddSupplierReturnForm frm = OpenWithProduct("SR-C1", OrderReturnType.Changed))
            {
                // Choosing the exchange type enables the exchange group.
                Assert.True(frm.gbExchange.Enabled);
                frm.tcMain.SelectedTab = frm.tpExchange;
                // An exchange return with no replacement row is rejected with -1.
                Assert.Equal(-1, frm.SaveOrder().Code);
                AddExchange(frm, "SR-C1-NEW");

                Assert.Equal(1, frm.SaveOrder().Code);
                // The second save must not add a second exchange link, otherwise Single below
                // would throw.
                Assert.Equal(1, frm.SaveOrder().Code);
                TSupplierReturnExchangeProduct ex = Context.TSupplierReturnExchangeProduct.Single(x => x.SourceSerialNumber == serial);
                // Saving creates a stock row for the replacement that copies the product name, has
                // zero stock and sits in the exchange stream.
                TStockDetails dest = Context.TStockDetails.Single(s => s.SerialNumber == ex.DestSerialNumber);
                Assert.Equal("SR-C1-NEW", dest.ProductGuid);
                Assert.Equal("路由器R1", dest.ProductName);
                Assert.Equal(0, dest.StockQuantity);
                Assert.Equal((int)ProductStream.Exchange, dest.ProductStream);
                Assert.Equal((int)OrderReturnType.Changed, Context.TStockDetails.Single(s => s.SerialNumber == serial).SupplierReturnType);
                Assert.Equal((int)OrderReturnType.Changed, SendSupplierOrderManager.GetDetail(serial).SupplierReturnType);

                Assert.Equal(1, frm.CheckOrder().Code);
                // Checking an exchange return marks the detail as returned.
                Assert.Equal(1, Scalar<int>("select IsReturned from TSupplierReturnOrderDetails where SerialNumber = {0}", serial));
            }
        }

        [Fact]
        public void OnlyProductsSentToMakerAndNotReturnedAreFound()
        {
            // With the send order unchecked, lookup must fail.
            AddSentProduct("SR-N1", (int)RepairState.SendSupplierOrder);
            using (AddSupplierReturnForm frm = OpenWithProduct("SR-N1", OrderReturnType.Repaired))
            {
                Assert.Equal("", frm.txtProductName.Text);
                Assert.Equal("找不到已送厂返修、未返回的产品：SR-N1", Field<System.Windows.Forms.ToolStripStatusLabel>(frm, "tsInfo").Text);
                Assert.Equal(-1, frm.SaveOrder().Code);
                // An unknown code makes LoadProduct return false.
                Assert.False(frm.LoadProduct("SR-NONE"));
            }
        }

        [Fact]
        public void SavedOrderReopensWhenProductIsEnteredAndIsChecked()
        {
            AddSentProduct("SR-O1");
            int orderId;
            // The first form saves an exchange order with a 40 fee and is disposed before the
            // order is reopened.
            using (AddSupplierReturnForm frm = OpenWithProduct("SR-O1", OrderReturnType.Changed))
            {
                frm.tcMain.SelectedTab = frm.tpFee;
                Click(frm, "btnFeeAdd_Click");
                frm.dgvFee.EndEdit();
                Field<BindingList<TFeeOrder>>(frm, "FeeRows")[0].Total = 40m;
                AddExchange(frm, "SR-O1-NEW");
                frm.txtRemark.Text = "换新";
                Assert.Equal(1, frm.SaveOrder().Code);
                orderId = frm.OrderId;
            }
            // Opened by bar code with no type chosen, so every value shown must come from the
            // saved order.
            using (AddSupplierReturnForm frm = OpenWithProduct("BC-SR-O1"))
            {
                Assert.Equal(orderId, frm.OrderId);
                Assert.Equal("换新", frm.cboOrderReturnType.Text);
                Assert.Equal("换新", frm.txtRemark.Text);
                // The fee total is shown with two decimals: 40 becomes "40.00".
                Assert.Equal("40.00", frm.txtFeeMoney.Text);
                Assert.Equal("SR-O1-NEW", Field<BindingList<VSupplierReturnExchange>>(frm, "ExchangeRows").Single().ProductGuid);

                Assert.Equal(1, frm.SaveOrder().Code);
                Assert.Equal(1, frm.CheckOrder().Code);
                // Re-saving and checking keeps exactly one exchange link for the replacement.
                Assert.Equal(1, Context.TSupplierReturnExchangeProduct.Count(x => x.DestSerialNumber == Context.TStockDetails.FirstOrDefault(s => s.ProductGuid == "SR-O1-NEW").SerialNumber));
                Assert.Equal(40m, Context.TSupplierReturnOrder.Single(o => o.OrderId == orderId).TotalMoney);
                // A checked order can be neither checked again nor saved; both return -2.
                Assert.Equal(-2, SupplierReturnOrderManager.CheckYes(orderId).Code);
                Assert.Equal(-2, frm.SaveOrder().Code);
            }
        }

        [Fact]
        public void ExchangedProductAlreadyInStockIsNotChecked()
        {
            AddSentProduct("SR-E1");
            using (AddSupplierReturnForm frm = OpenWithProduct("SR-E1", OrderReturnType.Changed))
            {
                AddExchange(frm, "SR-E1-NEW");
                Assert.Equal(1, frm.SaveOrder().Code);
                TStockDetails dest = Context.TStockDetails.Single(s => s.ProductGuid == "SR-E1-NEW");
                // Giving the replacement a stock quantity of 1 makes it look already in stock.
                dest.StockQuantity = 1;
                Context.SaveChanges();

                ReturnInfo ri = frm.CheckOrder();
                Assert.Equal(-1, ri.Code);
                Assert.Contains("SR-E1-NEW", ri.Message);
                // The failed check leaves CheckState null, not false.
                Assert.Null(Context.TSupplierReturnOrder.Single(o => o.OrderId == frm.OrderId).CheckState);
            }
        }
    }
}

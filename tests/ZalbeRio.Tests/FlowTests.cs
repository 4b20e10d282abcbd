using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZalbeRio.BLL;
using ZalbeRio.Data;
using ZalbeRio.JaldaLia;

namespace ZalbeRio.Tests
{
    /// <summary>
    /// 一件产品在同一上下文中依次经过四个单据界面：客户返件、送厂返修、工厂返件、客户收件
    /// </summary>
    public class FlowTests
    {
        private static void Set(Form frm, string name, string text)
        {
            ((Control)frm.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(frm)).Text = text;
        }

        private static TStockDetails Stock(string guid)
        {
            TStockDetails sd = TestDb.Context.TStockDetails.Single(s => s.ProductGuid == guid);
            TestDb.Context.Entry(sd).Reload();
            return sd;
        }

        [Fact]
        public void ProductGoesThroughFourSteps()
        {
            string guid = "FLOW-" + Guid.NewGuid().ToString("N").Substring(0, 6);
            using (var frm = new AddCustomerReturnFrm())
            {
                frm.Show();
                Set(frm, "txtCustomerName", "流程客户");
                Set(frm, "txtCustomerMobile", "13900000000");
                Set(frm, "txtCustomerWebId", "TB-FLOW");
                Set(frm, "txtProductGuid", guid);
                Set(frm, "txtProductName", "流程路由器");
                Set(frm, "txtProductProblems", "不开机");
                Set(frm, "txtSaleDt", "2026-01-02");
                Set(frm, "cboWarranty", "保内");
                Set(frm, "cboReceiveMode", "快递寄修");
                ((ComboBox)frm.GetType().GetField("cboIsRepair", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm)).SelectedIndex = 1;
                Set(frm, "txtSupplierName", "华南电子厂");
                Assert.Equal(1, frm.SaveOrder().Code);
                Assert.Equal(1, frm.CheckOrder(true).Code);
            }
            Assert.Equal((int)RepairState.CustomerReturnOrderCheck, Stock(guid).CustomerReturnState);

            using (var frm = new AddSendSupplierForm())
            {
                frm.Show();
                Assert.Equal(1, frm.SelectProduct(guid).Code);
                Assert.Equal(1, frm.SaveOrder().Code);
                Assert.Equal(1, frm.CheckOrder().Code);
            }
            Assert.Equal((int)ProductStream.SendSupplier, Stock(guid).ProductStream);

            using (var frm = new AddSupplierReturnForm())
            {
                frm.Show();
                Assert.True(frm.LoadProduct(guid));
                frm.cboOrderReturnType.SelectedIndex = 0;
                Assert.Equal(1, frm.SaveOrder().Code);
                Assert.Equal(1, frm.CheckOrder().Code);
            }
            Assert.Equal((int)RepairState.SupplierReturnOrderCheck, Stock(guid).SupplierReturnState);

            using (var frm = new AddSendCustomerFrm())
            {
                frm.Show();
                Assert.Equal(1, frm.SelectProduct(guid).Code);
                ((ComboBox)frm.GetType().GetField("cboCustomerGetType", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm)).SelectedIndex = 0;
                Assert.Equal(1, frm.SaveOrder().Code);
                Assert.Equal(1, frm.CheckOrder().Code);
            }
            TStockDetails done = Stock(guid);
            Assert.Equal(0, done.StockQuantity);
            Assert.Equal((int)RepairState.SendCustomerOrderCheck, done.SendCustomerState);
        }
    }
}

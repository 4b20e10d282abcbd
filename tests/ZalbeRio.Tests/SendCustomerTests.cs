/*
 * Drives the send-to-customer form AddSendCustomerFrm and SendCustomerOrderManager against TestDb.
 * NewProduct seeds a product that has passed the earlier steps. Open shows the form, enters the
 * product guid and can add a fee row. The tests then save, check and reopen orders and read the
 * stored rows back. Form controls are reached through TestDb's Field, Enter and Click helpers, so
 * control names given as strings must match the form. Success returns code 1, and the refusals
 * tested here return negative codes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;
using ZalbeRio.JaldaLia;
using static ZalbeRio.Tests.TestDb;

namespace ZalbeRio.Tests
{
    /// <summary>
    /// 客户收件（AddSendCustomerFrm）
    /// </summary>
    public class SendCustomerTests
    {
        /// <summary>
        /// 前三步做完的产品：客户返件单已审核，工厂返件已审核，在库
        /// </summary>
        private static TStockDetails NewProduct(int stream = (int)ProductStream.SupplierReturn, string customerName = "张三")
        {
            TStockDetails sd = Stock("路由器R1", stream);
            sd.CustomerName = customerName;
            sd.IsRepair = true;
            sd.CustomerReturnState = (int)RepairState.CustomerReturnOrderCheck;
            sd.SendSupplierState = (int)RepairState.SendSupplierOrderCheck;
            // SupplierReturnState is checked only when the product is in the supplier-return
            // stream. Any other stream, such as SendSupplier in ErrorPaths, leaves it 0.
            sd.SupplierReturnState = stream == (int)ProductStream.SupplierReturn ? (int)RepairState.SupplierReturnOrderCheck : 0;
            sd.CustomerReturnType = (int)OrderReturnType.Repaired;
            // The customer-return order is stored already checked, with the contact details the
            // form later shows.
            AddCustomerReturn(sd, new TCustomerReturnOrder { CustomerId = 1, CustomerName = customerName, CustomerMobile = "13800000000", CustomerAddress = "广州天河", CheckState = true });
            return sd;
        }

        private static AddSendCustomerFrm Open(TStockDetails sd, decimal fee)
        {
            var frm = new AddSendCustomerFrm();
            frm.Show();
            Enter(frm, "txtProductGuid", sd.ProductGuid);
            // With a fee, the second tab is opened and a fee row added. The amount is typed into
            // the editing control, which assumes the add click left a cell in edit mode, and
            // EndEdit commits it to the grid.
            if (fee > 0)
            {
                Field<TabControl>(frm, "tcMain").SelectedIndex = 1;
                Click(frm, "btnFeeAdd_Click");
                DataGridView dgvFee = Field<DataGridView>(frm, "dgvFee");
                dgvFee.EditingControl.Text = fee.ToString();
                dgvFee.EndEdit();
            }
            return frm;
        }

        [Fact]
        public void ProductLookupFillsCustomerAndProduct()
        {
            TStockDetails sd = NewProduct();
            using (var frm = Open(sd, 0))
            {
                Assert.Equal("张三", Field<TextBox>(frm, "txtCustomerName").Text);
                Assert.Equal("广州天河", Field<TextBox>(frm, "txtCustomerAddress").Text);
                Assert.Equal("路由器R1", Field<TextBox>(frm, "txtProductName").Text);
                Assert.Equal("维修", Field<ComboBox>(frm, "cboOrderReturnType").Text);
                Assert.Contains("快递寄回", (List<string>)Field<ComboBox>(frm, "cboCustomerGetType").DataSource);
                // An unknown guid is refused with -1.
                Assert.Equal(-1, frm.SelectProduct("不存在的产品").Code);
            }
            // 客户返修类型未定时沿用厂家的返件类型
            TStockDetails exchanged = NewProduct();
            exchanged.CustomerReturnType = 0;
            exchanged.SupplierReturnType = (int)OrderReturnType.Changed;
            // The changed return types have to be saved before the form looks the product up.
            Context.SaveChanges();
            using (var frm = Open(exchanged, 0))
            {
                Assert.Equal("换新", Field<ComboBox>(frm, "cboOrderReturnType").Text);
            }
        }

        [Fact]
        public void SaveOpensOrderWithFeeAndExchange()
        {
            TStockDetails sd = NewProduct();
            using (var frm = Open(sd, 50))
            {
                // The fee row of 50 entered by Open shows as the fee total.
                Assert.Equal("50.00", Field<TextBox>(frm, "txtFeeMoney").Text);
                Field<ComboBox>(frm, "cboCustomerGetType").SelectedIndex = 1;
                // SelectedValue takes the enum's int value, and the added exchange row names the
                // replacement serial.
                Field<ComboBox>(frm, "cboOrderReturnType").SelectedValue = (int)OrderReturnType.Changed;
                Field<BindingList<TSupplierReturnExchangeProduct>>(frm, "ExchangeRows").Add(new TSupplierReturnExchangeProduct { DestSerialNumber = "NEW-1" });
                Assert.Equal(1, frm.SaveOrder().Code);
                // A second save of the same form also returns 1. The single fee row counted below
                // shows the fee was not stored twice.
                Assert.Equal(1, frm.SaveOrder().Code);

                ServiceDBEntities db = Context;
                int orderId = SendCustomerOrderManager.GetOrderId(sd.SerialNumber);
                TSendCustomerOrder order = db.TSendCustomerOrder.Single(o => o.OrderId == orderId);
                Assert.Equal("快递寄回", order.CustomerGetType);
                Assert.Equal(50m, order.TotalMoney);
                Assert.Equal(1, db.TFeeOrder.Count(f => f.OrderId == orderId && f.SerialNumber == sd.SerialNumber && f.ObjectType == (int)ObjectType.Customer));
                Assert.Equal("NEW-1", db.TSupplierReturnExchangeProduct.Single(x => x.SourceSerialNumber == sd.SerialNumber).DestSerialNumber);
                // AsNoTracking reads the row from the database instead of returning the tracked
                // entity the test changed.
                TStockDetails after = db.TStockDetails.AsNoTracking().Single(s => s.SerialNumber == sd.SerialNumber);
                Assert.Equal((int)ProductStream.SendCustomer, after.ProductStream);
                Assert.Equal((int)RepairState.SendCustomerOrder, after.SendCustomerState);
                Assert.Equal((int)OrderReturnType.Changed, after.CustomerReturnType);
                // chkChecked is visible once the order is saved.
                Assert.True(Field<CheckBox>(frm, "chkChecked").Visible);

                frm.NewOrder();
                Assert.Equal("", Field<TextBox>(frm, "txtProductName").Text);
                // After NewOrder clears the form there is no product, so saving is refused;
                // entering the product again reloads its saved order id.
                Assert.Equal(-1, frm.SaveOrder().Code);
                frm.SelectProduct(sd.ProductGuid);
                Assert.Equal(orderId, int.Parse(Field<TextBox>(frm, "txtOrderId").Text));
            }
        }

        /// <summary>
        /// 客户返件（费用 50+25）审核、维修后客户收件（费用 20）审核：产品出库，客户只欠最终的 95
        /// </summary>
        [Fact]
        public void CheckPutsProductOutOfStockAndCustomerOwesFinalAmountOnce()
        {
            TCustomer customer = new TCustomer { CustomerCode = "C-" + Guid.NewGuid().ToString("N").Substring(0, 6), CustomerName = "结算客户" + Guid.NewGuid().ToString("N").Substring(0, 6) };
            Context.TCustomer.Add(customer);
            Context.SaveChanges();
            TStockDetails sd = Stock("打印机P100", (int)ProductStream.CustomerReturn);
            sd.CustomerId = customer.CustomerId;
            sd.CustomerName = customer.CustomerName;
            sd.IsRepair = true;
            TCustomerReturnOrder customerReturn = AddCustomerReturn(sd, new TCustomerReturnOrder { CustomerId = customer.CustomerId, CustomerName = customer.CustomerName });
            // The two customer-return fees of 50 and 25 add up to the 75 left unpaid after that
            // order is checked.
            foreach (decimal fee in new[] { 50m, 25m })
                Context.TFeeOrder.Add(new TFeeOrder { OrderType = (int)RepairState.CustomerReturnOrder, ObjectType = (int)ObjectType.Customer, SerialNumber = sd.SerialNumber, SubjectId = 101, Total = fee });
            Context.SaveChanges();
            Assert.Equal(1, CustomerReturnOrderManager.CheckYes(customerReturn.OrderId).Code);
            Assert.Equal(75m, Scalar<decimal>("select NotRPMoney from TPaymentCheckout where SerialNumber = {0}", sd.SerialNumber));
            // 厂家修好返回
            Context.Database.ExecuteSqlCommand("update TStockDetails set ProductStream = 30, SupplierReturnState = 39 where SerialNumber = {0}", sd.SerialNumber);

            using (var frm = Open(sd, 20))
            {
                Assert.Equal(1, frm.SaveOrder().Code);
                // The message is passed to the assertion so that a failing check shows why.
                ReturnInfo ri = frm.CheckOrder();
                Assert.True(ri.Code == 1, ri.Message);
                // After checking, the update button is disabled, a further save returns -2 and a
                // further check returns -4.
                Assert.False(Field<Button>(frm, "btnUpdate").Enabled);
                Assert.Equal(-2, frm.SaveOrder().Code);
                Assert.Equal(-4, frm.CheckOrder().Code);
            }
            TStockDetails after = Context.TStockDetails.AsNoTracking().Single(s => s.SerialNumber == sd.SerialNumber);
            Assert.Equal(0, after.StockQuantity);
            Assert.Equal((int)RepairState.SendCustomerOrderCheck, after.SendCustomerState);
            // Two log rows of this CrkType exist for the product once both orders are checked.
            Assert.Equal(2, Scalar<int>("select count(*) from TCrkLog where SerialNumber = {0} and CrkType = 2", sd.SerialNumber));

            decimal notRP, rp, total;
            int count;
            // Single requires exactly one unpaid row for the customer, so the 75 from the customer
            // return is not left beside the 95; 50 + 25 + 20 = 95.
            Assert.Equal(95m, CheckOutManager.GetCustomerNoCheckout(customer.CustomerId, out notRP).Single().NotRPMoney);
            // The checkout list, filtered by the customer's unique name, shows the same total of
            // 95 in one row.
            Assert.Equal(95m, CheckOutManager.GetCustomerCheckoutList(new WCheckout { ObjectName = customer.CustomerName }, 1, 10, out count, out notRP, out rp, out total).Single().TotalMoney);
        }

        /// <summary>
        /// 审核不另插入明细：一单一行，列表和读取各一次
        /// </summary>
        [Fact]
        public void CheckedOrderIsListedOnce()
        {
            string name = "列表客户" + Guid.NewGuid().ToString("N").Substring(0, 6);
            TStockDetails sd = NewProduct(customerName: name);
            VOrderDetails detail;
            // Builds the order through the manager without a form: GetCanSendCustomerProduct finds
            // the product by guid, and NewOrder fills the order and its detail.
            TSendCustomerOrder order = SendCustomerOrderManager.NewOrder(SendCustomerOrderManager.GetCanSendCustomerProduct(sd.ProductGuid), out detail);
            Assert.Equal(1, SendCustomerOrderManager.AddOrder(order, detail, null, null, null).Code);
            Assert.Equal(1, SendCustomerOrderManager.CheckYes(order.OrderId).Code);
            // The check leaves the order with one detail row.
            Assert.Equal(1, Scalar<int>("select count(*) from TSendCustomerOrderDetails where OrderId = {0}", order.OrderId));

            // The unique customer name lets Single fail if the list returns the order twice.
            Assert.Equal(order.OrderId, SendCustomerOrderManager.GetList(new WSendCustomerOrder { CustomerName = name }).Single().OrderId);
            SendCustomerOrderManager.GetOrder(order.OrderId, out detail);
            Assert.Equal(sd.SerialNumber, detail.SerialNumber);
        }

        [Fact]
        public void ErrorPaths()
        {
            TStockDetails atMaker = NewProduct((int)ProductStream.SendSupplier);
            TStockDetails sd = NewProduct();
            using (var frm = new AddSendCustomerFrm())
            {
                frm.Show();
                // An empty form cannot be saved, and a product still at the maker is refused.
                Assert.Equal(-1, frm.SaveOrder().Code);
                Assert.Equal(-1, frm.SelectProduct(atMaker.ProductGuid).Code);
                Assert.Equal(1, frm.SelectProduct(sd.ProductGuid).Code);
                ComboBox getType = Field<ComboBox>(frm, "cboCustomerGetType");
                // After the edit button, the pickup type can be typed freely. An empty text is
                // refused, and a new text is saved and then returned by GetCustomerGetTypes.
                Click(frm, "btnEditCustomerGetType_Click");
                getType.Text = "";
                Assert.Equal(-1, frm.SaveOrder().Code);
                getType.Text = "朋友代取";
                Assert.Equal(1, frm.SaveOrder().Code);
                Assert.Contains("朋友代取", SendCustomerOrderManager.GetCustomerGetTypes());
            }
            var order = new TSendCustomerOrder { CustomerId = 1 };
            var detail = new VOrderDetails { SerialNumber = sd.SerialNumber };
            // Adding an order through the manager for either product, and updating order id -1,
            // all return -1.
            Assert.Equal(-1, SendCustomerOrderManager.AddOrder(order, detail, null, null, null).Code);
            detail.SerialNumber = atMaker.SerialNumber;
            Assert.Equal(-1, SendCustomerOrderManager.AddOrder(order, detail, null, null, null).Code);
            Assert.Equal(-1, SendCustomerOrderManager.UpdateOrder(new TSendCustomerOrder { OrderId = -1 }, detail, null, null, null).Code);

            // The order saved by the form is found by serial number.
            int orderId = SendCustomerOrderManager.GetOrderId(sd.SerialNumber);
            // 厂家换新，换来的产品仍在库：不能审核
            sd.SupplierReturnType = (int)OrderReturnType.Changed;
            Context.TSupplierReturnExchangeProduct.Add(new TSupplierReturnExchangeProduct { SourceSerialNumber = sd.SerialNumber, DestSerialNumber = AddStock("换新路由器").SerialNumber });
            Context.SaveChanges();
            Assert.Equal(-1, SendCustomerOrderManager.CheckYes(orderId).Code);
            // Setting the source product's stock to zero changes the refusal from -1 to -4.
            Context.TStockDetails.Single(s => s.SerialNumber == sd.SerialNumber).StockQuantity = 0;
            Context.SaveChanges();
            Assert.Equal(-4, SendCustomerOrderManager.CheckYes(orderId).Code);
        }
    }
}

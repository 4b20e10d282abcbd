/*
 * Calls the business managers directly, without forms, against the TestDb database. The tests
 * cover querying and checking customer-return orders, listing products that can go to a supplier,
 * and finding products sent but not yet returned. Each test seeds its own stock row and order
 * through TestDb before querying.
 */
using System;
using System.Linq;
using Xunit;
using ZalbeRio.BLL;
using ZalbeRio.Data;

namespace ZalbeRio.Tests
{
    public class OrderManagerTests
    {
        /// <summary>
        /// Every order made here belongs to customer id 1.
        /// </summary>
        private static TCustomerReturnOrder AddCustomerReturn(TStockDetails sd, string customerName)
        {
            return TestDb.AddCustomerReturn(sd, new TCustomerReturnOrder { CustomerId = 1, CustomerName = customerName, OrderType = "客户返修" });
        }

        [Fact]
        public void CustomerReturnQueryFiltersAndChecks()
        {
            var sd = TestDb.AddStock("返修显示器", (int)ProductStream.CustomerReturn);
            var order = AddCustomerReturn(sd, "李四");
            int count, quantity; decimal money;
            // The new order is unchecked, so a NotCheck filter finds exactly it and a Success
            // filter finds nothing.
            Assert.Equal(order.OrderId, CustomerReturnOrderManager.GetQueryList(new WCustomerReturnOrder { CustomerName = "李四", CheckState = (int)CheckState.NotCheck }, null, 1, 10, out count, out quantity, out money).Single().OrderId);
            Assert.Empty(CustomerReturnOrderManager.GetQueryList(new WCustomerReturnOrder { CustomerName = "李四", CheckState = (int)CheckState.Success }, null, 1, 10, out count, out quantity, out money));

            // Each check call succeeds with 1 once and gives -2 when repeated; CheckYes still
            // succeeds after CheckNo.
            Assert.Equal(1, CustomerReturnOrderManager.CheckNo(order.OrderId).Code);
            Assert.Equal(-2, CustomerReturnOrderManager.CheckNo(order.OrderId).Code);
            Assert.Equal(1, CustomerReturnOrderManager.CheckYes(order.OrderId).Code);
            Assert.Equal(-2, CustomerReturnOrderManager.CheckYes(order.OrderId).Code);
            Assert.Equal((int)RepairState.CustomerReturnOrderCheck, TestDb.Scalar<int>("select CustomerReturnState from TStockDetails where SerialNumber = {0}", sd.SerialNumber));
            // Two log rows exist for the serial once both checks have run.
            Assert.Equal(2, TestDb.Scalar<int>("select count(*) from TCrkLog where SerialNumber = {0}", sd.SerialNumber));
            // Order id 0 matches no order and gives -3.
            Assert.Equal(-3, CustomerReturnOrderManager.CheckYes(0).Code);
        }

        [Fact]
        public void CheckedCustomerReturnCanBeSentToSupplier()
        {
            var sd = TestDb.AddStock("待送厂主板", (int)ProductStream.CustomerReturn);
            sd.IsRepair = true;
            sd.CustomerReturnState = (int)RepairState.CustomerReturnOrderCheck;
            var order = AddCustomerReturn(sd, "王五");
            order.CheckState = true;
            // The stock and order changes must be saved before the managers query them.
            TestDb.Context.SaveChanges();
            // The int argument 1 finds the product and 2 does not; the string argument matches
            // part of the product name.
            Assert.Contains(SendSupplierOrderManager.GetCanSendSupplierList(1), p => p.SerialNumber == sd.SerialNumber);
            Assert.Contains(SendSupplierOrderManager.GetCanSendSupplierList("待送厂"), p => p.SerialNumber == sd.SerialNumber);
            Assert.Equal(sd.SerialNumber, SendSupplierOrderManager.GetProductByGuidOrBarCode(sd.ProductGuid).SerialNumber);
            Assert.DoesNotContain(SendSupplierOrderManager.GetCanSendSupplierList(2), p => p.SerialNumber == sd.SerialNumber);
        }

        [Fact]
        public void SentProductIsListedAsNotReturned()
        {
            var sd = TestDb.AddStock("送厂电源", (int)ProductStream.SendSupplier);
            sd.SendSupplierState = (int)RepairState.SendSupplierOrderCheck;
            var order = TestDb.AddSendSupplier(sd);
            // The product-name filter finds the order with 1 and nothing with 2.
            Assert.Contains(SendSupplierOrderManager.GetNotReturnList(new WSendSupplierOrder { ProductName = "送厂电源" }, 1), p => p.OrderId == order.OrderId);
            Assert.Empty(SendSupplierOrderManager.GetNotReturnList(new WSendSupplierOrder { ProductName = "送厂电源" }, 2));
            int count, quantity; decimal money;
            Assert.Single(SendSupplierOrderManager.GetQueryList(new WSendSupplierOrder { ProductName = "送厂电源", IsGet = false }, null, 1, 10, out count, out quantity, out money));
            // A null filter with the product guid as keyword finds the order; an unknown keyword
            // finds none.
            Assert.Equal(order.OrderId, SendSupplierOrderManager.GetQueryList(null, sd.ProductGuid, 1, 10, out count, out quantity, out money).Single().OrderId);
            Assert.Empty(SendSupplierOrderManager.GetQueryList(null, "无此产品", 1, 10, out count, out quantity, out money));
            // The supplier-return lookup by guid resolves to the send-to-supplier order that holds
            // the product.
            Assert.Equal(order.OrderId, SupplierReturnOrderManager.GetProductByGuidOrBarCode(sd.ProductGuid).OrderId);
        }
    }
}

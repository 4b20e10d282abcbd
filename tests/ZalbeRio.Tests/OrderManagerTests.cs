using System;
using System.Linq;
using Xunit;
using ZalbeRio.BLL;
using ZalbeRio.Data;

namespace ZalbeRio.Tests
{
    public class OrderManagerTests
    {
        private static TCustomerReturnOrder AddCustomerReturn(TStockDetails sd, string customerName)
        {
            var order = new TCustomerReturnOrder { OrderCode = "KH" + sd.ProductGuid, OrderDt = DateTime.Now, CustomerId = 1, CustomerName = customerName, ShopId = 1, OrderType = "客户返修" };
            TestDb.Context.TCustomerReturnOrder.Add(order);
            TestDb.Context.SaveChanges();
            TestDb.Context.TCustomerReturnOrderDetails.Add(new TCustomerReturnOrderDetails { OrderId = order.OrderId, SerialNumber = sd.SerialNumber });
            TestDb.Context.SaveChanges();
            return order;
        }

        [Fact]
        public void CustomerReturnQueryFiltersAndChecks()
        {
            var sd = TestDb.AddStock("返修显示器", (int)ProductStream.CustomerReturn);
            var order = AddCustomerReturn(sd, "李四");
            int count, quantity; decimal money;
            Assert.Equal(order.OrderId, CustomerReturnOrderManager.GetQueryList(new WCustomerReturnOrder { CustomerName = "李四", CheckState = (int)CheckState.NotCheck }, null, 1, 10, out count, out quantity, out money).Single().OrderId);
            Assert.Empty(CustomerReturnOrderManager.GetQueryList(new WCustomerReturnOrder { CustomerName = "李四", CheckState = (int)CheckState.Success }, null, 1, 10, out count, out quantity, out money));

            Assert.Equal(1, CustomerReturnOrderManager.CheckNo(order.OrderId).Code);
            Assert.Equal(-2, CustomerReturnOrderManager.CheckNo(order.OrderId).Code);
            Assert.Equal(1, CustomerReturnOrderManager.CheckYes(order.OrderId).Code);
            Assert.Equal(-2, CustomerReturnOrderManager.CheckYes(order.OrderId).Code);
            Assert.Equal((int)RepairState.CustomerReturnOrderCheck, TestDb.Count("select CustomerReturnState from TStockDetails where SerialNumber = {0}", sd.SerialNumber));
            Assert.Equal(2, TestDb.Count("select count(*) from TCrkLog where SerialNumber = {0}", sd.SerialNumber));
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
            TestDb.Context.SaveChanges();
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
            var order = new TSendSupplierOrder { OrderCode = "SC" + sd.ProductGuid, OrderDt = DateTime.Now, SupplierId = 1, SupplierName = "华南电子厂", ShopId = 1, CheckState = true };
            TestDb.Context.TSendSupplierOrder.Add(order);
            TestDb.Context.SaveChanges();
            TestDb.Context.TSendSupplierOrderDetails.Add(new TSendSupplierOrderDetails { OrderId = order.OrderId, SerialNumber = sd.SerialNumber });
            TestDb.Context.SaveChanges();
            Assert.Contains(SendSupplierOrderManager.GetNotReturnList(new WSendSupplierOrder { ProductName = "送厂电源" }, 1), p => p.OrderId == order.OrderId);
            Assert.Empty(SendSupplierOrderManager.GetNotReturnList(new WSendSupplierOrder { ProductName = "送厂电源" }, 2));
            int count, quantity; decimal money;
            Assert.Single(SendSupplierOrderManager.GetQueryList(new WSendSupplierOrder { ProductName = "送厂电源", IsGet = false }, null, 1, 10, out count, out quantity, out money));
            Assert.Equal(order.OrderId, SupplierReturnOrderManager.GetProductByGuidOrBarCode(sd.ProductGuid).OrderId);
        }
    }
}

/*
 * These xUnit tests exercise CRKOrderManager against TestDb. Each test adds a stock item and an in
 * or out order, then checks the query filters, the effect of checking on the stock and log tables,
 * and the return codes. The assertions expect 1 for success, -2 when an order is checked twice, -3
 * when stock quantity is 0, and -1 when deleting an order that is checked or already gone.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;
using ZalbeRio.BLL;
using ZalbeRio.Data;

namespace ZalbeRio.Tests
{
    public class CRKOrderTests
    {
        [Fact]
        public void QueryFiltersByKindNameAndCheckState()
        {
            var sd = TestDb.AddStock("CRK查询机");
            var order = TestDb.AddCRKOrder(sd, CheckRecordKind.In);
            int count, quantity; decimal money;
            // The product name filter matches part of a name, so "CRK查询" finds the product added
            // as "CRK查询机"; an unchecked order matches CheckState 0.
            var list = CRKOrderManager.GetQueryList(CheckRecordKind.In, new WCRKOrder { ProductName = "CRK查询", CheckState = 0 }, null, 1, 10, out count, out quantity, out money);
            Assert.Equal(order.OrderId, list.Single().OrderId);
            // The same name under the other kind, or with CheckState 1, returns nothing.
            Assert.Empty(CRKOrderManager.GetQueryList(CheckRecordKind.Out, new WCRKOrder { ProductName = "CRK查询" }, null, 1, 10, out count, out quantity, out money));
            Assert.Empty(CRKOrderManager.GetQueryList(CheckRecordKind.In, new WCRKOrder { ProductName = "CRK查询", CheckState = 1 }, null, 1, 10, out count, out quantity, out money));

            List<VCRKOrderDetails> details;
            Assert.Equal(order.OrderCode, CRKOrderManager.Get(order.OrderId, out details).OrderCode);
            Assert.Equal(sd.SerialNumber, details.Single().SerialNumber);
        }

        [Fact]
        public void CheckYesMovesProductIntoWarehouseAndLogs()
        {
            var sd = TestDb.AddStock("入库机");
            var order = TestDb.AddCRKOrder(sd, CheckRecordKind.In);
            Assert.Equal(1, CRKOrderManager.CheckYes(order.OrderId, CheckRecordKind.In).Code);
            // After checking in, the stock row carries the location code A-01, the InFromService
            // stream and one TCrkLog row.
            Assert.Equal("A-01", TestDb.Context.Database.SqlQuery<string>("select CWCode from TStockDetails where SerialNumber = {0}", sd.SerialNumber).Single());
            Assert.Equal((int)ProductStream.InFromService, TestDb.Scalar<int>("select ProductStream from TStockDetails where SerialNumber = {0}", sd.SerialNumber));
            Assert.Equal(1, TestDb.Scalar<int>("select count(*) from TCrkLog where SerialNumber = {0}", sd.SerialNumber));
            // A second check returns -2, and the checked order can no longer be deleted (-1).
            Assert.Equal(-2, CRKOrderManager.CheckYes(order.OrderId, CheckRecordKind.In).Code);
            Assert.Equal(-1, CRKOrderManager.Delete(order.OrderId).Code);
        }

        [Fact]
        public void CheckOutStockRefusesEmptyStockAndChecksOrder()
        {
            var sd = TestDb.AddStock("出库机");
            var order = TestDb.AddCRKOrder(sd, CheckRecordKind.Out);
            // A TRepair row tied to this order and serial number lets the stock-out check write
            // the TRepair_Log row counted below.
            TestDb.Context.Database.ExecuteSqlCommand("insert into TRepair (TRepairGuid, SourceOrderID, Product_Serial_Number) values ('r1', {0}, {1})", order.OrderId, sd.SerialNumber);
            Assert.Equal(1, CRKOrderManager.CheckOutStockYes(order.OrderId).Code);
            Assert.Equal(1, TestDb.Scalar<int>("select count(*) from TRepair_Log where OrderID = {0}", order.OrderId));
            Assert.Equal(-2, CRKOrderManager.CheckOutStockYes(order.OrderId).Code);

            var empty = TestDb.AddStock("无库存机");
            // A stock quantity of zero makes CheckOutStockYes refuse with -3.
            empty.StockQuantity = 0;
            TestDb.Context.SaveChanges();
            Assert.Equal(-3, CRKOrderManager.CheckOutStockYes(TestDb.AddCRKOrder(empty, CheckRecordKind.Out).OrderId).Code);
        }

        [Fact]
        public void CheckInStockYesLogsAndMarksChecked()
        {
            var sd = TestDb.AddStock("检测入库机");
            var order = TestDb.AddCRKOrder(sd, CheckRecordKind.In);
            Assert.Equal(1, CRKOrderManager.CheckInStockYes(order.OrderId).Code);
            Assert.Equal(1, TestDb.Scalar<int>("select count(*) from TCrkLog where SerialNumber = {0}", sd.SerialNumber));
            // Order id 0 matches no order and gives the NotFound code.
            Assert.Equal((int)ZalbeRio.Common.CommonReturnCode.NotFound, CRKOrderManager.CheckInStockYes(0).Code);
        }

        [Fact]
        public void DeleteRemovesOrderDetailsAndProduct()
        {
            var sd = TestDb.AddStock("删除机");
            var order = TestDb.AddCRKOrder(sd, CheckRecordKind.In);
            Assert.Equal(1, CRKOrderManager.Delete(order.OrderId).Code);
            Assert.Equal(0, TestDb.Scalar<int>("select count(*) from TCRKOrder where OrderId = {0}", order.OrderId));
            // Deleting also removes the product's stock row, and a repeat delete gives -1.
            Assert.Equal(0, TestDb.Scalar<int>("select count(*) from TStockDetails where SerialNumber = {0}", sd.SerialNumber));
            Assert.Equal(-1, CRKOrderManager.Delete(order.OrderId).Code);
        }
    }
}

using System;
using System.Linq;
using System.Transactions;
using Xunit;
using ZalbeRio.Data;

namespace ZalbeRio.Tests
{
    public class DataTests
    {
        [Fact]
        public void RoundTripThroughServiceDBEntities()
        {
            ServiceDBEntities db = TestDb.Context;
            Assert.Equal("维修仓", db.TWarehouse.Single(w => w.WarehouseId == 1).WarehouseName);
            string serial = Guid.NewGuid().ToString();
            db.TStockDetails.Add(new TStockDetails { SerialNumber = serial, ProductName = "路由器R1", TotalMoney = 12.5m, CreatedDt = DateTime.Now });
            var order = new TCRKOrder { OrderCode = "RT-1", OrderDt = DateTime.Now };
            db.TCRKOrder.Add(order);
            db.SaveChanges();
            db.TCRKOrderDetails.Add(new TCRKOrderDetails { OrderId = order.OrderId, SerialNumber = serial });
            db.SaveChanges();

            var row = (from d in db.TCRKOrderDetails
                       join s in db.TStockDetails on d.SerialNumber equals s.SerialNumber
                       where d.OrderId == order.OrderId && s.ProductName.Contains("R1")
                       select new { s.SerialNumber, s.TotalMoney }).Single();
            Assert.Equal(serial, row.SerialNumber);
            decimal sum = db.TStockDetails.Where(s => s.SerialNumber == serial).GroupBy(s => s.ProductName).Select(g => g.Sum(s => s.TotalMoney)).Single();
            Assert.Equal(12.5m, sum);

            using (var ts = new TransactionScope())
            {
                Assert.Equal(1, db.Database.ExecuteSqlCommand("update dbo.TCRKOrder set Remark = 'ok', CheckDt = getdate() where OrderId = {0}", order.OrderId));
                ts.Complete();
            }
            Assert.Equal("ok", db.Database.SqlQuery<string>("select Remark from TCRKOrder where OrderId = {0}", order.OrderId).Single());
        }
    }
}

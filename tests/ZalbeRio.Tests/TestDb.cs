using System;
using System.Linq;
using ZalbeRio.BLL;
using Xunit;
using ZalbeRio.Data;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZalbeRio.Tests
{
    /// <summary>
    /// 测试数据库：tests/run.sh 运行前删除，由程序按 Schema.sql/BaseData.sql 重新创建
    /// </summary>
    public static class TestDb
    {
        public static ServiceDBEntities Context
        {
            get { return DbContextHelper.InsDbContext; }
        }

        /// <summary>
        /// 新增一个在库产品
        /// </summary>
        public static TStockDetails AddStock(string productName, int stream = 0)
        {
            var sd = new TStockDetails { SerialNumber = Guid.NewGuid().ToString(), ProductGuid = "P" + Guid.NewGuid().ToString("N").Substring(0, 8), ProductName = productName, StockQuantity = 1, Quantity = 1, TotalMoney = 10m, ShopId = 1, StockId = 1, CustomerId = 1, SupplierId = 1, ProductStream = stream, CreatedDt = DateTime.Now };
            Context.TStockDetails.Add(sd);
            Context.SaveChanges();
            return sd;
        }

        /// <summary>
        /// 新增产品的出入库单
        /// </summary>
        public static TCRKOrder AddCRKOrder(TStockDetails sd, CheckRecordKind crk)
        {
            var order = new TCRKOrder { OrderCode = "CRK" + sd.ProductGuid, OrderGuid = Guid.NewGuid().ToString(), OrderDt = DateTime.Now, ShopId = 1, CRK = (int)crk, WarehouseName = "维修仓", StockId = 2, CWCode = "A-01" };
            Context.TCRKOrder.Add(order);
            Context.SaveChanges();
            Context.TCRKOrderDetails.Add(new TCRKOrderDetails { OrderId = order.OrderId, SerialNumber = sd.SerialNumber });
            Context.SaveChanges();
            return order;
        }

        public static int Count(string sql, params object[] args)
        {
            return Context.Database.SqlQuery<int>(sql, args).Single();
        }
    }
}

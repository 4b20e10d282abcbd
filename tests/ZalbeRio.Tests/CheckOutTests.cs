/*
 * These xUnit tests exercise CheckOutManager. AddFees gives a new stock item one charge fee
 * (subject 101) and one quote fee (subject 201) for a customer or supplier. The tests check that a
 * checkout holds charge minus quote, that regenerating replaces the entry rather than adding
 * another, and when an item appears in the unsettled lists.
 */
using System.Linq;
using Xunit;
using ZalbeRio.BLL;
using ZalbeRio.Data;

namespace ZalbeRio.Tests
{
    public class CheckOutTests
    {
        private static TStockDetails AddFees(string name, ObjectType type, decimal charge, decimal price)
        {
            var sd = TestDb.AddStock(name);
            TestDb.Context.TFeeOrder.Add(new TFeeOrder { ObjectType = (int)type, SerialNumber = sd.SerialNumber, SubjectId = 101, Total = charge });
            TestDb.Context.TFeeOrder.Add(new TFeeOrder { ObjectType = (int)type, SerialNumber = sd.SerialNumber, SubjectId = 201, Total = price });
            TestDb.Context.SaveChanges();
            return sd;
        }

        [Fact]
        public void CustomerCheckoutReplacesUncheckedEntriesAndIsListed()
        {
            var sd = AddFees("结算机", ObjectType.Customer, 80m, 30m);
            // 客户返件审核时的自动应收，再两次生成结算单：只留一条 80 - 30
            FeeOrderManager.SetCustomerPaymentMoney(TestDb.Context, sd.SerialNumber);
            // After the automatic entry, two more calls still leave one checkout row of 80 - 30 =
            // 50.
            Assert.Equal(1, CheckOutManager.AddCustomerCheckout(TestDb.Context, sd.SerialNumber).Code);
            Assert.Equal(1, CheckOutManager.AddCustomerCheckout(TestDb.Context, sd.SerialNumber).Code);
            Assert.Equal(50m, TestDb.Context.TPaymentCheckout.Single(c => c.SerialNumber == sd.SerialNumber).TotalMoney);

            decimal notRP;
            // GetCustomerNoCheckout(1, …) lists the item with 50 not yet received.
            Assert.Equal(50m, CheckOutManager.GetCustomerNoCheckout(1, out notRP).Single(c => c.SerialNumber == sd.SerialNumber).NotRPMoney);
            int count; decimal rp, total;
            // Filtering by a customer name returns one summary row with that customer's code, and
            // an unknown name returns none.
            var summary = CheckOutManager.GetCustomerCheckoutList(new WCheckout { ObjectName = "张三" }, 1, 10, out count, out notRP, out rp, out total).Single();
            Assert.Equal("C001", summary.ObjectCode);
            Assert.Empty(CheckOutManager.GetCustomerCheckoutList(new WCheckout { ObjectName = "无此客户" }, 1, 10, out count, out notRP, out rp, out total));

            Assert.Equal(1, CheckOutManager.UpdateRemark(sd.SerialNumber, "已对账").Code);
            Assert.Equal(-1, CheckOutManager.UpdateRemark("无此序列号", "x").Code);
        }

        [Fact]
        public void CustomerCheckoutNeedsFeesAndProduct()
        {
            // A serial number with no fees still returns 1 but writes no checkout row.
            Assert.Equal(1, CheckOutManager.AddCustomerCheckout(TestDb.Context, "无费用").Code);
            Assert.Equal(0, TestDb.Scalar<int>("select count(*) from TPaymentCheckout where SerialNumber = '无费用'"));
            TestDb.Context.TFeeOrder.Add(new TFeeOrder { ObjectType = (int)ObjectType.Customer, SerialNumber = "未入库", SubjectId = 101, Total = 5m });
            TestDb.Context.SaveChanges();
            // Fees for a serial number that has no stock item are refused with -1.
            Assert.Equal(-1, CheckOutManager.AddCustomerCheckout(TestDb.Context, "未入库").Code);
        }

        [Fact]
        public void SupplierPaymentIsListedUntilSettled()
        {
            // With a quote of 0, the supplier amount stays at the full charge of 60.
            var sd = AddFees("供应商结算机", ObjectType.Supplier, 60m, 0m);
            FeeOrderManager.SetSupplierPaymentMoney(TestDb.Context, sd.SerialNumber);
            decimal notRP, rp, total; int count;
            Assert.Equal(60m, CheckOutManager.GetSupplierNoCheckout(1, out notRP).Single(c => c.SerialNumber == sd.SerialNumber).NotRPMoney);
            Assert.Equal("华南电子厂", CheckOutManager.GetSupplierCheckoutList(new WCheckout { MinTotalMoney = 1 }, 1, 10, out count, out notRP, out rp, out total).Single().ObjectName);
            // Marking the item as settled with the supplier removes it from the unsettled list.
            sd.IsCheckoutSupplier = true;
            TestDb.Context.SaveChanges();
            Assert.DoesNotContain(CheckOutManager.GetSupplierNoCheckout(1, out notRP), c => c.SerialNumber == sd.SerialNumber);
        }
    }
}

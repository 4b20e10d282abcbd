/*
 * Builds the customer-return order list as a deferred query. Each order is inner-joined to its
 * detail lines, and each line to the stock row with the same serial, so one row comes out per
 * product line. Orders without lines, and lines without a stock row, drop out. Order header fields
 * such as customer contact, check state and total come from the order. Product, stream and
 * per-stage state fields show the stock row's current values, not a snapshot taken when the order
 * was made.
 */
using System.Linq;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    public partial class CustomerReturnOrderManager
    {
        /// <summary>
        /// 订单明细列表（订单、明细、库存产品）
        /// </summary>
        public static IQueryable<VCustomerReturnOrderList> ListTable
        {
            get
            {
                // Nothing runs here; the SQL executes on the shared context when a caller
                // enumerates the result, after adding its own filters or paging.
                ServiceDBEntities db = DbContextHelper.InsDbContext;
                return from o in db.TCustomerReturnOrder
                    join d in db.TCustomerReturnOrderDetails on o.OrderId equals d.OrderId
                    join t in db.TStockDetails on d.SerialNumber equals t.SerialNumber
                    select new VCustomerReturnOrderList
                    {
                        // Each field takes its value from o (the order header), t (the stock row)
                        // or d (the detail line); SerialNumber is the only field read from the
                        // detail line.
                        AreaId = t.AreaId,
                        AreaName = t.AreaName,
                        BarCode = t.BarCode,
                        BrandName = t.BrandName,
                        CRKType = t.CRKType,
                        CategoryId = t.CategoryId,
                        CategoryName = t.CategoryName,
                        CheckState = o.CheckState,
                        CustomerMobile = o.CustomerMobile,
                        CustomerName = o.CustomerName,
                        CustomerQQ = o.CustomerQQ,
                        CustomerReturnState = t.CustomerReturnState,
                        CustomerSourceName = o.CustomerSourceName,
                        CustomerTel = o.CustomerTel,
                        CustomerTypeName = o.CustomerTypeName,
                        CustomerWebId = o.CustomerWebId,
                        CustomerWebType = o.CustomerWebType,
                        IsRemind = t.IsRemind,
                        IsRepair = t.IsRepair,
                        ModelName = t.ModelName,
                        OrderCode = o.OrderCode,
                        OrderDt = o.OrderDt,
                        OrderId = o.OrderId,
                        OrderUser = o.OrderUser,
                        ProductAddend = t.ProductAddend,
                        ProductConfig = t.ProductConfig,
                        ProductGuid = t.ProductGuid,
                        ProductName = t.ProductName,
                        ProductProblems = t.ProductProblems,
                        ProductStream = t.ProductStream,
                        Quantity = t.Quantity,
                        RemindDt = t.RemindDt,
                        SendCustomerState = t.SendCustomerState,
                        SendSupplierState = t.SendSupplierState,
                        ShopId = o.ShopId,
                        StateName = t.StateName,
                        StockQuantity = t.StockQuantity,
                        SupplierId = t.SupplierId,
                        TotalMoney = o.TotalMoney,
                        WarehouseName = o.WarehouseName,
                        ColorName = t.ColorName,
                        CustomerId = o.CustomerId,
                        CustomerUser = o.CustomerUser,
                        InvoiceNo = t.InvoiceNo,
                        Remark = o.Remark,
                        SerialNumber = d.SerialNumber,
                        StockDetailsId = t.StockDetailsId,
                        SupplierReturnState = t.SupplierReturnState,
                    };
            }
        }
    }
}

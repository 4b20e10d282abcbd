/*
 * Handles the customer-delivery order, the step that sends a repaired product back to its
 * customer. Candidates are each customer's sendable products, minus those already in the
 * SendCustomer stream. NewOrder fills a draft header from the original customer-return order.
 * AddOrder and UpdateOrder write the header, product row, exchange links, fees and shipping inside
 * one TransactionScope that completes only when every step returns code 1. Each order holds a
 * single product line, and exchange links are keyed by the product's serial rather than by the
 * order.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Transactions;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 客户收件单：开单、读取和保存
    /// </summary>
    public partial class SendCustomerOrderManager
    {
        /// <summary>
        /// GetCustomerGetTypes lists these first, so they appear even before any order uses them.
        /// </summary>
        private static readonly string[] DefaultCustomerGetTypes = { "客户自取", "快递寄回", "送货上门" };

        /// <summary>
        /// 客户取件方式：默认项加上单据中用过的
        /// </summary>
        public static List<string> GetCustomerGetTypes()
        {
            // Union removes duplicates and keeps order, so the defaults come first, followed by
            // other values already saved on orders; the query filters out null and empty values.
            return DefaultCustomerGetTypes.Union(DbContextHelper.InsDbContext.TSendCustomerOrder
                .Where(o => o.CustomerGetType != null && o.CustomerGetType != "").Select(o => o.CustomerGetType).Distinct().ToList()).ToList();
        }

        /// <summary>
        /// 可寄送客户、尚未开客户收件单的产品（customerId 为 0 时取全部客户）
        /// </summary>
        public static List<VCustomerReturnOrderList> GetCanSendCustomerProducts(int customerId)
        {
            // With a customerId of 0 or less, every customer that has a return order is taken, and
            // GetCanSendCustomerList is then called once per customer.
            List<int> ids = customerId > 0 ? new List<int> { customerId }
                : DbContextHelper.InsDbContext.TCustomerReturnOrder.Select(o => o.CustomerId).Distinct().ToList();
            // Rows already in the SendCustomer stream are dropped, which keeps a product with an
            // open delivery order out of the candidates.
            return ids.SelectMany(GetCanSendCustomerList).Where(u => u.ProductStream != (int)ProductStream.SendCustomer).ToList();
        }

        /// <summary>
        /// 按产品编码或条形码查找可寄送客户的产品
        /// </summary>
        public static VCustomerReturnOrderList GetCanSendCustomerProduct(string value)
        {
            // Searches every customer and returns the first row whose product code or bar code
            // equals value, or null if none does.
            return GetCanSendCustomerProducts(0).FirstOrDefault(u => u.ProductGuid == value || u.BarCode == value);
        }

        /// <summary>
        /// 按客户返修单生成新的客户收件单（客户信息）和产品明细
        /// </summary>
        public static TSendCustomerOrder NewOrder(VCustomerReturnOrderList item, out VOrderDetails detail)
        {
            // detail is null when the serial has no stock row.
            detail = GetStockDetail(item.SerialNumber);
            // First throws when the return order no longer exists, so the caller gets an exception
            // rather than null.
            TCustomerReturnOrder c = DbContextHelper.InsDbContext.TCustomerReturnOrder.AsNoTracking().First(o => o.OrderId == item.OrderId);
            return new TSendCustomerOrder
            {
                OrderDt = DateTime.Now,
                CustomerId = c.CustomerId,
                CustomerName = c.CustomerName,
                CustomerUser = c.CustomerUser,
                CustomerMobile = c.CustomerMobile,
                CustomerAddress = c.CustomerAddress,
                CustomerWebType = c.CustomerWebType,
                CustomerWebId = c.CustomerWebId,
                CustomerQQ = c.CustomerQQ,
                CustomerTel = c.CustomerTel,
            };
        }

        /// <summary>
        /// 读取客户收件单及其产品明细
        /// </summary>
        public static TSendCustomerOrder GetOrder(int orderId, out VOrderDetails detail)
        {
            List<VSendCustomerOrderDetails> details;
            Get(orderId, out details);
            // Only the first detail line is read, matching the single line AddOrder writes; with
            // no lines, detail is null.
            detail = details.Count == 0 ? null : GetStockDetail(details[0].SerialNumber);
            // Returns null for an unknown order id; the order is untracked, so edits must go
            // through UpdateOrder.
            return DbContextHelper.InsDbContext.TSendCustomerOrder.AsNoTracking().FirstOrDefault(o => o.OrderId == orderId);
        }

        /// <summary>
        /// 换新给客户的产品（互换明细）
        /// </summary>
        public static List<TSupplierReturnExchangeProduct> GetExchangeRows(string serialNumber)
        {
            return DbContextHelper.InsDbContext.TSupplierReturnExchangeProduct.AsNoTracking().Where(e => e.SourceSerialNumber == serialNumber).ToList();
        }

        /// <summary>
        /// 新增客户收件单
        /// </summary>
        public static ReturnInfo AddOrder(TSendCustomerOrder order, VOrderDetails detail, List<TFeeOrder> payOrders, List<VShippingOrder> shipOrders, List<TSupplierReturnExchangeProduct> exchanges)
        {
            VUser user = UserManager.CurrentUser;
            using (TransactionScope ts = new TransactionScope())
            {
                try
                {
                    ServiceDBEntities db = DbContextHelper.InsDbContext;
                    // The product must still be a candidate for this customer; returning here
                    // leaves the scope without Complete, so nothing is kept.
                    if (!GetCanSendCustomerProducts(order.CustomerId).Any(u => u.SerialNumber == detail.SerialNumber))
                    {
                        return new ReturnInfo(-1, "该产品不能寄送客户：尚未返修完成、已开客户收件单或已出库！");
                    }
                    order.OrderGuid = Guid.NewGuid().ToString();
                    // The code is KS followed by a 14-digit timestamp down to the second.
                    order.OrderCode = "KS" + DateTime.Now.ToString("yyyyMMddHHmmss");
                    order.CRK = (int)CheckRecordKind.Out;
                    order.ShopId = user.ShopId;
                    // CopyTo skips OrderId and the Created* values, so the new row keeps the
                    // identity default and the creation stamp set in the initializer.
                    TSendCustomerOrder newOrder = CopyTo(order, new TSendCustomerOrder { CreatedDt = DateTime.Now, CreatedUser = user.UserName });
                    db.TSendCustomerOrder.Add(newOrder);
                    // The header is saved early so the identity OrderId exists for the detail row;
                    // that id is then written back to the caller's order object.
                    db.SaveChanges();
                    order.OrderId = newOrder.OrderId;
                    // The detail row is only added to the context here; the SaveChanges inside
                    // SaveProduct writes it.
                    db.TSendCustomerOrderDetails.Add(new TSendCustomerOrderDetails { OrderId = newOrder.OrderId, SerialNumber = detail.SerialNumber, DetailsIndex = 1 });

                    ReturnInfo returnInfo = SaveDetails(db, newOrder, detail, payOrders, shipOrders, exchanges);
                    if (returnInfo.Code == 1)
                    {
                        returnInfo = RepairStateManager.AddStreamRepairState(db, detail.SerialNumber, ProductStream.SendCustomer, RepairState.SendCustomerOrder, "");
                    }
                    if (returnInfo.Code == 1)
                    {
                        // Without Complete, disposing the scope rolls back the saved header and
                        // every later write.
                        ts.Complete();
                    }
                    return returnInfo;
                }
                catch (Exception ex)
                {
                    // The message of the inner exception is returned when there is one, otherwise
                    // the exception's own message.
                    return new ReturnInfo(-1, (ex.InnerException ?? ex).Message);
                }
            }
        }

        /// <summary>
        /// 更新客户收件单（已审核的不能修改）
        /// </summary>
        public static ReturnInfo UpdateOrder(TSendCustomerOrder order, VOrderDetails detail, List<TFeeOrder> payOrders, List<VShippingOrder> shipOrders, List<TSupplierReturnExchangeProduct> exchanges)
        {
            VUser user = UserManager.CurrentUser;
            using (TransactionScope ts = new TransactionScope())
            {
                try
                {
                    ServiceDBEntities db = DbContextHelper.InsDbContext;
                    TSendCustomerOrder existOrder = db.TSendCustomerOrder.Where(c => c.OrderId == order.OrderId).FirstOrDefault();
                    if (existOrder == null)
                    {
                        return new ReturnInfo(-1, "该单据不存在！");
                    }
                    // Only a CheckState of true blocks editing.
                    if (existOrder.CheckState == true)
                    {
                        return new ReturnInfo(-2, "该单据已审核，不能修改！");
                    }
                    // CopyTo leaves the stored OrderId, CheckState and Created* stamp unchanged
                    // and overwrites the other matching fields from the incoming order, including
                    // OrderCode and OrderGuid.
                    CopyTo(order, existOrder);
                    existOrder.ShopId = user.ShopId;
                    existOrder.UpdatedDt = DateTime.Now;
                    existOrder.UpdatedUser = user.UserName;
                    // Any written-row count other than one ends the call with -1 before the
                    // details are saved, and the scope rolls back.
                    if (db.SaveChanges() != 1)
                    {
                        return new ReturnInfo(-1, "客户收件单保存失败！");
                    }

                    ReturnInfo returnInfo = SaveDetails(db, existOrder, detail, payOrders, shipOrders, exchanges);
                    if (returnInfo.Code == 1)
                    {
                        ts.Complete();
                    }
                    return returnInfo;
                }
                catch (Exception ex)
                {
                    return new ReturnInfo(-1, (ex.InnerException ?? ex).Message);
                }
            }
        }

        /// <summary>
        /// 保存产品、费用、运费和互换明细
        /// </summary>
        private static ReturnInfo SaveDetails(ServiceDBEntities db, TSendCustomerOrder order, VOrderDetails detail, List<TFeeOrder> payOrders, List<VShippingOrder> shipOrders, List<TSupplierReturnExchangeProduct> exchanges)
        {
            // The customer id and name are set on the model so that CopyTo inside SaveProduct
            // writes them onto the stock row.
            detail.CustomerId = order.CustomerId;
            detail.CustomerName = order.CustomerName;
            // Exchange links for this serial are replaced as a whole: the old links are removed,
            // and entries in the list whose DestSerialNumber passes HasValue are added; a null
            // list just clears them.
            db.TSupplierReturnExchangeProduct.RemoveRange(db.TSupplierReturnExchangeProduct.Where(e => e.SourceSerialNumber == detail.SerialNumber));
            db.TSupplierReturnExchangeProduct.AddRange((exchanges ?? new List<TSupplierReturnExchangeProduct>()).Where(e => e.DestSerialNumber.HasValue())
                .Select(e => new TSupplierReturnExchangeProduct { SourceSerialNumber = detail.SerialNumber, DestSerialNumber = e.DestSerialNumber }));
            // SaveProduct's SaveChanges writes the exchange changes; if the stock row is missing,
            // it returns -1 before saving.
            return SaveProduct(db, RepairState.SendCustomerOrder, order.OrderId, detail, payOrders, shipOrders);
        }
    }
}

/*
 * Creates a customer return order inside one TransactionScope. When no customer id is given, it
 * first creates the customer, then inserts the order and a one-unit stock row under a fresh serial
 * and links the two with a detail row. It then passes the product, fee and shipping data to
 * UpdateStockDetails and records the CustomerReturn stream state. Failures come back as a
 * ReturnInfo with Code -1, or with the callee's code, instead of as exceptions. ts.Complete runs
 * only after every step succeeds, so any early return leaves the transaction uncommitted.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Validation;
using System.Linq;
using System.Transactions;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    public partial class CustomerReturnOrderManager
    {
        /// <summary>
        /// 新增客户返修单：单据、库存产品、明细、费用和运费，产品进入客户返件流程
        /// </summary>
        public static ReturnInfo AddOrder(TCustomerReturnOrder order, VOrderDetails detail, List<TFeeOrder> payOrders, List<VShippingOrder> shipOrders)
        {
            // The current user is read before the scope opens; its ShopId and UserName stamp both
            // the order and the stock row.
            VUser user = UserManager.CurrentUser;
            using (TransactionScope ts = new TransactionScope())
            {
                try
                {
                    // This is the process-wide shared context from DbContextHelper, not one
                    // created for this transaction.
                    ServiceDBEntities db = DbContextHelper.InsDbContext;
                    //新客户先建档
                    if (order.CustomerId == 0)
                    {
                        // The customer code is C followed by a millisecond timestamp; the customer
                        // is saved first so that its generated CustomerId exists before the order
                        // refers to it.
                        TCustomer customer = new TCustomer { CustomerCode = "C" + DateTime.Now.ToString("yyyyMMddHHmmssfff"), CustomerName = order.CustomerName };
                        db.TCustomer.Add(customer);
                        db.SaveChanges();
                        order.CustomerId = customer.CustomerId;
                    }

                    // The order code is KH followed by seventeen digits covering year through
                    // milliseconds.
                    order.OrderCode = "KH" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
                    order.OrderGuid = Guid.NewGuid().ToString();
                    order.ShopId = user.ShopId;
                    // At creation the real total equals the entered total.
                    order.RealTotalMoney = order.TotalMoney;
                    order.CreatedDt = DateTime.Now;
                    order.CreatedUser = user.UserName;
                    db.TCustomerReturnOrder.Add(order);

                    // One new Guid string becomes the serial number that ties together the stock
                    // row, the detail row, the fees and the state record.
                    string serial = Guid.NewGuid().ToString();
                    // A blank ProductGuid, or one equal to the empty Guid, is replaced so the new
                    // stock row gets a product id of its own.
                    if (string.IsNullOrWhiteSpace(detail.ProductGuid) || detail.ProductGuid == Guid.Empty.ToString())
                    {
                        detail.ProductGuid = Guid.NewGuid().ToString();
                    }
                    detail.SerialNumber = serial;
                    detail.ShopId = user.ShopId;
                    detail.WarehouseId = order.WarehouseId;
                    // The stock row starts with Quantity and StockQuantity both 1, meaning one
                    // returned unit per order.
                    db.TStockDetails.Add(new TStockDetails
                    {
                        SerialNumber = serial,
                        ProductGuid = detail.ProductGuid,
                        StockQuantity = 1,
                        Quantity = 1,
                        CustomerId = order.CustomerId,
                        CustomerName = order.CustomerName,
                        ShopId = user.ShopId,
                        WarehouseId = order.WarehouseId,
                        CreatedDt = DateTime.Now,
                        CreatedUser = user.UserName
                    });
                    // Exactly two inserts are expected here, the order and the stock row; a new
                    // customer was saved earlier and so is not counted. This save also generates
                    // the OrderId that the detail row below needs.
                    if (db.SaveChanges() != 2)
                    {
                        return new ReturnInfo(-1, "客户返修单保存失败！");
                    }
                    // The detail row is not saved here; a later SaveChanges saves it, at the
                    // latest the one inside AddStreamRepairState.
                    db.TCustomerReturnOrderDetails.Add(new TCustomerReturnOrderDetails { OrderId = order.OrderId, SerialNumber = serial });

                    ReturnInfo returnInfo = UpdateStockDetails(db, order, detail, payOrders, shipOrders);
                    if (returnInfo.Code != 1)
                    {
                        return returnInfo;
                    }
                    // This writes the stream and the stage state onto the stock row and appends a
                    // TStreamStateRecord row for the serial.
                    returnInfo = RepairStateManager.AddStreamRepairState(db, serial, ProductStream.CustomerReturn, RepairState.CustomerReturnOrder, "");
                    if (returnInfo.Code != 1)
                    {
                        return returnInfo;
                    }

                    ts.Complete();
                    return new ReturnInfo(1, "");
                }
                catch (DbEntityValidationException dbEx)
                {
                    return new ReturnInfo(-1, Utils.GetError(dbEx));
                }
                catch (DbUpdateException dbEx2)
                {
                    // Update failures report the message of the inner exception.
                    return new ReturnInfo(-1, dbEx2.InnerException.Message);
                }
                catch (Exception ex)
                {
                    return new ReturnInfo(-1, ex.Message);
                }
            }
        }
    }
}

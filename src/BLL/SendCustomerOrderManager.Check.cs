/*
 * Approves a send-to-customer order and records the item leaving stock. It loads the stock item
 * linked to the order, asks IsCanCheck whether approval is allowed, and for exchange items refuses
 * when a replacement product tied to this serial still has stock. Inside one TransactionScope it
 * marks the order checked, runs a batched SQL script for stock, service order and log tables, then
 * calls the checkout, stream-state and CRK log helpers with the same context. The scope is
 * completed only after every step reports success; any earlier return disposes the scope
 * uncompleted, so the work is rolled back. Return code 1 means success, and negative codes are
 * failures.
 */
using ZalbeRio.Common;
using ZalbeRio.Data;
using System;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using System.Transactions;

namespace ZalbeRio.BLL
{
    public partial class SendCustomerOrderManager : BaseOrderManager
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ReturnInfo CheckYes(int orderId)
        {
            // The current user name is captured once and reused as CheckUser, CreateName and
            // CashName.
            string userName = UserManager.CurrentUser.UserName;
            ProductStream productStream = ProductStream.SendCustomer;
            RepairState repairState =  RepairState.SendCustomerOrderCheck;
            TSendCustomerOrder pOrder = null;

            // This single context is passed to every helper below, so their work goes through the
            // same context as this method.
            ServiceDBEntities pServiceDBEntities = DbContextHelper.InsDbContext;

            // Takes the first stock row whose serial number appears in any detail line of this
            // order, so an order with several lines is checked through one item only; the result
            // is null when no line matches.
            var pItem = (from sd in pServiceDBEntities.TStockDetails
                         join d in pServiceDBEntities.TSendCustomerOrderDetails
                         on sd.SerialNumber equals d.SerialNumber
                         where d.OrderId == orderId
                         select sd).FirstOrDefault();

            // A null pItem goes to IsCanCheck before any member is read, and any result whose Code
            // is not 1 is returned to the caller unchanged.
            ReturnInfo canCheckResult = BaseOrderManager.IsCanCheck(true, pItem, ProductStream.SendCustomer);
            if (canCheckResult.Code != 1)
            {
                return canCheckResult;
            }

            // For exchange items, approval is blocked while the replacement product is still in
            // stock.
            if (pItem.SupplierReturnType == OrderReturnType.Changed.GetValue())//以旧换新
            {
                //查找出有替代关系的换新物品
                var pStocks = pServiceDBEntities.TStockDetails;
                var pReExchanges = pServiceDBEntities.TSupplierReturnExchangeProduct;

                // Pairs stock rows with exchange records whose destination serial is in stock and
                // whose source serial is the item being sent back.
                var pResult = from sd in pStocks
                              join ex in pReExchanges
                              on sd.SerialNumber equals ex.DestSerialNumber
                              where sd.StockQuantity > 0 && ex.SourceSerialNumber == pItem.SerialNumber
                              select new { sd, ex };

                var pReExChange = pResult.Select(d => d.sd).FirstOrDefault();
                if (pReExChange != null && pReExChange.StockQuantity > 0)
                {
                    return new ReturnInfo(-1, string.Format("您将要收回的维修品序列号为:{0}已被用于换给客户的产品！", pReExChange.ProductGuid));
                }
            }

            int res = 0;
            // Every return inside this block leaves the scope without Complete, so changes made so
            // far roll back.
            using (TransactionScope scope = new TransactionScope())
            {
                var sendCustomerOrder = pServiceDBEntities.TSendCustomerOrder.Where(o => o.OrderId == orderId).FirstOrDefault();

                if (sendCustomerOrder == null)
                {
                    return new ReturnInfo(-1, "执行失败：内容为空！");
                }
                // An order that is already checked returns -2 and is never approved twice.
                if (sendCustomerOrder.CheckState == true)
                {
                    return new ReturnInfo(-2, "操作失败,该订单已审核,不能再次审核！");
                }
                sendCustomerOrder.CheckState = true;
                sendCustomerOrder.CheckUser = userName;
                sendCustomerOrder.CheckDt = DateTime.Now;
                // Exactly one affected row counts as success; any other count returns -1.
                res = pServiceDBEntities.SaveChanges();
                if (res != 1)
                {
                    return new ReturnInfo(-1, "执行失败：内容为空！");
                }
                pOrder = sendCustomerOrder;

                int[] returnTypes = new int[] { OrderReturnType.Changed.GetValue(), OrderReturnType.GiveUp.GetValue(), OrderReturnType.Return.GetValue() };

                StringBuilder sbscript = new StringBuilder();
                // For the three return types only IsOut is set; any other type also resets Stream
                // to 'None'.
                if (returnTypes.Contains(pItem.CustomerReturnType))
                {
                    sbscript.Append("UPDATE dbo.TStockDetails SET IsOut=1 WHERE SerialNumber=@SerialNumber;");
                }
                else
                {
                    sbscript.Append("UPDATE dbo.TStockDetails SET IsOut=1,Stream='None' WHERE SerialNumber=@SerialNumber;");
                }
                sbscript.AppendFormat("UPDATE dbo.TServiceOrder SET OrderState='{0}',UpdateDt=@UpdateDt,CompanyId=@CompanyId WHERE OrderId=@OrderId;", RepairState.SendCustomerOrderCheck.GetName());
                sbscript.Append("INSERT INTO dbo.TRepairStateList (OrderId,PreRepairState,RepairState,RepDesc,OldName,ProductStream,CreateName,CreateDt) VALUES(@OrderId,@PreRepairState,@RepairState,@RepDesc,@OldName,@ProductStream,@CreateName,GETDATE());");
                sbscript.Append("INSERT INTO dbo.TCrkLog (CrkType,OrderType,OrderGuid,SerialNumber,CashName) VALUES (@CrkType,@OrderType,@OrderGuid,@SerialNumber,@CashName);");
                // The NOT EXISTS guard adds the detail row only when this order and serial pair is
                // missing, so an existing line is not duplicated.
                sbscript.AppendFormat("INSERT INTO dbo.TSendCustomerOrderDetails(OrderId,SerialNumber) SELECT '{0}',@SerialNumber WHERE NOT EXISTS (SELECT 1 FROM dbo.TSendCustomerOrderDetails WHERE OrderId=@OrderId AND SerialNumber=@SerialNumber);", orderId);

                res = pServiceDBEntities.Database.ExecuteSqlCommand(sbscript.ToString(), new SQLiteParameter("@SerialNumber", pItem.SerialNumber), new SQLiteParameter("@UpdateDt", DateTime.Now), new SQLiteParameter("@CompanyId", pItem.ShopId),
                    new SQLiteParameter("@OrderId", orderId), new SQLiteParameter("@PreRepairState", pItem.SendCustomerState), new SQLiteParameter("@RepairState", (int)repairState), new SQLiteParameter("@RepDesc", repairState.GetName()),
                    new SQLiteParameter("@OldName", ((RepairState)pItem.SendCustomerState).GetName()), new SQLiteParameter("@ProductStream", (int)productStream), new SQLiteParameter("@CreateName", userName),
                    new SQLiteParameter("@CrkType", (int)CheckRecordKind.Out), new SQLiteParameter("@OrderType", productStream.GetName()), new SQLiteParameter("@OrderGuid", pOrder.OrderGuid), new SQLiteParameter("@CashName", userName));

                //给客户出库登记表里增加登记
                ReturnInfo result = CheckOutManager.AddCustomerCheckout(pServiceDBEntities, pItem.SerialNumber);
                if (result.Code != 1)
                {
                    return new ReturnInfo(-1, result.Message);
                }

                // orderType stays empty unless the return type is one of the three above; for
                // example an item of type Changed passes the name of Changed.
                string orderType = string.Empty;
                if (returnTypes.Contains(pItem.CustomerReturnType))
                {
                    // Enum.Parse turns the stored integer, written as text, back into the
                    // OrderReturnType member.
                    orderType = ((OrderReturnType)Enum.Parse(typeof(OrderReturnType), pItem.CustomerReturnType.ToString())).GetName();
                }

                //添加产品流水管理
                var insertRepairStateRes = RepairStateManager.AddStreamRepairState(pServiceDBEntities, pItem.SerialNumber, productStream, repairState, orderType);
                // Code 1 from the stream-state helper lets the out-log step run; any other result
                // is returned unchanged.
                if (insertRepairStateRes.Code == 1)
                {
                    //在出库管理登记表里增加登记
                    res = CRKOrderManager.AddCRKLog(pServiceDBEntities, pItem, CheckRecordKind.Out, pOrder.OrderGuid, CheckState.CheckYes.GetName());

                    // AddCRKLog must report 1 before the transaction is committed; otherwise -4 is
                    // returned.
                    if (res == 1)
                    {
                        // Complete commits the order update, the SQL script and all helper writes
                        // together.
                        scope.Complete();
                        return new ReturnInfo(1, "");
                    }
                    else
                    {
                        return new ReturnInfo(-4, "操作不成功：插入日志不成功！");
                    }
                }
                else
                {
                    return insertRepairStateRes;
                }
            }
        }
    }
}

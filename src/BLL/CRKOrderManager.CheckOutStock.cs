/*
 * Signs off an outbound stock order. It loads the order, rejects a missing or already signed-off
 * one, and joins the order's detail serial numbers to stock rows, using only the first row
 * returned, which must have a positive quantity. Inside one TransactionScope it adds a
 * repair-state stream entry, writes an in/out log row, marks the order checked with user and time,
 * and then runs raw SQL that copies and closes the order's open repair records. Each failure
 * returns a ReturnInfo with a negative code; code 1 means success.
 */
using System;
using System.Linq;
using System.Text;
using ZalbeRio.Data;
using ZalbeRio.Common;
using System.Transactions;


namespace ZalbeRio.BLL
{
    public partial class CRKOrderManager
    {
        #region 签检
        public static ReturnInfo CheckOutStockYes(int orderId)
        {
            ProductStream ps ;
            CheckRecordKind crk  ;
            string userName ;

            ps = ProductStream.OutStock;
            crk = CheckRecordKind.Out;

            // The user is read before any database work, so a missing current user fails before
            // anything is written.
            userName = UserManager.CurrentUser.UserName;

            ServiceDBEntities db = new ServiceDBEntities();
            var tCRKOrder = (from T in db.TCRKOrder
                             where T.OrderId == orderId
                             select T).FirstOrDefault();

            if (tCRKOrder == null)
            {
                return new ReturnInfo(-1, "明细单为空！");
            }

            bool? status = tCRKOrder.CheckState;
            
            // Only an explicit true stops here; a null or false CheckState lets the sign-off go
            // ahead.
            if ((status == true ) && status != null)
            {
                return new ReturnInfo(-2, "已是签检状态！");
            }


            //查询所有的产品序列号
            var query = (from d in db.TCRKOrderDetails
                         join sdt in db.TStockDetails on d.SerialNumber equals sdt.SerialNumber
                         select new { d, sdt }).Where(T => T.d.OrderId == orderId).Select(T => T.sdt);

            // The join has no ordering, so with several serial numbers only whichever row comes
            // first is checked and used for the repair and log steps.
            TStockDetails stockDetail = query.FirstOrDefault();

            if (stockDetail == null)
            {
                return new ReturnInfo(-3, "没有查询到明细！");
            }
            // A quantity of 0 or below is rejected; for example, a stock row with quantity 0
            // returns code -3.
            if ( stockDetail.StockQuantity <= 0)
            {
                string msg = string.Format("数量不足，{0} 无法出库！", stockDetail.ProductGuid);
                return new ReturnInfo(-3,msg);
            }

            // Returning from inside this block without calling Complete disposes the scope, which
            // rolls back the work enlisted in it.
            using (TransactionScope scope = new TransactionScope())
            {
                ReturnInfo ri_repair = RepairStateManager.AddStreamRepairState(db, stockDetail.SerialNumber, ps, RepairState.Nothing, "出库");
                if (ri_repair.Code != 1)
                {
                    return ri_repair;
                }

                //出入库相关日志记录
                int lineAffect = CRKOrderManager.AddCRKLog(db, stockDetail, crk, tCRKOrder.OrderGuid, CheckState.CheckYes.GetName());
                if (lineAffect != 1)
                {
                    return new ReturnInfo(-4, "签检失败！");
                }

                //修改出入库主表的签检状态
                var checkOrder = (from T in db.TCRKOrder
                                  where T.OrderId == orderId
                                  select T).FirstOrDefault();
                checkOrder.CheckState = true;
                checkOrder.CheckUser = userName;

                //设置签检时间
                checkOrder.CheckDt = DateTime.Now;

                // Exactly one affected row is expected here, which is the order row just updated.
                lineAffect = db.SaveChanges();
                if (lineAffect != 1)
                {
                    return new ReturnInfo(-1, "明细单为空！");
                }

                StringBuilder sbSql = new StringBuilder();
                #region
                // AppendFormat puts orderId into both {0} placeholders as plain digits. The INSERT
                // takes newid() plus every TRepair column, so TRepair's column order must match
                // the listed log columns.
                sbSql.AppendFormat(@"

--先记录
INSERT INTO dbo.TRepair_Log
        ( TRepairLogGuid ,
    	TRepairGuid ,
          Repair_Log ,
          OrderID ,
          Product_Guid ,
          Product_Serial_Number ,
          Customer_Guid ,
          Customer_Serial_Number ,
            HandleUser,
          BillCode ,
          SalesMan ,
 
          Product_Warehouse ,
          Storage_Location ,
          Batch_Number ,
          Engineering_Reason_Guid ,
          Repair_Duty_Group ,
          Repair_Engineer ,
          Series_Machine_Name ,
          Service_Provider ,
          Questions_Description ,
          Repair_Result ,
          BackDate ,
          IsInExtra ,
          IsProgramOK ,
          IsSMTDmage ,
          IsPlugInMissing ,
          IsOtherDamage ,
          IsNotProblem  ,
          Old_Hardware_Edition ,
          Old_Software_Edition ,
          New_Hardware_Edition ,
          New_Software_Edition ,
          Sys_Create_User ,
          Sys_Create_Date ,
          Sys_Update_User ,
          Sys_Update_Date          
        )
 SELECT newid(), * FROM TRepair WHERE  RepairDate IS NULL AND SourceOrderID = {0};
        

update TRepair Set RepairEndDt =getdate()
WHERE  RepairEndDt IS NULL AND SourceOrderID ={0}
", orderId);

                #endregion
                /*******************签检生成返修信息*********************/
                lineAffect = db.Database.ExecuteSqlCommand(sbSql.ToString());

                // The count covers both statements. Zero means the order had no open repair rows,
                // and returning here rolls back all the earlier steps.
                if (lineAffect <= 0)
                {
                    return new ReturnInfo(-2, "不需要签检");
                }

                // Completing the scope only after every check has passed commits all the steps
                // together.
                scope.Complete();
                return new ReturnInfo(1, "");
            }
        }
        #endregion
    }
}

/*
 * Writes one TCrkLog row through a SQL insert whose {n} placeholders Entity Framework sends as
 * parameters, and returns the affected-row count. A null orderGuid is stored as an empty string,
 * and the user and time come from the current session.
 */
using System;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    public partial class CRKOrderManager
    {
        /// <summary>
        /// 出入库日志（TCrkLog），返回新增行数
        /// </summary>
        public static int AddCRKLog(ServiceDBEntities db, TStockDetails sd, CheckRecordKind crk, string orderGuid, string checkName)
        {
            return db.Database.ExecuteSqlCommand("insert into TCrkLog (CrkType, OrderGuid, SerialNumber, ProductGuid, CashName, CreatedUser, CreatedDt) values ({0}, {1}, {2}, {3}, {4}, {5}, {6})",
                (int)crk, orderGuid ?? "", sd.SerialNumber, sd.ProductGuid, checkName, UserManager.CurrentUser.UserName, DateTime.Now);
        }
    }
}

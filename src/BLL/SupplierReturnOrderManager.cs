/*
 * Exposes supplier return orders as a queryable view: the static OrderTable property maps each
 * TSupplierReturnOrder row onto a VSupplierReturnOrder, so callers can add filters and sorting
 * before anything is read.
 */
using System.Linq;
using ZalbeRio.Data;
using System.Transactions;
using System.Data.SqlClient;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 工厂返件 业务逻辑
    /// </summary>
    public partial class SupplierReturnOrderManager:BaseOrderManager
    {
        /// <summary>
        /// The query is deferred and runs only when enumerated; each get builds a new query on the
        /// context InsDbContext returns at that moment.
        /// </summary>
        static IQueryable<VSupplierReturnOrder> OrderTable
        {
            get
            {
                ServiceDBEntities dc = DbContextHelper.InsDbContext;
                return from a in dc.TSupplierReturnOrder
                    select new VSupplierReturnOrder
                    {
                        // Columns are copied one-to-one. Because the projection stays inside the
                        // query, later filters on view fields go to the query provider rather than
                        // running in memory.
                        OrderId = a.OrderId,
                        OrderCode = a.OrderCode,
                        OrderDt = a.OrderDt,
                        SupplierId = a.SupplierId,
                        SupplierName = a.SupplierName,
                        SupplierUser = a.SupplierUser,
                        SupplierMobile = a.SupplierMobile,
                        SupplierAddress = a.SupplierAddress,
                        TotalQuantity = a.TotalQuantity,
                        TotalMoney = a.TotalMoney,
                        ShopId = a.ShopId,
                        OrderUser = a.OrderUser,
                        CheckDt = a.CheckDt,
                        CheckState = a.CheckState,
                        CheckUser = a.CheckUser,
                        Remark = a.Remark,
                        CreatedDt = a.CreatedDt,
                        UpdatedDt = a.UpdatedDt,
                        CreatedUser = a.CreatedUser,
                        UpdatedUser = a.UpdatedUser,
                        OrderGuid = a.OrderGuid,
                        CRK = a.CRK
                    };
            }
        }

    }
}

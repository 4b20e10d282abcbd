using System.Linq;
using System.Windows.Forms;

using ZalbeRio.Data;
using System.Data.Entity;
using System.Transactions;

namespace ZalbeRio.BLL
{
    public partial class SendSupplierOrderManager : BaseOrderManager
    {
        /// <summary>
        /// Exposes send-supplier orders as a composable query, so callers can add filters, sorting
        /// or paging that Entity Framework runs in the database.
        /// </summary>
        private static IQueryable<VSendSupplierOrder> OrderTable
        {
            // Nothing is fetched here; the query runs only when a caller enumerates it, for
            // example with ToList.
            get
            {
                // The context is read from DbContextHelper on each access, and the returned query
                // stays tied to it, so it must be enumerated while that context is usable.
                ServiceDBEntities db = DbContextHelper.InsDbContext;
                // Each table row becomes one VSendSupplierOrder, copied field by field; any field
                // not assigned here keeps its default value.
                return db.TSendSupplierOrder.Select(p => new VSendSupplierOrder()
                {
                    OrderId = p.OrderId,
                    OrderCode = p.OrderCode,
                    OrderDt = p.OrderDt,
                    SupplierId = p.SupplierId,
                    SupplierName = p.SupplierName,
                    SupplierUser = p.SupplierUser,
                    SupplierMobile = p.SupplierMobile,
                    SupplierAddress = p.SupplierAddress,
                    TotalQuantity = p.TotalQuantity,
                    TotalMoney = p.TotalMoney,
                    OrderUser = p.OrderUser,
                    ShopId = p.ShopId,
                    CheckDt = p.CheckDt,
                    CheckState = p.CheckState,
                    CheckUser = p.CheckUser,
                    CreatedDt = p.CreatedDt,
                    UpdatedDt = p.UpdatedDt,
                    CreatedUser = p.CreatedUser,
                    UpdatedUser = p.UpdatedUser,
                    Remark = p.Remark,
                    OrderGuid = p.OrderGuid,
                    CRK = p.CRK
                });
            }
        }
    }
}

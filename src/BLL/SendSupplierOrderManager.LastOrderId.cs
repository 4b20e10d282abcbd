/*
 * Returns the highest OrderId stored in TSendSupplierOrder, queried through the shared
 * DbContextHelper.InsDbContext.
 */
using System.Linq;
using ZalbeRio.Data;
using System.Windows;
using System.Runtime.CompilerServices;

namespace ZalbeRio.BLL
{
    public partial class SendSupplierOrderManager : BaseOrderManager
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetLastOrderId()
        {
            // With no rows, FirstOrDefault yields the int default, so the result is 0.
            int lastId = DbContextHelper.InsDbContext.TSendSupplierOrder.OrderByDescending(m => m.OrderId).Select(m => m.OrderId).FirstOrDefault();
            return lastId;
        }
    }
}

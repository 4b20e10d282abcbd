/*
 * Read-only lookups of send-customer orders, each built as a LINQ query over the class's order
 * tables or the shared context from DbContextHelper and run at once with ToList or FirstOrDefault.
 * The methods are independent of each other and keep no state between calls.
 */
namespace ZalbeRio.BLL
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using ZalbeRio.Data;

    public partial class SendCustomerOrderManager : BaseOrderManager
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<VSendCustomerOrderList> GetOrderList(int orderId)
        {
            IQueryable<VSendCustomerOrderList> source = from m in ListTable
                where m.OrderId == orderId
                select m;
            // Rows are sorted by ProductGuid in descending order, and the result is an empty list
            // when no row has this order id.
            return source.OrderByDescending(m => m.ProductGuid).ToList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static VSendCustomerOrderList Get(int orderId)
        {
            // Returns the first row with this order id, or null if there is none; with no
            // ordering, this query does not fix which row comes first.
            return (from m in ListTable
                where m.OrderId == orderId
                select m).FirstOrDefault();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static VSendCustomerOrderList GetProductByGuidOrBarCode(string value)
        {
            IQueryable<VSendCustomerOrderList> source = null; 
            VSendCustomerOrderList result = null; 
            // Null, empty or whitespace input returns null without running a query.
            if (string.IsNullOrWhiteSpace(value))
            {
                return null;
            }
            source = from m in ListTable
                where (m.BarCode == value) || (m.ProductGuid == value)
                select m;
            // A barcode or guid match counts only while its SendSupplierState equals
            // RepairState.SendSupplierOrderCheck.
            result = (from m in source
                where m.SendSupplierState == (int)RepairState.SendSupplierOrderCheck
                select m).FirstOrDefault();
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static VSendCustomerOrder Get(int orderId, out List<VSendCustomerOrderDetails> details)
        {
            IQueryable<VSendCustomerOrder> source = null; 
            VSendCustomerOrder result = null; 
            source = from m in SendCustomerOrderTable
                where m.OrderId == orderId
                select m;
            IQueryable<VSendCustomerOrderDetails> detailsQuery = from m in OrderDetailsTable
                where m.OrderId == orderId
                select m;
            // The header and details run as two queries, so details is an empty list, not null,
            // even when the header is null.
            result = source.FirstOrDefault();
            details = detailsQuery.ToList();
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetOrderId(string serialNumber)
        {
            ServiceDBEntities db = DbContextHelper.InsDbContext; 
            // Finds the order that owns a detail row with this serial number, and returns 0 when
            // none match.
            return ((from o in db.TSendCustomerOrder
                join d in db.TSendCustomerOrderDetails on o.OrderId equals d.OrderId
                where d.SerialNumber == serialNumber
                select o.OrderId)).FirstOrDefault();
        }
    }
}

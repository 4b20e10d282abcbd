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
            return source.OrderByDescending<VSendCustomerOrderList, string>(m => m.ProductGuid).ToList<VSendCustomerOrderList>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static VSendCustomerOrderList Get(int orderId)
        {
            return (from m in ListTable
                where m.OrderId == orderId
                select m).FirstOrDefault<VSendCustomerOrderList>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static VSendCustomerOrderList GetProductByGuidOrBarCode(string value)
        {
            IQueryable<VSendCustomerOrderList> source = null; 
            VSendCustomerOrderList result = null; 
            if (string.IsNullOrWhiteSpace(value))
            {
                return null;
            }
            source = from m in ListTable
                where (m.BarCode == value) || (m.ProductGuid == value)
                select m;
            result = (from m in source
                where m.SendSupplierState == 0x1d
                select m).FirstOrDefault<VSendCustomerOrderList>();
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
            IQueryable<VSendCustomerOrderDetails> queryable2 = from m in OrderDetailsTable
                where m.OrderId == orderId
                select m;
            result = source.FirstOrDefault<VSendCustomerOrder>();
            details = queryable2.ToList<VSendCustomerOrderDetails>();
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetOrderId(string serialNumber)
        {
            ServiceDBEntities insDbContext = DbContextHelper.InsDbContext; 
            return ((from o in insDbContext.TSendCustomerOrder
                join d in insDbContext.TSendCustomerOrderDetails on o.OrderId equals d.OrderId
                where d.SerialNumber == serialNumber
                select o.OrderId)).FirstOrDefault<int>();
        }
    }
}

/*
 * Lists suppliers with their payment balances. Enabled supplier payment-checkout rows are grouped
 * per supplier, their NotRPMoney and RPMoney amounts are summed, and the result is joined to the
 * supplier table for code and name. Optional balance-range and name filters narrow the query.
 * Grand totals over the filtered set are returned through out parameters before the list is sorted
 * and paged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using ZalbeRio.Common;
using ZalbeRio.Data;
using System.Linq.Expressions;

namespace ZalbeRio.BLL
{
    public partial class CheckOutManager : BaseManager
    {
        /// <summary>
        /// 查询供应商付款列表
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<VPaymentCheckoutList> GetSupplierCheckoutList(WCheckout wItem, int pageIndex, int pageSize,
            out int totalCount, out decimal notRPMoney, out decimal rpMoney, out decimal totalMoney)
        {
            IQueryable<VPaymentCheckoutList> query = null;

            //自行创建视图
            ServiceDBEntities dbContext = DbContextHelper.InsDbContext;
            // Example: rows with NotRPMoney 100 and 50 and RPMoney 30 give one row with NotRPMoney
            // 150, RPMoney 30 and TotalMoney 120.
            query = dbContext.TPaymentCheckout.Where(m => m.ObjectType == (int)ObjectType.Supplier && m.Enabled == true)
                .GroupBy(m => new { ObjectId = m.ObjectId })
                .Select(m => new
                {
                    ObjectId = m.Key.ObjectId,
                    NotRPMoney = m.Select(n => n.NotRPMoney).DefaultIfEmpty(0).Sum(),
                    RPMoney = m.Select(n => n.RPMoney).DefaultIfEmpty(0).Sum()
                })
                .Join(dbContext.TSupplier, e => e.ObjectId, f => f.SupplierId, (e, f) => new VPaymentCheckoutList
                {
                    ObjectId = e.ObjectId,
                    ObjectCode = f.SupplierCode,
                    ObjectName = f.SupplierName,
                    NotRPMoney = e.NotRPMoney,
                    RPMoney = e.RPMoney,
                    TotalMoney = e.NotRPMoney - e.RPMoney
                });

            //查询条件
            if (wItem != null)
            {
                if (wItem.MinTotalMoney.HasValue)
                {
                    // Recomputes the difference rather than reading TotalMoney. Both bounds are
                    // inclusive, so MinTotalMoney 100 keeps the 120 row.
                    query = query.Where(m => m.NotRPMoney - m.RPMoney >= wItem.MinTotalMoney);
                }
                if (wItem.MaxTotalMoney.HasValue)
                {
                    query = query.Where(m => m.NotRPMoney - m.RPMoney <= wItem.MaxTotalMoney);
                }
                if (wItem.ObjectName.HasValue())
                {
                    // Substring match on supplier name.
                    query = query.Where(m => m.ObjectName.Contains(wItem.ObjectName));
                }
            }

            //结果
            notRPMoney = query.Select(m => m.NotRPMoney).DefaultIfEmpty(0).Sum();
            // Totals cover every supplier that matches, not just one page, and come out as 0 when
            // none match. Each sum runs as its own query.
            rpMoney = query.Select(m => m.RPMoney).DefaultIfEmpty(0).Sum();
            totalMoney = query.Select(m => m.NotRPMoney - m.RPMoney).DefaultIfEmpty(0).Sum();

          
            // Largest outstanding balance first.
            query = query.OrderByDescending(m=>m.NotRPMoney-m.RPMoney);
            
            // The caller's pageIndex is passed reduced by one, so page 1 is passed as 0.
            var result = new PagedList<VPaymentCheckoutList>(query, pageIndex - 1, pageSize);
            totalCount = result.TotalCount;
            return result;
        }
    }
}

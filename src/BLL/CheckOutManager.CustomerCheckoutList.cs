/*
 * Lists customers' checkout balances one page at a time. Enabled customer rows in TPaymentCheckout
 * are grouped per ObjectId, their NotRPMoney and RPMoney are summed, and the result is joined to
 * TCustomer for code and name. The optional filters in wItem are applied next, then the three out
 * totals are computed, and finally the rows are ordered by balance and paged.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Linq;

using ZalbeRio.Common;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    public partial class CheckOutManager : BaseManager
    {

        /// <summary>
        /// 获取客退返兑扎差
        /// </summary>
        public static List<VPaymentCheckoutList> GetCustomerCheckoutList(WCheckout wItem, int pageIndex, int pageSize, out int totalCount, out decimal notRPMoney, out decimal rpMoney, out decimal totalMoney)
        {
            ZalbeRio.Data.ServiceDBEntities db = ZalbeRio.Data.DbContextHelper.InsDbContext;

            // The join is an inner join, so a group whose ObjectId has no TCustomer row is
            // dropped. For example, rows with NotRPMoney 100 and 40 and RPMoney 30 give NotRPMoney
            // 140, RPMoney 30 and TotalMoney 110.
            var query = db.TPaymentCheckout.Where(i =>    i.ObjectType == (int)ObjectType.Customer
                                                        && i.Enabled == true)
                        .GroupBy(i => new { i.ObjectId })
                        .Select(p => new
                        {
                            ObjectId = p.Key.ObjectId,
                            NotRPMoney = p.Select(i => i.NotRPMoney).DefaultIfEmpty(0).Sum(),
                            RPMoney = p.Select(i => i.RPMoney).DefaultIfEmpty(0).Sum(),
                        })
                        .Join(db.TCustomer,
                            c => c.ObjectId,
                            s => s.CustomerId,
                            (c, s) => new VPaymentCheckoutList
                            {
                                 ObjectId = c.ObjectId,
                                 ObjectCode=s.CustomerCode,
                                 ObjectName=s.CustomerName,
                                 NotRPMoney=c.NotRPMoney,
                                 RPMoney=c.RPMoney,
                                 TotalMoney=c.NotRPMoney - c.RPMoney
                            }
                            );

            // A null wItem applies no filters.
            if (wItem != null)
            {
                // Both bounds are inclusive and test the balance NotRPMoney minus RPMoney, so
                // MinTotalMoney 110 keeps a balance of 110.
                if (wItem.MinTotalMoney != null)
                {
                    query = query.Where(i => (i.NotRPMoney - i.RPMoney) >= wItem.MinTotalMoney);
                }
                if (wItem.MaxTotalMoney != null)
                {
                    query = query.Where(i => (i.NotRPMoney - i.RPMoney) <= wItem.MaxTotalMoney);
                }
                if (wItem.ObjectName.HasValue())
                {
                    query = query.Where(i => i.ObjectName.Contains(wItem.ObjectName));
                }
            }

            // These sums run on the filtered query before paging, so they cover every match and
            // not just one page. DefaultIfEmpty(0) makes each one 0 when nothing matches.
            notRPMoney = query.Select(i => i.NotRPMoney).DefaultIfEmpty(0).Sum();

            rpMoney = query.Select(i => i.RPMoney).DefaultIfEmpty(0).Sum();

            totalMoney = query.Select(i => i.NotRPMoney - i.RPMoney).DefaultIfEmpty(0).Sum();

            query = query.OrderByDescending(i => i.NotRPMoney - i.RPMoney);

            // Page 1 from the caller is passed to PagedList as index 0.
            var pagedList = new PagedList<VPaymentCheckoutList>(query, pageIndex - 1, pageSize);
            totalCount = pagedList.TotalCount;
            return pagedList;
        } 
    }


}

/*
 * Finds a supplier's payment checkouts that still owe money and whose stock detail is not checked
 * out to the supplier, oldest first, and returns them with a total. One deferred query feeds both
 * the out total and the list, so it runs twice.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using ZalbeRio.Data;
using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    public partial class CheckOutManager : BaseManager
    {
        public static List<VPaymentCheckoutList> GetSupplierNoCheckout(int supplierId, out decimal notRPMoney)
        {
            ZalbeRio.Data.ServiceDBEntities context = DbContextHelper.InsDbContext;
            // Inner join on SerialNumber: checkouts without a stock detail drop out, and a
            // checkout matching several stock details appears once per match.
            var joins = context.TPaymentCheckout.Join(context.TStockDetails, x => x.SerialNumber, y => y.SerialNumber, (p, sd) => new { p = p, sd = sd });
            // Rows with nothing outstanding drop out: NotRPMoney 100 and RPMoney 40 leaves 60 and
            // stays, while 50 and 50 leaves 0 and is excluded.
            var query = joins.OrderBy(x => x.p.CreatedDt).Where(x => x.p.ObjectType == (int)ObjectType.Supplier && x.p.ObjectId == supplierId
                && x.sd.IsCheckoutSupplier == false
                && (x.p.NotRPMoney - x.p.RPMoney) > 0).Select(x =>
                    new VPaymentCheckoutList
                    {
                        Select = false,
                        CheckoutId = x.p.CheckoutId,
                        CreatedDt = x.p.CreatedDt,
                        CreatedUser = x.p.CreatedUser,
                        Summary = x.p.Summary,
                        SerialNumber = x.p.SerialNumber,
                        PaymentCode = x.p.PaymentCode,
                        ProductGuid = x.p.ProductGuid,
                        ProductName = x.p.ProductName,
                        ObjectType = x.p.ObjectType,
                        ObjectId=x.p.ObjectId,
                        NotRPMoney = x.p.NotRPMoney,
                        RPMoney = x.p.RPMoney,
                        TotalMoney = x.p.TotalMoney,
                        Remark = x.p.Remark,
                        CheckState = x.p.CheckState,
                        CheckUser = x.p.CheckUser,
                        CheckDt = x.p.CheckDt,
                        Enabled = x.p.Enabled,
                        BusinessType = x.p.BusinessType,
                    });
            // Sums the full NotRPMoney of the kept rows, not the outstanding difference;
            // DefaultIfEmpty(0) makes an empty result total 0.
            notRPMoney = query.Select(x => x.NotRPMoney).DefaultIfEmpty(0).Sum();
            return query.ToList();
        }
    }
}

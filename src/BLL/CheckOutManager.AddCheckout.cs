/*
 * Creates and edits settlement records in TPaymentCheckout through the Entity Framework context.
 * UpdateRemark opens and disposes its own context. The other two methods work on a context the
 * caller passes in, so their SaveChanges also commits anything the caller left pending on it.
 * AddPaymentCheckout turns one payment order into an already-approved checkout.
 * AddCustomerCheckout builds an unapproved customer checkout for one serial number from its fee
 * rows and stock record. Results come back as ReturnInfo, with -1 on the explicit failure paths.
 */
using ZalbeRio.Common;
using ZalbeRio.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 业务结算管理
    /// </summary>
    public partial class CheckOutManager : BaseManager
    {
        /// <summary>
        /// 更新结算单备注
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <param name="remark"></param>
        /// <returns></returns>
        public static ReturnInfo UpdateRemark(string serialNumber, string remark)
        {
            using (ServiceDBEntities context = new ServiceDBEntities())
            {
                // If several checkouts share the serial number, only the first one found gets the
                // new remark.
                var checkout = context.TPaymentCheckout.FirstOrDefault(c => c.SerialNumber == serialNumber);
                if (checkout == null)
                {
                    return new ReturnInfo(-1, "当前结算单不存在");
                }
                checkout.Remark = remark;
                // The returned code is the row count that SaveChanges reports, not a fixed 1.
                int up=context.SaveChanges();
                return new ReturnInfo(up, "");
            }
        }

        /// <summary>
        /// 生成员工结算报表(维修明细、销售)
        /// </summary>
        /// <param name="context"></param>
        /// <param name="objectType">结算对象（显示为人员）</param>
        /// <param name="orderId">单据编号（主要用于核销）</param>
        /// <returns></returns>
        public static ReturnInfo AddPaymentCheckout(ServiceDBEntities context,ObjectType objectType, int orderId)
        {
            // A missing order is the only early failure; nothing is written in that case.
            var paymentOrder = context.TPaymentOrder.Where(c => c.OrderId == orderId).FirstOrDefault();
            if (paymentOrder == null)
            {
                return new ReturnInfo(-1, "状态不可用");
            }
            // The product line count only feeds the Summary text below.
            var count = context.TPaymentOrderProduct.Where(c => c.OrderId == orderId).Count();
            TPaymentCheckout checkOut;

            checkOut = context.TPaymentCheckout.Create();
            checkOut.RelOrderCode = paymentOrder.PaymentCode;            
            // Product fields are left empty because this checkout follows an order rather than a
            // single machine.
            checkOut.ProductGuid = string.Empty;
            checkOut.SerialNumber = string.Empty;
            checkOut.ProductName = string.Empty;
            checkOut.ObjectType = objectType.GetValue();
            checkOut.ScreenName = paymentOrder.ScreenName;
            checkOut.BusinessType = paymentOrder.BusinessType;
            checkOut.ObjectId = paymentOrder.ObjectId;
            checkOut.OrderId = orderId;
            checkOut.SalerId = paymentOrder.SalerId;
            checkOut.CreatedUser = UserManager.CurrentUser.UserName;
            checkOut.CreatedDt = DateTime.Now;
            checkOut.TotalMoney = 0;
            checkOut.Remark = paymentOrder.Remark;
            if (count > 0)
            {
                // For example, an order summary of X with 3 product lines gives 自动生成的X【共3条记录】.
                checkOut.Summary = "自动生成的" + paymentOrder.Summary + "【共" + count + "条记录】";
            }
            else
            {
                checkOut.Summary = paymentOrder.Summary;
            }
            // The record is created already approved by the current user and flagged as
            // auto-created, unlike the customer checkout below.
            checkOut.CheckState = true;
            checkOut.CheckUser = UserManager.CurrentUser.UserName;
            checkOut.CheckDt = DateTime.Now;
            checkOut.Enabled = true;           
            checkOut.AutoCreate = true;
            context.TPaymentCheckout.Add(checkOut);

            // The count covers every entity written through the shared context, so success is
            // reported only when this insert is the sole pending change.
            int up = context.SaveChanges();
            if (up == 1)
            {
                return new ReturnInfo(1, "");
            }
            else
            {
                return new ReturnInfo(-1, "生成结算单失败");
            }
        }

        /// <summary>
        /// 客户退机，自动生成结算单
        /// </summary>
        /// <param name="context"></param>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public static ReturnInfo AddCustomerCheckout(ServiceDBEntities context, string serialNumber)
        {
            ObjectType objectType = ObjectType.Customer;
            // This runs before any check, so it happens even when the method returns early below.
            DeleteCustomerCheckout(context, objectType, serialNumber);

            // Only fee rows with subject 101 or 201 count. With none, the method reports success
            // and creates nothing.
            List<TFeeOrder> feeRows = context.TFeeOrder.Where(c => c.ObjectType == (int)objectType && c.SerialNumber == serialNumber && (c.SubjectId == 101 || c.SubjectId == 201)).ToList();
            if (feeRows == null || feeRows.Count == 0)
            {
                return new ReturnInfo(1, "");
            }

            // DefaultIfEmpty(0) keeps each sum at zero when only one subject is present. For
            // example, 101 rows of 500 and 300 and a 201 row of 200 give a TotalMoney of 600.
            decimal money = feeRows.Where(c => c.SubjectId == 101).Select(c => c.Total).DefaultIfEmpty(0).Sum();
            decimal priceMoney = feeRows.Where(c => c.SubjectId == 201).Select(c => c.Total).DefaultIfEmpty(0).Sum();

            var product = context.TStockDetails.Where(c => c.SerialNumber == serialNumber).FirstOrDefault();
            if (product == null)
            {
                // The stock record supplies the product and customer, so a missing one stops the
                // method with -1.
                return new ReturnInfo(-1, "当前机器尚未入库，无法自动生成往来账款");
            }

            try
            {
                TPaymentCheckout checkOut = context.TPaymentCheckout.Create();

                checkOut.CreatedDt = DateTime.Now;
                checkOut.CreatedUser = UserManager.CurrentUser.UserName;
                checkOut.Summary = GetSummary(product.CustomerReturnType, feeRows.Count);
                checkOut.SerialNumber = serialNumber;
                checkOut.RelOrderCode = string.Empty;
                checkOut.ProductGuid = product.ProductGuid;
                checkOut.ProductName = product.ProductName;
                checkOut.ObjectType = objectType.GetValue();
                checkOut.BusinessType = -1;
                checkOut.ObjectId = product.CustomerId;
                checkOut.TotalMoney = money - priceMoney;
                checkOut.RPMoney = 0;
                checkOut.RYMoney = 0;
                checkOut.ScreenName = string.Empty;
                // Customer checkouts start unapproved, with OrderId 0 and BusinessType -1.
                checkOut.CheckState = false;
                checkOut.CheckUser = string.Empty;
                checkOut.CheckDt = null;
                checkOut.Enabled = true;
                checkOut.AutoCreate = false;
                checkOut.OrderId = 0;

                context.TPaymentCheckout.Add(checkOut);
                int up = context.SaveChanges();
                return new ReturnInfo(up, "");

            }
            catch (System.Data.Entity.Infrastructure.DbUpdateException ex)
            {
                return new ReturnInfo(-1, ex.Message);
            }
            catch (Exception e)
            {
                return new ReturnInfo(-1, e.Message);
            }
        }
    }
}

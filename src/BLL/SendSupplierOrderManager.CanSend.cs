/*
 * Provides read-only lookups over customer-return and send-supplier order data.
 * GetCanSendSupplierList narrows CustomerReturnOrderManager.ListTable to returned items that are
 * ready to go back to a supplier, can further narrow them by a search string, sorts them by
 * OrderDt and converts them through CustomerReturnOrderManager.GetOrderDetails. The other methods
 * each return the first matching row or null.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.Entity;
using ZalbeRio.Common;
using ZalbeRio.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using ZalbeRio.BLL;

namespace ZalbeRio.BLL
{
    public partial class SendSupplierOrderManager : BaseOrderManager
    {

        /// <summary>
        /// 获取要能返回给供应商的商品列表
        /// 返回列表只包括商品，不包括订单
        /// </summary>
        public static List<VOrderDetails> GetCanSendSupplierList(string search, string columnName = "")
        {
            
            // Keeps rows that are checked, have stock above zero, are marked for repair, are in
            // the CustomerReturnOrderCheck state and come from the CustomerReturn product stream;
            // the two Where calls combine as one AND filter.
            var ordertable = CustomerReturnOrderManager.ListTable.Where(x => x.CheckState == true && x.StockQuantity > 0 && x.IsRepair == true&&x.CustomerReturnState==(int)RepairState.CustomerReturnOrderCheck).Where(x => x.ProductStream == (int)ProductStream.CustomerReturn);

            if (search.HasValue())
            {
                // A row is kept if any one of these columns contains the search text.
                ordertable = ordertable.Where(x => x.ProductGuid.Contains(search) || x.ProductName.Contains(search)
                    || x.OrderCode.Contains(search) || x.InvoiceNo.Contains(search) || x.CustomerMobile.Contains(search) || x.CustomerName.Contains(search)
                    || x.CustomerQQ.Contains(search) || x.CustomerTypeName.Contains(search) || x.CustomerUser.Contains(search) || x.ModelName.Contains(search)
                    || x.ColorName.Contains(search) || x.BrandName.Contains(search) || x.BarCode.Contains(search) || x.OrderUser.Contains(search)
                    || x.ProductProblems.Contains(search) || x.ProductAddend.Contains(search) || x.Remark.Contains(search));
            }
            // ToList runs the query once, in ascending OrderDt order, before the rows are
            // converted into detail items.
            var mordertable = ordertable.OrderBy(x => x.OrderDt).ToList();
            var result = CustomerReturnOrderManager.GetOrderDetails(mordertable);
            return result;
        }

        /// <summary>
        /// 获取商品详情
        /// </summary>
        public static VCustomerReturnOrderList GetProductByGuidOrBarCode(string value)
        {
            var result = CustomerReturnOrderManager.ListTable;
            VCustomerReturnOrderList fCustomerReturnList = null;
            // Null, empty or whitespace input returns null before any filter is applied.
            if (string.IsNullOrWhiteSpace(value)) return null; 
            // Matches on either barcode or product GUID; with several matches and no ordering,
            // which row FirstOrDefault returns is unspecified.
            result = result.Where(c => c.BarCode == value || c.ProductGuid == value);
            fCustomerReturnList = result.FirstOrDefault();
            return fCustomerReturnList;
        }

        public static VSendSupplierOrderList GetSendSupplierOrderItem(int orderId)
        {
            var result = ListTable;
            // An orderId of 0 returns null before any filter is applied.
            if (orderId == 0) return null; 
            result = result.Where(c => c.OrderId == orderId);
            return result.FirstOrDefault();
        }

        /// <summary>
        /// 获得明细项目
        /// </summary> 
        public static VOrderDetails GetDetailByProductGuid(string productGuid)
        {
            // Returns null when no detail row has this product GUID.
            return DetailsTable.Where(o => o.ProductGuid == productGuid).FirstOrDefault();
        }
    }

}

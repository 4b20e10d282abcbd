/*
 * Counts in-stock products by stream and product name.
 */
using System.Collections.Generic;
using System.Linq;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    public static partial class StockManager
    {
        /// <summary>
        /// 在库统计：在库产品（StockQuantity > 0）按环节和产品名称汇总数量
        /// </summary>
        public static List<VStockSummary> GetStockSummary(int? shopId, string searchValue)
        {
            // Only rows with StockQuantity above zero count; a null shopId takes every shop.
            IQueryable<TStockDetails> qry = DbContextHelper.InsDbContext.TStockDetails.Where(s => s.StockQuantity > 0);
            if (shopId != null)
                qry = qry.Where(s => s.ShopId == shopId);
            if (!string.IsNullOrWhiteSpace(searchValue))
                qry = qry.Where(s => s.ProductName.Contains(searchValue) || s.ProductGuid.Contains(searchValue) || s.SerialNumber.Contains(searchValue));
            // Grouping and summing run in SQL, and the stream names are mapped after ToList
            // because GetName cannot be translated. Example: two rows of one product in stream 20,
            // with quantities 1 and 2, give a single row of 3 under the SendSupplier name.
            return qry.GroupBy(s => new { s.ProductStream, s.ProductName })
                .Select(g => new { g.Key.ProductStream, g.Key.ProductName, Quantity = g.Sum(s => s.StockQuantity) })
                .OrderBy(g => g.ProductStream).ThenBy(g => g.ProductName).ToList()
                .Select(g => new VStockSummary { StreamName = ((ProductStream)g.ProductStream).GetName(), ProductName = g.ProductName, Quantity = g.Quantity }).ToList();
        }
    }
}

/*
 * Holds one row of stock totals: a quantity per stream name and product.
 */
namespace ZalbeRio.BLL
{
    /// <summary>
    /// 在库统计行
    /// </summary>
    public partial class VStockSummary
    {
        public string StreamName { get; set; }
        public string ProductName { get; set; }
        public int Quantity { get; set; }
    }
}

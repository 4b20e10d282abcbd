/*
 * Lists online-shop returns. GetQueryList is asked for page 1 with int.MaxValue rows so every
 * match comes back, its totals are discarded, and only rows with a non-empty CustomerWebId or
 * CustomerWebType are kept.
 */
using System.Collections.Generic;
using System.Linq;

namespace ZalbeRio.BLL
{
    public partial class CustomerReturnOrderManager : BaseOrderManager
    {
        /// <summary>
        /// 在线单：客户返件单中填了网店（CustomerWebType）或网单号（CustomerWebId）的产品明细
        /// </summary>
        public static List<VCustomerReturnOrderList> GetWebOrderList(WCustomerReturnOrder item, string searchValue)
        {
            int totalCount, totalQuantity;
            decimal totalMoney;
            return GetQueryList(item, searchValue, 1, int.MaxValue, out totalCount, out totalQuantity, out totalMoney)
                .Where(k => !string.IsNullOrEmpty(k.CustomerWebId) || !string.IsNullOrEmpty(k.CustomerWebType)).ToList();
        }
    }
}

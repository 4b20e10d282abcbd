/*
 * Defines the integer codes stored in stock and order columns. Each code carries a ListItem with
 * the same value and a display name, which GetName reads for messages and summaries. ProductStream
 * and RepairState share the tens digit for each stage: SendSupplier (20) pairs with
 * SendSupplierOrder (20) and its checked form 29. The order managers rely on this pairing when
 * they compare a stock row's stream and state columns.
 */
using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 产品流向（TStockDetails.ProductStream）
    /// </summary>
    public enum ProductStream
    {
        [ListItem(0, "未知")]
        Unknow = 0,
        [ListItem(10, "客户返件")]
        CustomerReturn = 10,
        [ListItem(20, "送厂返修")]
        SendSupplier = 20,
        [ListItem(30, "工厂返件")]
        SupplierReturn = 30,
        [ListItem(40, "客户收件")]
        SendCustomer = 40,
        [ListItem(50, "互换件")]
        Exchange = 50,
        [ListItem(60, "出库")]
        OutStock = 60,
        [ListItem(70, "维修出库")]
        OutForService = 70,
        [ListItem(80, "维修入库")]
        InFromService = 80,
    }

    /// <summary>
    /// 返修状态：各环节开单为 x0，审核为 x9（TStockDetails 的 CustomerReturnState、SendSupplierState、SupplierReturnState、SendCustomerState）
    /// </summary>
    public enum RepairState
    {
        [ListItem(0, "未知")]
        Unknow = 0,
        [ListItem(1, "无")]
        Nothing = 1,
        /// <summary>
        /// A customer-return order counts as checked only at 19, and adding a send-to-supplier
        /// order requires exactly that value.
        /// </summary>
        [ListItem(10, "客户返件")]
        CustomerReturnOrder = 10,
        [ListItem(19, "客户返件已审核")]
        CustomerReturnOrderCheck = 19,
        [ListItem(20, "送厂返修")]
        SendSupplierOrder = 20,
        [ListItem(29, "送厂返修已审核")]
        SendSupplierOrderCheck = 29,
        [ListItem(30, "工厂返件")]
        SupplierReturnOrder = 30,
        [ListItem(39, "工厂返件已审核")]
        SupplierReturnOrderCheck = 39,
        [ListItem(40, "客户收件")]
        SendCustomerOrder = 40,
        [ListItem(49, "客户收件已审核")]
        SendCustomerOrderCheck = 49,
    }

    /// <summary>
    /// 审核状态（查询条件：0 未审核，1 审核通过，2 审核不通过）
    /// </summary>
    public enum CheckState
    {
        [ListItem(0, "未审核")]
        NotCheck = 0,
        [ListItem(1, "审核通过")]
        Success = 1,
        [ListItem(2, "审核不通过")]
        Fail = 2,
        [ListItem(3, "审核通过")]
        CheckYes = 3,
        [ListItem(4, "审核不通过")]
        CheckNo = 4,
    }

    /// <summary>
    /// 返修处理方式
    /// </summary>
    public enum OrderReturnType
    {
        [ListItem(1, "维修")]
        Repaired = 1,
        [ListItem(2, "换新")]
        Changed = 2,
        [ListItem(3, "放弃维修")]
        GiveUp = 3,
        [ListItem(4, "退货")]
        Return = 4,
    }

    /// <summary>
    /// 结算对象类别
    /// </summary>
    public enum ObjectType
    {
        /// <summary>
        /// SaveProduct picks Supplier for the two supplier-side order types and Customer for all
        /// others, and writes the value into fee and shipping rows.
        /// </summary>
        [ListItem(2, "客户")]
        Customer = 2,
        [ListItem(4, "供应商")]
        Supplier = 4,
    }
}

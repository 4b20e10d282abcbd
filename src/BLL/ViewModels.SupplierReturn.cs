/*
 * Declares two data rows: a product's identity shown under Chinese display names, and a
 * stream-state record whose creation time may be null.
 */
using System;
using System.ComponentModel;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 工厂返件：换新时厂家给的新产品（存入 TSupplierReturnExchangeProduct）
    /// </summary>
    public partial class VSupplierReturnExchange
    {
        /// <summary>
        /// DisplayName gives the caption that ComponentModel-based binding shows in place of the
        /// property name.
        /// </summary>
        [DisplayName("新产品编号")]
        public string ProductGuid { get; set; }
        [DisplayName("条形码")]
        public string BarCode { get; set; }
        [DisplayName("产品名称")]
        public string ProductName { get; set; }
    }

    /// <summary>
    /// 产品流转记录（TStreamStateRecord）
    /// </summary>
    public partial class VStreamStateRecord
    {
        public int ProductStream { get; set; }
        public int RepairState { get; set; }
        public string Remark { get; set; }
        public string CreatedUser { get; set; }
        public DateTime? CreatedDt { get; set; }
    }
}

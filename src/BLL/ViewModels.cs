/*
 * Declares plain data classes for order screens, with no behaviour of their own. V-prefixed
 * classes are header, detail and flat list rows for CRK, customer-return, send-customer,
 * send-supplier, supplier-return, payment-checkout and shipping orders. W-prefixed classes hold
 * criteria such as date and money bounds, id lists and match strings. VOrderDetails carries the
 * per-item columns and four classes derive from it, while the supplier-return header and criteria
 * classes reuse the send-supplier ones. Every class is partial.
 */
using System;
using System.Collections.Generic;

namespace ZalbeRio.BLL
{
    public partial class VCRKOrder
    {
        /// <summary>
        /// One header record per CRK order, keyed by the int OrderId, with the string OrderGuid
        /// beside it; VCRKOrderDetails rows also carry an OrderId, inherited from VOrderDetails.
        /// </summary>
        public int CRK { get; set; }
        /// <summary>
        /// CRKType is int? while CRK is a required int, so a header can hold a CRK value with no
        /// type set.
        /// </summary>
        public int? CRKType { get; set; }
        public DateTime? CheckDt { get; set; }
        /// <summary>
        /// CheckState is bool? and so has three values; null is distinct from false, so code that
        /// filters or shows it must handle HasValue separately, and CheckDt and CheckUser may
        /// likewise be null.
        /// </summary>
        public bool? CheckState { get; set; }
        public string CheckUser { get; set; }
        public DateTime? CreatedDt { get; set; }
        public string CreatedUser { get; set; }
        public string OrderCode { get; set; }
        public DateTime? OrderDt { get; set; }
        public string OrderGuid { get; set; }
        public int OrderId { get; set; }
        public string OrderType { get; set; }
        public string OrderUser { get; set; }
        public string Remark { get; set; }
        public int ShopId { get; set; }
        /// <summary>
        /// TotalMoney and TotalQuantity are stored values on the header; nothing in this class sums
        /// them from detail rows, so they keep whatever was last assigned.
        /// </summary>
        public decimal TotalMoney { get; set; }
        public int TotalQuantity { get; set; }
        public DateTime? UpdatedDt { get; set; }
        public string UpdatedUser { get; set; }
        public int WarehouseId { get; set; }
        public string WarehouseName { get; set; }
    }

    public partial class VCRKOrderDetails : VOrderDetails
    {
    }

    public partial class VCRKOrderList : VOrderDetails
    {
        /// <summary>
        /// Every VOrderDetails member is inherited and these header columns are added, so one row
        /// describes an item together with its order; the header total is named OrderTotalMoney,
        /// which keeps it apart from the item-level TotalMoney inherited from VOrderDetails.
        /// </summary>
        public int CRK { get; set; }
        public DateTime? CheckDt { get; set; }
        public bool? CheckState { get; set; }
        public string CheckUser { get; set; }
        public string OrderCode { get; set; }
        public DateTime? OrderDt { get; set; }
        public string OrderGuid { get; set; }
        public decimal OrderTotalMoney { get; set; }
        public string OrderUser { get; set; }
        public string Remark { get; set; }
        public int TotalQuantity { get; set; }
        public string WarehouseName { get; set; }
    }

    public partial class VCustomerReturnOrder
    {
        /// <summary>
        /// Header of a customer-return order with customer contact columns copied onto it; unlike
        /// VCRKOrder it has no CRK, CRKType or OrderGuid, and its total is named RealTotalMoney.
        /// </summary>
        public DateTime? CheckDt { get; set; }
        public bool? CheckState { get; set; }
        public string CheckUser { get; set; }
        public DateTime? CreatedDt { get; set; }
        public string CreatedUser { get; set; }
        public string CustomerAddress { get; set; }
        /// <summary>
        /// CustomerId is a required int, so an unassigned header reads 0, while the customer text
        /// columns default to null.
        /// </summary>
        public int CustomerId { get; set; }
        public string CustomerMobile { get; set; }
        public string CustomerName { get; set; }
        public string CustomerUser { get; set; }
        public string CustomerWebId { get; set; }
        public string CustomerWebType { get; set; }
        public string OrderCode { get; set; }
        public DateTime? OrderDt { get; set; }
        public int OrderId { get; set; }
        public string OrderUser { get; set; }
        public decimal RealTotalMoney { get; set; }
        public string Remark { get; set; }
        public int ShopId { get; set; }
        public int TotalQuantity { get; set; }
        public DateTime? UpdatedDt { get; set; }
        public string UpdatedUser { get; set; }
        public int WarehouseId { get; set; }
        public string WarehouseName { get; set; }
    }

    public partial class VCustomerReturnOrderList
    {
        /// <summary>
        /// Flat list row for a returned item with order, customer and catalogue columns; it does
        /// not derive from VOrderDetails, so the columns it shares with that class are declared
        /// separately and a change there does not reach this class.
        /// </summary>
        public int? AreaId { get; set; }
        public string AreaName { get; set; }
        public string BarCode { get; set; }
        public string BrandName { get; set; }
        public int? CRKType { get; set; }
        public int? CategoryId { get; set; }
        public string CategoryName { get; set; }
        public bool? CheckState { get; set; }
        public string CustomerMobile { get; set; }
        public string CustomerName { get; set; }
        public string CustomerQQ { get; set; }
        /// <summary>
        /// The row carries four separate int states (CustomerReturnState, SendCustomerState,
        /// SendSupplierState and SupplierReturnState), and no enum type in this file constrains
        /// their values; StateName is a separate string beside them.
        /// </summary>
        public int CustomerReturnState { get; set; }
        public string CustomerSourceName { get; set; }
        public string CustomerTel { get; set; }
        public string CustomerTypeName { get; set; }
        public string CustomerWebId { get; set; }
        public string CustomerWebType { get; set; }
        /// <summary>
        /// IsRemind and IsRepair are non-nullable, so a row always reads true or false, while
        /// RemindDt is DateTime? and may be null even when IsRemind is true.
        /// </summary>
        public bool IsRemind { get; set; }
        public bool IsRepair { get; set; }
        public string ModelName { get; set; }
        public string OrderCode { get; set; }
        public DateTime? OrderDt { get; set; }
        public int OrderId { get; set; }
        public string OrderUser { get; set; }
        public string ProductAddend { get; set; }
        public string ProductConfig { get; set; }
        public string ProductGuid { get; set; }
        public string ProductName { get; set; }
        public string ProductProblems { get; set; }
        public int ProductStream { get; set; }
        public int Quantity { get; set; }
        public DateTime? RemindDt { get; set; }
        public int SendCustomerState { get; set; }
        public int SendSupplierState { get; set; }
        public int ShopId { get; set; }
        public string StateName { get; set; }
        public int StockQuantity { get; set; }
        public int SupplierId { get; set; }
        public decimal TotalMoney { get; set; }
        public string WarehouseName { get; set; }
        public string ColorName { get; set; }
        public int CustomerId { get; set; }
        public string CustomerUser { get; set; }
        public string InvoiceNo { get; set; }
        public string Remark { get; set; }
        public string SerialNumber { get; set; }
        public int StockDetailsId { get; set; }
        public int SupplierReturnState { get; set; }
    }

    public partial class VOrderDetails
    {
        /// <summary>
        /// Shared per-item columns; VCRKOrderDetails, VCRKOrderList, VSendCustomerOrderDetails and
        /// VSupplierReturnOrderDetails all derive from this class, so a member added, renamed or
        /// removed here changes all four.
        /// </summary>
        public string BarCode { get; set; }
        /// <summary>
        /// The catalogue ids BrandId, ColorId, ModelId, ProductId, ReceiveModeId and WarrantyId are
        /// int?, so an item can lack any of them, and the name string beside each is held
        /// independently of its id.
        /// </summary>
        public int? BrandId { get; set; }
        public string BrandName { get; set; }
        public DateTime? BuyDt { get; set; }
        public int? CRKType { get; set; }
        public int? ColorId { get; set; }
        public string ColorName { get; set; }
        public DateTime? CreatedDt { get; set; }
        public string CreatedUser { get; set; }
        public string CustomerFeedbackContent { get; set; }
        /// <summary>
        /// CustomerId, ShopId, SupplierId, WarehouseId and StockDetailsId are required ints, so an
        /// unset one reads 0 rather than null.
        /// </summary>
        public int CustomerId { get; set; }
        public string CustomerName { get; set; }
        public int CustomerReturnState { get; set; }
        public int CustomerReturnType { get; set; }
        public int DetailsId { get; set; }
        public int DetailsIndex { get; set; }
        public string InvoiceNo { get; set; }
        public bool IsRemind { get; set; }
        public bool IsRepair { get; set; }
        public int? ModelId { get; set; }
        public string ModelName { get; set; }
        public int OrderId { get; set; }
        /// <summary>
        /// PreOfferPrice, Price and TotalMoney are separate decimals, and nothing here computes
        /// TotalMoney from Price and Quantity; a row with Price 10 and Quantity 3 holds whatever
        /// TotalMoney was assigned.
        /// </summary>
        public decimal PreOfferPrice { get; set; }
        public decimal Price { get; set; }
        public string ProductAddend { get; set; }
        public string ProductConfig { get; set; }
        public string ProductGuid { get; set; }
        public int? ProductId { get; set; }
        public string ProductName { get; set; }
        public string ProductProblems { get; set; }
        public int ProductStream { get; set; }
        public int Quantity { get; set; }
        public DateTime? ReceiveDt { get; set; }
        public int? ReceiveModeId { get; set; }
        public string ReceiveModeName { get; set; }
        public string ReceiveUser { get; set; }
        public string RecevieRemark { get; set; }
        public DateTime? RemindDt { get; set; }
        public string RepairUser { get; set; }
        public DateTime? SaleDt { get; set; }
        /// <summary>
        /// Each send stage has a state int and a remark string; the supplier-return stage has a
        /// state, a type and a remark, and the customer-return stage has state and type ints.
        /// </summary>
        public string SendCustomerRemark { get; set; }
        public int SendCustomerState { get; set; }
        public string SendSupplierRemark { get; set; }
        public int SendSupplierState { get; set; }
        public string SerialNumber { get; set; }
        public string ServiceLevel { get; set; }
        public int ShopId { get; set; }
        public int StockDetailsId { get; set; }
        public int StockQuantity { get; set; }
        public int SupplierId { get; set; }
        public string SupplierName { get; set; }
        public string SupplierReturnRemark { get; set; }
        public int SupplierReturnState { get; set; }
        public int SupplierReturnType { get; set; }
        public decimal TotalMoney { get; set; }
        public DateTime? UpdatedDt { get; set; }
        public string UpdatedUser { get; set; }
        public int WarehouseId { get; set; }
        public int? WarrantyId { get; set; }
        public string WarrantyName { get; set; }
    }

    public partial class VPaymentCheckoutList
    {
        /// <summary>
        /// Checkout list row; the ObjectType, ObjectId, ObjectCode and ObjectName group names what
        /// the entry concerns through generic columns, and BusinessType is a further int
        /// classifier.
        /// </summary>
        public int BusinessType { get; set; }
        public DateTime? CheckDt { get; set; }
        public bool? CheckState { get; set; }
        public string CheckUser { get; set; }
        public int CheckoutId { get; set; }
        public DateTime? CreatedDt { get; set; }
        public string CreatedUser { get; set; }
        public bool Enabled { get; set; }
        /// <summary>
        /// NotRPMoney, RPMoney and TotalMoney are independent decimals; the class does not require
        /// the first two to add up to the third.
        /// </summary>
        public decimal NotRPMoney { get; set; }
        public string ObjectCode { get; set; }
        public int ObjectId { get; set; }
        public string ObjectName { get; set; }
        public int ObjectType { get; set; }
        public string PaymentCode { get; set; }
        public string ProductGuid { get; set; }
        public string ProductName { get; set; }
        public decimal RPMoney { get; set; }
        public string Remark { get; set; }
        /// <summary>
        /// Select is a writable bool held on each row, separate from Enabled and from the
        /// three-valued CheckState.
        /// </summary>
        public bool Select { get; set; }
        public string SerialNumber { get; set; }
        public string Summary { get; set; }
        public decimal TotalMoney { get; set; }
    }

    public partial class VSendCustomerOrder
    {
        /// <summary>
        /// Header of a send-customer order; like VCRKOrder it has CRK and OrderGuid, but it carries
        /// customer contact columns and no warehouse columns.
        /// </summary>
        public int CRK { get; set; }
        public DateTime? CheckDt { get; set; }
        public bool? CheckState { get; set; }
        public string CheckUser { get; set; }
        public DateTime? CreatedDt { get; set; }
        public string CreatedUser { get; set; }
        public string CustomerAddress { get; set; }
        public int CustomerId { get; set; }
        public string CustomerMobile { get; set; }
        public string CustomerName { get; set; }
        public string CustomerUser { get; set; }
        public string CustomerWebId { get; set; }
        public string CustomerWebType { get; set; }
        public string OrderCode { get; set; }
        public DateTime? OrderDt { get; set; }
        public string OrderGuid { get; set; }
        public int OrderId { get; set; }
        public string OrderUser { get; set; }
        public string Remark { get; set; }
        public int ShopId { get; set; }
        public decimal TotalMoney { get; set; }
        public int TotalQuantity { get; set; }
        public DateTime? UpdatedDt { get; set; }
        public string UpdatedUser { get; set; }
    }

    public partial class VSendCustomerOrderDetails : VOrderDetails
    {
    }

    public partial class VSendCustomerOrderList
    {
        /// <summary>
        /// Flat list row that does not derive from VOrderDetails; it holds CustomerWebNo, matching
        /// the criterion of that name on WSendCustomerOrder, whereas the order headers hold
        /// CustomerWebId and CustomerWebType.
        /// </summary>
        public string ProductGuid { get; set; }
        public int SendSupplierState { get; set; }
        public int? AreaId { get; set; }
        public string BarCode { get; set; }
        public string BrandName { get; set; }
        public int? CategoryId { get; set; }
        public bool? CheckState { get; set; }
        public string CustomerMobile { get; set; }
        public string CustomerName { get; set; }
        public string CustomerQQ { get; set; }
        public string CustomerTel { get; set; }
        public string CustomerWebNo { get; set; }
        public string ModelName { get; set; }
        public string OrderCode { get; set; }
        public DateTime? OrderDt { get; set; }
        public int OrderId { get; set; }
        public string OrderUser { get; set; }
        public string ProductName { get; set; }
        public int ProductStream { get; set; }
        public int Quantity { get; set; }
        public int ShopId { get; set; }
        public decimal TotalMoney { get; set; }
    }

    public partial class VSendSupplierOrder
    {
        /// <summary>
        /// Header of a send-supplier order with supplier contact columns; VSupplierReturnOrder
        /// derives from it with no members of its own, so both headers share this shape and a
        /// member added here reaches both.
        /// </summary>
        public int CRK { get; set; }
        public DateTime? CheckDt { get; set; }
        public bool? CheckState { get; set; }
        public string CheckUser { get; set; }
        public DateTime? CreatedDt { get; set; }
        public string CreatedUser { get; set; }
        public string OrderCode { get; set; }
        public DateTime? OrderDt { get; set; }
        public string OrderGuid { get; set; }
        public int OrderId { get; set; }
        public string OrderUser { get; set; }
        public string Remark { get; set; }
        public int ShopId { get; set; }
        public string SupplierAddress { get; set; }
        public int SupplierId { get; set; }
        public string SupplierMobile { get; set; }
        public string SupplierName { get; set; }
        public string SupplierUser { get; set; }
        public decimal TotalMoney { get; set; }
        public int TotalQuantity { get; set; }
        public DateTime? UpdatedDt { get; set; }
        public string UpdatedUser { get; set; }
    }

    public partial class VSendSupplierOrderList
    {
        /// <summary>
        /// List row holding both SendSupplierState and SupplierReturnState, so one row can show an
        /// item's send and return states together; SupplierId is a required int that reads 0 when
        /// unset.
        /// </summary>
        public string BarCode { get; set; }
        public string ProductGuid { get; set; }
        public int? AreaId { get; set; }
        public string BrandName { get; set; }
        public int? CategoryId { get; set; }
        public bool? CheckState { get; set; }
        public string ModelName { get; set; }
        public string OrderCode { get; set; }
        public DateTime? OrderDt { get; set; }
        public int OrderId { get; set; }
        public string OrderUser { get; set; }
        public string ProductName { get; set; }
        public int ProductStream { get; set; }
        public int Quantity { get; set; }
        public int SendSupplierState { get; set; }
        public int ShopId { get; set; }
        public string SupplierName { get; set; }
        public int SupplierReturnState { get; set; }
        public decimal TotalMoney { get; set; }
        public int SupplierId { get; set; }
    }

    public partial class VShippingOrder
    {
        /// <summary>
        /// Shipping row with ShipCompany and ShipNo strings, a ShipMoney decimal that defaults to
        /// 0, and a ShipDt that may be null.
        /// </summary>
        public int ShipId { get; set; }
        public string ShipCompany { get; set; }
        public string ShipNo { get; set; }
        public decimal ShipMoney { get; set; }
        public DateTime? ShipDt { get; set; }
        public string Remark { get; set; }
    }

    public partial class VSupplierReturnOrder : VSendSupplierOrder
    {
    }

    public partial class VSupplierReturnOrderDetails : VOrderDetails
    {
    }

    public partial class VSupplierReturnOrderList
    {
        /// <summary>
        /// Supplier-return list row; unlike VSendSupplierOrderList it has SerialNumber but no
        /// SupplierId and no state columns.
        /// </summary>
        public int? AreaId { get; set; }
        public string BarCode { get; set; }
        public string BrandName { get; set; }
        public int? CategoryId { get; set; }
        public bool? CheckState { get; set; }
        public string ModelName { get; set; }
        public string OrderCode { get; set; }
        public DateTime? OrderDt { get; set; }
        public int OrderId { get; set; }
        public string OrderUser { get; set; }
        public string ProductGuid { get; set; }
        public string ProductName { get; set; }
        public int ProductStream { get; set; }
        public int Quantity { get; set; }
        public string SerialNumber { get; set; }
        public int ShopId { get; set; }
        public string SupplierName { get; set; }
        public decimal TotalMoney { get; set; }
    }

    public partial class WCRKOrder
    {
        /// <summary>
        /// ShopId is a list, so criteria can name several shops;
        /// UserManager.GetCurrentUserViewShopIdList returns a List&lt;int&gt; of exactly this form.
        /// </summary>
        public List<int> ShopId { get; set; }
        /// <summary>
        /// Both date bounds are optional; DateTimeHelper.GetStartTime and GetEndDateTime turn a
        /// chosen day into its 00:00:00 and 23:59:59, which suits an inclusive start and end.
        /// </summary>
        public DateTime? OrderDtStart { get; set; }
        public DateTime? OrderDtEnd { get; set; }
        public string WarehouseName { get; set; }
        public string OrderUser { get; set; }
        public string ProductName { get; set; }
        public string BarCode { get; set; }
        public string BrandName { get; set; }
        public string ModelName { get; set; }
        /// <summary>
        /// CheckState is int? here but bool? on the order rows, so a value must be converted before
        /// it can be compared with a row.
        /// </summary>
        public int? CheckState { get; set; }
    }

    public partial class WCheckout
    {
        /// <summary>
        /// Either money bound may be null on its own, so criteria can hold a lower bound, an upper
        /// bound, both or neither.
        /// </summary>
        public decimal? MinTotalMoney { get; set; }
        public decimal? MaxTotalMoney { get; set; }
        public string ObjectName { get; set; }
    }

    public partial class WCustomerReturnOrder
    {
        /// <summary>
        /// Criteria for customer-return orders, the largest set in this file, mixing text matches,
        /// an optional date range, id lists and nullable flags.
        /// </summary>
        public string OrderCode { get; set; }
        public DateTime? OrderDtStart { get; set; }
        public DateTime? OrderDtEnd { get; set; }
        public string CustomerName { get; set; }
        public string CustomerTel { get; set; }
        public string CustomerQQ { get; set; }
        public string CustomerWebNo { get; set; }
        public string WarehouseName { get; set; }
        public string OrderUser { get; set; }
        public string ProductGuid { get; set; }
        public string ProductName { get; set; }
        public string BarCode { get; set; }
        public string BrandName { get; set; }
        public string ModelName { get; set; }
        /// <summary>
        /// SupplierId is a required int, so unset criteria read 0 rather than null.
        /// </summary>
        public int SupplierId { get; set; }
        public int? CRKType { get; set; }
        public int? StreamType { get; set; }
        /// <summary>
        /// The CategoryId and AreaId lists have no initializer, so they stay null until assigned.
        /// </summary>
        public List<int> CategoryId { get; set; }
        public List<int> AreaId { get; set; }
        public int? CheckState { get; set; }
        public bool? IsRemind { get; set; }
        public int RemindHours { get; set; }
        /// <summary>
        /// ShopId here is a single int?, unlike the List&lt;int&gt; ShopId on WCRKOrder,
        /// WSendCustomerOrder and WSendSupplierOrder.
        /// </summary>
        public int? ShopId { get; set; }
        public string StateName { get; set; }
        public bool? IsRepair { get; set; }
        public bool? IsSend { get; set; }
        public bool? IsGet { get; set; }
        public string Search { get; set; }
    }

    public partial class WSendCustomerOrder
    {
        /// <summary>
        /// Criteria for send-customer orders; like WCustomerReturnOrder it has StreamType and
        /// list-valued CategoryId and AreaId, but its ShopId is a list and it has no warehouse
        /// field.
        /// </summary>
        public List<int> ShopId { get; set; }
        public string OrderCode { get; set; }
        public DateTime? OrderDtStart { get; set; }
        public DateTime? OrderDtEnd { get; set; }
        public string CustomerName { get; set; }
        public string CustomerTel { get; set; }
        public string CustomerQQ { get; set; }
        public string CustomerWebNo { get; set; }
        public string OrderUser { get; set; }
        public string ProductGuid { get; set; }
        public string ProductName { get; set; }
        public string BarCode { get; set; }
        public string BrandName { get; set; }
        public string ModelName { get; set; }
        public int? StreamType { get; set; }
        public List<int> CategoryId { get; set; }
        public List<int> AreaId { get; set; }
        public int? CheckState { get; set; }
    }

    public partial class WSendSupplierOrder
    {
        /// <summary>
        /// Criteria for send-supplier orders; WSupplierReturnOrder derives from it with no members
        /// of its own, so it shares every member, including IsReturn and IsGet.
        /// </summary>
        public List<int> ShopId { get; set; }
        public string OrderCode { get; set; }
        public DateTime? OrderDtStart { get; set; }
        public DateTime? OrderDtEnd { get; set; }
        public List<int> CategoryId { get; set; }
        public List<int> AreaId { get; set; }
        public string SupplierName { get; set; }
        public string OrderUser { get; set; }
        public string ProductGuid { get; set; }
        public string ProductName { get; set; }
        public string BarCode { get; set; }
        public string BrandName { get; set; }
        public string ModelName { get; set; }
        public int? CheckState { get; set; }
        /// <summary>
        /// IsReturn and IsGet are bool?, so criteria can leave either one unset as null.
        /// </summary>
        public bool? IsReturn { get; set; }
        public bool? IsGet { get; set; }
    }

    public partial class WSupplierReturnOrder : WSendSupplierOrder
    {
    }
}

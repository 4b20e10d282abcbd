/*
 * Entity classes for the service database, each with one property marked [Key] through data
 * annotations. Nullable properties can hold no value, such as an unset date or a check state that
 * is neither true nor false. Plain int, bool and decimal properties start at 0 or false on a new
 * object. The classes are declared partial, and the customer return and send orders get extra
 * properties from separate declarations. The forms read and write these objects through the shared
 * context and the order managers.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ZalbeRio.Data
{
    public partial class TCRKOrder
    {
        /// <summary>
        /// [Key] marks OrderId as the primary key Entity Framework uses to find and update the row.
        /// </summary>
        [Key]
        public int OrderId { get; set; }
        public int CRK { get; set; }
        public int? CRKType { get; set; }
        /// <summary>
        /// CheckDt and CheckState are nullable, so an order can exist with no check time and a
        /// check state that is neither true nor false.
        /// </summary>
        public DateTime? CheckDt { get; set; }
        public bool? CheckState { get; set; }
        public string CheckUser { get; set; }
        public DateTime? CreatedDt { get; set; }
        public string CreatedUser { get; set; }
        public string OrderCode { get; set; }
        public DateTime? OrderDt { get; set; }
        public string OrderGuid { get; set; }
        public string OrderType { get; set; }
        public string OrderUser { get; set; }
        public string Remark { get; set; }
        public int ShopId { get; set; }
        /// <summary>
        /// Money totals use decimal, so sums keep exact cents rather than binary fractions.
        /// </summary>
        public decimal TotalMoney { get; set; }
        public int TotalQuantity { get; set; }
        public DateTime? UpdatedDt { get; set; }
        public string UpdatedUser { get; set; }
        public int WarehouseId { get; set; }
        public string WarehouseName { get; set; }
        public string CWCode { get; set; }
        public int StockId { get; set; }
    }

    public partial class TCRKOrderDetails
    {
        /// <summary>
        /// Primary key of the detail row, separate from the OrderId it also stores.
        /// </summary>
        [Key]
        public int DetailsId { get; set; }
        public int DetailsIndex { get; set; }
        public int OrderId { get; set; }
        public string SerialNumber { get; set; }
    }

    public partial class TStockDetails
    {
        /// <summary>
        /// Primary key; the return form treats the row with the highest StockDetailsId among those
        /// with a matching ProductName as the latest one for that product.
        /// </summary>
        [Key]
        public int StockDetailsId { get; set; }
        public string BarCode { get; set; }
        public int? BrandId { get; set; }
        /// <summary>
        /// BrandName, ModelName and ColorName are copied from that latest row into the return form
        /// when a product name is picked.
        /// </summary>
        public string BrandName { get; set; }
        public DateTime? BuyDt { get; set; }
        /// <summary>
        /// Nullable ints such as BrandId and ColorId can be empty, and BrandName and ColorName are
        /// separate text, so the entity does not tie an id to its name.
        /// </summary>
        public int? CRKType { get; set; }
        public int? ColorId { get; set; }
        public string ColorName { get; set; }
        public DateTime? CreatedDt { get; set; }
        public string CreatedUser { get; set; }
        public string CustomerFeedbackContent { get; set; }
        public int CustomerId { get; set; }
        public string CustomerName { get; set; }
        public int CustomerReturnState { get; set; }
        public int CustomerReturnType { get; set; }
        public string InvoiceNo { get; set; }
        public bool IsRemind { get; set; }
        public bool IsRepair { get; set; }
        public int? ModelId { get; set; }
        public string ModelName { get; set; }
        public decimal PreOfferPrice { get; set; }
        public decimal Price { get; set; }
        public string ProductAddend { get; set; }
        public string ProductConfig { get; set; }
        public string ProductGuid { get; set; }
        public int? ProductId { get; set; }
        /// <summary>
        /// Matched exactly against the product name box, so a different spelling or spacing finds
        /// no earlier row.
        /// </summary>
        public string ProductName { get; set; }
        public string ProductProblems { get; set; }
        public int ProductStream { get; set; }
        /// <summary>
        /// Quantity, StockQuantity and the money fields are non-nullable, so each starts at 0 on a
        /// new object.
        /// </summary>
        public int Quantity { get; set; }
        public DateTime? ReceiveDt { get; set; }
        public int? ReceiveModeId { get; set; }
        public string ReceiveModeName { get; set; }
        public string ReceiveUser { get; set; }
        public string RecevieRemark { get; set; }
        public DateTime? RemindDt { get; set; }
        public string RepairUser { get; set; }
        public DateTime? SaleDt { get; set; }
        public string SendCustomerRemark { get; set; }
        public int SendCustomerState { get; set; }
        public string SendSupplierRemark { get; set; }
        public int SendSupplierState { get; set; }
        public string SerialNumber { get; set; }
        public string ServiceLevel { get; set; }
        public int ShopId { get; set; }
        public int StockId { get; set; }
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
        public bool IsCheckoutCustomer { get; set; }
        public bool IsCheckoutSupplier { get; set; }
        public int? AreaId { get; set; }
        public string AreaName { get; set; }
        public int? CategoryId { get; set; }
        public string CategoryName { get; set; }
        public string StateName { get; set; }
    }

    public partial class TPaymentCheckout
    {
        [Key]
        public int CheckoutId { get; set; }
        public bool AutoCreate { get; set; }
        public int BusinessType { get; set; }
        public DateTime? CheckDt { get; set; }
        public bool? CheckState { get; set; }
        public string CheckUser { get; set; }
        public DateTime? CreatedDt { get; set; }
        public string CreatedUser { get; set; }
        public bool Enabled { get; set; }
        public int ObjectId { get; set; }
        public int ObjectType { get; set; }
        public int OrderId { get; set; }
        public string ProductGuid { get; set; }
        public string ProductName { get; set; }
        /// <summary>
        /// RPMoney, RYMoney and TotalMoney are stored as set; NotRPMoney below is the one amount
        /// the database supplies.
        /// </summary>
        public decimal RPMoney { get; set; }
        public decimal RYMoney { get; set; }
        public string RelOrderCode { get; set; }
        public string Remark { get; set; }
        public int? SalerId { get; set; }
        public string ScreenName { get; set; }
        public string SerialNumber { get; set; }
        public string Summary { get; set; }
        public decimal TotalMoney { get; set; }
        /// <summary>
        /// Computed means Entity Framework leaves NotRPMoney out of inserts and updates and reads
        /// it back after saving, so a value set here never reaches the row.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public decimal NotRPMoney { get; set; }
        public string PaymentCode { get; set; }
    }

    public partial class TPaymentOrder
    {
        [Key]
        public int OrderId { get; set; }
        public int BusinessType { get; set; }
        public int ObjectId { get; set; }
        public string PaymentCode { get; set; }
        public string Remark { get; set; }
        public int? SalerId { get; set; }
        public string ScreenName { get; set; }
        public string Summary { get; set; }
    }

    public partial class TPaymentOrderProduct
    {
        [Key]
        public int DetailsId { get; set; }
        public int OrderId { get; set; }
    }

    public partial class TFeeOrder
    {
        /// <summary>
        /// Primary key of the fee row; Total is a decimal amount and CreatedDt may be empty.
        /// </summary>
        [Key]
        public int FeeOrderId { get; set; }
        public int ObjectType { get; set; }
        public string SerialNumber { get; set; }
        public int SubjectId { get; set; }
        public decimal Total { get; set; }
        public int OrderId { get; set; }
        public string SubjectName { get; set; }
        public string Remark { get; set; }
        public DateTime? CreatedDt { get; set; }
        public string CreatedUser { get; set; }
        public int OrderType { get; set; }
    }

    public partial class TCustomer
    {
        /// <summary>
        /// Primary key; the return form resolves a customer by exact CustomerName and stores the
        /// first match's CustomerId, or 0 when no name matches.
        /// </summary>
        [Key]
        public int CustomerId { get; set; }
        public string CustomerCode { get; set; }
        /// <summary>
        /// Names also fill the customer picker, and FillCustomer reports a name as known when any
        /// row has it.
        /// </summary>
        public string CustomerName { get; set; }
    }

    public partial class TSupplier
    {
        /// <summary>
        /// Primary key; a product's SupplierId is resolved from SupplierName the same way as
        /// customers, giving 0 when no supplier has that name.
        /// </summary>
        [Key]
        public int SupplierId { get; set; }
        public string SupplierCode { get; set; }
        public string SupplierName { get; set; }
    }

    public partial class TWarehouse
    {
        /// <summary>
        /// The warehouse combo binds by the strings WarehouseName and WarehouseId, so renaming
        /// either property breaks that binding at run time rather than at compile time.
        /// </summary>
        [Key]
        public int WarehouseId { get; set; }
        public string WarehouseName { get; set; }
    }

    public partial class TCustomerReturnOrder
    {
        /// <summary>
        /// Primary key; 0 marks an order not yet saved, which makes the return form call AddOrder
        /// instead of UpdateOrder and hide the approval box.
        /// </summary>
        [Key]
        public int OrderId { get; set; }
        public DateTime? CheckDt { get; set; }
        /// <summary>
        /// Only true counts as approved in the form; null and false both show the order as
        /// unapproved.
        /// </summary>
        public bool? CheckState { get; set; }
        public string CheckUser { get; set; }
        /// <summary>
        /// CustomerName, CustomerUser, CustomerMobile, CustomerAddress and CustomerWebType can be
        /// carried into a new order when keep-info is ticked; FillCustomer refills the contact
        /// fields from the newest order with the same name.
        /// </summary>
        public string CustomerAddress { get; set; }
        /// <summary>
        /// Set on save from the first TCustomer whose name matches exactly; 0 when none does.
        /// </summary>
        public int CustomerId { get; set; }
        public string CustomerMobile { get; set; }
        public string CustomerName { get; set; }
        public string CustomerUser { get; set; }
        public string CustomerWebId { get; set; }
        public string CustomerWebType { get; set; }
        /// <summary>
        /// A new order starts dated now, and OrderUser and CreatedUser start as the current user's
        /// name.
        /// </summary>
        public DateTime? OrderDt { get; set; }
        public string OrderType { get; set; }
        public string OrderUser { get; set; }
        public decimal RealTotalMoney { get; set; }
        public string Remark { get; set; }
        public int ShopId { get; set; }
        /// <summary>
        /// Set on save to the form's fee total, the same value written to the product's TotalMoney;
        /// TotalQuantity takes the product's Quantity.
        /// </summary>
        public decimal TotalMoney { get; set; }
        public int TotalQuantity { get; set; }
        public DateTime? UpdatedDt { get; set; }
        public string UpdatedUser { get; set; }
        /// <summary>
        /// The form selects this warehouse only when the id is above 0, and on save takes both id
        /// and name from the warehouse combo.
        /// </summary>
        public int WarehouseId { get; set; }
        public string WarehouseName { get; set; }
        public DateTime? CreatedDt { get; set; }
        public string CreatedUser { get; set; }
        /// <summary>
        /// Shown in the window title and in the status text after save-and-new.
        /// </summary>
        public string OrderCode { get; set; }
        public string CustomerQQ { get; set; }
        public string CustomerSourceName { get; set; }
        public string CustomerTel { get; set; }
        public string CustomerTypeName { get; set; }
    }

    public partial class TCustomerReturnOrderDetails
    {
        [Key]
        public int DetailsId { get; set; }
        /// <summary>
        /// The return form reads the SerialNumber of the first row with this OrderId, so only one
        /// product per order is loaded.
        /// </summary>
        public int OrderId { get; set; }
        public string SerialNumber { get; set; }
    }

    public partial class TSendSupplierOrder
    {
        /// <summary>
        /// Primary key of the supplier send order; CheckDt and CheckState are nullable as on the
        /// other orders.
        /// </summary>
        [Key]
        public int OrderId { get; set; }
        public int CRK { get; set; }
        public DateTime? CheckDt { get; set; }
        public bool? CheckState { get; set; }
        public string CheckUser { get; set; }
        public DateTime? CreatedDt { get; set; }
        public string CreatedUser { get; set; }
        public string OrderCode { get; set; }
        public DateTime? OrderDt { get; set; }
        public string OrderGuid { get; set; }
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

    public partial class TSendSupplierOrderDetails
    {
        [Key]
        public int DetailsId { get; set; }
        public int DetailsIndex { get; set; }
        public int OrderId { get; set; }
        public string SerialNumber { get; set; }
    }

    public partial class TSupplierReturnOrder
    {
        /// <summary>
        /// Primary key of the supplier return order, laid out like the supplier send order above.
        /// </summary>
        [Key]
        public int OrderId { get; set; }
        public int CRK { get; set; }
        public DateTime? CheckDt { get; set; }
        public bool? CheckState { get; set; }
        public string CheckUser { get; set; }
        public DateTime? CreatedDt { get; set; }
        public string CreatedUser { get; set; }
        public string OrderCode { get; set; }
        public DateTime? OrderDt { get; set; }
        public string OrderGuid { get; set; }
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

    public partial class TSupplierReturnOrderDetails
    {
        [Key]
        public int DetailsId { get; set; }
        public int DetailsIndex { get; set; }
        public int OrderId { get; set; }
        public string SerialNumber { get; set; }
    }

    public partial class TSupplierReturnExchangeProduct
    {
        [Key]
        public int ExchangeId { get; set; }
        /// <summary>
        /// The send form adds rows with SourceSerialNumber set to the current product's serial, and
        /// DestSerialNumber starts unset.
        /// </summary>
        public string DestSerialNumber { get; set; }
        public string SourceSerialNumber { get; set; }
    }

    public partial class TSendCustomerOrder
    {
        /// <summary>
        /// Primary key; 0 means unsaved, which picks AddOrder over UpdateOrder in the send form and
        /// keeps the product code editable.
        /// </summary>
        [Key]
        public int OrderId { get; set; }
        public int CRK { get; set; }
        public DateTime? CheckDt { get; set; }
        /// <summary>
        /// Only true counts as approved; an approved order disables the save buttons and the
        /// approval box.
        /// </summary>
        public bool? CheckState { get; set; }
        public string CheckUser { get; set; }
        public DateTime? CreatedDt { get; set; }
        public string CreatedUser { get; set; }
        public string CustomerAddress { get; set; }
        /// <summary>
        /// Passed to the manager when the send form lists products to pick.
        /// </summary>
        public int CustomerId { get; set; }
        public string CustomerMobile { get; set; }
        /// <summary>
        /// Passed as the filter when the send form lists recent send orders.
        /// </summary>
        public string CustomerName { get; set; }
        public string CustomerUser { get; set; }
        public string CustomerWebId { get; set; }
        public string CustomerWebType { get; set; }
        public string OrderCode { get; set; }
        /// <summary>
        /// Shown as now when null; OrderUser likewise falls back to the current user's name.
        /// </summary>
        public DateTime? OrderDt { get; set; }
        public string OrderGuid { get; set; }
        public string OrderUser { get; set; }
        /// <summary>
        /// Written from the remark box together with the product's SendCustomerRemark, so both hold
        /// the same text after a save.
        /// </summary>
        public string Remark { get; set; }
        public int ShopId { get; set; }
        /// <summary>
        /// Set from the fee total on save, not from price times quantity, which only feeds the
        /// displayed total.
        /// </summary>
        public decimal TotalMoney { get; set; }
        /// <summary>
        /// Set together with the product's Quantity from the quantity box.
        /// </summary>
        public int TotalQuantity { get; set; }
        public DateTime? UpdatedDt { get; set; }
        public string UpdatedUser { get; set; }
        public string CustomerQQ { get; set; }
        public string CustomerTel { get; set; }
        public string CustomerWebNo { get; set; }
    }

    public partial class TSendCustomerOrderDetails
    {
        [Key]
        public int DetailsId { get; set; }
        public int OrderId { get; set; }
        public string SerialNumber { get; set; }
        public int DetailsIndex { get; set; }
    }

    public partial class TShippingOrder
    {
        /// <summary>
        /// Primary key is ShipId; OrderId, ObjectType and OrderType are plain ints that start at 0
        /// on a new row.
        /// </summary>
        [Key]
        public int ShipId { get; set; }
        public int OrderId { get; set; }
        public int ObjectType { get; set; }
        public string SerialNumber { get; set; }
        public string ShipCompany { get; set; }
        public string ShipNo { get; set; }
        public decimal ShipMoney { get; set; }
        public DateTime? ShipDt { get; set; }
        public string Remark { get; set; }
        public int OrderType { get; set; }
    }
}

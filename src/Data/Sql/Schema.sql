-- 服务数据库结构（SQLite 代替 SQL Server；表建在 ATTACH 的 dbo 库里）
create table dbo.TCRKOrder (
    OrderId integer primary key autoincrement,
    CRK int not null default 0,
    CRKType int,
    CheckDt datetime,
    CheckState bit,
    CheckUser nvarchar,
    CreatedDt datetime,
    CreatedUser nvarchar,
    OrderCode nvarchar,
    OrderDt datetime,
    OrderGuid nvarchar,
    OrderType nvarchar,
    OrderUser nvarchar,
    Remark nvarchar,
    ShopId int not null default 0,
    TotalMoney decimal not null default 0,
    TotalQuantity int not null default 0,
    UpdatedDt datetime,
    UpdatedUser nvarchar,
    WarehouseId int not null default 0,
    WarehouseName nvarchar,
    CWCode nvarchar,
    StockId int not null default 0
);
create table dbo.TCRKOrderDetails (
    DetailsId integer primary key autoincrement,
    DetailsIndex int not null default 0,
    OrderId int not null default 0,
    SerialNumber nvarchar
);
create table dbo.TStockDetails (
    StockDetailsId integer primary key autoincrement,
    BarCode nvarchar,
    BrandId int,
    BrandName nvarchar,
    BuyDt datetime,
    CRKType int,
    ColorId int,
    ColorName nvarchar,
    CreatedDt datetime,
    CreatedUser nvarchar,
    CustomerFeedbackContent nvarchar,
    CustomerId int not null default 0,
    CustomerName nvarchar,
    CustomerReturnState int not null default 0,
    CustomerReturnType int not null default 0,
    InvoiceNo nvarchar,
    IsRemind bit not null default 0,
    IsRepair bit not null default 0,
    ModelId int,
    ModelName nvarchar,
    PreOfferPrice decimal not null default 0,
    Price decimal not null default 0,
    ProductAddend nvarchar,
    ProductConfig nvarchar,
    ProductGuid nvarchar,
    ProductId int,
    ProductName nvarchar,
    ProductProblems nvarchar,
    ProductStream int not null default 0,
    Quantity int not null default 0,
    ReceiveDt datetime,
    ReceiveModeId int,
    ReceiveModeName nvarchar,
    ReceiveUser nvarchar,
    RecevieRemark nvarchar,
    RemindDt datetime,
    RepairUser nvarchar,
    SaleDt datetime,
    SendCustomerRemark nvarchar,
    SendCustomerState int not null default 0,
    SendSupplierRemark nvarchar,
    SendSupplierState int not null default 0,
    SerialNumber nvarchar,
    ServiceLevel nvarchar,
    ShopId int not null default 0,
    StockId int not null default 0,
    StockQuantity int not null default 0,
    SupplierId int not null default 0,
    SupplierName nvarchar,
    SupplierReturnRemark nvarchar,
    SupplierReturnState int not null default 0,
    SupplierReturnType int not null default 0,
    TotalMoney decimal not null default 0,
    UpdatedDt datetime,
    UpdatedUser nvarchar,
    WarehouseId int not null default 0,
    WarrantyId int,
    WarrantyName nvarchar,
    IsCheckoutCustomer bit not null default 0,
    IsCheckoutSupplier bit not null default 0,
    AreaId int,
    AreaName nvarchar,
    CategoryId int,
    CategoryName nvarchar,
    StateName nvarchar,
    CWCode nvarchar,
    IsOut bit not null default 0,
    Stream nvarchar,
    IsOccupy bit not null default 0,
    supplierOrderId int
);
create table dbo.TPaymentCheckout (
    CheckoutId integer primary key autoincrement,
    AutoCreate bit not null default 0,
    BusinessType int not null default 0,
    CheckDt datetime,
    CheckState bit,
    CheckUser nvarchar,
    CreatedDt datetime,
    CreatedUser nvarchar,
    Enabled bit not null default 0,
    ObjectId int not null default 0,
    ObjectType int not null default 0,
    OrderId int not null default 0,
    ProductGuid nvarchar,
    ProductName nvarchar,
    RPMoney decimal not null default 0,
    RYMoney decimal not null default 0,
    RelOrderCode nvarchar,
    Remark nvarchar,
    SalerId int,
    ScreenName nvarchar,
    SerialNumber nvarchar,
    Summary nvarchar,
    TotalMoney decimal not null default 0,
    NotRPMoney decimal generated always as (TotalMoney - RYMoney),
    PaymentCode nvarchar
);
create table dbo.TPaymentOrder (
    OrderId integer primary key autoincrement,
    BusinessType int not null default 0,
    ObjectId int not null default 0,
    PaymentCode nvarchar,
    Remark nvarchar,
    SalerId int,
    ScreenName nvarchar,
    Summary nvarchar
);
create table dbo.TPaymentOrderProduct (
    DetailsId integer primary key autoincrement,
    OrderId int not null default 0
);
create table dbo.TFeeOrder (
    FeeOrderId integer primary key autoincrement,
    ObjectType int not null default 0,
    SerialNumber nvarchar,
    SubjectId int not null default 0,
    Total decimal not null default 0,
    OrderId int not null default 0,
    SubjectName nvarchar,
    Remark nvarchar,
    CreatedDt datetime,
    CreatedUser nvarchar,
    OrderType int not null default 0
);
create table dbo.TCustomer (
    CustomerId integer primary key autoincrement,
    CustomerCode nvarchar,
    CustomerName nvarchar
);
create table dbo.TSupplier (
    SupplierId integer primary key autoincrement,
    SupplierCode nvarchar,
    SupplierName nvarchar
);
create table dbo.TWarehouse (
    WarehouseId integer primary key autoincrement,
    WarehouseName nvarchar
);
create table dbo.TCustomerReturnOrder (
    OrderId integer primary key autoincrement,
    CheckDt datetime,
    CheckState bit,
    CheckUser nvarchar,
    CustomerAddress nvarchar,
    CustomerId int not null default 0,
    CustomerMobile nvarchar,
    CustomerName nvarchar,
    CustomerUser nvarchar,
    CustomerWebId nvarchar,
    CustomerWebType nvarchar,
    OrderDt datetime,
    OrderType nvarchar,
    OrderUser nvarchar,
    RealTotalMoney decimal not null default 0,
    Remark nvarchar,
    ShopId int not null default 0,
    TotalMoney decimal not null default 0,
    TotalQuantity int not null default 0,
    UpdatedDt datetime,
    UpdatedUser nvarchar,
    WarehouseId int not null default 0,
    WarehouseName nvarchar,
    CreatedDt datetime,
    CreatedUser nvarchar,
    OrderCode nvarchar,
    CustomerQQ nvarchar,
    CustomerSourceName nvarchar,
    CustomerTel nvarchar,
    CustomerTypeName nvarchar,
    OrderGuid nvarchar
);
create table dbo.TCustomerReturnOrderDetails (
    DetailsId integer primary key autoincrement,
    OrderId int not null default 0,
    SerialNumber nvarchar
);
create table dbo.TSendSupplierOrder (
    OrderId integer primary key autoincrement,
    CRK int not null default 0,
    CheckDt datetime,
    CheckState bit,
    CheckUser nvarchar,
    CreatedDt datetime,
    CreatedUser nvarchar,
    OrderCode nvarchar,
    OrderDt datetime,
    OrderGuid nvarchar,
    OrderUser nvarchar,
    Remark nvarchar,
    ShopId int not null default 0,
    SupplierAddress nvarchar,
    SupplierId int not null default 0,
    SupplierMobile nvarchar,
    SupplierName nvarchar,
    SupplierUser nvarchar,
    TotalMoney decimal not null default 0,
    TotalQuantity int not null default 0,
    UpdatedDt datetime,
    UpdatedUser nvarchar
);
create table dbo.TSendSupplierOrderDetails (
    DetailsId integer primary key autoincrement,
    DetailsIndex int not null default 0,
    OrderId int not null default 0,
    SerialNumber nvarchar,
    SendSupplierOrderState nvarchar
);
create table dbo.TSupplierReturnOrder (
    OrderId integer primary key autoincrement,
    CRK int not null default 0,
    CheckDt datetime,
    CheckState bit,
    CheckUser nvarchar,
    CreatedDt datetime,
    CreatedUser nvarchar,
    OrderCode nvarchar,
    OrderDt datetime,
    OrderGuid nvarchar,
    OrderUser nvarchar,
    Remark nvarchar,
    ShopId int not null default 0,
    SupplierAddress nvarchar,
    SupplierId int not null default 0,
    SupplierMobile nvarchar,
    SupplierName nvarchar,
    SupplierUser nvarchar,
    TotalMoney decimal not null default 0,
    TotalQuantity int not null default 0,
    UpdatedDt datetime,
    UpdatedUser nvarchar
);
create table dbo.TSupplierReturnOrderDetails (
    DetailsId integer primary key autoincrement,
    DetailsIndex int not null default 0,
    OrderId int not null default 0,
    SerialNumber nvarchar,
    IsReturned bit,
    CheckState int,
    CheckDt datetime
);
create table dbo.TSupplierReturnExchangeProduct (
    ExchangeId integer primary key autoincrement,
    DestSerialNumber nvarchar,
    SourceSerialNumber nvarchar
);
create table dbo.TSendCustomerOrder (
    OrderId integer primary key autoincrement,
    CRK int not null default 0,
    CheckDt datetime,
    CheckState bit,
    CheckUser nvarchar,
    CreatedDt datetime,
    CreatedUser nvarchar,
    CustomerAddress nvarchar,
    CustomerId int not null default 0,
    CustomerMobile nvarchar,
    CustomerName nvarchar,
    CustomerUser nvarchar,
    CustomerWebId nvarchar,
    CustomerWebType nvarchar,
    OrderCode nvarchar,
    OrderDt datetime,
    OrderGuid nvarchar,
    OrderUser nvarchar,
    Remark nvarchar,
    ShopId int not null default 0,
    TotalMoney decimal not null default 0,
    TotalQuantity int not null default 0,
    UpdatedDt datetime,
    UpdatedUser nvarchar,
    CustomerQQ nvarchar,
    CustomerTel nvarchar,
    CustomerWebNo nvarchar,
    CustomerGetType nvarchar
);
create table dbo.TSendCustomerOrderDetails (
    DetailsId integer primary key autoincrement,
    OrderId int not null default 0,
    SerialNumber nvarchar,
    DetailsIndex int not null default 0
);
create table dbo.TShippingOrder (
    ShipId integer primary key autoincrement,
    OrderId int not null default 0,
    ObjectType int not null default 0,
    SerialNumber nvarchar,
    ShipCompany nvarchar,
    ShipNo nvarchar,
    ShipMoney decimal not null default 0,
    ShipDt datetime,
    Remark nvarchar,
    OrderType int not null default 0
);
create table dbo.TDictionary (
    DictId integer primary key autoincrement,
    DictType nvarchar,
    DictName nvarchar
);
create table dbo.TStreamStateRecord (
    RecordId integer primary key autoincrement,
    OrderId int, SerialNumber nvarchar, ProductStream int, RepairState int, RepairType int,
    Status int not null default 1, Finish int not null default 0, Remark nvarchar, CreatedUser nvarchar, CreatedDt datetime
);
create table dbo.TCrkLog (
    CrkLogId integer primary key autoincrement,
    CrkType int, OrderType nvarchar, OrderGuid nvarchar, SerialNumber nvarchar, ProductGuid nvarchar, CashName nvarchar, CreatedUser nvarchar, CreatedDt datetime
);
create table dbo.TServiceOrder (
    OrderId integer primary key autoincrement,
    OrderState nvarchar, UpdateDt datetime, CompanyId int
);
create table dbo.TRepairStateList (
    StateId integer primary key autoincrement,
    OrderId int, PreRepairState int, RepairState int, RepDesc nvarchar, OldName nvarchar, ProductStream int, CreateName nvarchar, CreateDt datetime
);
create table dbo.TUser (
    UserId integer primary key autoincrement,
    UserGuid nvarchar, LoginName nvarchar, UserName nvarchar, ShopId int
);
create table dbo.TShop (
    ShopId integer primary key autoincrement,
    ShopName nvarchar
);
-- 维修记录：TRepair_Log 按列位置复制 TRepair（SELECT newid(), * FROM TRepair）
create table dbo.TRepair (TRepairGuid, Repair_Log, SourceOrderID, Product_Guid, Product_Serial_Number, Customer_Guid, Customer_Serial_Number, HandleUser, BillCode, SalesMan, Product_Warehouse, Storage_Location, Batch_Number, Engineering_Reason_Guid, Repair_Duty_Group, Repair_Engineer, Series_Machine_Name, Service_Provider, Questions_Description, Repair_Result, RepairDate, IsInExtra, IsProgramOK, IsSMTDmage, IsPlugInMissing, IsOtherDamage, IsNotProblem, Old_Hardware_Edition, Old_Software_Edition, New_Hardware_Edition, New_Software_Edition, Sys_Create_User, Sys_Create_Date, Sys_Update_User, RepairEndDt);
create table dbo.TRepair_Log (TRepairLogGuid, TRepairGuid, Repair_Log, OrderID, Product_Guid, Product_Serial_Number, Customer_Guid, Customer_Serial_Number, HandleUser, BillCode, SalesMan, Product_Warehouse, Storage_Location, Batch_Number, Engineering_Reason_Guid, Repair_Duty_Group, Repair_Engineer, Series_Machine_Name, Service_Provider, Questions_Description, Repair_Result, BackDate, IsInExtra, IsProgramOK, IsSMTDmage, IsPlugInMissing, IsOtherDamage, IsNotProblem, Old_Hardware_Edition, Old_Software_Edition, New_Hardware_Edition, New_Software_Edition, Sys_Create_User, Sys_Create_Date, Sys_Update_User, Sys_Update_Date);

-- 基础数据：本程序不维护的当前用户、门店、仓库、供应商和客户
insert into TShop (ShopId, ShopName) values (1, '总店');
insert into TUser (UserGuid, LoginName, UserName, ShopId) values (lower(hex(randomblob(16))), 'admin', '管理员', 1);
insert into TWarehouse (WarehouseId, WarehouseName) values (1, '维修仓');
insert into TSupplier (SupplierId, SupplierCode, SupplierName) values (1, 'S001', '华南电子厂');
insert into TCustomer (CustomerId, CustomerCode, CustomerName) values (1, 'C001', '张三');

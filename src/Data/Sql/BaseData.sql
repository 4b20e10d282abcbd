-- 基础数据：本程序不维护的当前用户、门店、仓库、供应商和客户
insert into TShop (ShopId, ShopName) values (1, '总店');
insert into TUser (UserGuid, LoginName, UserName, ShopId) values (lower(hex(randomblob(16))), 'admin', '管理员', 1);
insert into TWarehouse (WarehouseId, WarehouseName) values (1, '维修仓');
insert into TSupplier (SupplierId, SupplierCode, SupplierName) values (1, 'S001', '华南电子厂');
insert into TCustomer (CustomerId, CustomerCode, CustomerName) values (1, 'C001', '张三');
-- 客户返件单的字典（收货方式、客户保修、网联类型、维修人、服务等级）
insert into TDictionary (DictType, DictName) values ('收货方式', '客户送修'), ('收货方式', '快递寄修'), ('客户保修', '保内'), ('客户保修', '保外'), ('网联类型', '淘宝'), ('网联类型', '京东'), ('维修人', '李工'), ('服务等级', '普通'), ('服务等级', '加急');

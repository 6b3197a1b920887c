-- The shop's database: one table per entity class, the entity kept as JSON in Data.
CREATE TABLE MyUser (Id INTEGER PRIMARY KEY AUTOINCREMENT, Data TEXT);
CREATE TABLE MyWarehouse (Id INTEGER PRIMARY KEY AUTOINCREMENT, Data TEXT);
CREATE TABLE MyStore (Id INTEGER PRIMARY KEY AUTOINCREMENT, Data TEXT);
CREATE TABLE MyPayType (Id INTEGER PRIMARY KEY AUTOINCREMENT, Data TEXT);
CREATE TABLE MyGoods (Id INTEGER PRIMARY KEY AUTOINCREMENT, Data TEXT);
CREATE TABLE MyCustomer (Id INTEGER PRIMARY KEY AUTOINCREMENT, Data TEXT);
CREATE TABLE MySupplier (Id INTEGER PRIMARY KEY AUTOINCREMENT, Data TEXT);
CREATE TABLE MyGoodsCate (Id INTEGER PRIMARY KEY AUTOINCREMENT, Data TEXT);
CREATE TABLE MyService (Id INTEGER PRIMARY KEY AUTOINCREMENT, Data TEXT);
CREATE TABLE MyRecycle (Id INTEGER PRIMARY KEY AUTOINCREMENT, Data TEXT);

-- Seed rows of a new shop: the administrator (empty password), one warehouse, one store, the pay types.
INSERT INTO MyUser (Id, Data) VALUES (1, '{"UserId":"admin","Name":"管理员","Password":""}');
INSERT INTO MyWarehouse (Id, Data) VALUES (1, '{"Name":"默认仓库","IsEnabled":1}');
INSERT INTO MyStore (Id, Data) VALUES (1, '{"Name":"本店"}');
INSERT INTO MyPayType (Id, Data) VALUES (1, '{"Name":"现金","Default":true}');
INSERT INTO MyPayType (Id, Data) VALUES (2, '{"Name":"银行卡"}');
INSERT INTO MyPayType (Id, Data) VALUES (3, '{"Name":"微信"}');
INSERT INTO MyPayType (Id, Data) VALUES (4, '{"Name":"支付宝"}');

-- 从 ERP 取来的基础资料(DAL.ClsIF_*_View 各读一张 IF_* 表，物料与仓位读加上计量单位、仓库的视图)：内码、编码、名称，加上调用方读取或过滤的列
-- (币别汇率；物料规格型号与计量单位；模具规格；职员的班组；仓位的仓库与仓位组；仓库是否启用仓位管理；部门、仓库、仓位、供应商的使用组织)
create table IF_Area (HItemID bigint not null primary key, HNumber nvarchar(50), HName nvarchar(100));
create table IF_Currency (HItemID bigint not null primary key, HNumber nvarchar(50), HName nvarchar(100), HExchangeRate decimal(18,6));
create table IF_Customer (HItemID bigint not null primary key, HNumber nvarchar(50), HName nvarchar(100));
create table IF_Department (HItemID bigint not null primary key, HNumber nvarchar(50), HName nvarchar(100), HUSEORGID bigint);
create table IF_Employee (HItemID bigint not null primary key, HNumber nvarchar(50), HName nvarchar(100), HGroupID bigint);
create table IF_Group (HItemID bigint not null primary key, HNumber nvarchar(50), HName nvarchar(100));
create table IF_Material (HItemID bigint not null primary key, HNumber nvarchar(50), HName nvarchar(100), HModel nvarchar(100), HUnitID bigint);
create table IF_Mould (HItemID bigint not null primary key, HNumber nvarchar(50), HName nvarchar(100), HModel nvarchar(100));
create table IF_PoStockStyle (HItemID bigint not null primary key, HNumber nvarchar(50), HName nvarchar(100));
create table IF_Process (HItemID bigint not null primary key, HNumber nvarchar(50), HName nvarchar(100));
create table IF_Property (HItemID bigint not null primary key, HNumber nvarchar(50), HName nvarchar(100));
create table IF_SettleStyle (HItemID bigint not null primary key, HNumber nvarchar(50), HName nvarchar(100));
create table IF_Source (HItemID bigint not null primary key, HNumber nvarchar(50), HName nvarchar(100));
create table IF_StockPlace (HItemID bigint not null primary key, HNumber nvarchar(50), HName nvarchar(100), HWHID bigint, HSPGroupID bigint, HUSEORGID bigint);
create table IF_StockPlaceGroup (HItemID bigint not null primary key, HNumber nvarchar(50), HName nvarchar(100));
create table IF_Supplier (HItemID bigint not null primary key, HNumber nvarchar(50), HName nvarchar(100), HUSEORGID bigint);
create table IF_Unit (HItemID bigint not null primary key, HNumber nvarchar(50), HName nvarchar(100));
create table IF_User (HItemID bigint not null primary key, HNumber nvarchar(50), HName nvarchar(100));
create table IF_Warehouse (HItemID bigint not null primary key, HNumber nvarchar(50), HName nvarchar(100), HIsStockMgr bit, HUSEORGID bigint);
create table IF_WorkCenter (HItemID bigint not null primary key, HNumber nvarchar(50), HName nvarchar(100));
-- 生产任务单的工序(工序选择按任务单过滤)
create table K3_ICMOBillList_HProcID (HMainID bigint, HProcID bigint);
-- 组织：本系统的组织表，ERP 组织视图 h_v_CLD_ORGANIZATIONSList 读同一张表，两边的内码与名称一致
create table Xt_ORGANIZATIONS (HItemID bigint not null primary key, HNumber nvarchar(50), HName nvarchar(100));
-- 工位(本系统的基础资料，下拉选择用)
create table Gy_WorkStation (HItemID bigint not null primary key, HNumber nvarchar(50), HName nvarchar(100));
go
create view h_v_IF_Material as select m.HItemID, m.HNumber, m.HName, m.HModel, m.HUnitID, u.HNumber as HUnitNumber, u.HName as HUnitName from IF_Material m left join IF_Unit u on u.HItemID = m.HUnitID
go
create view h_v_IF_StockPlace as select s.HItemID, s.HNumber, s.HName, s.HWHID, s.HSPGroupID, s.HUSEORGID, w.HNumber as HWhNumber, w.HName as HWhName from IF_StockPlace s left join IF_Warehouse w on w.HItemID = s.HWHID
go
create view h_v_CLD_ORGANIZATIONSList as select HItemID, HNumber, HName from Xt_ORGANIZATIONS
go

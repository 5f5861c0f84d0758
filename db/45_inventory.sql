-- 即时库存(Kf_ICInventory)：物料在仓库、货位、批次(及辅助属性、计划跟踪号)上的现存数量；库存列表(Cls_S_KF_ICInventoryList*)的视图读它
create table Kf_ICInventory (HMaterID bigint not null, HWHID bigint not null, HSPID bigint not null default 0, HBatchNo nvarchar(50) not null default '', HAuxPropID bigint not null default 0, HMTONo nvarchar(50) not null default '', HQty decimal(18,6) not null default 0, HProduceDate datetime, HExpiryDate datetime);
go
create view h_v_KF_ICInventoryList as
select s.HMaterID, m.HNumber 物料代码, m.HName 物料名称, m.HModel 规格型号, s.HWHID, w.HNumber 仓库代码, w.HName 仓库, s.HSPID, p.HNumber 货位代码, p.HName 货位, s.HBatchNo 批次, s.HQty 数量
from Kf_ICInventory s left join Gy_Material m on m.HItemID = s.HMaterID left join Gy_Warehouse w on w.HItemID = s.HWHID left join Gy_StockPlace p on p.HItemID = s.HSPID
go
create view h_v_KF_ICInventoryList_IF as
select s.HMaterID, m.HNumber 物料代码, m.HName 物料名称, m.HModel 规格型号, s.HWHID, w.HNumber 仓库代码, w.HName 仓库, s.HSPID, p.HNumber 货位代码, p.HName 货位, s.HBatchNo 批次, s.HAuxPropID, s.HMTONo 计划跟踪号, s.HProduceDate 生产日期, s.HExpiryDate 有效期至, s.HQty 数量
from Kf_ICInventory s left join Gy_Material m on m.HItemID = s.HMaterID left join Gy_Warehouse w on w.HItemID = s.HWHID left join Gy_StockPlace p on p.HItemID = s.HSPID
go
create view h_v_KF_ICInventoryList_K3 as
select * from h_v_KF_ICInventoryList
go
create view h_v_KF_ICInventoryList_Mould as
select * from h_v_KF_ICInventoryList
go

-- 扫码出入库临时表(BLL.ClsKF_PonderationBillMain_Temp)：条码档案与条码类型、ERP 源单、源单关联临时表、条码出入库临时表，
-- 它们的视图与扫码用到的存储过程。过程的第一列是状态(0 成功，非 0 时 HRemark 是原因)。
-- 单据类型(HBillType)：1201 外购入库 1202 产品入库 1204 生产领料 1205 销售出库 1210 委外入库 1211 委外发料 1247 销售退货；
-- 源单类型：1102 采购订单 1103 收料通知单(HBillSubType 12510 采购、12511 委外) 1104 退料通知单 1106 委外订单 1242 出库申请单
-- 1243 调拨申请单 1244 器皿周转单 1401 销售订单 1402 发货通知单 1403 退货通知单 1404 拣货单 3710 生产订单 3711 生产汇报单
-- 3720 生产用料清单 3721 委外用料清单
create table Gy_BarCodeBill (HBarCode nvarchar(100) not null primary key, HBarCodeType nvarchar(20), HMaterID bigint default 0,
    HAuxPropID bigint default 0, HErpClsID bigint default 0, HQty decimal(18,6) default 0, HBatchNo nvarchar(50) default '',
    HMTONo nvarchar(50) default '', HSourceInterID bigint default 0, HSourceEntryID bigint default 0, HSourceBillNo nvarchar(50) default '',
    HSourceBillType varchar(20) default '', HSTOCKORGID bigint default 0, HOWNERID bigint default 0, HTrayBarCode nvarchar(100) default '');
-- 扫码的前三位：基础资料条码(其后是仓库、仓位、部门的内码)与各单据可扫的源单条码(即源单号)
create table Xt_BarCodeType (HSourceNumber varchar(3), HSourceName nvarchar(50), BarCodeType nvarchar(20), HBillType varchar(20) default '');
-- ERP 源单(表头与表体一行)：各源单列表视图 h_v_*_Lite 各取一种源单类型
create table IF_SourceBill (HInterID bigint, HEntryID bigint, HBillNo nvarchar(50), HBillType varchar(20), HBillSubType int default 0,
    HDate datetime, HSupID bigint default 0, HSupName nvarchar(100) default '', HDeptID bigint default 0, HDeptName nvarchar(100) default '',
    HMaterID bigint default 0, HAuxPropID bigint default 0, HMTONo nvarchar(50) default '', HQty decimal(18,6) default 0,
    HUnitQty decimal(18,6) default 0, HWhID bigint default 0, HExpressNumber nvarchar(50) default '');
-- 源单关联临时表：单据登记的源单行及应扫数量，扫入的条码按物料对应到这些行
create table KF_PonderationBillSource_Temp (HInterID bigint, HBillNo nvarchar(50), HBillType varchar(20), HMaker nvarchar(50),
    HSourceInterID bigint, HSourceEntryID bigint, HSourceBillNo nvarchar(50), HSourceBillType varchar(20), HMaterID bigint,
    HAuxPropID bigint, HMTONo nvarchar(50), HWhID bigint, HQtyMust decimal(18,6));
-- 条码出入库临时表：单据(HInterID、HBillType)扫入的每个条码一行；HSCWhID/HSCSPID 是调出方的仓库仓位，
-- HRelationInterID 非 0 表示已上推
create table KF_PonderationBillMain_Temp (HItemID int identity(1,1), HInterID bigint, HBillNo nvarchar(50) default '',
    HBillType varchar(20), HMaker nvarchar(50) default '', HMaterID bigint default 0, HAuxPropID bigint default 0, HErpClsID bigint default 0,
    HQty decimal(18,6) default 0, HQtyMust decimal(18,6) default 0, HBarCode nvarchar(100) default '', HBatchNo nvarchar(50) default '',
    HMTONo nvarchar(50) default '', HWhID bigint default 0, HStockPlaceID bigint default 0, HSCWhID bigint default 0, HSCSPID bigint default 0,
    HSourceInterID bigint default 0, HSourceEntryID bigint default 0, HSourceBillNo nvarchar(50) default '', HSourceBillType varchar(20) default '',
    HRedBlueFlag bit default 0, HPieceQty decimal(18,6) default 0, HSTOCKORGID bigint default 0, HOWNERID bigint default 0,
    HRelationInterID bigint default 0);
insert into Xt_BarCodeType values ('WHS', N'仓库', N'基础资料条码', '');
insert into Xt_BarCodeType values ('SPS', N'仓位', N'基础资料条码', '');
insert into Xt_BarCodeType values ('DPT', N'部门', N'基础资料条码', '');
insert into Xt_BarCodeType values ('POO', N'采购订单', N'源单条码', '1201');
insert into Xt_BarCodeType values ('RCV', N'收料通知单', N'源单条码', '1201');
insert into Xt_BarCodeType values ('RCW', N'收料通知单-委外', N'源单条码', '1210');
insert into Xt_BarCodeType values ('WWO', N'委外订单', N'源单条码', '1210');
insert into Xt_BarCodeType values ('ICM', N'生产任务单', N'源单条码', '1202');
insert into Xt_BarCodeType values ('PPB', N'生产任务单-投料', N'源单条码', '1204');
insert into Xt_BarCodeType values ('SEO', N'销售订单', N'源单条码', '1205');
insert into Xt_BarCodeType values ('SOS', N'发货通知单', N'源单条码', '1205');
insert into Xt_BarCodeType values ('WWP', N'委外订单-投料', N'源单条码', '1211');
insert into Xt_SystemParameter (HModClass,HKey,HCaption,HValue,HReadonly,HExplanation,HFarmat) values (N'库存','WMS_JDPWHID',N'降等品仓库',N'',0,N'降等品入库的仓库内码',N'数字');
insert into Xt_SystemParameter (HModClass,HKey,HCaption,HValue,HReadonly,HExplanation,HFarmat) values (N'库存','WMS_JDPSPID',N'降等品仓位',N'',0,N'降等品入库的仓位内码',N'数字')
go
create view h_v_IF_SourceBillList as
select HInterID, HEntryID, HBillNo, HBillNo as 单据号, HBillType, HBillSubType, HDate, isnull(HSupID,0) as HSupID, isnull(HSupName,'') as HSupName,
    isnull(HDeptID,0) as HDeptID, isnull(HDeptName,'') as HDeptName, HMaterID, HAuxPropID, HMTONo, HQty, HWhID
from IF_SourceBill
go
create view h_v_IF_POOrderBillList_Lite as select * from h_v_IF_SourceBillList where HBillType = '1102'
go
create view h_v_IF_POOrderBackBillList_Lite as select * from h_v_IF_SourceBillList where HBillType = '1102'
go
create view h_v_IF_POInStockBillList_Lite as select * from h_v_IF_SourceBillList where HBillType = '1103'
go
create view h_v_IF_POInStockBackBillList_Lite as select * from h_v_IF_SourceBillList where HBillType = '1104'
go
create view h_v_IF_POStockInBillList_Lite as select * from h_v_IF_SourceBillList where HBillType = '1201'
go
create view h_v_IF_WWOrderBillList_Lite as select * from h_v_IF_SourceBillList where HBillType = '1106'
go
create view h_v_IF_WWOrderBackBillList_Lite as select * from h_v_IF_SourceBillList where HBillType = '1106'
go
create view h_v_IF_EntrustInBillList_Lite as select * from h_v_IF_SourceBillList where HBillType = '1210'
go
create view h_v_IF_EntrustOutBillList_Lite as select * from h_v_IF_SourceBillList where HBillType = '1211'
go
create view h_v_IF_WWPPBomBillList_Lite as select * from h_v_IF_SourceBillList where HBillType = '3721'
go
create view h_v_IF_WWPPBomBackBillList_Lite as select * from h_v_IF_SourceBillList where HBillType = '3721'
go
create view h_v_IF_PPBomBillList_Lite as select * from h_v_IF_SourceBillList where HBillType = '3720'
go
create view h_v_IF_PPBomBackList_Lite as select * from h_v_IF_SourceBillList where HBillType = '3720'
go
create view h_v_IF_MateOutBillList_Lite as select * from h_v_IF_SourceBillList where HBillType = '1204'
go
create view h_v_IF_MoveStockRequestBillList_Lite as select * from h_v_IF_SourceBillList where HBillType = '1243'
go
create view h_v_IF_StockOutRequestBillList_Lite as select * from h_v_IF_SourceBillList where HBillType = '1242'
go
create view h_v_IF_ICMOBillList_Lite as select * from h_v_IF_SourceBillList where HBillType = '3710'
go
create view h_v_IF_ICMOBackBillList_Lite as select * from h_v_IF_SourceBillList where HBillType = '3710'
go
create view h_v_IF_ICMOReportBillList_Lite as select * from h_v_IF_SourceBillList where HBillType = '3711'
go
create view h_v_IF_ProductInBillList_Lite as select * from h_v_IF_SourceBillList where HBillType = '1202'
go
create view h_v_IF_SEOrderBillList_Lite as select * from h_v_IF_SourceBillList where HBillType = '1401'
go
create view h_v_IF_SeOutStockBillList_Lite as select * from h_v_IF_SourceBillList where HBillType = '1402'
go
create view h_v_IF_SeOutStockBackBillList_Lite as select * from h_v_IF_SourceBillList where HBillType = '1403'
go
create view h_v_Xs_SeDownStockBillList_Lite as select * from h_v_IF_SourceBillList where HBillType = '1404'
go
create view h_v_IF_SellOutBillList_Lite as select * from h_v_IF_SourceBillList where HBillType = '1205'
go
create view h_v_KF_ChangeBoxBillList_Lite as select * from h_v_IF_SourceBillList where HBillType = '1244'
go
-- 临时表的行(每个条码一行)，带物料、仓库、仓位的名称
create view h_v_KF_PonderationBillMain_TempDetail as
select t.*, m.HNumber as 物料代码, m.HName as 物料名称, m.HModel as 规格型号, w.HName as 仓库, p.HName as 仓位
from KF_PonderationBillMain_Temp t left join Gy_Material m on m.HItemID = t.HMaterID left join Gy_Warehouse w on w.HItemID = t.HWhID
left join Gy_StockPlace p on p.HItemID = t.HStockPlaceID
go
-- 临时表按物料、仓库仓位、批次、源单行汇总的明细行
create view h_v_KF_PonderationBillMain_Temp as
select HInterID, HBillType, HMaterID, 物料代码, 物料名称, 规格型号, HAuxPropID, HMTONo, HWhID, 仓库, HStockPlaceID, 仓位, HSCWhID, HSCSPID, HBatchNo,
    HSourceInterID, HSourceEntryID, HSourceBillNo, HSourceBillType, max(HQtyMust) as HQtyMust, sum(HQty) as HQty, count(*) as 件数
from h_v_KF_PonderationBillMain_TempDetail
group by HInterID, HBillType, HMaterID, 物料代码, 物料名称, 规格型号, HAuxPropID, HMTONo, HWhID, 仓库, HStockPlaceID, 仓位, HSCWhID, HSCSPID, HBatchNo,
    HSourceInterID, HSourceEntryID, HSourceBillNo, HSourceBillType
go
-- 临时表按物料的合计：实扫数量、件数与登记源单的应扫数量
create view h_v_KF_PonderationBillMain_TempSum as
select d.HInterID, d.HBillType, d.HMaterID, d.物料代码, d.物料名称, d.规格型号, sum(d.HQty) as HQty, count(*) as 件数,
    (select isnull(sum(s.HQtyMust),0) from KF_PonderationBillSource_Temp s where s.HInterID = d.HInterID and s.HBillType = d.HBillType and s.HMaterID = d.HMaterID) as HQtyMust
from h_v_KF_PonderationBillMain_TempDetail d
group by d.HInterID, d.HBillType, d.HMaterID, d.物料代码, d.物料名称, d.规格型号
go
-- 登记源单：把源单各行(生产领料按套数 @HPlanMode=1 时应扫数量为单位用量×@HPPQty)加入源单关联临时表，已登记的行不再加入；
-- 结果集 0 是本单登记的源单行，结果集 1 是状态与源单表头
create procedure h_p_IF_MulSourceBill_Add_SellOut @HInterID bigint, @HBillNo nvarchar(50), @HBillType varchar(20), @HSourceBillNo nvarchar(50),
    @HSourceBillType varchar(20), @HRedBlueFlag nvarchar(10), @HMaker nvarchar(50) = '', @HPPQty float = 0, @HPlanMode int = 0 as
insert into KF_PonderationBillSource_Temp (HInterID, HBillNo, HBillType, HMaker, HSourceInterID, HSourceEntryID, HSourceBillNo, HSourceBillType,
    HMaterID, HAuxPropID, HMTONo, HWhID, HQtyMust)
select @HInterID, @HBillNo, @HBillType, @HMaker, s.HInterID, s.HEntryID, s.HBillNo, s.HBillType, s.HMaterID, s.HAuxPropID, s.HMTONo, s.HWhID,
    case when @HPlanMode = 1 then s.HUnitQty * @HPPQty else s.HQty end
from IF_SourceBill s where s.HBillNo = @HSourceBillNo and s.HBillType = @HSourceBillType and not exists (select 1 from KF_PonderationBillSource_Temp k
    where k.HInterID = @HInterID and k.HBillType = @HBillType and k.HSourceInterID = s.HInterID and k.HSourceEntryID = s.HEntryID and k.HSourceBillType = s.HBillType);
select * from KF_PonderationBillSource_Temp where HInterID = @HInterID and HBillType = @HBillType;
select top 1 case when s.HBillNo is null then 1 else 0 end as HStatus, case when s.HBillNo is null then '源单不存在！' else '' end as HRemark,
    isnull(s.HBillNo,'') as HSourceBillNo, isnull(s.HBillType,'') as HSourceBillType, isnull(s.HSupID,0) as HSupID, isnull(s.HSupName,'') as HSupName,
    isnull(s.HDeptID,0) as HDeptID, isnull(s.HDeptName,'') as HDeptName
from (select 1 as HOne) o left join IF_SourceBill s on s.HBillNo = @HSourceBillNo and s.HBillType = @HSourceBillType
go
-- 物料条码的源单表头：条码档案所记的源单，没有时取本单已登记的源单
create procedure h_p_WMS_BarCode_SourceBillType @HInterID bigint, @HBillType varchar(20), @HBarCode nvarchar(100) as
select top 1 case when b.HBarCode is null then 1 else 0 end as HStatus, case when b.HBarCode is null then '无效条码' else '' end as HRemark,
    isnull(s.HBillType,'') as HSourceBillType, isnull(s.HBillNo,'') as HSourceBillNo, isnull(s.HSupID,0) as HSupID, isnull(s.HSupName,'') as HSupName,
    isnull(s.HDeptID,0) as HDeptID, isnull(s.HDeptName,'') as HDeptName
from (select 1 as HOne) o left join Gy_BarCodeBill b on b.HBarCode = @HBarCode
left join IF_SourceBill s on b.HBarCode is not null and ((s.HInterID = b.HSourceInterID and s.HBillType = b.HSourceBillType) or exists (select 1
    from KF_PonderationBillSource_Temp k where k.HInterID = @HInterID and k.HBillType = @HBillType and k.HSourceInterID = s.HInterID and k.HSourceBillType = s.HBillType))
order by case when s.HInterID = b.HSourceInterID then 0 else 1 end
go
-- 条码对应的源单行：本单登记的源单行中同物料的一行，先取条码所属的行，再取未扫满的行；没有时状态 1
create procedure h_p_WMS_GetBarCodeSourceInterID @HInterID bigint, @HBarCode nvarchar(100) as
select top 1 case when s.HSourceInterID is null then 1 else 0 end as HStatus, isnull(s.HSourceBillNo,'') as HSourceBillNo,
    isnull(s.HSourceEntryID,0) as HSourceEntryID, isnull(s.HSourceInterID,0) as HSourceInterID, isnull(s.HQtyMust,0) as HQtyMust
from (select 1 as HOne) o left join Gy_BarCodeBill b on b.HBarCode = @HBarCode
left join KF_PonderationBillSource_Temp s on s.HInterID = @HInterID and s.HMaterID = b.HMaterID
order by case when s.HSourceInterID = b.HSourceInterID and s.HSourceEntryID = b.HSourceEntryID then 0 else 1 end,
    case when s.HQtyMust > (select isnull(sum(t.HQty),0) from KF_PonderationBillMain_Temp t where t.HInterID = s.HInterID and t.HBillType = s.HBillType
        and t.HSourceInterID = s.HSourceInterID and t.HSourceEntryID = s.HSourceEntryID) then 0 else 1 end, s.HSourceEntryID
go
-- 仓库与仓位是否相配：仓库须存在，启用仓位管理的仓库须有仓位，仓位须属于该仓库
create procedure h_p_WMS_CheckWHandSP @HWhID bigint, @HSPID bigint as
select case when w.HItemID is null or (@HSPID = 0 and isnull(w.HSPFlag,0) = 1) or (@HSPID <> 0 and p.HItemID is null) then 1 else 0 end as HStatus,
    case when w.HItemID is null then '仓库不存在！' when @HSPID = 0 and isnull(w.HSPFlag,0) = 1 then '仓位没有选择！'
        when @HSPID <> 0 and p.HItemID is null then '仓位不属于所选仓库！' else '' end as HRemark
from (select 1 as HOne) o left join Gy_Warehouse w on w.HItemID = @HWhID left join Gy_StockPlace p on p.HItemID = @HSPID and p.HWHID = @HWhID
go
-- 免扫码：源单行的条码(条码档案中为该行生成的条码)全部写入临时表；状态 1 没有仓库，2 没有为该行生成的条码
create procedure h_p_WMS_AutoPonderationBill @HInterID bigint, @HWHID bigint, @HSPID bigint, @HSourceInterID bigint, @HSourceEntryID bigint as
select case when @HWHID = 0 then 1 when not exists (select 1 from Gy_BarCodeBill where HSourceInterID = @HSourceInterID and HSourceEntryID = @HSourceEntryID)
    then 2 else 0 end as HStatus;
insert into KF_PonderationBillMain_Temp (HInterID, HBillNo, HBillType, HMaker, HMaterID, HAuxPropID, HErpClsID, HQty, HQtyMust, HBarCode, HBatchNo, HMTONo,
    HWhID, HStockPlaceID, HSourceInterID, HSourceEntryID, HSourceBillNo, HSourceBillType, HPieceQty, HSTOCKORGID, HOWNERID)
select s.HInterID, s.HBillNo, s.HBillType, s.HMaker, b.HMaterID, b.HAuxPropID, b.HErpClsID, b.HQty, s.HQtyMust, b.HBarCode, b.HBatchNo, b.HMTONo,
    @HWHID, @HSPID, s.HSourceInterID, s.HSourceEntryID, s.HSourceBillNo, s.HSourceBillType, 1, b.HSTOCKORGID, b.HOWNERID
from KF_PonderationBillSource_Temp s join Gy_BarCodeBill b on b.HSourceInterID = s.HSourceInterID and b.HSourceEntryID = s.HSourceEntryID
where @HWHID <> 0 and s.HInterID = @HInterID and s.HSourceInterID = @HSourceInterID and s.HSourceEntryID = @HSourceEntryID
    and not exists (select 1 from KF_PonderationBillMain_Temp t where t.HInterID = s.HInterID and t.HBillType = s.HBillType and t.HBarCode = b.HBarCode)
go
-- 箱发：成品码所属生产订单的行(须只有一行)
create procedure h_p_WMS_GetICMOBillandHMaterID_XF @HBarCode nvarchar(100) as
select s.HInterID, s.HEntryID, s.HBillNo, s.HMaterID, s.HWhID
from Gy_BarCodeBill b join IF_SourceBill s on s.HBillType = '3710' and s.HInterID = b.HSourceInterID where b.HBarCode = @HBarCode
go
-- 降等品入库的仓库仓位(系统参数 WMS_JDPWHID、WMS_JDPSPID)
create procedure h_p_WMS_GetBillWHID_JDP @HBarCode nvarchar(100) as
select HValue as HWHID, (select HValue from Xt_SystemParameter where HKey = 'WMS_JDPSPID') as HSPID
from Xt_SystemParameter where HKey = 'WMS_JDPWHID' and HValue <> ''
go
-- 刚扫入临时表的条码行的货主、仓库、仓位
create procedure h_p_Kf_GetOrgandWHSPByTemp_CLD @HInterID bigint, @HBarCode nvarchar(100) as
select t.HOWNERID, isnull(o.HName,'') as HOWNERNAME, t.HWhID, isnull(w.HName,'') as HWhName, t.HStockPlaceID as HSPID, isnull(p.HName,'') as HSPName
from KF_PonderationBillMain_Temp t left join h_v_CLD_ORGANIZATIONSList o on o.HItemID = t.HOWNERID left join IF_Warehouse w on w.HItemID = t.HWhID
left join IF_StockPlace p on p.HItemID = t.HStockPlaceID
where t.HInterID = @HInterID and t.HBarCode = @HBarCode
go
-- 销售出库(按客户的流程)：条码须有效、未扫过、物料在本单登记的源单中，然后写入临时表
create procedure h_p_Kf_SellOutBill_AddTemp_RalnoTix @HInterID bigint, @HBillNo nvarchar(50), @HBillType varchar(20), @HMaker nvarchar(50),
    @HBarCode nvarchar(100), @HWhID bigint, @HSPID bigint, @HRedBlueFlag varchar(10), @HOWNERID bigint as
select top 1 case when b.HBarCode is null or t.HBarCode is not null or s.HSourceInterID is null then 1 else 0 end as HStatus,
    case when b.HBarCode is null then '无效条码' when t.HBarCode is not null then '存在相同条码，请勿重复扫描！'
        when s.HSourceInterID is null then '条码物料不在源单中！' else '' end as HRemark
from (select 1 as HOne) o left join Gy_BarCodeBill b on b.HBarCode = @HBarCode
left join KF_PonderationBillMain_Temp t on t.HInterID = @HInterID and t.HBillType = @HBillType and t.HBarCode = @HBarCode
left join KF_PonderationBillSource_Temp s on s.HInterID = @HInterID and s.HBillType = @HBillType and s.HMaterID = b.HMaterID;
insert into KF_PonderationBillMain_Temp (HInterID, HBillNo, HBillType, HMaker, HMaterID, HAuxPropID, HErpClsID, HQty, HQtyMust, HBarCode, HBatchNo, HMTONo,
    HWhID, HStockPlaceID, HSourceInterID, HSourceEntryID, HSourceBillNo, HSourceBillType, HRedBlueFlag, HPieceQty, HSTOCKORGID, HOWNERID)
select top 1 @HInterID, @HBillNo, @HBillType, @HMaker, b.HMaterID, b.HAuxPropID, b.HErpClsID, b.HQty, s.HQtyMust, b.HBarCode, b.HBatchNo, b.HMTONo,
    @HWhID, @HSPID, s.HSourceInterID, s.HSourceEntryID, s.HSourceBillNo, s.HSourceBillType, case when @HRedBlueFlag = 'True' then 1 else 0 end, 1, @HOWNERID, @HOWNERID
from Gy_BarCodeBill b join KF_PonderationBillSource_Temp s on s.HInterID = @HInterID and s.HBillType = @HBillType and s.HMaterID = b.HMaterID
where b.HBarCode = @HBarCode and not exists (select 1 from KF_PonderationBillMain_Temp t where t.HInterID = @HInterID and t.HBillType = @HBillType and t.HBarCode = @HBarCode)
go
-- 销售出库(按客户的流程)，条码物料与源单物料不同时：条码照样写入，挂在本单登记的第一行源单上
create procedure h_p_Kf_SellOutBill_AddTemp_DifferentMater_RalnoTix @HInterID bigint, @HBillNo nvarchar(50), @HBillType varchar(20), @HMaker nvarchar(50),
    @HBarCode nvarchar(100), @HWhID bigint, @HSPID bigint, @HRedBlueFlag varchar(10), @HOWNERID bigint as
insert into KF_PonderationBillMain_Temp (HInterID, HBillNo, HBillType, HMaker, HMaterID, HAuxPropID, HErpClsID, HQty, HQtyMust, HBarCode, HBatchNo, HMTONo,
    HWhID, HStockPlaceID, HSourceInterID, HSourceEntryID, HSourceBillNo, HSourceBillType, HRedBlueFlag, HPieceQty, HSTOCKORGID, HOWNERID)
select top 1 @HInterID, @HBillNo, @HBillType, @HMaker, b.HMaterID, b.HAuxPropID, b.HErpClsID, b.HQty, 0, b.HBarCode, b.HBatchNo, b.HMTONo,
    @HWhID, @HSPID, s.HSourceInterID, s.HSourceEntryID, s.HSourceBillNo, s.HSourceBillType, case when @HRedBlueFlag = 'True' then 1 else 0 end, 1, @HOWNERID, @HOWNERID
from Gy_BarCodeBill b join KF_PonderationBillSource_Temp s on s.HInterID = @HInterID and s.HBillType = @HBillType
where b.HBarCode = @HBarCode and not exists (select 1 from KF_PonderationBillMain_Temp t where t.HInterID = @HInterID and t.HBillType = @HBillType and t.HBarCode = @HBarCode)
go
-- 销售退货(按客户的流程)：源单是条码物料的销售出库单(有快递单号时按快递单号，取最近的一张)，条码写入临时表
create procedure h_p_Kf_SellOutBackBill_AddTemp_RalnoTix @HInterID bigint, @HBillNo nvarchar(50), @HBillType varchar(20), @HMaker nvarchar(50),
    @HBarCode nvarchar(100), @HQty float, @HWhID bigint, @HSPID bigint, @HRedBlueFlag varchar(10), @HOWNERID bigint, @HExpressNumber nvarchar(50) as
select top 1 case when b.HBarCode is null or t.HBarCode is not null or s.HBillNo is null then 1 else 0 end as HStatus,
    case when b.HBarCode is null then '无效条码' when t.HBarCode is not null then '存在相同条码，请勿重复扫描！'
        when s.HBillNo is null then '没有该条码物料的销售出库单！' else '' end as HRemark,
    isnull(s.HBillNo,'') as HSourceBillNo, isnull(s.HBillType,'') as HSourceBillType, isnull(s.HSupID,0) as HSupID, isnull(s.HSupName,'') as HSupName,
    isnull(s.HDeptID,0) as HDeptID, isnull(s.HDeptName,'') as HDeptName
from (select 1 as HOne) o left join Gy_BarCodeBill b on b.HBarCode = @HBarCode
left join KF_PonderationBillMain_Temp t on t.HInterID = @HInterID and t.HBillType = @HBillType and t.HBarCode = @HBarCode
left join IF_SourceBill s on s.HBillType = '1205' and s.HMaterID = b.HMaterID and (@HExpressNumber = '' or s.HExpressNumber = @HExpressNumber)
order by s.HDate desc;
insert into KF_PonderationBillMain_Temp (HInterID, HBillNo, HBillType, HMaker, HMaterID, HAuxPropID, HErpClsID, HQty, HQtyMust, HBarCode, HBatchNo, HMTONo,
    HWhID, HStockPlaceID, HSourceInterID, HSourceEntryID, HSourceBillNo, HSourceBillType, HRedBlueFlag, HPieceQty, HSTOCKORGID, HOWNERID)
select top 1 @HInterID, @HBillNo, @HBillType, @HMaker, b.HMaterID, b.HAuxPropID, b.HErpClsID, case when @HQty > 0 then @HQty else b.HQty end, s.HQty,
    b.HBarCode, b.HBatchNo, b.HMTONo, @HWhID, @HSPID, s.HInterID, s.HEntryID, s.HBillNo, s.HBillType, case when @HRedBlueFlag = 'True' then 1 else 0 end, 1,
    @HOWNERID, @HOWNERID
from Gy_BarCodeBill b join IF_SourceBill s on s.HBillType = '1205' and s.HMaterID = b.HMaterID and (@HExpressNumber = '' or s.HExpressNumber = @HExpressNumber)
where b.HBarCode = @HBarCode and not exists (select 1 from KF_PonderationBillMain_Temp t where t.HInterID = @HInterID and t.HBillType = @HBillType and t.HBarCode = @HBarCode)
order by s.HDate desc
go
-- 扫码用的仓库仓位：给定的仓库(及仓位)，没有时取条码在库的仓库仓位；都没有时状态 1
create procedure h_p_WMS_GetBillWHID @HInterID bigint, @HBillType varchar(20), @HBarCode nvarchar(100), @HWhID bigint, @HSPID bigint as
select top 1 case when @HWhID <> 0 or i.HWHID is not null then 0 else 1 end as HStatus,
    case when @HWhID <> 0 or i.HWHID is not null then '' else '仓库没有选择！' end as HRemark,
    case when @HWhID <> 0 then @HWhID else isnull(i.HWHID,0) end as HWHID, case when @HWhID <> 0 then @HSPID else isnull(i.HSPID,0) end as HSPID
from (select 1 as HOne) o left join Kf_ICInventory i on i.HBarCode = @HBarCode and i.HQty > 0
order by i.HQty desc
go
-- 条码库存(Kf_ICInventory 中有条码的行)：按仓库仓位、按仓库，及按物料的合计
create view h_v_KF_ICInventoryByBarCodeSP as
select i.HBarCode, i.HMaterID, m.HNumber as 物料代码, m.HName as 物料名称, i.HWHID, w.HName as 仓库, i.HSPID, p.HName as 仓位, i.HBatchNo, i.HAuxPropID,
    i.HMTONo, i.HQty
from Kf_ICInventory i left join Gy_Material m on m.HItemID = i.HMaterID left join Gy_Warehouse w on w.HItemID = i.HWHID
left join Gy_StockPlace p on p.HItemID = i.HSPID where i.HBarCode <> ''
go
create view h_v_KF_ICInventoryByBarCode as
select HBarCode, HMaterID, 物料代码, 物料名称, HWHID, 仓库, sum(HQty) as HQty from h_v_KF_ICInventoryByBarCodeSP group by HBarCode, HMaterID, 物料代码, 物料名称, HWHID, 仓库
go
create view h_v_KF_MaterByBarCodeSP as
select HMaterID, 物料代码, 物料名称, HWHID, 仓库, HSPID, 仓位, sum(HQty) as HQty, count(*) as 条码数
from h_v_KF_ICInventoryByBarCodeSP group by HMaterID, 物料代码, 物料名称, HWHID, 仓库, HSPID, 仓位
go
create view h_v_KF_MaterByBarCode as
select HMaterID, 物料代码, 物料名称, HWHID, 仓库, sum(HQty) as HQty, count(*) as 条码数 from h_v_KF_ICInventoryByBarCodeSP group by HMaterID, 物料代码, 物料名称, HWHID, 仓库
go

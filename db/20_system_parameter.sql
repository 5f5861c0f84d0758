-- System parameters: the table behind the Xt_SystemParameter screen and Pub_Class.ClsXt_SystemParameter.ShowBill,
-- its list view (the screen reads HItemID and 关键码), the per-organisation values of Xt_SystemParameterForOrg,
-- and one starting row per parameter the code reads (field of ClsXt_SystemParameterMain = HKey).
create table Xt_SystemParameter (
    HItemID int identity(1,1) primary key,
    HModClass nvarchar(50),
    HKey nvarchar(100),
    HCaption nvarchar(100),
    HValue nvarchar(255),
    HReadonly bit default 0,
    HExplanation nvarchar(500),
    HFarmat nvarchar(50)
)
go
create view h_v_Xt_SystemParameterList as
select HItemID, HModClass 模块大类, HKey 关键码, HCaption 参数名称, HValue 值, HFarmat 数据类型, HExplanation 描述, HReadonly 只读
from Xt_SystemParameter
go
create table Xt_SystemParameterForOrg (
    HKey nvarchar(100),
    HOrgName nvarchar(100),
    HValue nvarchar(255)
)
go
insert into Xt_SystemParameter (HModClass,HKey,HCaption,HValue,HReadonly,HExplanation,HFarmat) values (N'采购','Kf_POStockInBill_ERPMode',N'采购入库单同步模式','WISE',0,N'WISE：写入ERP数据库；CLOUD：经CLOUD接口上传',N'文本');
insert into Xt_SystemParameter (HModClass,HKey,HCaption,HValue,HReadonly,HExplanation,HFarmat) values (N'采购','Kf_POStockInBackBill_ERPMode',N'采购退料单同步模式','WISE',0,N'WISE：写入ERP数据库；CLOUD：经CLOUD接口上传',N'文本');
insert into Xt_SystemParameter (HModClass,HKey,HCaption,HValue,HReadonly,HExplanation,HFarmat) values (N'采购','Kf_EntrustInBill_ERPMode',N'委外入库单同步模式','WISE',0,N'WISE：写入ERP数据库；CLOUD：经CLOUD接口上传',N'文本');
insert into Xt_SystemParameter (HModClass,HKey,HCaption,HValue,HReadonly,HExplanation,HFarmat) values (N'采购','Kf_EntrustInBackBill_ERPMode',N'委外退库单同步模式','WISE',0,N'WISE：写入ERP数据库；CLOUD：经CLOUD接口上传',N'文本');
insert into Xt_SystemParameter (HModClass,HKey,HCaption,HValue,HReadonly,HExplanation,HFarmat) values (N'采购','Kf_EntrustOutBill_ERPMode',N'委外领料单同步模式','WISE',0,N'WISE：写入ERP数据库；CLOUD：经CLOUD接口上传',N'文本');
insert into Xt_SystemParameter (HModClass,HKey,HCaption,HValue,HReadonly,HExplanation,HFarmat) values (N'采购','Kf_EntrustOutBackBill_ERPMode',N'委外退料单同步模式','WISE',0,N'WISE：写入ERP数据库；CLOUD：经CLOUD接口上传',N'文本');
insert into Xt_SystemParameter (HModClass,HKey,HCaption,HValue,HReadonly,HExplanation,HFarmat) values (N'库存','Kf_MateOutBill_ERPMode',N'生产领料单同步模式','WISE',0,N'WISE：写入ERP数据库；CLOUD：经CLOUD接口上传',N'文本');
insert into Xt_SystemParameter (HModClass,HKey,HCaption,HValue,HReadonly,HExplanation,HFarmat) values (N'库存','Kf_MateOutBackBill_ERPMode',N'生产退料单同步模式','WISE',0,N'WISE：写入ERP数据库；CLOUD：经CLOUD接口上传',N'文本');
insert into Xt_SystemParameter (HModClass,HKey,HCaption,HValue,HReadonly,HExplanation,HFarmat) values (N'库存','Kf_MoveStockBill_ERPMode',N'调拨单同步模式','WISE',0,N'WISE：写入ERP数据库；CLOUD：经CLOUD接口上传',N'文本');
insert into Xt_SystemParameter (HModClass,HKey,HCaption,HValue,HReadonly,HExplanation,HFarmat) values (N'库存','Kf_OtherInBill_ERPMode',N'其他入库单同步模式','WISE',0,N'WISE：写入ERP数据库；CLOUD：经CLOUD接口上传',N'文本');
insert into Xt_SystemParameter (HModClass,HKey,HCaption,HValue,HReadonly,HExplanation,HFarmat) values (N'库存','Kf_OtherInBackBill_ERPMode',N'其他入库退库单同步模式','WISE',0,N'WISE：写入ERP数据库；CLOUD：经CLOUD接口上传',N'文本');
insert into Xt_SystemParameter (HModClass,HKey,HCaption,HValue,HReadonly,HExplanation,HFarmat) values (N'库存','Kf_OtherOutBill_ERPMode',N'其他出库单同步模式','WISE',0,N'WISE：写入ERP数据库；CLOUD：经CLOUD接口上传',N'文本');
insert into Xt_SystemParameter (HModClass,HKey,HCaption,HValue,HReadonly,HExplanation,HFarmat) values (N'库存','Kf_OtherOutBackBill_ERPMode',N'其他出库退库单同步模式','WISE',0,N'WISE：写入ERP数据库；CLOUD：经CLOUD接口上传',N'文本');
insert into Xt_SystemParameter (HModClass,HKey,HCaption,HValue,HReadonly,HExplanation,HFarmat) values (N'库存','Kf_ProductInBill_ERPMode',N'产品入库单同步模式','WISE',0,N'WISE：写入ERP数据库；CLOUD：经CLOUD接口上传',N'文本');
insert into Xt_SystemParameter (HModClass,HKey,HCaption,HValue,HReadonly,HExplanation,HFarmat) values (N'库存','Kf_ProductInBackBill_ERPMode',N'产品退库单同步模式','WISE',0,N'WISE：写入ERP数据库；CLOUD：经CLOUD接口上传',N'文本');
insert into Xt_SystemParameter (HModClass,HKey,HCaption,HValue,HReadonly,HExplanation,HFarmat) values (N'销售','Kf_SellOutBill_ERPMode',N'销售出库单同步模式','WISE',0,N'WISE：写入ERP数据库；CLOUD：经CLOUD接口上传',N'文本');
insert into Xt_SystemParameter (HModClass,HKey,HCaption,HValue,HReadonly,HExplanation,HFarmat) values (N'销售','Kf_SellOutBackBill_ERPMode',N'销售退货单同步模式','WISE',0,N'WISE：写入ERP数据库；CLOUD：经CLOUD接口上传',N'文本');
insert into Xt_SystemParameter (HModClass,HKey,HCaption,HValue,HReadonly,HExplanation,HFarmat) values (N'库存','Kf_MateOutBill_AutoBarCode',N'生产领料自动生成条码',N'N',0,N'Y：保存时删除未扫描的行',N'Y/N');
insert into Xt_SystemParameter (HModClass,HKey,HCaption,HValue,HReadonly,HExplanation,HFarmat) values (N'销售','Kf_SellOutBill_MulSourceBill',N'销售出库多源单',N'N',0,N'Y：销售出库可扫多张源单',N'Y/N');
insert into Xt_SystemParameter (HModClass,HKey,HCaption,HValue,HReadonly,HExplanation,HFarmat) values (N'库存','WMS_OneKeyMode',N'一键扫码模式',N'N',0,N'N：逐条扫描源单和条码',N'Y/N');
insert into Xt_SystemParameter (HModClass,HKey,HCaption,HValue,HReadonly,HExplanation,HFarmat) values (N'库存','WMS_CampanyName',N'公司名称',N'',0,N'按公司区分的处理',N'文本');
insert into Xt_SystemParameter (HModClass,HKey,HCaption,HValue,HReadonly,HExplanation,HFarmat) values (N'库存','WMS_CLOUDUrl',N'CLOUD地址',N'',0,N'CLOUD接口的网址',N'文本');
insert into Xt_SystemParameter (HModClass,HKey,HCaption,HValue,HReadonly,HExplanation,HFarmat) values (N'库存','WMS_CLOUDAccID',N'CLOUD数据中心',N'',0,N'CLOUD的数据中心ID',N'文本')
go

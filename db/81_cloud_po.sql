-- CLOUD 模式的外购入库单、外购退料单(BLL.ClsKf_POStockInBill、ClsKf_POStockInBackBill 的 Save*_CLD)：由本单扫入临时表
-- KF_PonderationBillMain_Temp(HInterID、HBillNo)的条码行取出要上传的单据，结果集 0 是表头一行，结果集 1 是表体(每个条码一行)。
-- 供应商、部门取自条码行的源单(IF_SourceBill)，组织取自条码行的 HSTOCKORGID；代码取自 ERP 基础资料(IF_*)。
-- 采购入库单(STK_InStock，由 BLL.ClsKf_CLOUDBill 构造)：列名即字段名，每格是可直接写入 JSON 的值；源单按行是采购订单(1102)或收料通知单(1103)；
-- 委外入库单(1210)也生成采购入库单，业务类型为委外(WW)
create procedure h_p_Kf_GetPOStockInBill_CLD @HInterID bigint, @HBillNo nvarchar(50) as
select top 1 '{"FNumber":"RKD01_SYS"}' as FBillTypeID, case when t.HBillType = '1210' then '"WW"' else '"CG"' end as FBusinessType, concat('{"FNumber":"', o.HNumber, '"}') as FStockOrgId,
    concat('{"FNumber":"', o.HNumber, '"}') as FPurchaseOrgId, concat('{"FNumber":"', sp.HNumber, '"}') as FSupplierId,
    concat('{"FNumber":"', d.HNumber, '"}') as FPurchaseDeptId, concat('{"FNumber":"', d.HNumber, '"}') as FStockDeptId,
    '"BD_OwnerOrg"' as FOwnerTypeIdHead, concat('{"FNumber":"', o.HNumber, '"}') as FOwnerIdHead,
    concat('{"FSettleOrgId":{"FNumber":"', o.HNumber, '"},"FSettleCurrId":{"FNumber":"PRE001"}}') as FInStockFin
from KF_PonderationBillMain_Temp t left join IF_SourceBill s on s.HInterID = t.HSourceInterID and s.HEntryID = t.HSourceEntryID and s.HBillType = t.HSourceBillType
left join IF_Supplier sp on sp.HItemID = s.HSupID left join IF_Department d on d.HItemID = s.HDeptID left join Xt_ORGANIZATIONS o on o.HItemID = t.HSTOCKORGID
where t.HInterID = @HInterID and t.HBillNo = @HBillNo order by t.HItemID;
select concat('{"FNumber":"', m.HNumber, '"}') as FMaterialId, concat('{"FNumber":"', m.HUnitNumber, '"}') as FUnitID, t.HQty as FRealQty,
    concat('{"FNumber":"', m.HUnitNumber, '"}') as FPriceUnitID, concat('{"FNumber":"', w.HNumber, '"}') as FStockId,
    '{"FNumber":"KCZT01_SYS"}' as FStockStatusId, concat('{"FNumber":"', t.HBatchNo, '"}') as FLot, concat('"', t.HMTONo, '"') as FMtoNo,
    case when t.HSourceBillType = '1102' then '"PUR_PurchaseOrder"' else '"PUR_ReceiveBill"' end as FSRCBILLTYPEID,
    concat('"', t.HSourceBillNo, '"') as FSRCBillNo,
    concat('[{"FInStockEntry_Link_FRuleId":"', case when t.HSourceBillType = '1102' then 'PUR_PurchaseOrder-STK_InStock' else 'PUR_ReceiveBill-STK_InStock' end,
        '","FInStockEntry_Link_FSTableName":"', case when t.HSourceBillType = '1102' then 'T_PUR_POORDERENTRY' else 'T_PUR_RECEIVEENTRY' end,
        '","FInStockEntry_Link_FSBillId":', t.HSourceInterID, ',"FInStockEntry_Link_FSId":', t.HSourceEntryID, '}]') as FInStockEntry_Link
from KF_PonderationBillMain_Temp t left join h_v_IF_Material m on m.HItemID = t.HMaterID left join IF_Warehouse w on w.HItemID = t.HWhID
where t.HInterID = @HInterID and t.HBillNo = @HBillNo order by t.HItemID
go
-- 退料单(采购退料单 PUR_MRB 由 SavePOStockInBackBill_CLD、委外退料单 SUB_RETURNMTRL 由 SaveEntrustInBackBill_CLD 构造)的表头与表体各列，
-- 每个扫码行一行：它们给代码加引号或 {"FNumber":...}，其余各格是 JSON 值；FStockId、FStockStatusId 它们也当 JSON 值(FSTOCKID)用，所以给内码；
-- 源单按行是采购订单(1102)、委外发料单(1211)或委外用料清单(3721)
create view h_v_Kf_BackBill_CLD as
select t.HInterID, t.HBillNo, t.HItemID, 'B' as FMRTYPE, 'A' as FMRMODE, d.HNumber as FMRDeptId, d.HNumber as FStockDeptId, '' as FDESCRIPTION,
    '' as FACCEPTORID, '' as FStockerGroupId, '' as FStockerId, '' as FMRREASON, '' as FAcceptAddress, d.HNumber as FPurchaseDeptId,
    '' as FPurchaserGroupId, '' as FPurchaserId, sp.HNumber as FSupplierId, sp.HNumber as FSupplyId, '' as FSupplyAddress, sp.HNumber as FSettleId,
    sp.HNumber as FChargeId, '' as FScanPoint, '' as FConfirmerId, '' as FConfirmDate, '' as FScanBox, '' as FCDateOffsetUnit, 0 as FCDateOffsetValue,
    concat('{"FNumber":"', o.HNumber, '"}') as FPURMRBFIN, 0 as FAcceptorContactID, '' as FProviderContactID, o.HNumber as FSettleOrgId,
    '' as FSettleTypeId, '' as FPayConditionId, 'PRE001' as FSettleCurrId, 'true' as FIsIncludedTax, '' as FPriceTimePoint, '' as FPriceListId,
    '' as FDiscountListId, 'PRE001' as FLocalCurrId, 'HLTX01_SYS' as FExchangeTypeId, 1 as FExchangeRate, 'true' as FISPRICEEXCLUDETAX
from KF_PonderationBillMain_Temp t left join IF_SourceBill s on s.HInterID = t.HSourceInterID and s.HEntryID = t.HSourceEntryID and s.HBillType = t.HSourceBillType
left join IF_Supplier sp on sp.HItemID = s.HSupID left join IF_Department d on d.HItemID = s.HDeptID left join Xt_ORGANIZATIONS o on o.HItemID = t.HSTOCKORGID
go
create view h_v_Kf_BackBillEntry_CLD as
select t.HInterID, t.HBillNo, t.HItemID, 0 as FEntryID, 'Standard' as FRowType, '' as FWWInType, m.HNumber as FMaterialId, '' as FMaterialDesc,
    m.HUnitNumber as FUnitID, '' as FParentMatId, t.HQty as FRealQty, m.HUnitNumber as FPriceUnitID, 0 as FPrice, '' as FTaxCombination,
    t.HBatchNo as FLot, t.HWhID as FStockId, 0 as FDisPriceQty, '' as FRECEIVESTOCKSTATUS, t.HSourceEntryID as fpoorderentryid,
    case t.HSourceBillType when '1102' then 'PUR_PurchaseOrder' when '1211' then 'SUB_PickMtrl' else 'SUB_PPBOM' end as FSRCBILLTYPEID,
    t.HSourceBillNo as FSRCBILLNO, '' as FORDERNO,
    t.HSourceBillNo as FPOORDERNO, 10000 as FStockStatusId, concat('"', t.HMTONo, '"') as FMtoNo, 'false' as FGiveAway, '""' as FNote, 'null' as FProduceDate,
    '' as FExtAuxUnitId, 0 as FExtAuxUnitQty, 'false' as FCheckInComing, '""' as FProjectNo, 0 as FSampleDamageQty, 0 as FSampleDamageBaseQty,
    'false' as FIsReceiveUpdateStock, 0 as FInvoicedJoinQty, t.HQty as FPriceBaseQty, m.HUnitNumber as FSetPriceUnitID, m.HUnitNumber as FRemainInStockUnitId,
    'false' as FBILLINGCLOSE, t.HQty as FRemainInStockQty, t.HQty as FAPNotJoinQty, t.HQty as FRemainInStockBaseQty, t.HQty as FBASEUNITQTYOLD,
    t.HQty as FREMAININSTOCKBASEQTYOLD, 0 as FTaxPrice, 0 as FEntryTaxRate, 0 as FDiscountRate, 0 as FCostPrice, '' as FBOMId, '""' as FSupplierLot,
    'null' as FExpiryDate, 0 as FAuxUnitQty, 0 as FBASEREPLAYQTY, 0 as FREPLENISHQTY, 0 as FKEAPAMTQTY, '""' as FREQTRACENO, 0 as FChargeProjectID,
    0 as FCarryUnitId, 0 as FCarryQty, 0 as FCarryBaseQty, 0 as FPriceListEntry, t.HQty as FRMMUSTQTY, t.HQty as FRMREALQTY, 'true' as FIsStock,
    t.HQty as FBeforeDisPriceQty, case t.HSourceBillType when '1102' then 'PUR_PurchaseOrder-PUR_MRB' when '1211' then 'SUB_PickMtrl-SUB_RETURNMTRL'
        else 'SUB_PPBOM-SUB_RETURNMTRL' end as FInStockEntry_Link_FRuleId, t.HSourceInterID as FInStockEntry_Link_FSBillId,
    t.HSourceEntryID as FInStockEntry_Link_FSId
from KF_PonderationBillMain_Temp t left join h_v_IF_Material m on m.HItemID = t.HMaterID
go
create procedure h_p_Kf_GetPOStockInBackBill_CLD @HInterID bigint, @HBillNo nvarchar(50) as
select top 1 'TLD01_SYS' as HBillTypeID, h.* from h_v_Kf_BackBill_CLD h where h.HInterID = @HInterID and h.HBillNo = @HBillNo order by h.HItemID;
select * from h_v_Kf_BackBillEntry_CLD where HInterID = @HInterID and HBillNo = @HBillNo order by HItemID
go

-- CLOUD 模式的委外发料单、委外退料单(BLL.ClsKf_EntrustOutBill 的 SaveEntrustOutBill_CLD、ClsKf_EntrustOutBackBill 的 SaveEntrustInBackBill_CLD)：
-- 由本单扫入临时表 KF_PonderationBillMain_Temp(HInterID、HBillNo)的条码行取出要上传的单据，结果集 0 是表头一行，结果集 1 是表体(每个条码一行)。
-- (委外入库单生成采购入库单，用 db/81_cloud_po.sql 的 h_p_Kf_GetPOStockInBill_CLD)
-- 委外领料单(SUB_PickMtrl，由 BLL.ClsKf_CLOUDBill 构造)：列名即字段名，每格是可直接写入 JSON 的值；源单是委外用料清单(3721)
create procedure h_p_Kf_GetEntrustOutBill_CLD @HInterID bigint, @HBillNo nvarchar(50) as
select top 1 '{"FNumber":"WWLL01_SYS"}' as FBillType, concat('{"FNumber":"', o.HNumber, '"}') as FStockOrgId,
    concat('{"FNumber":"', o.HNumber, '"}') as FSubOrgId, concat('{"FNumber":"', sp.HNumber, '"}') as FSupplierId
from KF_PonderationBillMain_Temp t left join IF_SourceBill s on s.HInterID = t.HSourceInterID and s.HEntryID = t.HSourceEntryID and s.HBillType = t.HSourceBillType
left join IF_Supplier sp on sp.HItemID = s.HSupID left join Xt_ORGANIZATIONS o on o.HItemID = t.HSTOCKORGID
where t.HInterID = @HInterID and t.HBillNo = @HBillNo order by t.HItemID;
select concat('{"FNumber":"', m.HNumber, '"}') as FMaterialId, concat('{"FNumber":"', m.HUnitNumber, '"}') as FUnitID, t.HQty as FAppQty,
    t.HQty as FActualQty, concat('{"FNumber":"', w.HNumber, '"}') as FStockId, '{"FNumber":"KCZT01_SYS"}' as FStockStatusId,
    concat('{"FNumber":"', t.HBatchNo, '"}') as FLot, concat('"', t.HMTONo, '"') as FMtoNo, '"BD_OwnerOrg"' as FOwnerTypeId,
    concat('{"FNumber":"', o.HNumber, '"}') as FOwnerId, '"SUB_PPBOM"' as FSrcBillType, concat('"', t.HSourceBillNo, '"') as FSrcBillNo,
    concat('[{"FEntity_Link_FRuleId":"SUB_PPBOM-SUB_PickMtrl","FEntity_Link_FSTableName":"T_SUB_PPBOMENTRY","FEntity_Link_FSBillId":',
        t.HSourceInterID, ',"FEntity_Link_FSId":', t.HSourceEntryID, '}]') as FEntity_Link
from KF_PonderationBillMain_Temp t left join h_v_IF_Material m on m.HItemID = t.HMaterID left join IF_Warehouse w on w.HItemID = t.HWhID
left join Xt_ORGANIZATIONS o on o.HItemID = t.HSTOCKORGID
where t.HInterID = @HInterID and t.HBillNo = @HBillNo order by t.HItemID
go
-- 委外退料单(SUB_RETURNMTRL，由 SaveEntrustInBackBill_CLD 构造)：表头、表体各列同采购退料单(db/81_cloud_po.sql 的视图)，
-- 表头另有 FID(0，新单)、单据类型、单据号、日期，结算组织还在 "FPURMRBFIN FSettleOrgId" 列
create procedure h_p_Kf_GetEntrustInBackBill_CLD @HInterID bigint, @HBillNo nvarchar(50) as
select top 1 0 as FID, 'WWTL01_SYS' as FBillTypeID, @HBillNo as FBillNo, getdate() as FDate, h.FPURMRBFIN as [FPURMRBFIN FSettleOrgId], h.*
from h_v_Kf_BackBill_CLD h where h.HInterID = @HInterID and h.HBillNo = @HBillNo order by h.HItemID;
select * from h_v_Kf_BackBillEntry_CLD where HInterID = @HInterID and HBillNo = @HBillNo order by HItemID
go

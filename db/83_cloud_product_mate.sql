-- CLOUD 模式的产品入库单、生产领料单(BLL.ClsKf_ProductInBill、ClsKf_MateOutBill 的 Save*_CLD，由 BLL.ClsKf_CLOUDBill 构造)：
-- 由本单扫入临时表 KF_PonderationBillMain_Temp(HInterID、HBillNo)的条码行取出要上传的单据，结果集 0 是表头一行，结果集 1 是表体
-- (每个条码一行)；列名即字段名，每格是可直接写入 JSON 的值。组织取自条码行的 HSTOCKORGID，部门取自条码行的源单(IF_SourceBill)，
-- 代码取自 ERP 基础资料(IF_*)。
-- 生产入库单(PRD_INSTOCK)：源单按行是生产订单(3710)或生产汇报单(3711)
create procedure h_p_Kf_GetProductInBill_CLD @HInterID bigint, @HBillNo nvarchar(50) as
select top 1 '{"FNumber":"SCRKD02_SYS"}' as FBillType, concat('{"FNumber":"', o.HNumber, '"}') as FStockOrgId,
    concat('{"FNumber":"', o.HNumber, '"}') as FPrdOrgId, '"BD_OwnerOrg"' as FOwnerTypeId0, concat('{"FNumber":"', o.HNumber, '"}') as FOwnerId0
from KF_PonderationBillMain_Temp t left join Xt_ORGANIZATIONS o on o.HItemID = t.HSTOCKORGID
where t.HInterID = @HInterID and t.HBillNo = @HBillNo order by t.HItemID;
select concat('{"FNumber":"', m.HNumber, '"}') as FMaterialId, '"1"' as FInStockType, concat('{"FNumber":"', m.HUnitNumber, '"}') as FUnitID,
    concat('{"FNumber":"', m.HUnitNumber, '"}') as FBaseUnitId, t.HQty as FMustQty, t.HQty as FRealQty, concat('{"FNumber":"', w.HNumber, '"}') as FStockId,
    '{"FNumber":"KCZT01_SYS"}' as FStockStatusId, concat('{"FNumber":"', t.HBatchNo, '"}') as FLot, concat('"', t.HMTONo, '"') as FMtoNo,
    concat('{"FNumber":"', d.HNumber, '"}') as FWorkShopId1, '"BD_OwnerOrg"' as FOwnerTypeId, concat('{"FNumber":"', o.HNumber, '"}') as FOwnerId,
    case when t.HSourceBillType = '3711' then '"PRD_MORPT"' else '"PRD_MO"' end as FSrcBillType, concat('"', t.HSourceBillNo, '"') as FSrcBillNo,
    concat('[{"FEntity_Link_FRuleId":"', case when t.HSourceBillType = '3711' then 'PRD_MORPT2INSTOCK' else 'PRD_MO2INSTOCK' end,
        '","FEntity_Link_FSTableName":"', case when t.HSourceBillType = '3711' then 'T_PRD_MORPTENTRY' else 'T_PRD_MOENTRY' end,
        '","FEntity_Link_FSBillId":', t.HSourceInterID, ',"FEntity_Link_FSId":', t.HSourceEntryID, '}]') as FEntity_Link
from KF_PonderationBillMain_Temp t left join h_v_IF_Material m on m.HItemID = t.HMaterID left join IF_Warehouse w on w.HItemID = t.HWhID
left join IF_SourceBill s on s.HInterID = t.HSourceInterID and s.HEntryID = t.HSourceEntryID and s.HBillType = t.HSourceBillType
left join IF_Department d on d.HItemID = s.HDeptID left join Xt_ORGANIZATIONS o on o.HItemID = t.HSTOCKORGID
where t.HInterID = @HInterID and t.HBillNo = @HBillNo order by t.HItemID
go
-- 生产领料单(PRD_PickMtrl)：源单是生产用料清单(3720)
create procedure h_p_Kf_GetMateOutBill_CLD @HInterID bigint, @HBillNo nvarchar(50) as
select top 1 '{"FNumber":"SCLLD01_SYS"}' as FBillType, concat('{"FNumber":"', o.HNumber, '"}') as FStockOrgId,
    concat('{"FNumber":"', o.HNumber, '"}') as FPrdOrgId, concat('{"FNumber":"', d.HNumber, '"}') as FWorkShopId
from KF_PonderationBillMain_Temp t left join IF_SourceBill s on s.HInterID = t.HSourceInterID and s.HEntryID = t.HSourceEntryID and s.HBillType = t.HSourceBillType
left join IF_Department d on d.HItemID = s.HDeptID left join Xt_ORGANIZATIONS o on o.HItemID = t.HSTOCKORGID
where t.HInterID = @HInterID and t.HBillNo = @HBillNo order by t.HItemID;
select concat('{"FNumber":"', m.HNumber, '"}') as FMaterialId, concat('{"FNumber":"', m.HUnitNumber, '"}') as FUnitID,
    concat('{"FNumber":"', m.HUnitNumber, '"}') as FBaseUnitId, t.HQty as FAppQty, t.HQty as FActualQty, concat('{"FNumber":"', w.HNumber, '"}') as FStockId,
    '{"FNumber":"KCZT01_SYS"}' as FStockStatusId, concat('{"FNumber":"', t.HBatchNo, '"}') as FLot, concat('"', t.HMTONo, '"') as FMtoNo,
    '"BD_OwnerOrg"' as FOwnerTypeId, concat('{"FNumber":"', o.HNumber, '"}') as FOwnerId, '"PRD_PPBOM"' as FSrcBillType,
    concat('"', t.HSourceBillNo, '"') as FSrcBillNo, concat('"', t.HSourceBillNo, '"') as FPPBomBillNo,
    concat('[{"FEntity_Link_FRuleId":"PRD_PPBOM2PICKMTRL","FEntity_Link_FSTableName":"T_PRD_PPBOMENTRY","FEntity_Link_FSBillId":', t.HSourceInterID,
        ',"FEntity_Link_FSId":', t.HSourceEntryID, '}]') as FEntity_Link
from KF_PonderationBillMain_Temp t left join h_v_IF_Material m on m.HItemID = t.HMaterID left join IF_Warehouse w on w.HItemID = t.HWhID
left join Xt_ORGANIZATIONS o on o.HItemID = t.HSTOCKORGID
where t.HInterID = @HInterID and t.HBillNo = @HBillNo order by t.HItemID
go

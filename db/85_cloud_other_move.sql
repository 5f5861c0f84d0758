-- CLOUD 模式的其他入库单、其他出库单、调拨单(BLL.ClsKf_OtherInBill、ClsKf_OtherOutBill、ClsKf_MoveStockBill 的 Save*_CLD，由 BLL.ClsKf_CLOUDBill 构造)：
-- 由本单扫入临时表 KF_PonderationBillMain_Temp(HInterID、HBillNo)的条码行取出要上传的单据，结果集 0 是表头一行，结果集 1 是表体(每个条码一行)；
-- 列名即字段名，每格是可直接写入 JSON 的值。部门是单据表头所选的部门(@HDeptID)，组织取自条码行的 HSTOCKORGID；代码取自 ERP 基础资料(IF_*)。
-- 其他入库单(STK_MISCELLANEOUS)：入库仓库是条码行的 HWhID
create procedure h_p_Kf_GetOtherInBill_CLD @HInterID bigint, @HBillNo nvarchar(50), @HDeptID bigint as
select top 1 '{"FNumber":"QTRKD01_SYS"}' as FBillTypeID, concat('{"FNumber":"', o.HNumber, '"}') as FStockOrgId, '"GENERAL"' as FStockDirect,
    concat('{"FNumber":"', d.HNumber, '"}') as FDEPTID, '"BD_OwnerOrg"' as FOwnerTypeIdHead, concat('{"FNumber":"', o.HNumber, '"}') as FOwnerIdHead
from KF_PonderationBillMain_Temp t left join IF_Department d on d.HItemID = @HDeptID left join Xt_ORGANIZATIONS o on o.HItemID = t.HSTOCKORGID
where t.HInterID = @HInterID and t.HBillNo = @HBillNo order by t.HItemID;
select concat('{"FNumber":"', m.HNumber, '"}') as FMATERIALID, concat('{"FNumber":"', m.HUnitNumber, '"}') as FUnitID, t.HQty as FQty,
    concat('{"FNumber":"', w.HNumber, '"}') as FSTOCKID, '{"FNumber":"KCZT01_SYS"}' as FSTOCKSTATUSID, concat('{"FNumber":"', t.HBatchNo, '"}') as FLOT,
    concat('"', t.HMTONo, '"') as FMTONO, '"BD_OwnerOrg"' as FOWNERTYPEID, concat('{"FNumber":"', o.HNumber, '"}') as FOWNERID
from KF_PonderationBillMain_Temp t left join h_v_IF_Material m on m.HItemID = t.HMaterID left join IF_Warehouse w on w.HItemID = t.HWhID
left join Xt_ORGANIZATIONS o on o.HItemID = t.HSTOCKORGID
where t.HInterID = @HInterID and t.HBillNo = @HBillNo order by t.HItemID
go
-- 其他出库单(STK_MisDelivery)：出库仓库是条码行的 HWhID；源单为出库申请单(1242)的行关联到它
create procedure h_p_Kf_GetOtherOutBill_CLD @HInterID bigint, @HBillNo nvarchar(50), @HDeptID bigint as
select top 1 '{"FNumber":"QTCKD01_SYS"}' as FBillTypeID, concat('{"FNumber":"', o.HNumber, '"}') as FStockOrgId,
    concat('{"FNumber":"', o.HNumber, '"}') as FPickOrgId, '"GENERAL"' as FStockDirect, concat('{"FNumber":"', d.HNumber, '"}') as FDeptId,
    '"BD_OwnerOrg"' as FOwnerTypeIdHead, concat('{"FNumber":"', o.HNumber, '"}') as FOwnerIdHead
from KF_PonderationBillMain_Temp t left join IF_Department d on d.HItemID = @HDeptID left join Xt_ORGANIZATIONS o on o.HItemID = t.HSTOCKORGID
where t.HInterID = @HInterID and t.HBillNo = @HBillNo order by t.HItemID;
select concat('{"FNumber":"', m.HNumber, '"}') as FMaterialId, concat('{"FNumber":"', m.HUnitNumber, '"}') as FUnitID, t.HQty as FQty,
    concat('{"FNumber":"', w.HNumber, '"}') as FStockId, '{"FNumber":"KCZT01_SYS"}' as FStockStatusId, concat('{"FNumber":"', t.HBatchNo, '"}') as FLot,
    concat('"', t.HMTONo, '"') as FMtoNo, '"BD_OwnerOrg"' as FOwnerTypeId, concat('{"FNumber":"', o.HNumber, '"}') as FOwnerId,
    case when t.HSourceBillType = '1242' then concat('[{"FEntity_Link_FRuleId":"STK_OutStockApply-STK_MisDelivery","FEntity_Link_FSBillId":',
        t.HSourceInterID, ',"FEntity_Link_FSId":', t.HSourceEntryID, '}]') else '[]' end as FEntity_Link
from KF_PonderationBillMain_Temp t left join h_v_IF_Material m on m.HItemID = t.HMaterID left join IF_Warehouse w on w.HItemID = t.HWhID
left join Xt_ORGANIZATIONS o on o.HItemID = t.HSTOCKORGID
where t.HInterID = @HInterID and t.HBillNo = @HBillNo order by t.HItemID
go
-- 直接调拨单(STK_TransferDirect)：调出仓库是条码行的 HSCWhID，调入仓库是 HWhID，调出、调入组织是它们的使用组织；源单为生产用料清单(3720)、
-- 发货通知单(1402)的行关联到它。没有登记源单时扫入的常规行没有单据号，也属本单
create procedure h_p_Kf_GetMoveStockBill_CLD @HInterID bigint, @HBillNo nvarchar(50) as
select top 1 '{"FNumber":"ZJDB01_SYS"}' as FBillTypeID, '"NORMAL"' as FBizType, '"GENERAL"' as FTransferDirect, '"InnerOrgTransfer"' as FTransferBizType,
    concat('{"FNumber":"', so.HNumber, '"}') as FStockOutOrgId, '"BD_OwnerOrg"' as FOwnerTypeOutIdHead, concat('{"FNumber":"', so.HNumber, '"}') as FOwnerOutIdHead,
    concat('{"FNumber":"', o.HNumber, '"}') as FStockOrgId, '"BD_OwnerOrg"' as FOwnerTypeIdHead, concat('{"FNumber":"', o.HNumber, '"}') as FOwnerIdHead
from KF_PonderationBillMain_Temp t left join IF_Warehouse sw on sw.HItemID = t.HSCWhID left join IF_Warehouse w on w.HItemID = t.HWhID
left join Xt_ORGANIZATIONS so on so.HItemID = sw.HUSEORGID left join Xt_ORGANIZATIONS o on o.HItemID = w.HUSEORGID
where t.HInterID = @HInterID and t.HBillNo in (@HBillNo, '') order by t.HItemID;
select concat('{"FNumber":"', m.HNumber, '"}') as FMaterialId, concat('{"FNumber":"', m.HUnitNumber, '"}') as FUnitID, t.HQty as FQty,
    concat('{"FNumber":"', t.HBatchNo, '"}') as FLot, concat('{"FNumber":"', sw.HNumber, '"}') as FSrcStockId, concat('{"FNumber":"', w.HNumber, '"}') as FDestStockId,
    '{"FNumber":"KCZT01_SYS"}' as FSrcStockStatusId, '{"FNumber":"KCZT01_SYS"}' as FDestStockStatusId, concat('"', t.HMTONo, '"') as FMtoNo,
    '"BD_OwnerOrg"' as FOwnerTypeOutId, concat('{"FNumber":"', so.HNumber, '"}') as FOwnerOutId, '"BD_OwnerOrg"' as FOwnerTypeId,
    concat('{"FNumber":"', o.HNumber, '"}') as FOwnerId,
    case when t.HSourceBillType in ('3720', '1402') then concat('[{"FBillEntry_Link_FRuleId":"',
        case when t.HSourceBillType = '3720' then 'PRD_PPBOM' else 'SAL_DELIVERYNOTICE' end,
        '-STK_TransferDirect","FBillEntry_Link_FSBillId":', t.HSourceInterID, ',"FBillEntry_Link_FSId":', t.HSourceEntryID, '}]') else '[]' end as FBillEntry_Link
from KF_PonderationBillMain_Temp t left join h_v_IF_Material m on m.HItemID = t.HMaterID left join IF_Warehouse sw on sw.HItemID = t.HSCWhID
left join IF_Warehouse w on w.HItemID = t.HWhID left join Xt_ORGANIZATIONS so on so.HItemID = sw.HUSEORGID left join Xt_ORGANIZATIONS o on o.HItemID = w.HUSEORGID
where t.HInterID = @HInterID and t.HBillNo in (@HBillNo, '') order by t.HItemID
go

-- CLOUD 模式的销售出库单、销售退货单(BLL.ClsKf_SellOutBill、ClsKf_SellOutBackBill 的 Save*_CLD，由 BLL.ClsKf_CLOUDBill 构造)：由本单扫入
-- 临时表 KF_PonderationBillMain_Temp(HInterID、HBillNo)的条码行取出要上传的单据，结果集 0 是表头一行，结果集 1 是表体(每个条码一行)；
-- 列名即字段名，每格是可直接写入 JSON 的值。
-- 条码行及其代码：客户(源单的 HSupID)、部门取自条码行的源单(IF_SourceBill)，组织取自条码行的 HSTOCKORGID，代码取自 ERP 基础资料(IF_*)
create view h_v_Kf_SellBillTemp_CLD as
select t.HItemID, t.HInterID, t.HBillNo, t.HQty, t.HSourceInterID, t.HSourceEntryID, t.HSourceBillType,
    concat('{"FNumber":"', o.HNumber, '"}') as HOrg, concat('{"FNumber":"', c.HNumber, '"}') as HCus, concat('{"FNumber":"', d.HNumber, '"}') as HDept,
    concat('{"FNumber":"', m.HNumber, '"}') as HMater, concat('{"FNumber":"', m.HUnitNumber, '"}') as HUnit, concat('{"FNumber":"', w.HNumber, '"}') as HWh,
    concat('{"FNumber":"', t.HBatchNo, '"}') as HLot, concat('"', t.HMTONo, '"') as HMto, concat('"', t.HSourceBillNo, '"') as HSrcBillNo, o.HNumber as HOrgNumber
from KF_PonderationBillMain_Temp t left join IF_SourceBill s on s.HInterID = t.HSourceInterID and s.HEntryID = t.HSourceEntryID and s.HBillType = t.HSourceBillType
left join IF_Customer c on c.HItemID = s.HSupID left join IF_Department d on d.HItemID = s.HDeptID left join Xt_ORGANIZATIONS o on o.HItemID = t.HSTOCKORGID
left join h_v_IF_Material m on m.HItemID = t.HMaterID left join IF_Warehouse w on w.HItemID = t.HWhID
go
-- 销售出库单(SAL_OUTSTOCK)：源单按行是销售订单(1401)或发货通知单(1402)，拣货单(1404)是仓库自己的单据，不关联
create procedure h_p_Kf_GetSellOutBill_CLD @HInterID bigint, @HBillNo nvarchar(50) as
select top 1 '{"FNumber":"XSCKD01_SYS"}' as FBillTypeID, HOrg as FSaleOrgId, HOrg as FStockOrgId, HCus as FCustomerID, HDept as FSaleDeptID,
    '"BD_OwnerOrg"' as FOwnerTypeIdHead, HOrg as FOwnerIdHead,
    concat('{"FSettleOrgID":{"FNumber":"', HOrgNumber, '"},"FSettleCurrID":{"FNumber":"PRE001"}}') as FSubHeadEntity
from h_v_Kf_SellBillTemp_CLD where HInterID = @HInterID and HBillNo = @HBillNo order by HItemID;
select HMater as FMaterialID, HUnit as FUnitID, HQty as FRealQty, HWh as FStockID, '{"FNumber":"KCZT01_SYS"}' as FStockStatusID, HLot as FLot,
    HMto as FMtoNo, HSrcBillNo as FSrcBillNo, case HSourceBillType when '1401' then '"SAL_SaleOrder"' when '1402' then '"SAL_DELIVERYNOTICE"' else '""' end as FSrcType,
    case when HSourceBillType in ('1401', '1402') then concat('[{"FEntity_Link_FRuleId":"',
        case when HSourceBillType = '1401' then 'SAL_SaleOrder-SAL_OUTSTOCK' else 'SAL_DELIVERYNOTICE-SAL_OUTSTOCK' end,
        '","FEntity_Link_FSTableName":"', case when HSourceBillType = '1401' then 'T_SAL_ORDERENTRY' else 'T_SAL_DELIVERYNOTICEENTRY' end,
        '","FEntity_Link_FSBillId":', HSourceInterID, ',"FEntity_Link_FSId":', HSourceEntryID, '}]') else '[]' end as FEntity_Link
from h_v_Kf_SellBillTemp_CLD where HInterID = @HInterID and HBillNo = @HBillNo order by HItemID
go
-- 销售退货单(SAL_RETURNSTOCK)：源单是退货通知单(1403)
create procedure h_p_Kf_GetSellOutBackBill_CLD @HInterID bigint, @HBillNo nvarchar(50) as
select top 1 '{"FNumber":"XSTHD01_SYS"}' as FBillTypeID, HOrg as FSaleOrgId, HOrg as FStockOrgId, HCus as FRetcustId, HDept as FSaledeptid,
    '"BD_OwnerOrg"' as FOwnerTypeIdHead, HOrg as FOwnerIdHead,
    concat('{"FSettleOrgId":{"FNumber":"', HOrgNumber, '"},"FSettleCurrId":{"FNumber":"PRE001"}}') as FSubHeadEntity
from h_v_Kf_SellBillTemp_CLD where HInterID = @HInterID and HBillNo = @HBillNo order by HItemID;
select HMater as FMaterialId, HUnit as FUnitID, HQty as FRealQty, '{"FNumber":"THLX01_SYS"}' as FReturnType, HWh as FStockId,
    '{"FNumber":"KCZT01_SYS"}' as FStockstatusId, HLot as FLot, HMto as FMtoNo, '"SAL_RETURNNOTICE"' as FSrcBillTypeID, HSrcBillNo as FSrcBillNo,
    concat('[{"FEntity_Link_FRuleId":"SAL_RETURNNOTICE-SAL_RETURNSTOCK","FEntity_Link_FSTableName":"T_SAL_RETURNNOTICEENTRY","FEntity_Link_FSBillId":',
        HSourceInterID, ',"FEntity_Link_FSId":', HSourceEntryID, '}]') as FEntity_Link
from h_v_Kf_SellBillTemp_CLD where HInterID = @HInterID and HBillNo = @HBillNo order by HItemID
go

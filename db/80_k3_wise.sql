-- K3 WISE stock bills (the ERP side of the bill saves in WISE mode, DAL.ClsK3_ICStockBill) and the check that a new bill's internal ID and
-- number are free there (ClsKF_PublicFun.get_MaxBillNoAndID: a first cell of 1 means taken).
-- FTranType: 1 外购入库 2 产品入库 5 委外加工入库 10 其他入库 21 销售出库 24 领料 28 委外加工出库 29 其他出库 41 调拨；FROB 1 蓝字 -1 红字
create table ICStockBill (FInterID bigint not null primary key, FBillNo nvarchar(50), FTranType int, FDate datetime, FROB int,
    FSupplyID bigint, FDeptID bigint);
-- 表体：FDCStockID/FDCSPID 收货仓库仓位，FSCStockID/FSCSPID 发货仓库仓位
create table ICStockBillEntry (FInterID bigint not null, FEntryID int not null, FItemID bigint, FAuxPropID bigint, FQty decimal(18,6),
    FBatchNo nvarchar(50), FMTONo nvarchar(50), FDCStockID bigint, FDCSPID bigint, FSCStockID bigint, FSCSPID bigint, FSourceInterId bigint,
    FSourceEntryID bigint, FSourceBillNo nvarchar(50));
go
create procedure h_p_IF_CheckBillIDExists_WMS @HInterID bigint, @HBillNo nvarchar(50) as
select case when exists (select 1 from ICStockBill where FInterID = @HInterID or FBillNo = @HBillNo) then 1 else 0 end as HExists
go

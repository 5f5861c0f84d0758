-- K3 WISE stock bills (the ERP side of the bill saves in WISE mode) and the check that a new bill's internal ID and
-- number are free there (ClsKF_PublicFun.get_MaxBillNoAndID: a first cell of 1 means taken).
create table ICStockBill (FInterID bigint not null primary key, FBillNo nvarchar(50), FTranType int);
go
create procedure h_p_IF_CheckBillIDExists_WMS @HInterID bigint, @HBillNo nvarchar(50) as
select case when exists (select 1 from ICStockBill where FInterID = @HInterID or FBillNo = @HBillNo) then 1 else 0 end as HExists
go

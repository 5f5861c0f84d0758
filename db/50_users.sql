-- Users and roles: the Xt_UserNew screen (Gy_Czygl, System_UserGroup, System_UserGroupInfo), the module rights of the
-- roles (ClsPub.Security_Log), the K3 user a user is bound to (h_p_K3_User) and the bill number counter
-- (ClsPub.CreateBillCode_Prod; the internal IDs come from Xt_BillID in 10_files.sql).
-- A user is known by its code (Czybm) on the screen and in its roles, and by its name (Czymc) at login and in the rights.
create table Gy_Czygl (Czybm nvarchar(50) not null primary key, Czymc nvarchar(50), Czmm nvarchar(50), Explain nvarchar(255),
    HEmpID bigint, HK3UserID bigint, HKeeperID bigint, HKeeper nvarchar(100), HSecManagerID bigint, HSecManager nvarchar(100),
    HSellManID bigint, HSellMan nvarchar(100), HDeptID bigint, HDept nvarchar(100), HWhID bigint, HWHName nvarchar(100),
    HSCWHID bigint, HSCWHName nvarchar(100), HSupID bigint, HSupName nvarchar(100), HUSEORGID bigint, HUserType nvarchar(50),
    HCloudUserName nvarchar(100), HCloudUserPsd nvarchar(100));
create table System_UserGroup (GroupID int not null primary key, GroupName nvarchar(100));
create table System_UserGroupInfo (GroupId int, UserId nvarchar(50));
-- 角色的模块权限：HRightType 权限类别(1 使用)
create table System_UserGroupModRight (GroupId int, HModRightName nvarchar(100), HRightType int);
create table Xt_BillCode (HBillType varchar(50) not null primary key, HMaxNo bigint not null default 0);
go
create procedure h_p_K3_User @HUserName nvarchar(50) as
select k.HItemID, k.HNumber, k.HName from Gy_Czygl u join IF_User k on k.HItemID = u.HK3UserID where u.Czymc = @HUserName
go
-- @HUpdate 1: takes the next number; 0: only shows it
create procedure h_p_Xt_CreateBillCode @HBillType varchar(50), @HUpdate int as
update Xt_BillCode set HMaxNo = HMaxNo + @HUpdate where HBillType = @HBillType;
insert into Xt_BillCode (HBillType, HMaxNo) select @HBillType, @HUpdate where not exists (select 1 from Xt_BillCode where HBillType = @HBillType);
select HMaxNo + 1 - @HUpdate from Xt_BillCode where HBillType = @HBillType;
go

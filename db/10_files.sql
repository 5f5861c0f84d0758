-- Attachments (ClsXt_FileCtrl, ClsFile) and the internal ID sequence (ClsPub.CreateBillID).
-- One internal ID sequence for every bill type: the code tells bills apart by their internal ID alone (bill numbers stay per type).
create table Xt_BillID (HMaxID bigint not null);
insert into Xt_BillID (HMaxID) values (0);
go
create procedure h_p_Xt_CreateBillID @HBillType varchar(50) as
update Xt_BillID set HMaxID = HMaxID + 1;
select HMaxID from Xt_BillID;
go
create table Xt_FileList (HItemID int identity(1,1), HInterID bigint, HFileSize bigint, HFileType varchar(50), HPath varchar(500),
    HFileName varchar(255), HMaker varchar(50), HMakeDate datetime, HRemark varchar(500), HBillNo varchar(50), HBillType varchar(50));
create table Xt_Accessories (HItemID int identity(1,1), HInterID bigint, HBillNo varchar(50), HBillType varchar(50), HFile image);
create table OA_Accessories (FItemID int identity(1,1), FFileID bigint, FMainType int, FPath varchar(500), FFileSize int,
    FFileName varchar(255), FFile image, FUpMan varchar(50));
create table oa_PicBill (ID int identity(1,1), MainID bigint, sPath varchar(500), picsize int, sFileName varchar(255), pic image,
    operator varchar(50), ROperator varchar(50), isread int, Status varchar(50), LoadDate varchar(50), HBillStatus int);
create table oa_picturebill (YF_PictureID int identity(1,1), FFileSize bigint, PicName varchar(255), PicType varchar(50),
    PicPath varchar(500), LoadDate varchar(50), Remark varchar(500), YF_CmpolderMainID int, YF_CmpolderSubID int,
    YF_CmpolderType varchar(50), ParentID int, BbNumber varchar(50), FFile image, BbID int, LoadMan varchar(50));
create table Gy_SOPFile (HFileID bigint, HFileName varchar(255), HFileSize bigint, HFile image, HUpTime datetime);

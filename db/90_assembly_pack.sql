-- 装配工位(BLL.ClsSc_AssemblyBill)：装配单表头是一个成品条码，表体是装入它的配件条码(一个配件条码只能装一次)；
-- 包装单据(DAL.ClsSc_PackBill：双层、拆包、合包)：PDA 暂存表 *Sub_Temp，提交后的单据表 *Main/*Sub
create table Sc_AssemblyBillMain (HInterID bigint not null primary key, HBillNo nvarchar(50), HDate datetime, HMaker nvarchar(50),
    HICMOBillNo nvarchar(50) default '', HCPBarCode nvarchar(100), HCPMaterID bigint default 0);
create table Sc_AssemblyBillSub (HItemID int identity(1,1), HInterID bigint, HBarCode nvarchar(100), HMaterID bigint default 0,
    HQty decimal(18,6) default 0, HWorkerID bigint default 0, HSNNumber nvarchar(100) default '', HMaker nvarchar(50), HDate datetime);
create table Sc_PackDoubleBillMain (HInterID bigint not null primary key, HBillNo nvarchar(50), HMaker nvarchar(50), HDate datetime);
create table Sc_PackSplitBillMain (HInterID bigint not null primary key, HBillNo nvarchar(50), HMaker nvarchar(50), HDate datetime);
create table Sc_PackUnionBillMain (HInterID bigint not null primary key, HBillNo nvarchar(50), HMaker nvarchar(50), HDate datetime);
create table Sc_PackDoubleBillSub (HItemID int identity(1,1), HInterID bigint, HBarCode nvarchar(100), HPackBarCode nvarchar(100),
    HMaterID bigint, HQty decimal(18,6), HMaker nvarchar(50), HDate datetime);
create table Sc_PackSplitBillSub (HItemID int identity(1,1), HInterID bigint, HBarCode nvarchar(100), HPackBarCode nvarchar(100),
    HMaterID bigint, HQty decimal(18,6), HMaker nvarchar(50), HDate datetime);
create table Sc_PackUnionBillSub (HItemID int identity(1,1), HInterID bigint, HBarCode nvarchar(100), HPackBarCode nvarchar(100),
    HMaterID bigint, HQty decimal(18,6), HMaker nvarchar(50), HDate datetime);
create table Sc_PackDoubleBillSub_Temp (HItemID int identity(1,1), HInterID bigint, HBarCode nvarchar(100), HPackBarCode nvarchar(100),
    HMaterID bigint, HQty decimal(18,6), HMaker nvarchar(50), HDate datetime);
create table Sc_PackSplitBillSub_Temp (HItemID int identity(1,1), HInterID bigint, HBarCode nvarchar(100), HPackBarCode nvarchar(100),
    HMaterID bigint, HQty decimal(18,6), HMaker nvarchar(50), HDate datetime);
create table Sc_PackUnionBillSub_Temp (HItemID int identity(1,1), HInterID bigint, HBarCode nvarchar(100), HPackBarCode nvarchar(100),
    HMaterID bigint, HQty decimal(18,6), HMaker nvarchar(50), HDate datetime)
go
create view h_v_Sc_PackDoubleBillSub_Temp as
select t.*, isnull(m.HNumber,'') as 物料代码, isnull(m.HName,'') as 物料名称 from Sc_PackDoubleBillSub_Temp t left join Gy_Material m on m.HItemID = t.HMaterID
go
create view h_v_Sc_PackSplitBillSub_Temp as
select t.*, isnull(m.HNumber,'') as 物料代码, isnull(m.HName,'') as 物料名称 from Sc_PackSplitBillSub_Temp t left join Gy_Material m on m.HItemID = t.HMaterID
go
create view h_v_Sc_PackUnionBillSub_Temp as
select t.*, isnull(m.HNumber,'') as 物料代码, isnull(m.HName,'') as 物料名称 from Sc_PackUnionBillSub_Temp t left join Gy_Material m on m.HItemID = t.HMaterID
go
-- 扫成品条码：已有它的装配单时 Modify(带出该单)，它已装作别的成品的配件时为原因，否则 AddNew(单号由调用方新取)；
-- 生产订单号取自条码所属的生产订单(3710)
create procedure h_p_Sc_AssemblyBill_CPBarCode @HCPBarCode nvarchar(100) as
select top 1 case when m.HInterID is not null then 'Modify' when b.HBarCode is null then '无效条码'
        when u.HInterID is not null then '该条码已作为配件装配，不能作为成品扫描！' else 'AddNew' end as HBack,
    case when m.HInterID is not null then m.HICMOBillNo when b.HSourceBillType = '3710' then b.HSourceBillNo else '' end as HICMOBillNo,
    isnull(b.HBarCode,'') as HCPBarCode, isnull(b.HMaterID,0) as HCPMaterID, isnull(g.HName,'') as HCPMaterName,
    isnull(m.HInterID,0) as HInterID, isnull(m.HBillNo,'') as HBillNo
from (select 1 as HOne) o left join Gy_BarCodeBill b on b.HBarCode = @HCPBarCode left join Gy_Material g on g.HItemID = b.HMaterID
left join Sc_AssemblyBillMain m on m.HCPBarCode = @HCPBarCode left join Sc_AssemblyBillSub u on u.HBarCode = @HCPBarCode
order by m.HInterID desc
go
-- 扫配件条码：配件与成品条码须有效，配件条码未装过(任何装配单)；通过时(状态 0)写入装配单(表头没有时一并写入)
create procedure h_p_Sc_AssemblyBill_PJBarCode @HPJBarCode nvarchar(100), @HCPBarCode nvarchar(100), @HInterID bigint, @HBillNo nvarchar(50),
    @HMaker nvarchar(50), @HWorkerID bigint, @HSNNumber nvarchar(100) as
select top 1 case when b.HBarCode is null or c.HBarCode is null or u.HInterID is not null then 1 else 0 end as HStatus,
    case when b.HBarCode is null then '无效条码' when c.HBarCode is null then '成品条码无效！'
        when u.HInterID is not null then concat('该配件条码已装配在单据 ', isnull(h.HBillNo,''), ' 中！') else '' end as HRemark
from (select 1 as HOne) o left join Gy_BarCodeBill b on b.HBarCode = @HPJBarCode left join Gy_BarCodeBill c on c.HBarCode = @HCPBarCode
left join Sc_AssemblyBillSub u on u.HBarCode = @HPJBarCode left join Sc_AssemblyBillMain h on h.HInterID = u.HInterID;
insert into Sc_AssemblyBillMain (HInterID, HBillNo, HDate, HMaker, HICMOBillNo, HCPBarCode, HCPMaterID)
select @HInterID, @HBillNo, getdate(), @HMaker, case when c.HSourceBillType = '3710' then c.HSourceBillNo else '' end, @HCPBarCode, c.HMaterID
from Gy_BarCodeBill c where c.HBarCode = @HCPBarCode and exists (select 1 from Gy_BarCodeBill b where b.HBarCode = @HPJBarCode)
    and not exists (select 1 from Sc_AssemblyBillMain where HInterID = @HInterID) and not exists (select 1 from Sc_AssemblyBillSub where HBarCode = @HPJBarCode);
insert into Sc_AssemblyBillSub (HInterID, HBarCode, HMaterID, HQty, HWorkerID, HSNNumber, HMaker, HDate)
select @HInterID, b.HBarCode, b.HMaterID, b.HQty, @HWorkerID, @HSNNumber, @HMaker, getdate() from Gy_BarCodeBill b
where b.HBarCode = @HPJBarCode and exists (select 1 from Sc_AssemblyBillMain where HInterID = @HInterID)
    and not exists (select 1 from Sc_AssemblyBillSub where HBarCode = @HPJBarCode)
go
-- 装配单的配件行(带成品条码、物料代码、名称)
create procedure h_p_Sc_AssemblyBillList @HInterID bigint as
select s.HInterID, m.HBillNo, m.HICMOBillNo, m.HCPBarCode, s.HBarCode, s.HMaterID, isnull(g.HNumber,'') as 物料代码, isnull(g.HName,'') as 物料名称,
    s.HQty, s.HWorkerID, s.HSNNumber, s.HMaker, s.HDate
from Sc_AssemblyBillSub s join Sc_AssemblyBillMain m on m.HInterID = s.HInterID left join Gy_Material g on g.HItemID = s.HMaterID
where s.HInterID = @HInterID order by s.HItemID
go

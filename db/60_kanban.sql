-- Display boards: the playlist of KB_KanbanPlaySet, one row per board per workstation (HIPAddr = ClsPub.IPAddress).
create table KB_KanbanPlaySet (
    HSNO int,
    HIPAddr varchar(50),
    HMaker nvarchar(50),
    HMakeDate datetime,
    HKanBanName nvarchar(50),
    HMouldName nvarchar(50),
    HDisplayTimes int,
    HRelTimes int
)
go

namespace Model
{
    /// <summary>
    /// 调拨单表头：验收 HSecManagerID、保管 HKeeperID(WISE 模式须有)；调出方是扫码行的 HSCWhID/HSCSPID，调入方是 HWhID/HStockPlaceID
    /// </summary>
    public class ClsKf_MoveStockBillMain : ClsKf_ICStockBillMain
    {
        public long HSecManagerID;
        public long HKeeperID;
    }
}

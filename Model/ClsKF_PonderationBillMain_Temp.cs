/*
 * One temp-table row as plain fields. HInterID and HBillType name the bill, and HSourceInterID,
 * HSourceEntryID and HSourceBillNo name the source line. HQty and HQtyMust are kept as separate
 * quantities. Strings start as "", numbers at 0, and HRedBlueFlag at false.
 */
namespace Model
{
    /// <summary>
    /// 条码出入库临时表(KF_PonderationBillMain_Temp)的一行：单据扫入的一个条码(或一行无条码的物料)
    /// </summary>
    public class ClsKF_PonderationBillMain_Temp
    {
        public long HInterID;
        public string HBillNo = "";
        public string HBillType = "";
        public string HMaker = "";
        public long HMaterID;
        public long HAuxPropID;
        public long HErpClsID;
        public double HQty;
        public double HQtyMust;
        public string HBarCode = "";
        public string HBatchNo = "";
        public string HMTONo = "";
        public long HWhID;
        public long HStockPlaceID;
        public long HSourceInterID;
        public long HSourceEntryID;
        public string HSourceBillNo = "";
        public string HSourceBillType = "";
        public bool HRedBlueFlag;
        public double HPieceQty;
        public long HSTOCKORGID;
        public long HOWNERID;
    }
}

/*
 * A data holder with no behavior: string fields start as "" and numeric ids and quantities start
 * at 0 until something fills them.
 */
namespace Model
{
    /// <summary>
    /// 条码档案(Gy_BarCodeBill)的一条：条码、条码类型、物料、数量、批次，及扫码时带出的源单行与应扫数量(HinitQty)
    /// </summary>
    public class ClsGy_BarCodeBill_WMS_Model_View
    {
        public string HBarCode = "";
        public string HBarCodeType = "";
        public long HMaterID;
        public long HAuxPropID;
        public long HErpClsID;
        public double HQty;
        public double HinitQty;
        public string HBatchNo = "";
        public string HMTONo = "";
        public long HSourceInterID;
        public long HSourceEntryID;
        public string HSourceBillNo = "";
        public long HSTOCKORGID;
        public long HOWNERID;
    }
}

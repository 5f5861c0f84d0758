/*
 * Holds what one scan led to: the code type, and the source bill, supplier, department, warehouse,
 * location and owner linked to it. Ids start at 0, texts at "", and HSPFlag at false, so fields a
 * scan did not set keep these defaults.
 */
namespace Model
{
    /// <summary>
    /// 扫码解析结果：条码类型(仓库、仓位、部门、源单条码；物料条码为空)及它带出的源单、供应商、部门、仓库、仓位、货主
    /// </summary>
    public class ClsKf_ICStockBill_WMS
    {
        public string HBarType = "";
        public string HSourceBillType = "";
        public string HSourceBillNo = "";
        public long HSupID;
        public string HSupName = "";
        public long HDeptID;
        public string HDeptNumber = "";
        public string HDeptName = "";
        public long HWhID;
        public string HWhNumber = "";
        public string HWhName = "";
        public bool HSPFlag;
        public long HSPID;
        public string HSPNumber = "";
        public string HSPName = "";
        public long HOWNERID;
        public string HOWNERNAME = "";
    }
}

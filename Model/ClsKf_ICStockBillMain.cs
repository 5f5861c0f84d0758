/*
 * Holds the header fields shared by the stock bill models; each subclass adds no fields and only
 * gives its bill kind a type of its own.
 */
using System;

namespace Model
{
    /// <summary>
    /// 出入库单表头：各单据(ClsKf_*BillMain)共有的部分；单据扫入的条码行在临时表 KF_PonderationBillMain_Temp(HInterID、HBillType)
    /// </summary>
    public class ClsKf_ICStockBillMain
    {
        public long HInterID;
        public string HBillNo = "";
        public string HBillType = "";
        /// <summary>
        /// DateTime.Today is read when the object is built, so an instance kept past midnight still
        /// carries the earlier date.
        /// </summary>
        public DateTime HDate = DateTime.Today;
        public long HSupID;
        public long HDeptID;
        public string HORGANIZATIONSNO = "";    //组织代码(CLOUD)
    }

    /// <summary>
    /// 外购入库单表头
    /// </summary>
    public class ClsKf_POStockInBillMain : ClsKf_ICStockBillMain
    {
    }

    /// <summary>
    /// 外购退料单表头(CLOUD 采购退料单)
    /// </summary>
    public class ClsKf_POStockInBackBillMain_CLD : ClsKf_ICStockBillMain
    {
    }
}

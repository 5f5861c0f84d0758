/*
 * Shared header and line shapes for three packing bill kinds. Each kind gets an empty Main
 * subclass and an empty Sub subclass over the same fields, which keeps the kinds apart by type
 * alone. Both the header and the line carry HInterID and HMaker.
 */
namespace Model
{
    /// <summary>
    /// 包装单据(双层、拆包、合包)的表头：单据内码、单据号、制单人
    /// </summary>
    public class ClsSc_PackBillMain
    {
        public long HInterID;
        public string HBillNo = "";
        public string HMaker = "";
    }

    /// <summary>
    /// 包装单据的一行(PDA 暂存)：条码、它装入或拆出的包装条码、物料、数量
    /// </summary>
    public class ClsSc_PackBillSub
    {
        public long HInterID;
        public string HBarCode = "";
        /// <summary>
        /// Kept separate from HBarCode, so one line can relate the scanned code to the package code
        /// it concerns.
        /// </summary>
        public string HPackBarCode = "";
        public long HMaterID;
        public double HQty;
        public string HMaker = "";
    }

    public class ClsSc_PackDoubleBillMain : ClsSc_PackBillMain { }    // 包装双层入库单

    public class ClsSc_PackDoubleBillSub : ClsSc_PackBillSub { }

    public class ClsSc_PackSplitBillMain : ClsSc_PackBillMain { }    // 拆包出库单

    public class ClsSc_PackSplitBillSub : ClsSc_PackBillSub { }

    public class ClsSc_PackUnionBillMain : ClsSc_PackBillMain { }    // 包装合包入库单

    public class ClsSc_PackUnionBillSub : ClsSc_PackBillSub { }
}

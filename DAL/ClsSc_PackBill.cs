/*
 * Handles three packing bills that share one layout, with the table prefix chosen by each subclass
 * constructor. Scanned rows go one at a time into the prefix + Sub_Temp table. On submit the rows
 * are read back through the h_v_ view. If any exist, one transaction creates the Main header when
 * it is missing, copies the temp rows into Sub and deletes them from the temp table. The insert,
 * the read and the copy all derive their names from sSub, so they follow the same prefix.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Model;
using Pub_Class;

namespace DAL
{
    /// <summary>
    /// 包装单据(双层、拆包、合包，三者同形)：PDA 扫的行先写入暂存表 sTable_Temp，提交时表头写入 sTable 的 Main 表，
    /// 暂存行转入 Sub 表并从暂存表删除；子类给出表名前缀(如 Sc_PackDoubleBill)
    /// </summary>
    public class ClsSc_PackBill
    {
        /// <summary>
        /// Fixed at construction as prefix + Main and prefix + Sub. The temp table appends _Temp to
        /// sSub, and the view also puts h_v_ in front.
        /// </summary>
        private readonly string sMain;
        private readonly string sSub;

        public ClsSc_PackBill(string sTable)
        {
            sMain = sTable + "Main";
            sSub = sTable + "Sub";
        }

        private static SqlParameter[] IDParam(long lInterID)
        {
            return new SqlParameter[] { new SqlParameter("@HInterID", lInterID) };
        }

        /// <summary>
        /// PDA 暂存：oSub 写入暂存表一行
        /// </summary>
        public bool AddBill_PDA(ClsSc_PackBillSub oSub, ref string sErrMsg)
        {
            try
            {
                // HDate is the server time of the scan, and null strings are stored as ''. Errors
                // are caught and returned as false with a prefixed message.
                new SQLHelper.ClsCN().RunProc("insert into " + sSub + "_Temp (HInterID, HBarCode, HPackBarCode, HMaterID, HQty, HMaker, HDate)"
                    + " values (@HInterID, @HBarCode, @HPackBarCode, @HMaterID, @HQty, @HMaker, getdate())", new SqlParameter("@HInterID", oSub.HInterID),
                    new SqlParameter("@HBarCode", oSub.HBarCode ?? ""), new SqlParameter("@HPackBarCode", oSub.HPackBarCode ?? ""),
                    new SqlParameter("@HMaterID", oSub.HMaterID), new SqlParameter("@HQty", oSub.HQty), new SqlParameter("@HMaker", oSub.HMaker ?? ""));
                return true;
            }
            catch (Exception e)
            {
                sErrMsg = "暂存失败！" + e.Message;
                return false;
            }
        }

        /// <summary>
        /// PDA 提交：单据 oMain.HInterID 的暂存行转入单据(表头已有时只加入行)；没有暂存行时不提交
        /// </summary>
        public bool AddBill_PDA(ClsSc_PackBillMain oMain, ref string sErrMsg)
        {
            // The view is read first so that an empty bill is refused before any write. A null
            // DataSet means the query failed, and its message is in ClsPub.sExeReturnInfo.
            DataSet ds = GetInfoByID_View(oMain.HInterID, "");
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                sErrMsg = ds == null ? "提交失败！" + ClsPub.sExeReturnInfo : "没有暂存的条码，不能提交！";
                return false;
            }
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            try
            {
                // Header insert, copy and delete share one transaction. If any step throws, all
                // three are rolled back and the temp rows remain for another try.
                oCn.BeginTran();
                // The not exists guard means a second submit with the same HInterID adds rows
                // under the existing header instead of creating a duplicate.
                oCn.RunProc("insert into " + sMain + " (HInterID, HBillNo, HMaker, HDate) select @HInterID, @HBillNo, @HMaker, getdate()"
                    + " where not exists (select 1 from " + sMain + " where HInterID=@HInterID)", new SqlParameter("@HInterID", oMain.HInterID),
                    new SqlParameter("@HBillNo", oMain.HBillNo ?? ""), new SqlParameter("@HMaker", oMain.HMaker ?? ""));
                // Each row keeps its own scan HDate and HMaker. The copy reads the table itself,
                // not the DataSet loaded earlier.
                oCn.RunProc("insert into " + sSub + " (HInterID, HBarCode, HPackBarCode, HMaterID, HQty, HMaker, HDate) select HInterID, HBarCode, HPackBarCode,"
                    + " HMaterID, HQty, HMaker, HDate from " + sSub + "_Temp where HInterID=@HInterID", IDParam(oMain.HInterID));
                // Deleting after the copy, inside the same transaction, keeps a row from being
                // submitted twice.
                oCn.RunProc("delete from " + sSub + "_Temp where HInterID=@HInterID", IDParam(oMain.HInterID));
                oCn.Commit();
                return true;
            }
            catch (Exception e)
            {
                oCn.RollBack();
                sErrMsg = "提交失败！" + e.Message;
                return false;
            }
        }

        /// <summary>
        /// 单据 HInterID 的暂存行(带物料代码、名称)，sWhere 以 and 或 order by 开头，可为空；查询失败时返回 null，原因在 ClsPub.sExeReturnInfo
        /// </summary>
        public DataSet GetInfoByID_View(long HInterID, string sWhere)
        {
            return new SQLHelper.ClsCN().RunProcReturn("select * from h_v_" + sSub + "_Temp where HInterID=@HInterID " + sWhere, sSub + "_Temp",
                ref ClsPub.sExeReturnInfo, IDParam(HInterID));
        }
    }

    public class ClsSc_PackDoubleBill : ClsSc_PackBill
    {
        public ClsSc_PackDoubleBill() : base("Sc_PackDoubleBill") { }    // 包装双层入库单
    }

    public class ClsSc_PackSplitBill : ClsSc_PackBill
    {
        public ClsSc_PackSplitBill() : base("Sc_PackSplitBill") { }    // 拆包出库单
    }

    public class ClsSc_PackUnionBill : ClsSc_PackBill
    {
        public ClsSc_PackUnionBill() : base("Sc_PackUnionBill") { }    // 包装合包入库单
    }
}

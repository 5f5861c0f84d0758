/*
 * Writes one K3 stock bill from the scanned rows held in KF_PonderationBillMain_Temp. AddBill
 * first counts the bill's scanned rows, optionally for one source bill only. It then inserts the
 * ICStockBill header in one transaction and copies the matching rows into ICStockBillEntry with an
 * INSERT…SELECT. GetSourceBills lists the source bills of those rows, which sSourceBillNo can then
 * take one at a time.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Model;

namespace DAL
{
    /// <summary>
    /// K3 WISE 出入库单的写入(WISE 模式的单据保存)：表头 ICStockBill，表体 ICStockBillEntry
    /// </summary>
    public class ClsK3_ICStockBill
    {
        /// <summary>
        /// 在一个事务中写入表头(取自 oMain)，并为临时表中本单(oMain.HInterID、oMain.HBillType)扫入的每一行写入一行表体；
        /// FTranType 为 K3 的单据类型(1 外购入库 2 产品入库 5 委外加工入库 10 其他入库 21 销售出库 24 领料 28 委外加工出库 29 其他出库 41 调拨)，
        /// FROB 为 1 蓝字、-1 红字(数量取负)；本单没有扫码记录或写入失败时返回 false，原因在 sErrMsg
        /// </summary>
        public bool AddBill(ClsKf_ICStockBillMain oMain, int FTranType, int FROB, ref string sErrMsg)
        {
            // Uses oMain as its own head and null as the source bill, so every scanned row of the
            // bill goes into one K3 bill numbered oMain.HBillNo.
            return AddBill(oMain, oMain, null, FTranType, FROB, ref sErrMsg);
        }

        /// <summary>
        /// 同上，但表头(内码、单号、日期、供应商/客户、部门)取自 oHead；sSourceBillNo 不为 null 时只写入本单扫入行中源单号为 sSourceBillNo 的行(多源单时每张源单一张单据)
        /// </summary>
        public bool AddBill(ClsKf_ICStockBillMain oMain, ClsKf_ICStockBillMain oHead, string sSourceBillNo, int FTranType, int FROB, ref string sErrMsg)
        {
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            string sErr = "";
            // The count runs before BeginTran. When sSourceBillNo is null, @HAll=1 makes the
            // source-bill test always true.
            DataSet ds = oCn.RunProcReturn("select count(*) from KF_PonderationBillMain_Temp where HInterID=@HInterID and HBillType=@HBillType"
                + " and (@HAll=1 or HSourceBillNo=@HSourceBillNo)", "Temp", ref sErr, Params(oMain, oHead, sSourceBillNo, FTranType, FROB));
            if (ds == null)
            {
                sErrMsg = "读取扫码记录失败！" + sErr;
                return false;
            }
            // With zero rows the save stops before any header is written.
            if (Pub_Class.ClsPub.isLong(ds.Tables[0].Rows[0][0]) == 0)
            {
                sErrMsg = "单据" + oMain.HBillNo + "没有扫码记录，不能保存！";
                return false;
            }
            try
            {
                oCn.BeginTran();
                oCn.RunProc("insert into ICStockBill (FInterID, FBillNo, FTranType, FDate, FROB, FSupplyID, FDeptID)"
                    + " values (@FInterID, @FBillNo, @FTranType, @HDate, @FROB, @HSupID, @HDeptID)", Params(oMain, oHead, sSourceBillNo, FTranType, FROB));
                // FEntryID is the row's rank by HItemID among the selected rows, so HItemIDs 7, 9
                // and 12 give entries 1, 2 and 3. FQty is HQty times FROB, so 5 with FROB -1 is
                // stored as -5.
                oCn.RunProc("insert into ICStockBillEntry (FInterID, FEntryID, FItemID, FAuxPropID, FQty, FBatchNo, FMTONo, FDCStockID, FDCSPID,"
                    + " FSCStockID, FSCSPID, FSourceInterId, FSourceEntryID, FSourceBillNo)"
                    + " select @FInterID, (select count(*) from KF_PonderationBillMain_Temp p where p.HInterID=t.HInterID and p.HBillType=t.HBillType and p.HItemID<=t.HItemID"
                    + " and (@HAll=1 or p.HSourceBillNo=t.HSourceBillNo)),"
                    + " t.HMaterID, t.HAuxPropID, t.HQty*@FROB, t.HBatchNo, t.HMTONo, t.HWhID, t.HStockPlaceID, t.HSCWhID, t.HSCSPID, t.HSourceInterID,"
                    + " t.HSourceEntryID, t.HSourceBillNo from KF_PonderationBillMain_Temp t where t.HInterID=@HInterID and t.HBillType=@HBillType"
                    + " and (@HAll=1 or t.HSourceBillNo=@HSourceBillNo)", Params(oMain, oHead, sSourceBillNo, FTranType, FROB));
                oCn.Commit();
                return true;
            }
            catch (Exception e)
            {
                // An exception from either insert undoes both, so the header is removed along with
                // the lines.
                oCn.RollBack();
                sErrMsg = "写入K3单据失败！" + e.Message;
                return false;
            }
        }

        /// <summary>
        /// 本单(oMain)扫入行的各张源单(按扫入的先后)：源单号 HSourceBillNo 及源单的供应商/客户 HSupID、部门 HDeptID；读取失败时返回 null，原因在 sErrMsg
        /// </summary>
        public DataSet GetSourceBills(ClsKf_ICStockBillMain oMain, ref string sErrMsg)
        {
            // Grouping by source bill with max() gives one row per bill: differing supplier or
            // department values resolve to the largest, and a missing one gives 0 through isnull.
            // Ordering by min(HItemID) puts the first-scanned bill first.
            return new SQLHelper.ClsCN().RunProcReturn("select t.HSourceBillNo, max(isnull(s.HSupID,0)) as HSupID, max(isnull(s.HDeptID,0)) as HDeptID"
                + " from KF_PonderationBillMain_Temp t left join IF_SourceBill s on s.HInterID=t.HSourceInterID and s.HEntryID=t.HSourceEntryID"
                + " and s.HBillType=t.HSourceBillType where t.HInterID=@HInterID and t.HBillType=@HBillType group by t.HSourceBillNo order by min(t.HItemID)",
                "Temp", ref sErrMsg, Params(oMain, oMain, null, 0, 0));
        }

        private static SqlParameter[] Params(ClsKf_ICStockBillMain oMain, ClsKf_ICStockBillMain oHead, string sSourceBillNo, int FTranType, int FROB)
        {
            return new SqlParameter[] { new SqlParameter("@HInterID", oMain.HInterID), new SqlParameter("@FInterID", oHead.HInterID),
                new SqlParameter("@FBillNo", oHead.HBillNo), new SqlParameter("@HBillType", oMain.HBillType), new SqlParameter("@HDate", oHead.HDate),
                new SqlParameter("@HSupID", oHead.HSupID), new SqlParameter("@HDeptID", oHead.HDeptID), new SqlParameter("@FTranType", FTranType),
                new SqlParameter("@FROB", FROB), new SqlParameter("@HAll", sSourceBillNo == null ? 1 : 0), new SqlParameter("@HSourceBillNo", sSourceBillNo ?? "") };
        }
    }
}

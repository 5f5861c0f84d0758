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
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            string sErr = "";
            DataSet ds = oCn.RunProcReturn("select count(*) from KF_PonderationBillMain_Temp where HInterID=@HInterID and HBillType=@HBillType", "Temp",
                ref sErr, Params(oMain, FTranType, FROB));
            if (ds == null)
            {
                sErrMsg = "读取扫码记录失败！" + sErr;
                return false;
            }
            if (Pub_Class.ClsPub.isLong(ds.Tables[0].Rows[0][0]) == 0)
            {
                sErrMsg = "单据" + oMain.HBillNo + "没有扫码记录，不能保存！";
                return false;
            }
            try
            {
                oCn.BeginTran();
                oCn.RunProc("insert into ICStockBill (FInterID, FBillNo, FTranType, FDate, FROB, FSupplyID, FDeptID)"
                    + " values (@HInterID, @HBillNo, @FTranType, @HDate, @FROB, @HSupID, @HDeptID)", Params(oMain, FTranType, FROB));
                oCn.RunProc("insert into ICStockBillEntry (FInterID, FEntryID, FItemID, FAuxPropID, FQty, FBatchNo, FMTONo, FDCStockID, FDCSPID,"
                    + " FSCStockID, FSCSPID, FSourceInterId, FSourceEntryID, FSourceBillNo)"
                    + " select @HInterID, (select count(*) from KF_PonderationBillMain_Temp p where p.HInterID=t.HInterID and p.HBillType=t.HBillType and p.HItemID<=t.HItemID),"
                    + " t.HMaterID, t.HAuxPropID, t.HQty*@FROB, t.HBatchNo, t.HMTONo, t.HWhID, t.HStockPlaceID, t.HSCWhID, t.HSCSPID, t.HSourceInterID,"
                    + " t.HSourceEntryID, t.HSourceBillNo from KF_PonderationBillMain_Temp t where t.HInterID=@HInterID and t.HBillType=@HBillType",
                    Params(oMain, FTranType, FROB));
                oCn.Commit();
                return true;
            }
            catch (Exception e)
            {
                oCn.RollBack();
                sErrMsg = "写入K3单据失败！" + e.Message;
                return false;
            }
        }

        private static SqlParameter[] Params(ClsKf_ICStockBillMain oMain, int FTranType, int FROB)
        {
            return new SqlParameter[] { new SqlParameter("@HInterID", oMain.HInterID), new SqlParameter("@HBillNo", oMain.HBillNo),
                new SqlParameter("@HBillType", oMain.HBillType), new SqlParameter("@HDate", oMain.HDate), new SqlParameter("@HSupID", oMain.HSupID),
                new SqlParameter("@HDeptID", oMain.HDeptID), new SqlParameter("@FTranType", FTranType), new SqlParameter("@FROB", FROB) };
        }
    }
}

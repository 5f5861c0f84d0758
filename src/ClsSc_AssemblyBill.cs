/*
 * Wraps the assembly-station stored procedures. A finished-product scan checks the barcode against
 * the barcode view, then asks the procedure about it: Modify reuses the existing internal ID and
 * bill number, AddNew allocates both from the bill type, and any other reply becomes the error. A
 * component scan needs that ID, the bill number and the product barcode, and succeeds only when
 * the procedure reports zero. Text values pass through SqlText before going into the SQL strings,
 * while numeric IDs are inserted as they are.
 */
using Pub_Class;
using SQLHelper;
using System;
using System.Data;
using System.Linq;

namespace BLL
{
   public class ClsSc_AssemblyBill
    {
        /// <summary>
        /// Doubles single quotes so the value stays inside its quoted SQL literal: a'b becomes
        /// a''b, and null becomes an empty string.
        /// </summary>
        private static string SqlText(string sValue)
        {
            return sValue == null ? "" : sValue.Replace("'", "''");
        }

        #region 成品条码

        /// <summary>
        /// 扫描成品条码
        /// </summary>
        public bool Get_Assembly_CPBarCode(string sCPCode, string HBillType, ref string sICMOBillNo, ref string sCPBarCode, ref Int64 sCPMaterID, ref string sCPMaterName,
            ref string sBillNo, ref Int64 sInterID, ref string sErrMsg)
        {
            SQLHelper.ClsCN Cn = new SQLHelper.ClsCN();
            DAL.ClsGy_BarCodeBill_View sView_Bar = new DAL.ClsGy_BarCodeBill_View();
            try
            {
                // A barcode the barcode view does not know is rejected as invalid before any
                // procedure runs.
                if (sView_Bar.GetInfoByNumber_View(sCPCode))
                {
                    DataSet Ds = Cn.RunProcReturn(string.Format("exec h_p_Sc_AssemblyBill_CPBarCode '{0}'", SqlText(sCPCode)), "h_p_Sc_AssemblyBill_CPBarCode");
                    // A null data set or an empty first table produces a generic unknown-error
                    // message.
                    if (Ds == null || Ds.Tables[0].Rows.Count == 0)
                    {
                        sErrMsg = "扫描成品条码信息，未知错误！";
                        return false;
                    }
                    // Modify means a record already exists for this product barcode, so its stored
                    // ID and bill number are returned for reuse.
                    if (ClsPub.isStrNull(Ds.Tables[0].Rows[0]["HBack"]) == "Modify")
                    {
                        sICMOBillNo = ClsPub.isStrNull(Ds.Tables[0].Rows[0]["HICMOBillNo"]);
                        sCPBarCode = ClsPub.isStrNull(Ds.Tables[0].Rows[0]["HCPBarCode"]);
                        sCPMaterID = ClsPub.isLong(Ds.Tables[0].Rows[0]["HCPMaterID"]);
                        sCPMaterName = ClsPub.isStrNull(Ds.Tables[0].Rows[0]["HCPMaterName"]);
                        sInterID = ClsPub.isLong(Ds.Tables[0].Rows[0]["HInterID"]);
                        sBillNo = ClsPub.isStrNull(Ds.Tables[0].Rows[0]["HBillNo"]);
                        return true;
                    }
                    else if (ClsPub.isStrNull(Ds.Tables[0].Rows[0]["HBack"]) == "AddNew")
                    {
                        sICMOBillNo = ClsPub.isStrNull(Ds.Tables[0].Rows[0]["HICMOBillNo"]);
                        sCPBarCode = ClsPub.isStrNull(Ds.Tables[0].Rows[0]["HCPBarCode"]);
                        sCPMaterID = ClsPub.isLong(Ds.Tables[0].Rows[0]["HCPMaterID"]);
                        sCPMaterName = ClsPub.isStrNull(Ds.Tables[0].Rows[0]["HCPMaterName"]);
                        // AddNew takes a fresh internal ID and bill number from the bill type. Any
                        // message these calls write to sErrMsg does not change the true result.
                        sInterID = ClsPub.CreateBillID_Prod(HBillType, ref sErrMsg);
                        sBillNo = ClsPub.CreateBillCode_Prod(HBillType, ref sErrMsg, true);
                        return true;
                    }
                    else
                    {
                        // Any other HBack text is itself the error shown to the operator.
                        sErrMsg = ClsPub.isStrNull(Ds.Tables[0].Rows[0]["HBack"]);
                        return false;
                    }
                }
                else
                {
                    sErrMsg = "无效条码";
                    return false;
                }
            }
            catch (Exception e)
            {
                // Exceptions become a false result, with the exception message added after the
                // fixed prefix.
                sErrMsg = "扫描成品条码失败！" + e.Message;
                return false;
            }
        }
        #endregion

        #region 配件
        /// <summary>
        /// 扫描配件条码
        /// </summary>
        public bool Get_Assembly_PJBarCode(string sPJCode, string sCPCode, Int64 sInterID, string sBillNo,string sMaker,Int64 HWorkerID ,string HSNNumber ,ref string sErrMsg)
        {
            SQLHelper.ClsCN Cn = new SQLHelper.ClsCN();
            DAL.ClsGy_BarCodeBill_View sView_Bar = new DAL.ClsGy_BarCodeBill_View();
            try
            {
                if (sView_Bar.GetInfoByNumber_View(sPJCode))
                {
                    // This check runs only after the barcode is found in the view, so an unknown
                    // barcode is reported as invalid first.
                    if (sPJCode == sCPCode)
                    {
                        sErrMsg = "所扫描配件条码与成品条码不允许相同！";
                        return false;
                    }
                    DataSet Ds = Cn.RunProcReturn(string.Format("exec h_p_Sc_AssemblyBill_PJBarCode '{0}','{1}',{2},'{3}','{4}',{5},'{6}'",
                       SqlText(sPJCode), SqlText(sCPCode), sInterID, SqlText(sBillNo), SqlText(sMaker), HWorkerID, SqlText(HSNNumber)), "h_p_Sc_AssemblyBill_PJBarCode");
                    if (Ds == null || Ds.Tables[0].Rows.Count == 0)
                    {
                        sErrMsg = "扫描配件条码信息，未知错误！";
                        return false;
                    }
                    // The first column of the first row gives the outcome: 0 means the component
                    // was bound, and any other value, such as 1, returns false with HRemark as the
                    // message.
                    if (ClsPub.isLong(Ds.Tables[0].Rows[0][0]) == 0)
                    {
                        return true;
                    }
                    else
                    {
                        sErrMsg = ClsPub.isStrNull(Ds.Tables[0].Rows[0]["HRemark"]);
                        return false;
                    }
                }
                else
                {
                    sErrMsg = "无效条码";
                    return false;
                }
            }
            catch (Exception e)
            {
                sErrMsg = "扫描配件条码失败！" + e.Message;
                return false;
            }
        }
        #endregion
        #region 条码单查询
        /// <summary>
        /// 初始化,查询条码报工单
        /// </summary>
        public DataSet GetSc_AssemblyBill(Int64 HInterID,string sBillType, string sWhere, ref string sErr)
        {
            SQLHelper.ClsCN Cn = new SQLHelper.ClsCN();
            try
            {
                DataSet Ds = Cn.RunProcReturn(string.Format("exec h_p_Sc_AssemblyBillList {0}", HInterID), "h_p_Sc_AssemblyBillList");
                // An empty result returns null rather than an empty data set, so callers must test
                // for null.
                if (Ds == null || Ds.Tables[0].Rows.Count == 0)
                {
                    return null;
                }
                else{
                    return Ds;
                }
                
            }
            catch (Exception e)
            {
                // The message is added after a comma, so an empty sErr becomes a comma followed by
                // the message, and the exception is then thrown again to the caller.
                sErr = sErr + "," + e.Message;
                throw e;
            }
        }
        #endregion


        public bool set_DelSc_AssemblyBill(Int64 HInterID, string HBarCode,ref string sErrMsg)
        {
            SQLHelper.ClsCN Cn = new SQLHelper.ClsCN();
            try
            {
                // Removes only the component lines that match both the internal ID and the
                // barcode; the execution info is written to the shared ClsPub.sExeReturnInfo.
                Cn.RunProc("Delete from Sc_AssemblyBillSub where HInterID=" + HInterID + " and HBarCode='" + SqlText(HBarCode) + "'", ref ClsPub.sExeReturnInfo);
                // Returns true whenever no exception is thrown, even when no line matched.
                return true;
            }
            catch (Exception e)
            {
                sErrMsg = "删除失败！" + e.Message;
                return false;
            }
        }
    }
}

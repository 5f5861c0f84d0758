/*
 * Creates an ERP bill from local data through the web API client. A stored procedure returns a
 * header row and entry rows, and Fields turns each row into JSON members. SaveBill_CLD builds the
 * Save request from them, logs in, saves, and reads the bill number back from the response. It
 * then submits and audits by that number. The shorter overload runs the same steps and discards
 * the number.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Model;
using Kingdee.BOS.WebApi.Client;

namespace BLL
{
    /// <summary>
    /// 单据经 CLOUD 接口保存、提交、审核(CLOUD 模式的单据保存，各单据的 Save*_CLD 共用)
    /// </summary>
    public class ClsKf_CLOUDBill
    {
        /// <summary>
        /// 执行 sProcName HInterID,'HBillNo'(bDept 时再加表头部门 HDeptID；结果集 0 表头一行、1 表体各行，列名即字段名，每格是可直接写入 JSON 的值)，
        /// 以 oMain 的单据号、日期和表头各列、表体各列(sEntryKey)构造单据，在表单 sFormId 上保存、提交、审核；失败时原因在 sErrMsg
        /// </summary>
        public static bool SaveBill_CLD(string sProcName, string sFormId, string sEntryKey, ClsKf_ICStockBillMain oMain, string sBillName, ref string sErrMsg, bool bDept = false)
        {
            string sHBillNo = "";
            // A throwaway variable takes the returned bill number.
            return SaveBill_CLD(sProcName, sFormId, sEntryKey, oMain, sBillName, ref sHBillNo, ref sErrMsg, bDept);
        }

        /// <summary>
        /// 同上，sHBillNo 返回 ERP 保存所得的单据号(其后的提交、审核按此单号)
        /// </summary>
        public static bool SaveBill_CLD(string sProcName, string sFormId, string sEntryKey, ClsKf_ICStockBillMain oMain, string sBillName, ref string sHBillNo, ref string sErrMsg, bool bDept = false)
        {
            SQLHelper.ClsCN oConn = new SQLHelper.ClsCN();
            try
            {
                // @HDeptID is always supplied, but the exec text only uses it when bDept is true.
                DataSet od = oConn.RunProcReturn("exec " + sProcName + " @HInterID,@HBillNo" + (bDept ? ",@HDeptID" : ""), sProcName, ref Pub_Class.ClsPub.sExeReturnInfo,
                    new SqlParameter("@HInterID", oMain.HInterID), new SqlParameter("@HBillNo", oMain.HBillNo), new SqlParameter("@HDeptID", oMain.HDeptID));
                // At least one header row and one entry row are required.
                if (od == null || od.Tables[0].Rows.Count == 0 || od.Tables[1].Rows.Count == 0)
                {
                    sErrMsg = "获取子表信息失败！";
                    return false;
                }
                string FDATAZB = "";
                foreach (DataRow dr in od.Tables[1].Rows)
                {
                    // Entry objects are joined by commas, so two rows give {…},{…}.
                    FDATAZB = FDATAZB + (FDATAZB == "" ? "" : ",") + "{" + Fields(dr) + "}";
                }
                // FBillNo and FDate come first, then the header columns, then the entry array
                // under sEntryKey.
                string ForderData = "{\"Creator\":\"\",\"NeedUpDateFields\":[],\"NeedReturnFields\":[],\"IsDeleteEntry\":\"True\",\"SubSystemId\":\"\",\"IsVerifyBaseDataField\":\"false\",\"IsEntryBatchFill\":\"True\",\"Model\":{"
                    + "\"FBillNo\":\"" + oMain.HBillNo + "\",\"FDate\":\"" + oMain.HDate.ToString("yyyy-MM-dd") + "\"," + Fields(od.Tables[0].Rows[0])
                    + ",\"" + sEntryKey + "\":[" + FDATAZB + "]}}";

                //登录云星空系统，保存、提交、审核
                if (Pub_Class.ClsPub.GetCLOUDLoginInfo(ref Pub_Class.ClsPub.sExeReturnInfo) == false)
                {
                    sErrMsg = Pub_Class.ClsPub.sExeReturnInfo;
                    return false;
                }
                ApiClient oSeesion = new ApiClient(Pub_Class.ClsPub.sCLOUDUrl);
                if (oSeesion.Login(Pub_Class.ClsPub.sCLOUDAcc, Pub_Class.ClsPub.sCLOUDUseName, Pub_Class.ClsPub.sCLOUDPsd, 2052) == false)
                {
                    sErrMsg = "生成" + sBillName + "失败！登录失败！";
                    return false;
                }
                string sRe = oSeesion.Execute<string>("Kingdee.BOS.WebApi.ServicesStub.DynamicFormService.Save", new object[] { sFormId, ForderData });
                // Success is judged by searching the raw response text, not by parsing it.
                if (sRe.Contains("\"IsSuccess\":false"))
                {
                    sErrMsg = "生成" + sBillName + "失败！" + sRe;
                    return false;
                }
                int i = sRe.IndexOf("\"Number\":\"");
                // "\"Number\":\"" is 10 characters long, so for …"Number":"XS001"… the text starts
                // at i+10 and ends before the next quote, giving XS001. Without that key, the
                // local bill number is used.
                sHBillNo = i < 0 ? oMain.HBillNo : sRe.Substring(i + 10, sRe.IndexOf('"', i + 10) - i - 10);
                string sNumbers = "{\"CreateOrgId\":0,\"Numbers\":[\"" + sHBillNo + "\"]}";
                // Submit and Audit both run before either result is checked, and a failure in
                // either returns false. No step here undoes the save.
                sRe = sRe + "," + oSeesion.Execute<string>("Kingdee.BOS.WebApi.ServicesStub.DynamicFormService.Submit", new object[] { sFormId, sNumbers })
                    + "," + oSeesion.Execute<string>("Kingdee.BOS.WebApi.ServicesStub.DynamicFormService.Audit", new object[] { sFormId, sNumbers });
                if (sRe.Contains("\"IsSuccess\":false"))
                {
                    sErrMsg = "生成" + sBillName + "失败！" + sRe;
                    return false;
                }
                return true;
            }
            catch (Exception err)
            {
                sErrMsg = "生成" + sBillName + "失败！" + err.Message;
                return false;
            }
        }

        /// <summary>
        /// 一行的各列："列名":值
        /// </summary>
        private static string Fields(DataRow dr)
        {
            string s = "";
            foreach (DataColumn dc in dr.Table.Columns)
            {
                // Each value is written raw, so every cell must already hold JSON text: a cell
                // containing "abc" with its quotes gives "Col":"abc", and a cell 5 gives "Col":5.
                s = s + (s == "" ? "" : ",") + "\"" + dc.ColumnName + "\":" + Pub_Class.ClsPub.isStrNull(dr[dc]);
            }
            return s;
        }
    }
}

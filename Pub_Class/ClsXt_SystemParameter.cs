/*
 * Reads every system parameter row from Xt_SystemParameter into the public string fields of
 * ClsXt_SystemParameterMain, and edits single rows of the same table. ShowBill matches each row's
 * HKey to a field name by reflection and stores its HValue there. AddNew, ModifyByID and
 * DeleteByID all go through RunCmd, which takes its column values from oModel, so oModel must be
 * filled before an insert or update. ClsXt_SystemParameterHlp loads one row by HItemID into its
 * own oModel, for example to fill an edit screen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Model;

namespace Pub_Class
{
    /// <summary>
    /// 系统参数：omodel 是各单据读取的参数值(ShowBill 读入)，oModel 是参数设置界面编辑的一行
    /// </summary>
    public class ClsXt_SystemParameter
    {
        /// <summary>
        /// Keeps the values of the last successful ShowBill; a failed read returns before replacing
        /// it, so the previous values stay.
        /// </summary>
        public ClsXt_SystemParameterMain omodel = new ClsXt_SystemParameterMain();
        /// <summary>
        /// Source of every column value that AddNew and ModifyByID write; DeleteByID ignores it.
        /// </summary>
        public ClsXt_SystemParameter_Model oModel = new ClsXt_SystemParameter_Model();

        /// <summary>
        /// 读取全部参数：关键码(HKey)同名的字段取其值(HValue)，没有的参数为 ""
        /// </summary>
        public bool ShowBill(ref string sErrMsg)
        {
            // A null DataSet means the read failed, and its reason is left in sErrMsg.
            DataSet ds = new ClsSqlHelper().RunProcReturn("select HKey,HValue from Xt_SystemParameter", "Xt_SystemParameter", ref sErrMsg);
            if (ds == null)
            {
                return false;
            }
            // A fresh instance means keys that are no longer in the table read as "" instead of
            // keeping values from an earlier call.
            omodel = new ClsXt_SystemParameterMain();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // The key is trimmed and matched ignoring case, so a row keyed "
                // kf_selloutbill_erpmode " sets Kf_SellOutBill_ERPMode. Keys with no matching
                // public field are skipped, and if a key appears twice the later row wins.
                FieldInfo oField = typeof(ClsXt_SystemParameterMain).GetField(ClsPub.isStrNull(dr["HKey"]).Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (oField != null)
                {
                    oField.SetValue(omodel, ClsPub.isStrNull(dr["HValue"]).Trim());
                }
            }
            return true;
        }

        public bool AddNew()
        {
            // Passing HItemID 0 makes RunCmd add no @HItemID parameter; the error text goes to the
            // shared ClsPub.sExeReturnInfo, not to a caller's variable.
            return RunCmd("insert into Xt_SystemParameter (HModClass,HKey,HCaption,HValue,HReadonly,HExplanation,HFarmat)"
                + " values (@HModClass,@HKey,@HCaption,@HValue,@HReadonly,@HExplanation,@HFarmat)", 0, true, ref ClsPub.sExeReturnInfo);
        }

        public bool ModifyByID(Int64 HItemID)
        {
            // HItemID must be non-zero, because RunCmd only appends @HItemID when it is; every
            // column of the row is overwritten from oModel.
            return RunCmd("update Xt_SystemParameter set HModClass=@HModClass,HKey=@HKey,HCaption=@HCaption,HValue=@HValue,"
                + "HReadonly=@HReadonly,HExplanation=@HExplanation,HFarmat=@HFarmat where HItemID=@HItemID", HItemID, true, ref ClsPub.sExeReturnInfo);
        }

        public bool DeleteByID(Int64 HItemID, ref string sErr)
        {
            // bModel false sends only @HItemID, so oModel's state does not matter here.
            return RunCmd("delete from Xt_SystemParameter where HItemID=@HItemID", HItemID, false, ref sErr);
        }

        private bool RunCmd(string sSQL, Int64 HItemID, bool bModel, ref string sErr)
        {
            // HReadonly is stored as 1 or 0.
            SqlParameter[] oParams = !bModel ? new SqlParameter[0] : new SqlParameter[] {
                new SqlParameter("@HModClass", oModel.HModClass), new SqlParameter("@HKey", oModel.HKey),
                new SqlParameter("@HCaption", oModel.HCaption), new SqlParameter("@HValue", oModel.HValue),
                new SqlParameter("@HReadonly", oModel.HReadonly ? 1 : 0), new SqlParameter("@HExplanation", oModel.HExplanation),
                new SqlParameter("@HFarmat", oModel.HFarmat) };
            try
            {
                // With a non-zero ID the model parameters are copied and @HItemID is appended, so
                // ModifyByID(12) sends eight parameters and DeleteByID(12) sends one.
                new ClsSqlHelper().RunProc(sSQL, HItemID == 0 ? oParams : new List<SqlParameter>(oParams) { new SqlParameter("@HItemID", HItemID) }.ToArray());
                return true;
            }
            catch (Exception e)
            {
                // Exceptions are not rethrown; the caller only sees false and the message.
                sErr = e.Message;
                return false;
            }
        }
    }

    /// <summary>
    /// 单据保存读取的系统参数(字段名即关键码)；ERP 模式为 WISE 或 CLOUD
    /// </summary>
    public class ClsXt_SystemParameterMain
    {
        /// <summary>
        /// Each field name is the HKey it receives, so renaming a field changes which parameter it
        /// reads.
        /// </summary>
        public string Kf_POStockInBill_ERPMode = "";
        public string Kf_POStockInBackBill_ERPMode = "";
        public string Kf_EntrustInBill_ERPMode = "";
        public string Kf_EntrustInBackBill_ERPMode = "";
        public string Kf_EntrustOutBill_ERPMode = "";
        public string Kf_EntrustOutBackBill_ERPMode = "";
        public string Kf_MateOutBill_ERPMode = "";
        public string Kf_MateOutBackBill_ERPMode = "";
        public string Kf_MoveStockBill_ERPMode = "";
        public string Kf_OtherInBill_ERPMode = "";
        public string Kf_OtherInBackBill_ERPMode = "";
        public string Kf_OtherOutBill_ERPMode = "";
        public string Kf_OtherOutBackBill_ERPMode = "";
        public string Kf_ProductInBill_ERPMode = "";
        public string Kf_ProductInBackBill_ERPMode = "";
        public string Kf_SellOutBill_ERPMode = "";
        public string Kf_SellOutBackBill_ERPMode = "";
        public string Kf_MateOutBill_AutoBarCode = "";
        public string Kf_SellOutBill_MulSourceBill = "";
        public string WMS_CampanyName = "";
        public string WMS_OneKeyMode = "";
        public string WMS_CLOUDUrl = "";
        public string WMS_CLOUDAccID = "";
    }

    /// <summary>
    /// 按 HItemID 读取一行系统参数到 oModel
    /// </summary>
    public class ClsXt_SystemParameterHlp
    {
        public ClsXt_SystemParameter_Model oModel = new ClsXt_SystemParameter_Model();

        /// <summary>
        /// Returns false when the read fails or no row has that ID; oModel is then left as it was.
        /// </summary>
        public bool GetInfoByID(Int64 HItemID, ref string sErr)
        {
            DataSet ds = new ClsSqlHelper().RunProcReturn("select * from Xt_SystemParameter where HItemID=@HItemID", "Xt_SystemParameter", ref sErr,
                new SqlParameter("@HItemID", HItemID));
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                return false;
            }
            DataRow dr = ds.Tables[0].Rows[0];
            // Only the first row is used; each column is converted through the ClsPub helpers
            // before being assigned.
            oModel.HItemID = ClsPub.isLong(dr["HItemID"]);
            oModel.HModClass = ClsPub.isStrNull(dr["HModClass"]);
            oModel.HKey = ClsPub.isStrNull(dr["HKey"]);
            oModel.HCaption = ClsPub.isStrNull(dr["HCaption"]);
            oModel.HValue = ClsPub.isStrNull(dr["HValue"]);
            oModel.HReadonly = ClsPub.isBool(dr["HReadonly"]);
            oModel.HExplanation = ClsPub.isStrNull(dr["HExplanation"]);
            oModel.HFarmat = ClsPub.isStrNull(dr["HFarmat"]);
            return true;
        }
    }
}

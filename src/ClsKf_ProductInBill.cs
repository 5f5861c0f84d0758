/*
 * Lists candidate source bills for a product-in bill and saves that bill through the save routine
 * that matches the configured ERP mode. Each list method wraps one DisSourceBillList call. On an
 * exception it returns null and appends the message to the caller's error string. Each save method
 * first loads system parameters through ShowBill, compares Kf_ProductInBill_ERPMode after
 * upper-casing it, and passes the loaded parameter model on to the matching save routine. sErrMsg
 * comes back holding either a success text with the bill number or the accumulated error.
 */
using DAL;
using Model;
using SQLHelper;
using System;
using System.Data;

namespace BLL
{
    public partial class ClsKf_ProductInBill
    {

        /// <summary>
        /// sErr is appended to, not replaced, so repeated failures build a comma-separated list. A
        /// null return is the only failure signal, so callers must check it before reading tables.
        /// </summary>
        public DataSet GetSc_ICMOBillList(string sWhere, ref string sErr)
        {
            try
            {
                return new Cls_S_IF_ICMOBill_Lite().DisSourceBillList(sWhere);
            }
            catch (Exception e)
            {
                sErr += ("," + e.Message);
                return null;
            }
        }

        public DataSet GetSc_ICMOReportBillList(string sWhere, ref string sErr)
        {
            try
            {
                return new Cls_S_IF_ICMOReportBill_Lite().DisSourceBillList(sWhere);
            }
            catch (Exception e)
            {
                sErr += ("," + e.Message);
                return null;
            }
        }

        /// <summary>
        /// Only CLOUD mode is accepted here, so any other mode, WISE included, fails. sHBillNo is
        /// first copied from oMain and then passed by ref to the save routine, so the success
        /// message shows whatever value that routine leaves in it.
        /// </summary>
        public bool set_SaveProductInBill_MulSource_CLD(ClsKf_ProductInBillMain oMain, ref string sHBillNo, ref string sErrMsg)
        {
            sHBillNo = oMain.HBillNo;
            Pub_Class.ClsXt_SystemParameter cls_Xt_Sysparameter = new Pub_Class.ClsXt_SystemParameter();
            if (cls_Xt_Sysparameter.ShowBill(ref sErrMsg) == false)
            {
                sErrMsg = "获取系统参数失败！ " + sErrMsg;
                return false;
            }
            if (cls_Xt_Sysparameter.omodel.Kf_ProductInBill_ERPMode.ToUpper() == "CLOUD")
            {
                if (SaveProductInBill_MulSource_CLD(oMain, cls_Xt_Sysparameter.omodel, ref sHBillNo, ref sErrMsg))
                {
                    sErrMsg = "保存成功！" + sHBillNo;
                    return true;
                }
                else
                {
                    sErrMsg = sErrMsg;
                    return false;
                }
            }
            else
            {
                sErrMsg = "同步模式设置错误，保存产品入库单失败！" + sErrMsg;
                return false;
            }
        }

        /// <summary>
        /// Unlike the multi-source path, this accepts both WISE and CLOUD. sHSourceType reaches the
        /// WISE routine and set_SaveProductInBill_CLD, and the latter does not use it.
        /// </summary>
        public bool set_SaveProductInBill_New(ClsKf_ProductInBillMain oMain, string sHSourceType, ref string sErrMsg)
        {
            Pub_Class.ClsXt_SystemParameter cls_Xt_Sysparameter = new Pub_Class.ClsXt_SystemParameter();
            if (cls_Xt_Sysparameter.ShowBill(ref sErrMsg) == false)
            {
                sErrMsg = "获取系统参数失败！ " + sErrMsg;
                return false;
            }
            if (cls_Xt_Sysparameter.omodel.Kf_ProductInBill_ERPMode.ToUpper() == "WISE")
            {
                if (SaveProductInBill_K3(oMain, sHSourceType, cls_Xt_Sysparameter.omodel, ref sErrMsg))
                {
                    sErrMsg = "保存成功！" + oMain.HBillNo;
                    return true;
                }
                else
                {
                    sErrMsg = sErrMsg;
                    return false;
                }
            }
            else if (cls_Xt_Sysparameter.omodel.Kf_ProductInBill_ERPMode.ToUpper() == "CLOUD")
            {
                // In the CLOUD branch sErrMsg is left exactly as set_SaveProductInBill_CLD wrote
                // it, success text included.
                if (set_SaveProductInBill_CLD(oMain, sHSourceType, cls_Xt_Sysparameter.omodel, ref sErrMsg))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // Reached for any mode other than WISE or CLOUD. Because the comparison follows
                // ToUpper, a value such as 'cloud' does not end up here.
                sErrMsg = "保存产品入库单失败！" + sErrMsg;
                return false;
            }
        }

        /// <summary>
        /// Takes parameters that are already loaded, so it skips ShowBill. On success, sErrMsg is
        /// overwritten with a save-succeeded text plus oMain.HBillNo, which discards whatever the
        /// save routine wrote.
        /// </summary>
        public bool set_SaveProductInBill_CLD(ClsKf_ProductInBillMain oMain, string sHSourceType, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            if (SaveProductInBill_CLD(oMain, oSystemParameterMain, ref sErrMsg))
            {
                sErrMsg = "保存成功！" + oMain.HBillNo;
                return true;
            }
            else
            {
                sErrMsg = sErrMsg;
                return false;
            }
        }
    }
}

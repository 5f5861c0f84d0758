/*
 * Business-layer entry points for the production material issue bill (生产领料单). One method lists
 * source bills through a DAL lite class. The save method loads system parameters and routes by
 * Kf_MateOutBill_ERPMode: WISE goes to SaveMateOutBill_K3, and CLOUD goes through
 * set_SaveMateOutBill_CLD to SaveMateOutBill_CLD. Results are a bool or DataSet, with messages
 * carried in a ref string.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Pub_Class;
using DBUtility;
using DAL;

namespace BLL
{
    /// <summary>
    /// 生产领料单


    /// </summary>
    public partial class ClsKf_MateOutBill
    {

        /// <summary>
        /// 获取生产领料单
        /// </summary>
        /// <param name="sWhere">查询条件</param>
        /// <param name="sErr">错误信息</param>
        /// <returns></returns>
        public DataSet GetSc_PPBomBillList(string sWhere, ref string sErr)
        {
            // On exception a comma and the message are appended to sErr and null is returned, so
            // the caller must test for null.
            try
            {
                Cls_S_IF_PPBomBillList_Lite OKf_PPBomList_K3 = new Cls_S_IF_PPBomBillList_Lite();
                return OKf_PPBomList_K3.DisSourceBillList(sWhere);

            }
            catch (Exception ex)
            {
                sErr = sErr + "," + ex.Message;
                return null;
            }
        }
        /// <summary>
        /// 保存生产领料出库单
        /// </summary>
        /// <param name="oMain">单据主表信息</param>
        /// <param name="sHSourceType">来源单据类别</param>
        /// <param name="sErrMsg">返回信息</param>
        /// <returns></returns>
        public bool set_SaveMateOutBill_New(Model.ClsKf_MateOutBillMain oMain, string sHSourceType, ref string sErrMsg)
        {
            ClsXt_SystemParameter OSysPar = new ClsXt_SystemParameter();

            // ShowBill must succeed before OSysPar.omodel is read; its failure text follows the
            // "获取系统参数失败！" prefix.
            if (!OSysPar.ShowBill(ref sErrMsg))
            {
                sErrMsg = "获取系统参数失败！ " + sErrMsg;
                return false;
            }
            // ToUpper makes the WISE and CLOUD comparisons case-insensitive.
            if (OSysPar.omodel.Kf_MateOutBill_ERPMode.ToUpper() == "WISE")
            {


                // Success replaces sErrMsg with the success text and oMain.HBillNo; failure
                // returns SaveMateOutBill_K3's message untouched.
                if (SaveMateOutBill_K3(oMain, sHSourceType, OSysPar.omodel, ref sErrMsg))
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
            else if (OSysPar.omodel.Kf_MateOutBill_ERPMode.ToUpper() == "CLOUD")
            {

                // set_SaveMateOutBill_CLD already writes the success text or the failure message,
                // so this branch returns without changing sErrMsg.
                if (set_SaveMateOutBill_CLD(oMain, sHSourceType, OSysPar.omodel, ref sErrMsg))
                {
                    
                    return true;
                }

                else
                {

                    return false;
                }
            }

            // Reached only when the mode is neither WISE nor CLOUD, since both branches return.
            sErrMsg = "保存领料出库单失败！" + sErrMsg;
            return false;
        }
     

        /// <summary>
        /// 保存CLOUD领料单
        /// </summary>
        /// <param name="oMain">单据主表信息</param>
        /// <param name="sHSourceType">来源单据类别</param>
        /// <param name="oSystemParameterMain">系统参数</param>
        /// <param name="sErrMsg">返回信息</param>
        /// <returns></returns>
        public bool set_SaveMateOutBill_CLD(Model.ClsKf_MateOutBillMain oMain, string sHSourceType, ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            // The caller's loaded system parameters are passed through. Success overwrites sErrMsg
            // with the success text and the bill number, and failure keeps SaveMateOutBill_CLD's
            // message.
            if (SaveMateOutBill_CLD(oMain, oSystemParameterMain, ref sErrMsg))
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

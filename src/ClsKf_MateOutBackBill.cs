/*
 * Business-layer wrapper for the production material return bill (生产退料单). Two methods fetch
 * source-bill lists through DAL lite classes: issued production material bills and return source
 * bills. The save method loads system parameters and hands WISE-mode saves to
 * SaveMateOutBackBill_K3. Failures are reported through a ref string together with a null or false
 * return.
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
    /// 生产退料单


    /// </summary>
    public partial class ClsKf_MateOutBackBill
    {
     
        /// <summary>
        /// 获取生产领料出库单
        /// </summary>
        /// <param name="sWhere">查询条件</param>
        /// <param name="sErr">错误信息</param>
        /// <returns></returns>
        public DataSet GetKf_MateOutBillList(string sWhere, ref string sErr)
        {
            // Exceptions are caught: a comma and the message are appended to sErr, and null is
            // returned, so callers must check for null.
            try
            {
                Cls_S_IF_MateOutBill_Lite OKf_PPBomList_K3 = new Cls_S_IF_MateOutBill_Lite();
                return OKf_PPBomList_K3.DisSourceBillList(sWhere);

            }
            catch (Exception ex)
            {
                sErr = sErr + "," + ex.Message;
                return null;
            }
        }
        /// <summary>
        /// 获取生产退料源单列表
        /// </summary>
        /// <param name="sWhere">查询条件</param>
        /// <param name="sErr">错误信息</param>
        /// <returns></returns>
        public DataSet GetSc_PPBomBackBillList(string sWhere, ref string sErr)
        {
            // Same contract as GetKf_MateOutBillList, but the query runs through the return-source
            // lite class.
            try
            {
                Cls_S_IF_PPBomBackList_Lite OKf_PPBomList_K3 = new Cls_S_IF_PPBomBackList_Lite();
                return OKf_PPBomList_K3.DisSourceBillList(sWhere);


            }
            catch (Exception ex)
            {
                sErr = sErr + "," + ex.Message;
                return null;
            }
        }

        /// <summary>
        /// 保存生产退料单
        /// </summary>
        /// <param name="oMain">单据主表信息</param>
        /// <param name="sHSourceType">来源单据类别</param>
        /// <param name="sErrMsg">返回信息</param>
        /// <returns></returns>
        public bool set_SaveMateOutBackBill_New(Model.ClsKf_ICStockBillMain oMain, string sHSourceType, ref string sErrMsg)
        {
            ClsXt_SystemParameter OSysPar = new ClsXt_SystemParameter();

            // Parameters must load before the mode is read; on failure ShowBill's message follows
            // the prefix.
            if (!OSysPar.ShowBill(ref sErrMsg))
            {
                sErrMsg = "获取系统参数失败！ " + sErrMsg;
                return false;
            }
            // ToUpper makes the mode match case-insensitive, and there is no catch here, so
            // exceptions reach the caller.
            if (OSysPar.omodel.Kf_MateOutBackBill_ERPMode.ToUpper() == "WISE")
            {


                // Success overwrites sErrMsg with the success text and bill number; failure keeps
                // SaveMateOutBackBill_K3's message as written.
                if (SaveMateOutBackBill_K3(oMain, sHSourceType, OSysPar.omodel, ref sErrMsg))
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
            else if (OSysPar.omodel.Kf_MateOutBackBill_ERPMode.ToUpper() == "CLOUD")
            {

            }


            // Reached whenever the WISE branch is not taken; the prefix goes in front of whatever
            // sErrMsg already holds.
            sErrMsg = "保存生产退料单失败！" + sErrMsg;
            return false;
        }
    }
}

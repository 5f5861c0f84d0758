/*
 * Lists stock-out request source bills and saves other-outbound stock bills. The list query wraps
 * a DAL object and reports an exception as a null result with appended text. Saving loads system
 * parameters and follows the bill's ERP mode. WISE calls SaveOtherOutBill_K3 directly. CLOUD first
 * requires a department, then goes through set_SaveOtherOutBill_CLD, which checks the source-type
 * code before calling SaveOtherOutBill_CLD.
 */
using System;
using DAL;
using Pub_Class;
using Model;
using System.Data;
using System.Windows.Forms;

namespace BLL
{//其他出库单
    public partial class ClsKf_OtherOutBill
    {
        /// <summary>
        /// 获取出库申请单列表
        /// </summary>
        /// <param name="sWhere"></param>
        /// <returns></returns>
        public DataSet GetKf_StockOutRequestBillList(string sWhere, ref string sErr)
        {
            Cls_S_IF_StockOutRequestBill_Lite oBase = new Cls_S_IF_StockOutRequestBill_Lite();

            // Only the query is guarded; a failure while constructing oBase above propagates to
            // the caller.
            try
            {
                return oBase.DisSourceBillList(sWhere);
            }
            catch (Exception f)
            {
                // Appends to sErr, so an empty sErr and message "x" become ",x"; the null return
                // is the reliable failure signal.
                sErr = sErr + "," + f.Message;
                return null;
            }

        }

     
        #region 2018722

        /// <summary>
        /// 新保存
        /// </summary>
        /// <param name="oMain"></param>
        /// <returns></returns>
        public bool set_SaveOtherOutBill_New(ClsKf_OtherOutBillMain oMain, string sHSourceType,ref string sErrMsg)
        {
            //获系统参数
            ClsXt_SystemParameter oSys = new ClsXt_SystemParameter();
            if (oSys.ShowBill(ref sErrMsg) == false)
            {
                sErrMsg =  "获取系统参数失败！ "+ sErrMsg;
                return false;
            }
            //通过控制类型来保存
            if (oSys.omodel.Kf_OtherOutBill_ERPMode.ToUpper() == "WISE")
            {
                if (SaveOtherOutBill_K3(oMain, sHSourceType, oSys.omodel, ref sErrMsg) == true)
                {
                    sErrMsg = "保存成功！" + oMain.HBillNo;
                    return true;
                }
                else
                {
                    sErrMsg =  sErrMsg;
                    return false;
                }
            }
            else if (oSys.omodel.Kf_OtherOutBill_ERPMode.ToUpper() == "CLOUD")
            {
                // Zero means no department was selected; this check applies only on the CLOUD
                // route.
                if (oMain.HDeptID == 0)
                {
                    sErrMsg = "部门没有选择！";
                    return false;
                }
                if (set_SaveOtherOutBill_CLD(oMain, sHSourceType, oSys.omodel, ref sErrMsg) == true)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }

            // Any mode other than WISE or CLOUD, compared after ToUpper, ends here with the prefix
            // on the earlier message.
            sErrMsg = "保存其他出库单失败！" + sErrMsg;
            return false;

        }
        /// <summary>
        /// 金蝶云 保存其他出库单
        /// </summary>
        /// <param name="oMain"></param>
        /// <param name="sHSourceType"></param>
        /// <param name="oSystemParameterMain"></param>
        /// <param name="sErrMsg"></param>
        /// <returns></returns>
        public bool set_SaveOtherOutBill_CLD(ClsKf_OtherOutBillMain oMain, string sHSourceType, ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            // Codes "1242" and "-1" both run SaveOtherOutBill_CLD and set a success text with the
            // bill number. Any other code, null included, fails with a fixed message that replaces
            // earlier text.
            if (sHSourceType == "1242")
            {

                if (SaveOtherOutBill_CLD(oMain, oSystemParameterMain, ref sErrMsg) == true)
                {
                    sErrMsg = "保存成功！" + oMain.HBillNo;
                    return true;
                }
                else
                {
                    return false;
                }
            
            }
            else if (sHSourceType == "-1")
            {
                if (SaveOtherOutBill_CLD(oMain, oSystemParameterMain, ref sErrMsg) == true)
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
            else
            {
                sErrMsg = "错误的源单类型";
                return false;
            }

     
        }

        #endregion
    }
}

/*
 * Saves an other-inbound stock bill after loading system parameters, with the bill's ERP mode
 * choosing the route. WISE calls SaveOtherInBill_K3 directly. CLOUD first requires a department,
 * then goes through set_SaveOtherInBill_CLD, which wraps SaveOtherInBill_CLD. Both routes replace
 * sErrMsg with a success text and the bill number when the save succeeds.
 */
using System;
using DAL;
using Pub_Class;
using Model;
using System.Windows.Forms;

namespace BLL
{//其他入库单
    public partial class ClsKf_OtherInBill
    {

       
        /// <summary>
        /// 新保存
        /// </summary>
        /// <param name="oMain"></param>
        /// <returns></returns>
        public bool set_SaveOtherInBill_New(ClsKf_OtherInBillMain oMain, string sHSourceType, ref string sErrMsg)
        {
            //获系统参数
            ClsXt_SystemParameter oSys = new ClsXt_SystemParameter();
            if (oSys.ShowBill(ref sErrMsg) == false)
            {
                sErrMsg = "获取系统参数失败！ " + sErrMsg;
                return false;
            }
            //通过控制类型来保存
            if (oSys.omodel.Kf_OtherInBill_ERPMode.ToUpper() == "WISE")
            {
                if (SaveOtherInBill_K3(oMain, sHSourceType, oSys.omodel, ref sErrMsg) == true)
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
            else if (oSys.omodel.Kf_OtherInBill_ERPMode.ToUpper() == "CLOUD")
            {
                // The department is checked only on the CLOUD route; zero means none was selected
                // and stops the save before any write.
                if (oMain.HDeptID == 0)
                {
                    sErrMsg = "部门没有选择！";
                    return false;
                }
                if (set_SaveOtherInBill_CLD(oMain, sHSourceType, oSys.omodel, ref sErrMsg) == true)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }

            // Modes are matched after ToUpper, so "wise" also counts as WISE; any other value ends
            // here with the failure prefix on the earlier message.
            sErrMsg = "保存其他入库单失败！" + sErrMsg;
            return false;
        }

        //金蝶云 保存其他入库单
        /// <summary>
        /// 金蝶云 保存其他入库单
        /// </summary>
        /// <param name="oMain"></param>
        /// <param name="sHSourceType"></param>
        /// <param name="oSystemParameterMain"></param>
        /// <param name="sErrMsg"></param>
        /// <returns></returns>
        public bool set_SaveOtherInBill_CLD(ClsKf_OtherInBillMain oMain, string sHSourceType, ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            // On failure sErrMsg is returned as SaveOtherInBill_CLD left it, with no prefix added.
            if (SaveOtherInBill_CLD(oMain, oSystemParameterMain, ref sErrMsg) == true)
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

/*
 * Saves a red (reversing) other-inbound stock bill. It loads system parameters, and when this
 * bill's ERP mode is WISE it calls SaveOtherInBackBill_K3 of this partial class, replacing sErrMsg
 * with a success text and the bill number on success.
 */
using System;
using DAL;
using Pub_Class;
using Model;
using System.Windows.Forms;

namespace BLL
{//其他入库单（红字）
    public partial class ClsKf_OtherInBackBill
    {
        /// <summary>
        /// 保存其他入库单（红字）
        /// </summary>
        /// <param name="oMain"></param>
        /// <param name="sHSourceType"></param>
        /// <param name="sErrMsg"></param>
        /// <returns></returns>
        public bool set_SaveOtherInBackBill_New(ClsKf_ICStockBillMain oMain, string sHSourceType, ref string sErrMsg)
        {
            //获系统参数
            ClsXt_SystemParameter oSys = new ClsXt_SystemParameter();
            if (oSys.ShowBill(ref sErrMsg) == false)
            {
                sErrMsg = "获取系统参数失败！ " + sErrMsg;
                return false;
            }
            //通过控制类型来保存
            if (oSys.omodel.Kf_OtherInBackBill_ERPMode.ToUpper() == "WISE")
            {
                if (SaveOtherInBackBill_K3(oMain, sHSourceType, oSys.omodel, ref sErrMsg) == true)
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
            else if (oSys.omodel.Kf_OtherInBackBill_ERPMode.ToUpper() == "CLOUD")
            {


            }

            // Every call that did not return above ends here, so any mode other than WISE returns
            // false with the earlier message behind this prefix.
            sErrMsg = "保存其他入库单（红字）失败！" + sErrMsg;
            return false;
        }
    }
}

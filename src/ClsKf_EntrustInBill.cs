/*
 * Business-layer code for outsourced receipt bills. One method lists work-order receipt data from
 * the intermediate layer. The save path reads system parameters, then routes by ERP mode either to
 * a K3 save for WISE or to a CLOUD save. The CLOUD route passes through set_SaveEntrustInBill_CLD,
 * which accepts only source type 1103 before calling the actual save.
 */
using System;
using System.Data;
using BLL;
using DAL;//数据库层封装；
using DBUtility;//数据库访问；
using Kingdee.BOS.WebApi.Client;
using Model;//模型层封装；
using Pub_Class;
using SQLHelper;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Pub_Control;

namespace BLL
{
    public partial class ClsKf_EntrustInBill
    {
        //获取中间层委外工单入库数据；
        public DataSet GetWW_WWOrderBillList(string sWhere, ref string sErr)
        {
            try
            {
                Cls_S_Xt_BaseBill oClsXt_BaseBillDal = new Cls_S_IF_WWOrderBill_Lite();
                return oClsXt_BaseBillDal.DisSourceBillList(sWhere);
            }
            catch (Exception e)
            {
                sErr = sErr + "," + e.Message;
                return null;
            }
        }

        // 保存生产委外入库单
        public bool set_SaveEntrustInBill_New(ClsKf_EntrustInBillMain oMain, string sHSourceType, ref string sErrMsg)
        {

            ClsXt_SystemParameter oClsXt_SystemParameter = new ClsXt_SystemParameter();
            if (!oClsXt_SystemParameter.ShowBill(ref sErrMsg))
            {
                sErrMsg = "获取系统参数失败！ " + sErrMsg;
                return false;
            }
            // Mode names are compared after upper-casing, so "wise" and "Wise" both take this
            // branch.
            if (oClsXt_SystemParameter.omodel.Kf_EntrustInBill_ERPMode.ToUpper() == "WISE")
            {
                if (SaveEntrustInBill_K3(oMain, sHSourceType, oClsXt_SystemParameter.omodel, ref sErrMsg))
                {
                    sErrMsg = "保存成功！" + oMain.HBillNo;
                    return true;
                }
                sErrMsg = sErrMsg;
                return false;
            }
            else if (oClsXt_SystemParameter.omodel.Kf_EntrustInBill_ERPMode.ToUpper() == "CLOUD")
            {
                // Unlike the WISE branch, no success text is added here, because
                // set_SaveEntrustInBill_CLD sets that message itself.
                if (set_SaveEntrustInBill_CLD(oMain, sHSourceType, oClsXt_SystemParameter.omodel, ref sErrMsg))
                {
                    return true;
                }
                return false;
            }
            else
            {
                // Modes other than WISE and CLOUD fail, keeping whatever text sErrMsg already held
                // after the prefix.
                sErrMsg = "保存委外入库单失败！" + sErrMsg;
                return false;
            }
        }

        //保存生产委外入库单（云星空）
        public bool set_SaveEntrustInBill_CLD(ClsKf_EntrustInBillMain oMain, string sHSourceType, ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            // "1103" is the only accepted source type: "1103" leads to SaveEntrustInBill_CLD,
            // while any other value returns false with a source-type error.
            if (sHSourceType == "1103")
            {
                if (SaveEntrustInBill_CLD(oMain, oSystemParameterMain, ref sErrMsg))
                {
                    // The success message replaces any text the save left in sErrMsg.
                    sErrMsg = "保存成功！" + oMain.HBillNo;
                    return true;
                }
                sErrMsg = sErrMsg;
                return false;
            }
            else
            {
                sErrMsg = "错误的源单类型";
                return false;
            }

        }

    }
}

/*
 * Business-layer entry points for outsourced receipt returns. Two methods fetch source-bill lists
 * from the intermediate layer, each through its own data-layer class. One method saves a return
 * bill: it loads system parameters, then calls the K3 save only when the configured ERP mode is
 * WISE.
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
    public partial class ClsKf_EntrustInBackBill
    {
        //获取委外入库单中间层数据；
        public DataSet GetKf_EntrustInBillList(string sWhere, ref string sErr)
        {
            try
            {
                Cls_S_Xt_BaseBill oClsXt_BaseBillDal = new Cls_S_IF_EntrustInBill_Lite();
                return oClsXt_BaseBillDal.DisSourceBillList(sWhere);
            }
            catch (Exception e)
            {
                // As in the other list method, errors are appended to sErr and null signals
                // failure.
                sErr = sErr + "," + e.Message;
                return null;
            }
        }

        //获取委外工单退库中间层数据；
        public DataSet GetWW_WWOrderBackBillList(string sWhere, ref string sErr)
        {
            try
            {
                // Same pattern as above, but reading work-order return bills through a different
                // data-layer class.
                Cls_S_Xt_BaseBill oClsXt_BaseBillDal = new Cls_S_IF_WWOrderBackBill_Lite();
                return oClsXt_BaseBillDal.DisSourceBillList(sWhere);
            }
            catch (Exception e)
            {
                sErr = sErr + "," + e.Message;
                return null;
            }
        }

        // 保存生产委外退存单
        public bool set_SaveEntrustInBackBill_New(ClsKf_ICStockBillMain oMain, string sHSourceType, ref string sErrMsg)
        {

            ClsXt_SystemParameter oClsXt_SystemParameter = new ClsXt_SystemParameter();
            if (!oClsXt_SystemParameter.ShowBill(ref sErrMsg))
            {
                sErrMsg = "获取系统参数失败！ " + sErrMsg;
                return false;
            }
            // Only WISE mode is handled, and any other configured mode reaches the failure branch
            // with a prefixed message.
            if (oClsXt_SystemParameter.omodel.Kf_EntrustInBackBill_ERPMode.ToUpper() == "WISE")
            {
                if (SaveEntrustInBackBill_K3(oMain, sHSourceType, oClsXt_SystemParameter.omodel, ref sErrMsg))
                {
                    // On success the error string is overwritten with a success message carrying
                    // the bill number, so callers show sErrMsg in both outcomes.
                    sErrMsg = "保存成功！" + oMain.HBillNo;
                    return true;
                }
                sErrMsg = sErrMsg;
                return false;
            }
            else
            {
                sErrMsg = "保存委外退库单失败！" + sErrMsg;
                return false;
            }
        }
    }
}

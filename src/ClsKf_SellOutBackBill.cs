/*
 * Lists source bills for sales returns and saves a sales-return stock bill, choosing the save
 * routine from Kf_SellOutBackBill_ERPMode after loading system parameters. The list methods turn
 * an exception into a null result and append a comma-prefixed message to sErr. The save entry
 * point sends WISE to the K3 routine and CLOUD to set_SaveSellOutBackBill_CLD, which in turn
 * accepts only one source type.
 */
using DAL;
using Model;
using System.Data;
using System;
namespace BLL
{
    public partial class ClsKf_SellOutBackBill
    {
        public DataSet GetKf_SellOutBillList(string sWhere, ref string sErr)
        {
            try
            {
                return new Cls_S_IF_SellOutBill_Lite().DisSourceBillList(sWhere);
            }
            catch (Exception e)
            {
                sErr += ("," + e.Message);
                return null;
            }
        }

        public DataSet GetXs_SeOutStockBackBillList(string sWhere, ref string sErr)
        {
            try
            {
                return new Cls_S_IF_SeOutStockBackBill_Lite().DisSourceBillList(sWhere);
            }
            catch (Exception e)
            {
                sErr += ("," + e.Message);
                return null;
            }
        }

        public DataSet GetXs_SeOrderBackBillList(string sWhere, ref string sErr)
        {
            return null;
        }


        /// <summary>
        /// The mode comparison is case-insensitive through ToUpper, so 'Wise' takes the WISE
        /// branch. A ShowBill failure stops the save before any mode is read.
        /// </summary>
        public bool set_SaveSellOutBackBill_New(ClsKf_ICStockBillMain oMain, string sHSourceType, ref string sErrMsg)
        {
            Pub_Class.ClsXt_SystemParameter cls_Xt_Sysparameter = new Pub_Class.ClsXt_SystemParameter();
            if (cls_Xt_Sysparameter.ShowBill(ref sErrMsg) == false)
            {
                sErrMsg = "获取系统参数失败！ " + sErrMsg;
                return false;
            }
            if (cls_Xt_Sysparameter.omodel.Kf_SellOutBackBill_ERPMode.ToUpper() == "WISE")
            {
                if (SaveSellOutBackBill_K3(oMain, sHSourceType, cls_Xt_Sysparameter.omodel, ref sErrMsg))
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
            else if (cls_Xt_Sysparameter.omodel.Kf_SellOutBackBill_ERPMode.ToUpper() == "CLOUD")
            {
                // The CLOUD result message is whatever set_SaveSellOutBackBill_CLD produced, so it
                // is not prefixed again here.
                if (set_SaveSellOutBackBill_CLD(oMain, sHSourceType, cls_Xt_Sysparameter.omodel, ref sErrMsg))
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
                sErrMsg = "保存销售退库单失败！" + sErrMsg;
                return false;
            }
        }

        public bool set_SaveSellOutBackBill_CLD(ClsKf_ICStockBillMain oMain, string sHSourceType, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            // Only source type "1403" is handled. Any other value, including null or empty, fails
            // with an invalid-source-type message and no save is attempted.
            if (sHSourceType == "1403")
            {
                if (SaveSellOutBackBill_SeOutStockBack_CLD(oMain, sHSourceType, oSystemParameterMain, ref sErrMsg))
                {
                    // Here success keeps the routine's own message after the bill number, whereas
                    // the other save wrappers discard it.
                    sErrMsg = "保存成功！" + oMain.HBillNo + sErrMsg;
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

    }


}

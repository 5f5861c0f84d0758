/*
 * Lists candidate source bills for a sales-out bill through three DisSourceBillList wrappers and
 * saves the bill through the routine matching Kf_SellOutBill_ERPMode. Each list wrapper returns
 * null and appends the exception message to sErr when it fails. Saving first loads system
 * parameters via ShowBill. In WISE mode the configured company name then picks either the
 * multi-source or the single-source K3 routine. CLOUD mode goes through set_SaveSellOutBill_CLD,
 * and any other mode fails.
 */
using DAL;
using Model;
using System.Data;
using System;
namespace BLL
{
    public partial class ClsKf_SellOutBill
    {
       
        public DataSet GetXs_SeOrderBillList(string sWhere, ref string sErr)
        {
            try
            {
                return new Cls_S_IF_SEOrderBill_Lite().DisSourceBillList(sWhere);
            }
            catch(Exception e)
            {
                sErr += ("," + e.Message);
                return null;
            }
        }

        public DataSet GetXs_SeDownStockBillList(string sWhere, ref string sErr)
        {
            try
            {
                return new Cls_S_Xs_SeDownStockBill_Lite().DisSourceBillList(sWhere);
            }
            catch (Exception e)
            {
                sErr += ("," + e.Message);
                return null;
            }
        }

        public DataSet GetXs_SeOutStockBillList(string sWhere, ref string sErr)
        {
            try
            {
                return new Cls_S_IF_SeOutStockBill_Lite().DisSourceBillList(sWhere);
            }
            catch (Exception e)
            {
                sErr += ("," + e.Message);
                return null;
            }
        }


        /// <summary>
        /// sHMulBillNo is a local passed by ref to the multi-source routine. Its value is not
        /// returned to the caller, so the success message uses oMain.HBillNo instead.
        /// </summary>
        public bool set_SaveSellOutBill_New(ClsKf_SellOutBillMain oMain, string sHSourceType, ref string sErrMsg)
        {
            string sHMulBillNo = "";
            Pub_Class.ClsXt_SystemParameter cls_Xt_Sysparameter = new Pub_Class.ClsXt_SystemParameter();
            if (cls_Xt_Sysparameter.ShowBill(ref sErrMsg) == false)
            {
                sErrMsg = "获取系统参数失败！ " + sErrMsg;
                return false;
            }
            if (cls_Xt_Sysparameter.omodel.Kf_SellOutBill_ERPMode.ToUpper() == "WISE")
            {
                // An exact, case-sensitive comparison of WMS_CampanyName against a fixed literal.
                // Only a match uses the multi-source K3 save, and every other value falls through
                // to SaveSellOutBill_K3.
                if (cls_Xt_Sysparameter.omodel.WMS_CampanyName=="飞龙")
                {
                    if (SaveSellOutBill_MulSource_K3(oMain, sHSourceType, cls_Xt_Sysparameter.omodel,ref sHMulBillNo, ref sErrMsg))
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
                 
                else if (SaveSellOutBill_K3(oMain, sHSourceType, cls_Xt_Sysparameter.omodel, ref sErrMsg))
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
            else if (cls_Xt_Sysparameter.omodel.Kf_SellOutBill_ERPMode.ToUpper() == "CLOUD")
            {
                // CLOUD skips the company-name check entirely. sHSourceType is passed on, but
                // set_SaveSellOutBill_CLD does not use it.
                if (set_SaveSellOutBill_CLD(oMain, sHSourceType, cls_Xt_Sysparameter.omodel, ref sErrMsg))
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
                // Reached for any mode other than WISE or CLOUD after upper-casing. The existing
                // sErrMsg is kept after the prefix.
                sErrMsg = "保存销售出库单失败！" + sErrMsg;
                return false;
            }
        }
        /// <summary>
        /// Takes parameters that are already loaded, so ShowBill is not called again. On success,
        /// sErrMsg is replaced by a success text plus oMain.HBillNo.
        /// </summary>
        public bool set_SaveSellOutBill_CLD(ClsKf_SellOutBillMain oMain, string sHSourceType, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            if (SaveSellOutBill_CLD(oMain, oSystemParameterMain, ref sErrMsg))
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

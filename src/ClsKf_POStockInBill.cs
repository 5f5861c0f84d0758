/*
 * Reads source-bill lists for stock-in bills and routes the saving of a stock-in bill to the
 * configured ERP path. The two list methods each wrap a lite DAL class, and on an exception they
 * return null with the error appended to sErr. set_SavePOStockInBill_New loads system parameters,
 * then branches on Kf_POStockInBill_ERPMode. In CLOUD mode, set_SavePOStockInBill_CLD picks the
 * save method by source type.
 */
using System;
using System.Data;
using Model;
using Kingdee.BOS.WebApi.Client;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace BLL
{
    public partial class ClsKf_POStockInBill
    {
        #region 新做法

        /// <summary>
        /// 获取源单列表：云星空采购入库
        /// </summary>
        public DataSet GetCg_POOrderBillList(string sWhere, ref string sErr)
        {
            try
            {
                DAL.Cls_S_Xt_BaseBill osrc = new DAL.Cls_S_IF_POOrderBill_Lite();
                return osrc.DisSourceBillList(sWhere);
            }
            catch (Exception er)
            {
                // On any exception the message is appended after a comma and null is returned, so
                // callers must test for null.
                sErr = sErr + "," + er.Message;
                return null;
            }
        }
        /// <summary>
        /// Same pattern, backed by Cls_S_IF_POInStockBill_Lite.
        /// </summary>
        public DataSet GetCg_POInStockBillList(string sWhere, ref string sErr)
        {
            try
            {
                DAL.Cls_S_Xt_BaseBill osrc = new DAL.Cls_S_IF_POInStockBill_Lite();
                return osrc.DisSourceBillList(sWhere);
            }
            catch (Exception er)
            {
                sErr = sErr + "," + er.Message;
                return null;
            }
        }
        /// <summary>
        /// Parameters load before routing because the mode comes from omodel, compared
        /// case-insensitively. WISE sets a success text with the bill number. CLOUD leaves the
        /// message to set_SavePOStockInBill_CLD. Any other mode falls through to the failure text,
        /// which keeps earlier sErrMsg content.
        /// </summary>
        public bool set_SavePOStockInBill_New(Model.ClsKf_POStockInBillMain oMain, string sHSourceType, ref string sErrMsg)
        {
            //读取系统参数
            Pub_Class.ClsXt_SystemParameter oSystemParameter = new Pub_Class.ClsXt_SystemParameter();
            if (oSystemParameter.ShowBill(ref sErrMsg) == false)
            {
                sErrMsg = "获取系统参数失败！ " + sErrMsg;
                return false;
            }

            #region 金蝶
            if (oSystemParameter.omodel.Kf_POStockInBill_ERPMode.ToUpper() == "WISE")
            {
                if (this.SavePOStockInBill_K3(oMain, sHSourceType, oSystemParameter.omodel, ref sErrMsg) == true)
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
            #endregion

            #region 云星空
            if (oSystemParameter.omodel.Kf_POStockInBill_ERPMode.ToUpper() == "CLOUD")
            {
                #region 云星空

                if (this.set_SavePOStockInBill_CLD(oMain, sHSourceType, oSystemParameter.omodel, ref sErrMsg) == true)
                {
                    return true;
                }
                else
                {
                    return false;
                }
                #endregion
            }
            #endregion
            sErrMsg = "保存外购入库单失败！" + sErrMsg;

            return false;
        }
        public bool set_SavePOStockInBill_CLD(Model.ClsKf_POStockInBillMain oMain, string sHSourceType, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            // Source type "1103" uses SavePOStockInBill_CLD, and "1102" uses
            // SavePOStockInBill_POOrder_CLD. Both receive the parameter model.
            if (sHSourceType == "1103")
            {
                if (this.SavePOStockInBill_CLD(oMain, oSystemParameterMain, ref sErrMsg) == true)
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
            // Both branches of the first test return, so the else below belongs only to this test.
            // It catches every type other than "1102" and "1103".
            if(sHSourceType == "1102")
            {
                if (this.SavePOStockInBill_POOrder_CLD(oMain, oSystemParameterMain, ref sErrMsg) == true)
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

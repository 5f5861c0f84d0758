/*
 * Reads source-bill lists for product stock bills and routes the saving of such a bill by ERP
 * mode. Both list methods wrap a lite DAL class and return null, with the error appended to sErr,
 * when an exception occurs. set_SaveProductInBackBill_New loads system parameters first and then
 * checks Kf_ProductInBackBill_ERPMode.
 */
using System;
using System.Data;
using Model;
using Kingdee.BOS.WebApi.Client;
using System.Windows.Forms;
namespace BLL
{
    public partial class ClsKf_ProductInBackBill
    {
        #region 新做法
        /// <summary>
        /// Returns the list from Cls_S_IF_ProductInBill_Lite for the filter. Any exception appends
        /// ", message" to sErr and yields null.
        /// </summary>
        public DataSet GetKf_ProductInBillList(string sWhere, ref string sErr)
        {
            try
            {
                DAL.Cls_S_Xt_BaseBill osrc = new DAL.Cls_S_IF_ProductInBill_Lite();
                return osrc.DisSourceBillList(sWhere);
            }
            catch (Exception er)
            {
                sErr = sErr + "," + er.Message;
                return null;
            }
        }

        /// <summary>
        /// Same pattern, backed by Cls_S_IF_ICMOBackBill_Lite.
        /// </summary>
        public DataSet GetSc_ICMOBackBillList(string sWhere, ref string sErr)
        {
            try
            {
                DAL.Cls_S_Xt_BaseBill osrc = new DAL.Cls_S_IF_ICMOBackBill_Lite();
                return osrc.DisSourceBillList(sWhere);
            }
            catch (Exception er)
            {
                sErr = sErr + "," + er.Message;
                return null;
            }
        }

        /// <summary>
        /// Parameters load first because the mode is read from them. In WISE mode,
        /// SaveProductInBackBill_K3 does the save, and a success sets a text ending in the bill
        /// number.
        /// </summary>
        public bool set_SaveProductInBackBill_New(ClsKf_ICStockBillMain oMain, string sHSourceType, ref string sErrMsg)
        {
            //读取系统参数
            Pub_Class.ClsXt_SystemParameter oSystemParameter = new Pub_Class.ClsXt_SystemParameter();
            if (oSystemParameter.ShowBill(ref sErrMsg) == false)
            {
                sErrMsg = "获取系统参数失败！ " + sErrMsg;
                return false;
            }

            #region
            if (oSystemParameter.omodel.Kf_ProductInBackBill_ERPMode.ToUpper() == "WISE")
            {
                if (this.SaveProductInBackBill_K3(oMain, sHSourceType, oSystemParameter.omodel, ref sErrMsg) == true)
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

            #region
            if (oSystemParameter.omodel.Kf_ProductInBackBill_ERPMode.ToUpper() == "CLOUD")
            {

                
            }
            #endregion
            // Reached whenever the WISE branch is not taken. Any text already in sErrMsg is kept
            // behind a fixed prefix, and false is returned.
            sErrMsg = "保存产品退库单失败！" + sErrMsg;

            return false;
        }

            #endregion
        }
    }

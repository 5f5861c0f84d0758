/*
 * Lists transfer-request source bills and saves transfer bills. The list query wraps a DAL object
 * and turns an exception into a null result with appended error text. Saving runs an inventory
 * check, then loads system parameters, and the transfer-bill ERP mode picks the route. WISE
 * validates two staff IDs and dispatches on the source-type code to DAL add methods. CLOUD hands
 * off to set_SaveMoveBill_CLD. Every failure returns false with its reason in sErrMsg.
 */
using System;
using DAL;
using Pub_Class;
using Model;
using System.Data;
using System.Windows.Forms;

namespace BLL
{//调拨单
    public partial class ClsKf_MoveStockBill
    {
        /// <summary>
        /// 获取调拨申请单列表
        /// </summary>
        /// <param name="sWhere"></param>
        /// <returns></returns>
        public DataSet GetKf_MoveStockRequestBillList(string sWhere, ref string sErr)
        {
            Cls_S_IF_MoveStockRequestBill_Lite oBase = new Cls_S_IF_MoveStockRequestBill_Lite();

            // Only the query is guarded; an exception while constructing oBase on the line above
            // reaches the caller.
            try
            {
                return oBase.DisSourceBillList(sWhere);
            }
            catch (Exception f)
            {
                // Appends rather than replaces, so an empty sErr and message "x" give ",x";
                // callers must test the null return rather than an empty sErr.
                sErr = sErr + "," + f.Message;
                return null;
            }
        }
        /// <summary>
        /// 新保存
        /// </summary>
        /// <param name="oMain"></param>
        /// <returns></returns>
        public bool set_SaveMoveStockBill(ClsKf_MoveStockBillMain oMain, string sHSourceType, ref string sErrMsg)
        {
            DAL.ClsKf_MoveStockBill omodel = new DAL.ClsKf_MoveStockBill();
            // Attaches the bill to the DAL object; the AddBill_* calls below are passed no bill,
            // only the error string.
            omodel.omodel = oMain;
            // Stock is checked before the system parameters are read, so a failing check returns
            // false in every ERP mode, leaving sErrMsg as the check wrote it.
            ClsKF_PonderationBillMain_Temp_View oPondership = new ClsKF_PonderationBillMain_Temp_View();
            //核对库存
            if (oPondership.CheckICInventory_FIFO_Tmp(oMain.HInterID, oMain.HBillType, ref sErrMsg) == false)
            {
                return false;
            }

            //获系统参数
            ClsXt_SystemParameter oSys = new ClsXt_SystemParameter();
            if (oSys.ShowBill(ref sErrMsg) == false)
            {
                sErrMsg = "获取系统参数失败！ " + sErrMsg;
                return false;
            }

            //通过控制类型来保存
            if (oSys.omodel.Kf_MoveStockBill_ERPMode.ToUpper() == "WISE")
            {
                // Only the WISE route requires these two staff IDs; zero means none was chosen,
                // and both are checked before any DAL write.
                if (oMain.HSecManagerID == 0)
                {
                    sErrMsg = "验收没有选择！";
                    return false;

                }
                if (oMain.HKeeperID == 0)
                {
                    sErrMsg = "保管没有选择！";
                    return false;

                }

                // Code "3720" and the unmatched fallback both call AddBill_PDA; only "1402" and
                // "1243" use dedicated methods. On success sErrMsg keeps whatever the DAL method
                // left in it.
                if (sHSourceType == "3720")
                {
                    if (omodel.AddBill_PDA(ref sErrMsg) == true)
                    {
                        return true;
                    }
                    else
                    {

                        return false;
                    }
                }
                else if (sHSourceType == "1402")
                {
                    if (omodel.AddBill_PDA_SeOutStock(ref sErrMsg) == true)
                    {
                        return true;
                    }
                    else
                    {

                        return false;
                    }
                }
                else if (sHSourceType == "1243")
                {  //按来源单据保存
                    if (omodel.AddBill_PDA_MoveStockRequest(ref sErrMsg) == true)
                    {
                        return true;
                    }
                    else
                    {

                        return false;
                    }
                }
                else
                {   //无源单保存
                    if (omodel.AddBill_PDA(ref sErrMsg) == true)
                    {
                        return true;
                    }
                    else
                    {

                        return false;
                    }


                }


            }
            else if (oSys.omodel.Kf_MoveStockBill_ERPMode.ToUpper() == "CLOUD")
            {
                //客户保存
                if (set_SaveMoveBill_CLD(oMain, sHSourceType, oSys.omodel, ref sErrMsg) == true)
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
                // Any other mode, an empty one included, fails here, with earlier text from the
                // inventory check or ShowBill kept behind the prefix.
                sErrMsg = "保存调拨单失败！" + sErrMsg;
                return false;
            }
        }

        /// <summary>
        /// 金蝶云 保存调拨单
        /// </summary>
        /// <param name="oMain"></param>
        /// <param name="sHSourceType"></param>
        /// <param name="oSystemParameterMain"></param>
        /// <param name="sErrMsg"></param>
        /// <returns></returns>
        public bool set_SaveMoveBill_CLD(ClsKf_MoveStockBillMain oMain, string sHSourceType, ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            // Dispatches on the source-type code. Each success overwrites sErrMsg with a success
            // text plus oMain.HBillNo. Unlike the WISE route, "1243" is not matched here.
            if (sHSourceType == "3720")
            {
                if (SaveMoveMaterOut_CLD(oMain, oSystemParameterMain, ref sErrMsg) == true)
                {
                    sErrMsg = "保存成功！" + oMain.HBillNo;
                    return true;
                }
                else
                    return false;

            }
            else if (sHSourceType == "1402")
            {
                if (SaveMoveSellOut_CLD(oMain, oSystemParameterMain, ref sErrMsg) == true)
                {
                    sErrMsg = "保存成功！" + oMain.HBillNo;
                    return true;
                }
                else
                    return false;



            }
            else if (sHSourceType == "-1")//无来源单据
            {
                if ( SaveMoveOut_CLD(oMain, oSystemParameterMain, ref sErrMsg) == true)
                {
                    sErrMsg = "保存成功！" + oMain.HBillNo;
                    return true;
                }
                else
                    return false;
            }
            else
            {
                // Any code besides "3720", "1402" and "-1", null or empty included, ends here and
                // replaces the earlier message.
                sErrMsg = "错误的源单类型";
                return false;
            }

        }

    }
}

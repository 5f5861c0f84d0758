/*
 * Shared checks for bill entry and login. One helper allocates a new internal ID and bill number,
 * then asks a stored procedure whether either already exists. Another checks a module permission
 * and, in WISE mode, whether the user is bound to an ERP account. A third looks up a user by name
 * and password. Each helper reports failure through false or null, with a message in the ref error
 * string.
 */
using System;
using System.Data;
using DBUtility;//数据库访问；
using Pub_Class;
using System.Data.SqlClient;
using System.Windows.Forms;
using DAL;//数据库层封装；
using Model;//模型层封装；
using Kingdee.BOS.WebApi.Client;
using System.Drawing.Imaging;
using SQLHelper;

namespace BLL
{
    //公共类
    public class ClsKF_PublicFun
    {
        //判断单据编号是否重复；
        public bool get_MaxBillNoAndID(string HTranType, ref string HBillNo, ref long HInterID, ref string sErrMsg)
        {
            // Both values are generated before the check, so they are written to the ref
            // parameters even when the method returns false.
            HInterID = ClsPub.CreateBillID_Prod(HTranType, ref sErrMsg);
            HBillNo = ClsPub.CreateBillCode_Prod(HTranType, ref sErrMsg, true);
            try
            {
                ClsSqlHelper oSql = new ClsCN();
                // Quotes in the bill number are doubled before the number is concatenated into the
                // exec text.
                DataSet oDataSetTmp = oSql.RunProcReturn("exec h_p_IF_CheckBillIDExists_WMS  " + HInterID.ToString() + ",'" + (HBillNo ?? "").Replace("'", "''") + "'", "h_p_IF_CheckBillIDExists_WMS");
                // An empty result is treated the same as a duplicate, so the new bill is blocked.
                if (oDataSetTmp == null || oDataSetTmp.Tables[0].Rows.Count == 0)
                {
                    sErrMsg = "存在重复单据内码或单据号的单据，不允许新增，请退出后重新登录！";
                    return false;
                }
                // A first-column value of "1" in the first row means the ID or number is already
                // taken.
                if (ClsPub.isStrNull(oDataSetTmp.Tables[0].Rows[0][0]) == "1")
                {
                    sErrMsg = "存在重复单据内码或单据号的单据，不允许新增，请退出后重新登录！";
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                sErrMsg = "重复单据内码判断失败！" + ex.Message;
                return false;
            }
        }
        //判断模块权限；
        public bool CheckModRight(string ModRightName, string sUserName, ref string sErrMsg)
        {
            try
            {
                ClsXt_SystemParameter oClsXt_SystemParameter = new ClsXt_SystemParameter();
                // Parameters must be loaded first, because the ERP mode read below comes from
                // them.
                if (!oClsXt_SystemParameter.ShowBill(ref sErrMsg))
                {
                    sErrMsg = "获取系统参数失败！ " + sErrMsg;
                    return false;
                }
                if (!ClsPub.Security_Log(ModRightName, 1, false, sUserName))
                {
                    sErrMsg = "您没有权限,请与管理员联系！";
                    return false;
                }

                // The mode is upper-cased before comparison, and any mode other than WISE skips
                // the account-binding check.
                if (oClsXt_SystemParameter.omodel.Kf_MateOutBill_ERPMode.ToUpper() == "WISE")
                {
                    ClsSqlHelper oSql = new ClsCN();
                    DataSet oDataSetTmp = oSql.RunProcReturn("exec h_p_K3_User  '" + (sUserName ?? "").Replace("'", "''") + "'", "K3_User");
                    if (oDataSetTmp == null || oDataSetTmp.Tables[0].Rows.Count == 0)
                    {
                        sErrMsg = "您的用户没有绑定金蝶账号,请与管理员联系！";
                        return false;
                    }
                }




                return true;
            }
            catch (Exception ex)
            {
                sErrMsg = "权限判断失败！" + ex.Message;
                return false;
            }
        }
        //获取用户信息；
        public DataSet get_User(string sUserName, string sUserPsd, ref string sErrMsg)
        {
            try
            {
                ClsUser oClsUser = new ClsUser();
                // The password goes through ClsPub.StrToPsd before the lookup, and the result is
                // returned without checking for rows.
                DataSet oDataSet = oClsUser.CheckMainID(sUserName, ClsPub.StrToPsd(sUserPsd));
                return oDataSet;
            }
            catch (Exception ex)
            {
                sErrMsg = "用户判断失败！" + ex.Message;
                return null;
            }

        }
    }
}

/*
 * Wraps a data-layer query that lists source bills for a caller-supplied filter, returning the
 * DataSet, or null on failure.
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
    /// <summary>
    /// 器皿周转单
    /// </summary>
    public class ClsKF_ChangeBoxBill
    {
        //获取ERP转库单中间层数据；
        public DataSet GetKF_ChangeBoxBillList(string sWhere, ref string sErr)
        {
            try
            {
                Cls_S_Xt_BaseBill oClsXt_BaseBillDal = new Cls_S_KF_ChangeBoxBill_Lite();
                return oClsXt_BaseBillDal.DisSourceBillList(sWhere);
            }
            catch (Exception e)
            {
                // The error is appended rather than overwritten, so earlier text in sErr survives,
                // and callers must test the result for null.
                sErr = sErr + "," + e.Message;
                return null;
            }
        }
    }
}

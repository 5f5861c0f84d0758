/*
 * Reads supplier master data through the data layer, either as a DataSet filtered by a condition
 * string or as one model found by ID. Both methods catch every exception, return null for it and
 * append its message to sErr, so null is the result callers must handle.
 */
using System;
using DAL;
using Model;
using DBUtility;
using System.Windows.Forms;
using Pub_Class;
using Pub_Control;
using System.Data;

namespace BLL
{
    /// <summary>
    /// 供应商表
    /// </summary>
    public class ClsIF_Supplier_View
    {
        #region list
        /// <summary>
        /// 查询供应商view
        /// </summary>
        public System.Data.DataSet GetList(string sWhere, ref string sErr)
        {
            System.Data.DataSet oDataSet;
            try
            {
                DAL.ClsIF_Supplier_View ClsBO = new DAL.ClsIF_Supplier_View();
                oDataSet = ClsBO.GetList(sWhere);
                return oDataSet;
            }
            catch (Exception ex)
            {
                // Each failure adds ",message" to whatever sErr already holds, so the text can
                // grow across calls.
                sErr = sErr + "," + ex.Message;
                return (null);
            }

        }
        #endregion
        #region 
        /// <summary>
        /// 查询供应商
        /// </summary>
        public Model.ClsGy_Supplier_Model GetInfoByID(long sWhere, ref string sErr)
        {
            try
            {
                DAL.ClsIF_Supplier_View ClsBO = new DAL.ClsIF_Supplier_View();
                // GetInfoByID loads omodel into ClsBO, so ClsBO.omodel is only meaningful after a
                // true result. A false result returns null without touching sErr.
                if (ClsBO.GetInfoByID(sWhere))
                    return ClsBO.omodel;
                else
                    return null;
            }
            catch (Exception ex)
            {
                sErr = sErr + "," + ex.Message;
                return (null);
            }
        }
        #endregion
    }
}

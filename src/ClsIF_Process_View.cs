/*
 * Reads process master data through the data layer, either as a DataSet filtered by a condition
 * string or as one model found by ID. Both methods turn any exception into a null result and
 * record its message in sErr, so callers must test for null.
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
    /// 工序表
    /// </summary>
    public class ClsIF_Process_View
    {
        #region list
        /// <summary>
        /// 查询工序view
        /// </summary>
        public System.Data.DataSet GetList(string sWhere, ref string sErr)
        {
            System.Data.DataSet oDataSet;
            try
            {
                DAL.ClsIF_Process_View ClsBO = new DAL.ClsIF_Process_View();
                oDataSet = ClsBO.GetList(sWhere);
                return oDataSet;
            }
            catch (Exception ex)
            {
                // The message is appended after a comma. An empty sErr therefore becomes
                // ",message", and repeated failures pile up in one string.
                sErr = sErr + "," + ex.Message;
                return (null);
            }

        }
        #endregion
        #region 
        /// <summary>
        /// 查询工序
        /// </summary>
        public Model.ClsGy_Process_Model GetInfoByID(long sWhere, ref string sErr)
        {
            try
            {
                DAL.ClsIF_Process_View ClsBO = new DAL.ClsIF_Process_View();
                // GetInfoByID fills omodel on this same instance, which is why the model is taken
                // from ClsBO. A false result gives null and leaves sErr unchanged.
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

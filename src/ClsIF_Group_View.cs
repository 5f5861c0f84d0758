/*
 * Reads team master data through the data layer, either as a DataSet selected by a condition
 * string or as one model found by ID. Any exception is caught and becomes a null result, with its
 * message appended to sErr, so a null return is the caller's only failure signal.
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
    /// 班组表
    /// </summary>
    public class ClsIF_Group_View
    {
        #region list
        /// <summary>
        /// 查询班组view
        /// </summary>
        public System.Data.DataSet GetList(string sWhere, ref string sErr)
        {
            System.Data.DataSet oDataSet;
            try
            {
                DAL.ClsIF_Group_View ClsBO = new DAL.ClsIF_Group_View();
                oDataSet = ClsBO.GetList(sWhere);
                return oDataSet;
            }
            catch (Exception ex)
            {
                // Appending after a comma keeps earlier errors. Starting from an empty sErr, the
                // text begins with a comma.
                sErr = sErr + "," + ex.Message;
                return (null);
            }

        }
        #endregion
        #region 
        /// <summary>
        /// 查询班组
        /// </summary>
        public Model.ClsGy_Group_Model GetInfoByID(long sWhere, ref string sErr)
        {
            try
            {
                DAL.ClsIF_Group_View ClsBO = new DAL.ClsIF_Group_View();
                // A true result means omodel on this instance has been filled. A false result,
                // meaning no match, returns null without adding to sErr.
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

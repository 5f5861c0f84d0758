/*
 * Reads customer master data through the data layer, either as a DataSet matched by a condition
 * string or as a single model looked up by ID. Exceptions never leave these methods: each one
 * becomes a null result, and its message is added to sErr.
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
    /// 客户表
    /// </summary>
    public class ClsIF_Customer_View
    {
        #region list
        /// <summary>
        /// 查询客户view
        /// </summary>
        public System.Data.DataSet GetList(string sWhere, ref string sErr)
        {
            System.Data.DataSet oDataSet;
            try
            {
                DAL.ClsIF_Customer_View ClsBO = new DAL.ClsIF_Customer_View();
                oDataSet = ClsBO.GetList(sWhere);
                return oDataSet;
            }
            catch (Exception ex)
            {
                // The comma separator lets several failures collect in one sErr. An empty start
                // gives a leading comma.
                sErr = sErr + "," + ex.Message;
                return (null);
            }

        }
        #endregion
        #region 
        /// <summary>
        /// 查询客户
        /// </summary>
        public Model.ClsGy_Customer_Model GetInfoByID(long sWhere, ref string sErr)
        {
            try
            {
                DAL.ClsIF_Customer_View ClsBO = new DAL.ClsIF_Customer_View();
                // The model is read from the same data object whose GetInfoByID just ran. When no
                // match is found, the method returns null and sErr stays as it was.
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

/*
 * Wraps view lookups for employees, materials, organizations, owners, stock places and warehouses.
 * Most methods create a new DAL object per call and return its DataSet, or return its omodel when
 * the lookup succeeds. An exception is appended to sErr as "," plus the message, and null is
 * returned. The organization class and the three-ID stock place lookup query their views directly
 * through ClsCN. The three-ID lookup rethrows instead of writing to sErr.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Pub_Class;

namespace BLL
{
    ///<summary>
    ///类名: ClsIF_Employee_View
    ///</summary>
    public class ClsIF_Employee_View
    {
       /// <summary>
       /// sWhere is handed to the DAL unchanged.
       /// </summary>
       public DataSet GetList(string sWhere, ref string sErr)
       {
           try
           {
                DAL.ClsIF_Employee_View orew = new DAL.ClsIF_Employee_View();

                return orew.GetList(sWhere);
           }
           catch (Exception er)
           {
               // Messages accumulate: an empty sErr becomes ",msg", and a second failure gives
               // ",msg1,msg2". A null sErr also works, because concatenating null is treated as
               // empty.
               sErr = sErr + "," + er.Message; 
               return null;
           }
       }



        /// <summary>
        /// 根据人员ID获取一行人员信息
        /// </summary>
       public Model.ClsGy_Employee_Model GetInfoByID(System.Int64 sWhere, ref string sErr)
       {
           try
           {
               // A new DAL object per call means the returned omodel is not shared with other
               // calls.
               DAL.ClsIF_Employee_View orew = new DAL.ClsIF_Employee_View();

               // When nothing is found the result is null and sErr is untouched, so only an sErr
               // that has grown means an exception occurred.
               if (orew.GetInfoByID(sWhere))
                   return orew.omodel;
               else
                   return null;
           }
           catch (Exception er)
           {
               sErr = sErr + "," + er.Message;
               return null;
           }
       }

     }
     ///<summary>
     ///类名: ClsIF_Material_View
     ///</summary>
    public class  ClsIF_Material_View
    {
       public DataSet GetList(string sWhere, ref string sErr)
       {
           try
           {
               // Same pattern as the employee list: a new DAL object, with failures reported
               // through sErr and null.
               DAL.ClsIF_Material_View orew = new DAL.ClsIF_Material_View();

               return orew.GetList(sWhere);
           }
           catch (Exception er)
           {
               sErr = sErr + "," + er.Message;
               return null;
           }
       }
 
 

        /// <summary>
        /// 根据物料ID获取一行物料信息
        /// </summary>
       public Model.ClsGy_Material_Model GetInfoByID(System.Int64 sWhere, ref string sErr)
       {
           try
           {
               DAL.ClsIF_Material_View orew = new DAL.ClsIF_Material_View();

               // A null result with an unchanged sErr means no material has that ID.
               if (orew.GetInfoByID(sWhere))
                   return orew.omodel;
               else
                   return null;
           }
           catch (Exception er)
           {
               sErr = sErr + "," + er.Message;
               return null;
           }
       }

    }

    /// <summary>
    /// Reads organizations straight from h_v_CLD_ORGANIZATIONSList through ClsCN rather than
    /// through a DAL class.
    /// </summary>
    public class ClsIF_ORGANIZATIONS_View
    {
		
		//根据中心名称，获取中心的ID
        public Int64 get_ORGANIZATIONSIDByName(string HDataCenterName, ref string sErrMsg)
        {
            try
            {
                 SQLHelper.ClsCN ocn = new SQLHelper.ClsCN();
                //生成微软的数据集
                DataSet dsInfo = ocn.RunProcReturn("select HItemID from h_v_CLD_ORGANIZATIONSList where Hname='" + (HDataCenterName ?? "").Replace("'", "''") + "'", "h_v_CLD_ORGANIZATIONSList");
                if ((dsInfo == null) || (dsInfo.Tables[0].Rows.Count == 0))
                {
                    // -1 covers both "not found" and failure; sErrMsg grows only on an exception.
                    return -1;
                }
                return ClsPub.isLong(dsInfo.Tables[0].Rows[0]["HItemID"]);
            }
            catch (Exception er)
            {
                sErrMsg = sErrMsg + "," + er.Message;
                return -1;
            }
        }
	
		//根据中心名称，获取中心的编码
        public string get_ORGANIZATIONSNOByName(string HDataCenterName, ref string sErrMsg)
        {
            try
            {
                 SQLHelper.ClsCN ocn = new SQLHelper.ClsCN();
                //生成微软的数据集
                DataSet dsInfo = ocn.RunProcReturn("select HNumber from h_v_CLD_ORGANIZATIONSList where Hname='" + (HDataCenterName ?? "").Replace("'", "''") + "'", "h_v_CLD_ORGANIZATIONSList");
                if ((dsInfo == null) || (dsInfo.Tables[0].Rows.Count == 0))
                {
                    return "";
                }
                return ClsPub.isStrNull(dsInfo.Tables[0].Rows[0]["HNumber"]);
            }
            catch (Exception er)
            {
                sErrMsg = sErrMsg + "," + er.Message;
                return "";
            }
        }
	
      /// <summary>
      /// 获取组织
      /// </summary>
      /// <param name="sErrMsg"></param>
      /// <returns></returns>
        public DataSet get_ORGANIZATIONSList( ref string sErrMsg)
        {
            try
            {
                 SQLHelper.ClsCN ocn = new SQLHelper.ClsCN();
                //生成微软的数据集
                DataSet dsInfo = ocn.RunProcReturn("select * from h_v_CLD_ORGANIZATIONSList", "h_v_CLD_ORGANIZATIONSList");
                return dsInfo;
            }
            catch (Exception er)
            {
                sErrMsg = sErrMsg + "," + er.Message;
                return null;
            }
        }
    }
    /// <summary>
    /// 货主
    /// </summary>
    public class ClsIF_Source_View
    {
        public DataSet GetList(string sWhere, ref string sErr)
        {
            try
            {
                // Owner list, following the same wrapper pattern as the other views.
                DAL.ClsIF_Source_View orew = new DAL.ClsIF_Source_View();

                return orew.GetList(sWhere);
            }
            catch (Exception er)
            {
                sErr = sErr + "," + er.Message;
                return null;
            }
        }

        /// <summary>
        /// 根据编码获取一个货主信息
        /// </summary>
        public Model.ClsGy_Source_Model GetInfoByNumber(string sWhere, ref string sErr)
        {
            try
            {
                DAL.ClsIF_Source_View orew = new DAL.ClsIF_Source_View();

                // Looks up by number; null with an unchanged sErr means no match.
                if (orew.GetInfoByNumber(sWhere))
                    return orew.omodel;
                else
                    return null;
            }
            catch (Exception er)
            {
                sErr = sErr + "," + er.Message;
                return null;
            }
        }


        /// <summary>
        /// 根据名称获取一个货主信息
        /// </summary>
        public Model.ClsGy_Source_Model GetInfoByName(string sWhere, ref string sErr)
        {
            try
            {
                DAL.ClsIF_Source_View orew = new DAL.ClsIF_Source_View();

                // Same as the number lookup, but by name.
                if (orew.GetInfoByName(sWhere))
                    return orew.omodel;
                else
                    return null;
            }
            catch (Exception er)
            {
                sErr = sErr + "," + er.Message;
                return null;
            }
        }

        /// <summary>
        /// 根据ID获取一个货主信息
        /// </summary>
        public Model.ClsGy_Source_Model GetInfoByID(System.Int64 sWhere, ref string sErr)
        {
            try
            {
                DAL.ClsIF_Source_View orew = new DAL.ClsIF_Source_View();

                // Same as the number lookup, but by ID.
                if (orew.GetInfoByID(sWhere))
                    return orew.omodel;
                else
                    return null;
            }
            catch (Exception er)
            {
                sErr = sErr + "," + er.Message;
                return null;
            }
        }
    }

    /// <summary>
    /// 仓库库区
    /// </summary>
    public class ClsIF_StockPlace_View
    {
        public DataSet GetList(string sWhere, ref string sErr)
        {
            try
            {
                // Stock place list, following the same wrapper pattern.
                DAL.ClsIF_StockPlace_View orew = new DAL.ClsIF_StockPlace_View();

                return orew.GetList(sWhere);
            }
            catch (Exception er)
            {
                sErr = sErr + "," + er.Message;
                return null;
            }
        }

        public Model.ClsGy_StockPlace_Model GetInfoByID(System.Int64 sWhere, ref string sErr)
        {
            try
            {
                DAL.ClsIF_StockPlace_View orew = new DAL.ClsIF_StockPlace_View();

                // Looks up by the place ID alone.
                if (orew.GetInfoByID(sWhere))
                    return orew.omodel;
                else
                    return null;
            }
            catch (Exception er)
            {
                sErr = sErr + "," + er.Message;
                return null;
            }
        }
        /// <summary>
        /// 根据库位和仓库的ID获取库位的信息
        /// </summary>
        /// <param name="HSPID">库位ID</param>
        /// <param name="HWHID">仓库ID</param>
        /// <param name="sErr">错误信息</param>
        public Model.ClsGy_StockPlace_Model GetInfoByID(System.Int64 HSPID,System.Int64 HWHID, ref string sErr)
        {
            try
            {
                DAL.ClsIF_StockPlace_View orew = new DAL.ClsIF_StockPlace_View();

                // Both the place ID and the warehouse ID must match.
                if (orew.GetInfoByID(HSPID,HWHID))
                    return orew.omodel;
                else
                    return null;
            }
            catch (Exception er)
            {
                sErr = sErr + "," + er.Message;
                return null;
            }
        }

        /// <summary>
        /// 根据库位和仓库的ID获取库位的信息
        /// </summary>
        /// <param name="HSPID">库位ID</param>
        /// <param name="HWHID">仓库ID</param>
        /// <returns>为空或者有内容</returns>
        public DataSet GetInfoByID(System.Int64 HSPID, System.Int64 HWHID, System.Int64 HORGID)
        {
            SQLHelper.ClsCN ocn = new SQLHelper.ClsCN();
            try
            {
                // The IDs are written into the text as integers and the organization is passed as
                // @HUSEORGID. Error text goes to the shared ClsPub.sExeReturnInfo, not to a
                // caller's variable.
                DataSet dsInfo = ocn.RunProcReturn("Select * from h_v_IF_StockPlace Where HItemID=" + HSPID.ToString() + " and HWHID=" + HWHID.ToString() + " and HUSEORGID=@HUSEORGID", "h_v_IF_StockPlace", ref ClsPub.sExeReturnInfo, new SqlParameter("@HUSEORGID", HORGID));
                // Zero rows give null, so a non-null result always has at least one row.
                if (dsInfo == null || dsInfo.Tables[0].Rows.Count == 0)
                    return null;
                else
                    return dsInfo;
            }
            catch (Exception er)
            {
                // Unlike the other methods, exceptions reach the caller.
                throw er;
            }
        }

    }
    /// <summary>
    /// 仓库类
    /// </summary>
    public class ClsIF_Warehouse_View
    {
        public DataSet GetList(string sWhere, ref string sErr)
        {
            try
            {
                // Warehouse list, following the same wrapper pattern.
                DAL.ClsIF_Warehouse_View orew = new DAL.ClsIF_Warehouse_View();

                return orew.GetList(sWhere);
            }
            catch (Exception er)
            {
                sErr = sErr + "," + er.Message;
                return null;
            }
        }

        public Model.ClsGy_Warehouse_Model GetInfoByID(System.Int64 sWhere, ref string sErr)
        {
            try
            {
                DAL.ClsIF_Warehouse_View orew = new DAL.ClsIF_Warehouse_View();

                // Null with an unchanged sErr means no warehouse has that ID.
                if (orew.GetInfoByID(sWhere))
                    return orew.omodel;
                else
                    return null;
            }
            catch (Exception er)
            {
                sErr = sErr + "," + er.Message;
                return null;
            }
        }


    }

}

/*
 * Looks up Gy_Czygl rows whose name and stored password form both match, using a parameterized
 * query; a null result from the helper is raised as an exception carrying ClsPub.sExeReturnInfo.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Pub_Class;

namespace DAL
{
    /// <summary>
    /// 用户(Gy_Czygl)
    /// </summary>
    public class ClsUser
    {
        /// <summary>
        /// 用户名(Czymc)与密码(存储形式，见 ClsPub.StrToPsd)都相符的用户；查询失败时抛出异常
        /// </summary>
        public DataSet CheckMainID(string sUserName, string sPsd)
        {
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn("select * from Gy_Czygl where Czymc=@Czymc and Czmm=@Czmm", "Gy_Czygl", ref ClsPub.sExeReturnInfo,
                new SqlParameter("@Czymc", sUserName), new SqlParameter("@Czmm", sPsd));
            // A null DataSet is the only failure signal checked here; the message comes from the
            // shared ClsPub.sExeReturnInfo that the call was given by ref.
            if (ds == null)
            {
                throw new Exception(ClsPub.sExeReturnInfo);
            }
            return ds;
        }
    }
}

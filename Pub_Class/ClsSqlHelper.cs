/*
 * Runs SQL against the database named in the K32Erp section of HXErp.ini. When no transaction is
 * open, each call opens its own connection and closes it once done. BeginTran opens one connection
 * and transaction that every later command on the same instance reuses. Commit or RollBack then
 * closes that connection and returns the instance to per-call connections. The RunProc(sql,
 * params) overload throws on failure. The other entry points catch the error, return null or
 * false, and put the message in a ref string or in ClsPub.sExeReturnInfo.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;

namespace Pub_Class
{
    /// <summary>
    /// 数据库访问：连接取自 HXErp.ini [K32Erp]；BeginTran 之后的语句都在同一事务中执行，直到 Commit 或 RollBack
    /// </summary>
    public class ClsSqlHelper
    {
        /// <summary>
        /// Built in the constructor from four ini reads. If the file is missing, every part is
        /// empty, and the error only shows when a connection is opened.
        /// </summary>
        public string sConnectionString;
        /// <summary>
        /// Both stay null outside a transaction; BeginTran sets them together and CloseTran clears
        /// them together.
        /// </summary>
        private SqlConnection oTranConnection;
        private SqlTransaction oTran;

        public ClsSqlHelper()
        {
            string sIni = ClsPub.AppPath + "\\HXErp.ini";
            sConnectionString = "Data Source=" + ClsIni.ReadIni("K32Erp", "Server", sIni)
                + ";Initial Catalog=" + ClsIni.ReadIni("K32Erp", "DataBase", sIni)
                + ";User ID=" + ClsIni.ReadIni("K32Erp", "UserName", sIni)
                + ";Password=" + ClsIni.ReadIni("K32Erp", "PassWord", sIni);
        }

        /// <summary>
        /// 生成命令：事务中用事务的连接，否则打开一个新连接
        /// </summary>
        private SqlCommand GetCommand(string sSQL, params SqlParameter[] oParams)
        {
            SqlCommand oCmd = new SqlCommand(sSQL);
            oCmd.Parameters.AddRange(oParams);
            // A timeout of 0 lets a command run with no time limit.
            oCmd.CommandTimeout = 0;
            // Inside a transaction the shared connection is reused. Otherwise a new connection is
            // opened, and EndCommand must close it.
            if (oTran != null)
            {
                oCmd.Connection = oTranConnection;
                oCmd.Transaction = oTran;
            }
            else
            {
                oCmd.Connection = new SqlConnection(sConnectionString);
                oCmd.Connection.Open();
            }
            return oCmd;
        }

        private void EndCommand(SqlCommand oCmd)
        {
            // Only connections opened per call are closed; the transaction connection stays open
            // until Commit or RollBack.
            if (oTran == null)
            {
                oCmd.Connection.Close();
            }
        }

        /// <summary>
        /// 执行语句(可带参数)，失败时抛出异常
        /// </summary>
        public bool RunProc(string sSQL, params SqlParameter[] oParams)
        {
            // This call sits outside the try, so a failure to open the connection also propagates
            // to the caller.
            SqlCommand oCmd = GetCommand(sSQL, oParams);
            try
            {
                oCmd.ExecuteNonQuery();
                return true;
            }
            finally
            {
                EndCommand(oCmd);
            }
        }

        /// <summary>
        /// 执行语句，失败时返回 false，错误信息在 sReturn
        /// </summary>
        public bool RunProc(string sSQL, ref string sReturn)
        {
            try
            {
                // Catches failures both in opening the connection and in executing the statement.
                return RunProc(sSQL);
            }
            catch (Exception e)
            {
                sReturn = e.Message;
                return false;
            }
        }

        /// <summary>
        /// 返回数据集，失败时返回 null，错误信息在 ClsPub.sExeReturnInfo
        /// </summary>
        public DataSet RunProcReturn(string sSQL, string sTableName)
        {
            // The error text goes to the process-wide ClsPub.sExeReturnInfo, so a later failure
            // elsewhere can overwrite it.
            return RunProcReturn(sSQL, sTableName, ref ClsPub.sExeReturnInfo);
        }

        /// <summary>
        /// 返回数据集(可带参数)，失败时返回 null，错误信息在 sReturn
        /// </summary>
        public DataSet RunProcReturn(string sSQL, string sTableName, ref string sReturn, params SqlParameter[] oParams)
        {
            SqlCommand oCmd = null;
            try
            {
                oCmd = GetCommand(sSQL, oParams);
                DataSet ds = new DataSet();
                new SqlDataAdapter(oCmd).Fill(ds, sTableName);
                return ds;
            }
            catch (Exception e)
            {
                sReturn = e.Message;
                return null;
            }
            finally
            {
                // oCmd stays null if GetCommand threw, so the null check keeps the finally block
                // from failing as well.
                if (oCmd != null && oCmd.Connection != null)
                {
                    EndCommand(oCmd);
                }
            }
        }

        /// <summary>
        /// 返回读取器(关闭读取器即关闭其连接)，失败时返回 null，错误信息在 sReturn
        /// </summary>
        public SqlDataReader RunReader(string sSQL, string sTableName, ref string sReturn)
        {
            try
            {
                SqlCommand oCmd = GetCommand(sSQL);
                // CloseConnection is used only outside a transaction, so closing the reader closes
                // its private connection while the shared transaction connection stays open.
                return oTran != null ? oCmd.ExecuteReader() : oCmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception e)
            {
                sReturn = e.Message;
                return null;
            }
        }

        /// <summary>
        /// 执行带文件内容参数 @FileList 的语句
        /// </summary>
        public bool CreateCommand(string sSQL, byte[] data, ref string sReturn)
        {
            SqlCommand oCmd = null;
            try
            {
                oCmd = GetCommand(sSQL);
                // The bytes are bound as an Image parameter, so the SQL text must refer to
                // @FileList.
                oCmd.Parameters.Add("@FileList", SqlDbType.Image).Value = data;
                oCmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception e)
            {
                sReturn = e.Message;
                return false;
            }
            finally
            {
                if (oCmd != null && oCmd.Connection != null)
                {
                    EndCommand(oCmd);
                }
            }
        }

        /// <summary>
        /// After this call, every command from this instance runs on this connection and
        /// transaction until Commit or RollBack.
        /// </summary>
        public void BeginTran()
        {
            oTranConnection = new SqlConnection(sConnectionString);
            oTranConnection.Open();
            oTran = oTranConnection.BeginTransaction();
        }

        public void Commit()
        {
            // This requires an open transaction; without an earlier BeginTran, oTran is null and
            // the call throws.
            oTran.Commit();
            CloseTran();
        }

        public void RollBack()
        {
            // With no open transaction this does nothing; the finally block closes the connection
            // even when Rollback itself throws.
            if (oTran != null)
            {
                try
                {
                    oTran.Rollback();
                }
                finally
                {
                    CloseTran();
                }
            }
        }

        private void CloseTran()
        {
            // Clearing oTran first makes later commands open their own connections again.
            oTran = null;
            oTranConnection.Close();
            oTranConnection = null;
        }
    }
}

/*
 * Stores files as binary column values in a SQL Server table and writes them back to disk. The
 * constructor builds one connection string, and each method opens its own connection with it. Both
 * Insert_File overloads load the whole file through FileToByteArray and insert it into a
 * caller-named table and column list. Get_File runs a caller-supplied query and saves one binary
 * column of the first row to a file. The insert methods report failure by returning false, with
 * the exception message in sErr.
 */
using System;
using System.Data.SqlClient;

namespace BLL
{
  public  class ClsFile
    {
        string _server = string.Empty;
        string _database = string.Empty;
        string _uid = string.Empty;
        string _pwd = string.Empty;
        string _sqlConnection = string.Empty;
        /// <summary>
        /// 条件构造
        /// </summary>
        /// <param name="server"></param>
        /// <param name="database"></param>
        /// <param name="uid"></param>
        /// <param name="pwd"></param>
        public ClsFile(string server, string database, string uid, string pwd)
        {
            _server = server;
            _database = database;
            _uid = uid;
            _pwd = pwd;
            // For example, the inputs "srv", "erp", "u", "p" give
            // "server=srv;database=erp;uid=u;pwd=p", and every method reuses this string.
            _sqlConnection = "server=" + _server + ";database=" + _database + ";uid=" + _uid + ";pwd=" + _pwd;
        }
        /// <summary>
        /// 插入文件(名称、编号、文件、大小)
        /// </summary>
        /// <param name="table"></param>
        /// <param name="fieldName"></param>
        /// <param name="sName"></param>
        /// <param name="sNo"></param>
        /// <param name="sSize"></param>
        /// <param name="sPath"></param>
        /// <param name="sErr"></param>
        /// <returns></returns>
        public bool Insert_File(string table, string fieldName, string sName, long sNo,long sSize, string sPath, ref string sErr)
        {
            try
            { 
                using (SqlConnection sqlCon = new SqlConnection(_sqlConnection))  //实例化sql连接
                {

                    sqlCon.Open();

                    // The file is read after the connection opens. A missing or unreadable file
                    // throws here, and the catch block reports it through sErr.
                    byte[] imgByteArray = FileToByteArray(sPath);
                    //利用Insert命令,把文件以二进制方式插入到表中
                    SqlCommand cmdInsertImg = new SqlCommand("  INSERT INTO " + table + "(" + fieldName + ") VALUES (@FileName," + sNo.ToString () + ",@FileList," + sSize.ToString() + ")", sqlCon);
                    // The VALUES list is positional, so fieldName must list four columns in the
                    // order name, number, file bytes, size. sNo and sSize go into the SQL text as
                    // literal numbers. A null name is stored as an empty string.
                    cmdInsertImg.Parameters.AddWithValue("@FileName", sName ?? string.Empty);
                    cmdInsertImg.Parameters.AddWithValue("@FileList", imgByteArray); //把文件信息放置在Sql语句参数列表中
                    cmdInsertImg.ExecuteNonQuery();
                    sqlCon.Close();
                }

            }
            catch (Exception err)
            {
                // sErr is written only on failure. On success the caller's value is left
                // unchanged.
                sErr = err.Message;
                return false;
            }

            return true;
        }
        /// <summary>
        /// 插入文件(内码、分录号、文件、路径)
        /// </summary>
        /// <param name="table"></param>
        /// <param name="fieldName"></param>
        /// <param name="HInterID"></param>
        /// <param name="HEntryID"></param>
        /// <param name="sPath"></param>
        /// <param name="sErr"></param>
        /// <returns></returns>
        public bool Insert_File(string table, string fieldName, long HInterID, int HEntryID, string sPath, ref string sErr)
        {
            try
            {


                using (SqlConnection sqlCon = new SqlConnection(_sqlConnection))  //实例化sql连接
                {

                    sqlCon.Open();

                    byte[] imgByteArray = FileToByteArray(sPath);
                    //利用Insert命令,把文件以二进制方式插入到表中
                    SqlCommand cmdInsertImg = new SqlCommand("  INSERT INTO " + table + "(" + fieldName + ") VALUES (" + HInterID .ToString ()+ "," + HEntryID.ToString() + ",@FileList,@FilePath)", sqlCon);
                    // fieldName must list four columns in the order interior ID, entry number,
                    // file bytes, path. The stored path is the source path on this machine.
                    cmdInsertImg.Parameters.AddWithValue("@FileList", imgByteArray); //把文件信息放置在Sql语句参数列表中
                    cmdInsertImg.Parameters.AddWithValue("@FilePath", sPath ?? string.Empty);
                    cmdInsertImg.ExecuteNonQuery();
                    sqlCon.Close();
                }


            }
            catch (Exception err)
            {
                sErr = err.Message;
                return false;
            }
           
            return true ;
        }



        /// <summary>
        /// 文件转化为二进制文件
        /// </summary>
        /// <param name="FilePath"></param>
        /// <returns></returns>
        public byte[] FileToByteArray(string FilePath)
        {
            // The whole file is loaded in one Read call. Convert.ToInt32 throws OverflowException
            // for files longer than Int32.MaxValue bytes. Exceptions reach the caller, which
            // Insert_File catches.
            System.IO.FileStream fileStream = new System.IO.FileInfo(FilePath).OpenRead();
            byte[] bytes = new byte[fileStream.Length];
            fileStream.Read(bytes, 0, Convert.ToInt32(fileStream.Length));
            fileStream.Close();
            return bytes;
        }

        /// <summary>
        /// 获取二进制文件
        /// </summary>
        /// <param name="sql"></param>
        public void Get_File(string sql,string fieldName,string FileName)
        {
            SqlConnection sqlCon = new SqlConnection(_sqlConnection);  //实例化sql连接
            sqlCon.Open();

            SqlCommand cmdInsertImg = new SqlCommand(sql, sqlCon);
            SqlDataReader sdr = cmdInsertImg.ExecuteReader();

            byte[] bytes = null;
            // Only the first row is used. If the query returns no rows, bytes stays null and no
            // file is written.
            if (sdr.Read())
            {
                // The cast throws InvalidCastException when the column holds DBNull.
                bytes = (byte[])sdr[fieldName]; //获取读取到的二进制文件
            }
            if (bytes != null)
            {
                System.IO.FileInfo info = new System.IO.FileInfo(FileName);
                // FileInfo.Create overwrites any existing file at FileName.
                System.IO.FileStream fileStream = info.Create();

                fileStream.Write(bytes, 0, bytes.Length);
                fileStream.Close();
            }
            sdr.Close();
            sqlCon.Close();
        }

    }
}

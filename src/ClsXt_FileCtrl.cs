/*
 * Moves attachment files between local disk and SQL Server binary columns, and keeps an
 * Xt_FileList record for each bill attachment. The constructor builds a connection string from INI
 * settings, and four upload methods open their own SqlConnection with it; the other methods work
 * through a ClsSqlHelper passed in by the caller, and the delete and save methods wrap their
 * statements in that helper's BeginTran, Commit and RollBack. Every upload first loads the whole
 * file with FileToByteArray and then inserts the bytes as a parameter value. Every download reads
 * the binary column of the first row returned and writes it to a newly created file. AddBill and
 * ShowBill share state through the public H* fields: AddBill reads them and sets HInterID, and
 * ShowBill fills HInterID or HBillNo plus HFileName.
 */
using System;
using System.Windows.Forms;
using Pub_Class;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using DBUtility;

namespace  BLL
{
   public class ClsXt_FileCtrl
   {
       #region 参数定义
       /// <summary>
       /// Set by AddBill from ClsPub.CreateBillID and by ShowBill(long) from the row it finds;
       /// AddBill writes it as the Xt_FileList key.
       /// </summary>
       public long HInterID;
       /// <summary>
       /// These values are read by AddBill and written into Xt_FileList. HFileSize goes into the
       /// SQL as a bare number, and the string fields are escaped with SqlStr. ShowBill refreshes
       /// HFileName, and one ShowBill overload also refreshes HBillNo.
       /// </summary>
       public long HFileSize;
       public string HFileType;
       public string HPath;
       public string HFileName;
       public string HMaker;
       public DateTime HMakeDate;
       public string HRemark;
       public long HBillID;
       public string HBillNo;
       public string HBillType;
       /// <summary>
       /// Default key that AddBill hands to ClsPub.CreateBillID when it generates a new HInterID.
       /// </summary>
       private string mvarItemKey = "8001"; //单据类型

       /// <summary>
       /// 单据类型
       /// </summary>
       public string MvarItemKey
       {
           get { return mvarItemKey; }
           set { mvarItemKey = value; }
       }

       private string mvarReportTitle = "单据附件";//单据名称

       /// <summary>
       /// 单据名称
       /// </summary>
       public string MvarReportTitle
       {
           get { return mvarReportTitle; }
           set { mvarReportTitle = value; }
       }


       /// <summary>
       /// Within this class it is used only by LoadUpImage, the file-ID LoadUpFile, LoadUpFile2 and
       /// LoadUpFile3, which open their own SqlConnection with it; the remaining methods use the
       /// ClsSqlHelper they are given.
       /// </summary>
       public  string _sqlConnection;

       #endregion
      #region 构造函数
       /// <summary>
       /// If ClsPub.AppPath is empty, it is set to the process's current directory, which changes
       /// that shared static for every later user. The four K32Erp keys are then read from
       /// HXErp.ini under that path.
       /// </summary>
       public ClsXt_FileCtrl()
       {
           //读取配置文件
           if (ClsPub.isStrNull(ClsPub.AppPath) == "") { ClsPub.AppPath = System.Environment.CurrentDirectory; }
           string  sServer;
           string sDataBase;
           string sUsername;
           string sPassword;

           sServer = ClsIni.ReadIni("K32Erp", "Server", ClsPub.AppPath + "\\HXErp.ini");
           sDataBase = ClsIni.ReadIni("K32Erp", "DataBase", ClsPub.AppPath + "\\HXErp.ini");
           sUsername = ClsIni.ReadIni("K32Erp", "UserName", ClsPub.AppPath + "\\HXErp.ini");
           sPassword = ClsIni.ReadIni("K32Erp", "PassWord", ClsPub.AppPath + "\\HXErp.ini");

           // The four INI values are concatenated exactly as read. max pool size=512 allows up to
           // 512 pooled connections for this connection string.
           _sqlConnection = "Data Source=" + sServer + ";DataBase=" + sDataBase + ";User ID=" + sUsername + ";PWD=" + sPassword +";max pool size=512" ;
       }
       #endregion

       #region  保存文件
        ///<summary>
        /// 保存文件
        ///</summary>
        public bool CompressFile(string sFilePath,string sTable,string sFieldName,long HInterID,ClsSqlHelper oCn)
        {
            // Only forwards to the table-and-field LoadUpFile overload and returns its result. The
            // argument order differs: sFilePath moves to third place. The bytes are stored exactly
            // as read, with no transformation.
            if (LoadUpFile(sTable,sFieldName,sFilePath,HInterID,oCn))
            {
       
                return true;
            }
            return false;
        } 
        #endregion	
 
        #region 上传附件 Gy_SOPFile
        /// <summary>
        /// Reads the file at sPath and inserts it into Gy_SOPFile in the HX_TELDERIXFile database.
        /// HFileSize is recorded as 0 and HUpTime is set by the server's getdate(). sHFileID is
        /// written into the SQL text, while the name and the bytes travel as parameters. Any
        /// exception, including a missing file, returns false.
        /// </summary>
        public bool LoadUpImage(long sHFileID,string sSafeFileName, string sPath)
        {
            try{
                using (SqlConnection cn = new SqlConnection(_sqlConnection))
                {
                    cn.Open();
                    byte[] bImgData;
                    bImgData = FileToByteArray(sPath);

                    SqlCommand myCmd = new SqlCommand("  INSERT INTO  HX_TELDERIXFile..Gy_SOPFile (HFileID,HFileName,HFileSize,HFile,HUpTime) VALUES (" + sHFileID.ToString() + ",@HFileName,0,@FileList,getdate())", cn);
                    // AddWithValue with a null value leaves the parameter without a value, and the
                    // command would then fail for an unsupplied parameter. The ?? "" stores an
                    // empty name instead.
                    myCmd.Parameters.AddWithValue("@HFileName", sSafeFileName ?? "");
                    SqlParameter oraImgParam;
                    oraImgParam = myCmd.Parameters.AddWithValue("@FileList", bImgData);
                    myCmd.ExecuteNonQuery();    
                    cn.Close();
                }
             }
                catch(Exception)
            {
                return false;   
      
                 }  
             return true;
        }
        #endregion
  
        #region 保存单据附件
        ///<summary>
        /// 保存文件
        ///</summary>
        public bool CompressFile(string sFilePath, string sTable, string sFieldName, string HBillNo, string sType, ClsSqlHelper oCn)
        {
            // Forwards to the bill-number LoadUpFile overload, which stores HBillNo and sType in
            // the HBillNo and HBillType columns next to the file bytes.
            if (LoadUpFile(sTable, sFieldName, sFilePath, HBillNo, sType, oCn))
            {

                return true;
            }
            return false;
        } 
        #endregion	

        #region 释放附件
        ///<summary>
        ///  释放文件
        ///</summary>
        public bool CompressBackFile(string sFilePath, long HInterID, ClsSqlHelper oCn)
        {
            // This five-argument call (string, string, string, long, helper) binds to the
            // Xt_Accessories WriteFile overload. The file therefore comes from the HFile column of
            // the row whose HInterID matches, and the empty first argument fills that overload's
            // sSQL slot.
            if (WriteFile("", "HFile", sFilePath, HInterID,oCn))
            {
               
                return true;
            }
            // Besides returning false, the failure is shown to the user in a message box. This
            // covers both a null reader and a missing or NULL HFile value.
            MessageBox.Show("读取数据库文件失败！"); 
            return false;
        } 
        #endregion
        #region 释放单据附件
        ///<summary>
        ///  释放文件
        ///</summary>
        public bool CompressBackFile(string sFilePath, string HBillNo,string sType, ClsSqlHelper oCn)
        {
            // Six arguments select the bill-number WriteFile overload, which takes the
            // Xt_Accessories row with the highest HItemID for HBillNo and sType.
            if (WriteFile("", "HFile", sFilePath, HBillNo, sType, oCn))
            {          
                return true;
            }
            MessageBox.Show("读取数据库文件失败！"); 
            return false;
        } 
        #endregion

        #region 保存文件--上传附件
        /// <summary>
        /// 上传附件到 OA_Accessories
        /// </summary>
        /// <param name="iFileID">文件编号</param>
        /// <param name="iMainType">主单类型</param>
        /// <param name="sPath">文件的存放位置</param>
        /// <param name="sFileName">文件名称</param>
        /// <param name="sUpMan">上传人员</param>
        /// <returns>成功返回true，失败返回 false</returns>
        public bool  LoadUpFile(long iFileID,int iMainType,string sPath,int sSize,string sFileName,string sUpMan)
        {
            // Inserts into OA_Accessories. sPath is both the file that is read and the path stored
            // in FPath. sSize is stored in FFileSize exactly as passed, not measured from the
            // bytes, so a wrong size is recorded unchanged. Returns false on any exception.
            try
            {
                using (SqlConnection cn = new SqlConnection(_sqlConnection))
                {
                    cn.Open();
                    byte[] bImgData;
                    bImgData = FileToByteArray(sPath);

                    // iFileID, iMainType and sSize are written into the SQL text as numbers; the
                    // strings and the bytes are parameters.
                    SqlCommand myCmd = new SqlCommand("  INSERT INTO  OA_Accessories (FFileID,FMainType,FPath,FFileSize,FFileName,FFile,FUpMan) VALUES (" + iFileID.ToString() + "," + iMainType.ToString() + ",@FPath," + sSize.ToString() + ",@FFileName,@FileList,@FUpMan)", cn);
                    myCmd.Parameters.AddWithValue("@FPath", sPath ?? "");
                    myCmd.Parameters.AddWithValue("@FFileName", sFileName ?? "");
                    myCmd.Parameters.AddWithValue("@FUpMan", sUpMan ?? "");
                    SqlParameter oraImgParam;
                    oraImgParam = myCmd.Parameters.AddWithValue("@FileList", bImgData);
                    myCmd.ExecuteNonQuery();
                    cn.Close();
                }
            }
            catch(Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Inserts a file into oa_PicBill under MainID iFileID. sUpMan is stored as operator and
        /// ROperator as given, isread as 0, Status as an empty string, and HBillStatus as the
        /// quoted integer (for example 0 becomes '0'). LoadDate is sent as a string parameter, not
        /// a DateTime. WriteFile2 later sets HBillStatus to 1 on the row. Returns false on any
        /// exception.
        /// </summary>
        public bool LoadUpFile2(long iFileID,  string sPath, int sSize, string sFileName, string sUpMan, string ROperator,string LoadDate, int HBillStatus)
        {
            try
            {
                using (SqlConnection cn = new SqlConnection(_sqlConnection))
                {
                    cn.Open();
                    byte[] bImgData;
                    bImgData = FileToByteArray(sPath);

                    SqlCommand myCmd = new SqlCommand("  INSERT INTO  oa_PicBill (MainID,sPath,picsize,sFileName,pic,operator,ROperator,isread,Status,LoadDate,HBillStatus) VALUES (" + iFileID.ToString()  + ",@sPath," + sSize.ToString() + ",@sFileName,@FileList2,@operator,@ROperator,0,'',@LoadDate,'" + HBillStatus + "')", cn);
                    myCmd.Parameters.AddWithValue("@sPath", sPath ?? "");
                    myCmd.Parameters.AddWithValue("@sFileName", sFileName ?? "");
                    myCmd.Parameters.AddWithValue("@operator", sUpMan ?? "");
                    myCmd.Parameters.AddWithValue("@ROperator", ROperator ?? "");
                    myCmd.Parameters.AddWithValue("@LoadDate", LoadDate ?? "");
                    SqlParameter oraImgParam;
                    oraImgParam = myCmd.Parameters.AddWithValue("@FileList2", bImgData);
                    myCmd.ExecuteNonQuery();
                    cn.Close();
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        public bool LoadUpFile(string sTable, string sFieldName, string sPath,long HInterID,ClsSqlHelper oCn)
        {
            try
            {

                string  sReturn="";
                byte[] bImgData;
                bImgData = FileToByteArray(sPath);

                string sSQL = "  INSERT INTO " + sTable + "(HInterID," + sFieldName + ") VALUES (" + HInterID.ToString() + ",@FileList)";


                if (!oCn.CreateCommand(sSQL, bImgData, ref sReturn))
                {
                    return false;
                }
                
            }
            catch(Exception)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Same as the HInterID overload, but the row is keyed by bill number and type, both
        /// quote-escaped through SqlStr. For example, a HBillNo of a'b appears as 'a''b' in the SQL
        /// text.
        /// </summary>
        public bool LoadUpFile(string sTable,string sFieldName, string sPath,  string HBillNo, string sType,ClsSqlHelper oCn)
        {
            try
            {

                string sReturn = "";
                byte[] bImgData;
                bImgData = FileToByteArray(sPath);

                string sSQL = "  INSERT INTO " + sTable + "(HBillNo,HBillType," + sFieldName + ") VALUES ('" + SqlStr(HBillNo) + "','" + SqlStr(sType) + "',@FileList)";


                if (!oCn.CreateCommand(sSQL, bImgData, ref sReturn))
                {
                    return false;
                }
                
            }
            catch(Exception)
            {
                return false;
            }
            return true;
        }
        #endregion
        #region 上传附件 oa_picturebill
        /// <summary>
        /// Inserts a picture into oa_picturebill. FFileSize and ParentID are written into the SQL
        /// text, YF_CmpolderMainID, YF_CmpolderSubID and BbID are 0, and YF_CmpolderType and
        /// BbNumber are empty. PicPath is both the file read and the stored path. Returns false on
        /// any exception.
        /// </summary>
        public bool LoadUpFile3(long  FFileSize,  string PicName,   string PicType,   string PicPath,  string LoadDate,   string Remark,   int ParentID, string sLoadMan)
        {
            try
            {
                using (SqlConnection cn = new SqlConnection(_sqlConnection))
                {
                    cn.Open();
                    byte[] bImgData;
                    bImgData = FileToByteArray(PicPath);

                    SqlCommand myCmd = new SqlCommand("  INSERT INTO  oa_picturebill (FFileSize,PicName,PicType,PicPath,LoadDate,Remark,YF_CmpolderMainID,YF_CmpolderSubID,YF_CmpolderType,ParentID,BbNumber,FFile,BbID,LoadMan) VALUES (" + FFileSize.ToString()  + ",@PicName,@PicType,@PicPath,@LoadDate,@Remark,0,0,''," + ParentID.ToString() + ",'',@FileList,0,@LoadMan)", cn);
                    myCmd.Parameters.AddWithValue("@PicName", PicName ?? "");
                    myCmd.Parameters.AddWithValue("@PicType", PicType ?? "");
                    myCmd.Parameters.AddWithValue("@PicPath", PicPath ?? "");
                    myCmd.Parameters.AddWithValue("@LoadDate", LoadDate ?? "");
                    myCmd.Parameters.AddWithValue("@Remark", Remark ?? "");
                    myCmd.Parameters.AddWithValue("@LoadMan", sLoadMan ?? "");
                    SqlParameter oraImgParam;
                    oraImgParam = myCmd.Parameters.AddWithValue("@FileList", bImgData);
                    myCmd.ExecuteNonQuery();
                    cn.Close();
                }

             }
            catch(Exception)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 文件转为Byte[]
        /// <summary>
        /// Allocates one array with the stream's length and fills it from the opened file. An empty
        /// file gives an empty array, which the upload methods still insert. If FileInfo.OpenRead
        /// throws for a missing or locked file, the exception propagates, and each upload method
        /// here catches it and returns false.
        /// </summary>
        public byte[] FileToByteArray(string FilePath)
        {
            FileStream fs = new FileInfo(FilePath).OpenRead();
            byte[] imgBytes = new byte[fs.Length];
            fs.Read(imgBytes, 0, Convert.ToInt32(fs.Length));
            fs.Close();
            fs = null;
            return imgBytes;
        }

        #endregion

        #region 写文件

        /// <summary>
        /// Writes OA_Accessories.FFile for FItemID = HInterID into sFileName, using only the first
        /// row. Only FFile is selected, so sFieldName has to be FFile. Any other name makes the
        /// reader indexer throw IndexOutOfRangeException, which is not caught here.
        /// </summary>
        public bool WriteFile(string sFieldName, string sFileName, long HInterID, ClsSqlHelper oCn)
        {
            string sReturn = "";
            SqlDataReader oRead = oCn.RunReader("select FFile from OA_Accessories where FItemID=" + HInterID.ToString(),"OA_Accessories",ref  sReturn  );
            // A null reader returns false before any file is touched.
            if (oRead == null)
            {
                return false;
            }
            byte[] bImgData = null;
            if (oRead.Read())
            {
                // as byte[] yields null for DBNull, so a NULL column takes the same path as having
                // no row.
                bImgData = oRead[sFieldName] as byte[];

            }
            if (bImgData == null)
            {
                oRead.Close();
                return false;
            }
            // FileInfo.Create creates sFileName or overwrites an existing file, so the file ends
            // up holding exactly the stored bytes.
            FileInfo myFile = new FileInfo(sFileName);
            FileStream stream = myFile.Create();
            stream.Write(bImgData, 0, bImgData.Length);
            stream.Close();
            oRead.Close();
            return true;
        }
        /// <summary>
        /// Sets HBillStatus = 1 on the oa_PicBill row before reading its Pic column. The flag is
        /// therefore set even when no bytes are found and false is returned. The update's result
        /// message goes to the shared ClsPub.sExeReturnInfo. sFieldName has to be Pic to match the
        /// select.
        /// </summary>
        public bool WriteFile2(string sFieldName, string sFileName, long HInterID, ClsSqlHelper oCn)
        {
            string sReturn = "";
            oCn.RunProc("Update  oa_PicBill set HBillStatus= 1 Where ID =" + HInterID.ToString() , ref ClsPub.sExeReturnInfo);
            SqlDataReader oRead = oCn.RunReader("select Pic from oa_PicBill where ID=" + HInterID.ToString()  , "oa_PicBill", ref sReturn);
            if (oRead == null)
            {
                return false;
            }
            byte[] bImgData = null;
            if (oRead.Read())
            {
                bImgData = oRead[sFieldName] as byte[];

            }
            if (bImgData == null)
            {
                oRead.Close();
                return false;
            }
            FileInfo myFile = new FileInfo(sFileName);
            FileStream stream = myFile.Create();
            stream.Write(bImgData, 0, bImgData.Length);
            stream.Close();
            oRead.Close();
            return true;
        }
        //Xt_Accessories 文件下载
        public bool WriteFile(string sSQL,string  sFieldName, string sFileName, long HInterID, ClsSqlHelper oCn)
        {
            // Reads HFile for the given HInterID, so sFieldName must be HFile, which is the value
            // CompressBackFile passes.
            string sReturn = "";
            SqlDataReader oRead = oCn.RunReader("select HFile from Xt_Accessories where HInterID=" + HInterID.ToString(), "Xt_Accessories", ref sReturn);
            if (oRead == null)
            {
                return false;
            }
            byte[] bImgData = null;
            if (oRead.Read())
            {
                bImgData = oRead[sFieldName] as byte[];

            }
            if (bImgData == null)
            {
                oRead.Close();
                return false;
            }
            FileInfo myFile = new FileInfo(sFileName);
            FileStream stream = myFile.Create();
            stream.Write(bImgData, 0, bImgData.Length);
            stream.Close();
            oRead.Close();
            return true;
        }

        /// <summary>
        /// Reads FFile from oa_picturebill by YF_PictureID, the same key DeleteFile3 deletes by;
        /// sFieldName must be FFile.
        /// </summary>
        public bool WriteFile3(string sFieldName, string sFileName, long YF_PictureID, ClsSqlHelper oCn)
        {
            string sReturn = "";
            SqlDataReader oRead = oCn.RunReader("select FFile from oa_picturebill where YF_PictureID=" + YF_PictureID.ToString(), "oa_picturebill", ref sReturn);
            if (oRead == null)
            {
                return false;
            }
            byte[] bImgData = null;
            if (oRead.Read())
            {
                bImgData = oRead[sFieldName] as byte[];
            }
            if (bImgData == null)
            {
                oRead.Close();
                return false;
            }
            FileInfo myFile = new FileInfo(sFileName);
            FileStream stream = myFile.Create();
            stream.Write(bImgData, 0, bImgData.Length);
            stream.Close();
            oRead.Close();
            return true;
        }

        //HBillNo 单据编号 sType 单据类型
        public bool WriteFile(string sSQL, string sFieldName, string sFileName, string HBillNo,string sType, ClsSqlHelper oCn)
        {
            string sReturn = "";
            // Several rows can share HBillNo and HBillType. Ordering by HItemID descending makes
            // Read take the row with the highest HItemID.
            SqlDataReader oRead = oCn.RunReader("select HFile from Xt_Accessories where HBillNo='" + SqlStr(HBillNo) + "' and HBillType='" + SqlStr(sType) + "' order by HItemID desc", "Xt_Accessories", ref sReturn);
            if (oRead == null)
            {
                return false;
            }
            byte[] bImgData = null;
            if (oRead.Read())
            {
                bImgData = oRead[sFieldName] as byte[];

            }
            if (bImgData == null)
            {
                oRead.Close();
                return false;
            }
            FileInfo myFile = new FileInfo(sFileName);
            FileStream stream = myFile.Create();
            stream.Write(bImgData, 0, bImgData.Length);
            stream.Close();
            oRead.Close();
            return true;
        }
      
        #endregion
   #region 附件删除
    #region 附件删除
        /// <summary>
        /// 附件的删除
        /// </summary>
        public bool DeleteFile(long lngBillKey, ref string sReturn,ClsSqlHelper oCn)
        {
            try
            {

                // Deletes from OA_Accessories where FItemID = lngBillKey, between BeginTran and
                // Commit on oCn. RunProc's result is not checked, so success is reported unless an
                // exception is thrown. An exception triggers RollBack and puts its message in
                // sReturn.
                oCn.BeginTran();
                //删除文件单据
                oCn.RunProc("Delete From OA_Accessories where FItemID=" + lngBillKey.ToString());
                sReturn = "删除附件成功！";
                oCn.Commit();
                return true;
            }
            catch (Exception ex)
            {
                sReturn = ex.Message;
                oCn.RollBack();
                return false;
            }
        }
        #endregion

        #region 附件删除
        /// <summary>
        /// 附件的删除
        /// </summary>
        public bool DeleteFile3(long lngBillKey, ref string sReturn, ClsSqlHelper oCn)
        {
            try
            {

                // Same transaction pattern as DeleteFile, against oa_picturebill keyed by
                // YF_PictureID.
                oCn.BeginTran();
                //删除文件单据
                oCn.RunProc("Delete From oa_picturebill where YF_PictureID=" + lngBillKey.ToString());
                sReturn = "删除附件成功！";
                oCn.Commit();
                return true;
            }
            catch (Exception ex)
            {
                sReturn = ex.Message;
                oCn.RollBack();
                return false;
            }
        }
        #endregion

        #region 单据附件删除Xt_Accessories

        /// <summary>
        /// 单据附件的删除
        /// </summary>
        public   bool DeleteBill(long lngBillKey, ref string sReturn,ClsSqlHelper oCn)
        {
            try
            {

                // Deletes both the stored file in Xt_Accessories and its Xt_FileList record for
                // the same HInterID within one BeginTran/Commit. An exception from either delete
                // therefore leads to RollBack rather than Commit.
                oCn.BeginTran();
                //删除文件单据
                oCn.RunProc("Delete From Xt_Accessories where HInterID=" + lngBillKey.ToString());
                oCn.RunProc("Delete From Xt_FileList where HInterID=" + lngBillKey.ToString());
                sReturn = "删除附件成功！";
                oCn.Commit();
                return true;
            }
            catch(Exception ex)
            {
                sReturn =ex.Message;
                oCn.RollBack();
                return false;
            }
        }
        #endregion 


        #endregion
        
    #region 保存单据附件

        /// <summary>
        /// 保存单据附件
        /// </summary>
        public bool AddBill(ref string sReturn, ClsSqlHelper oCn)
        {
            try
            {

                // HInterID is generated from MvarItemKey before the transaction starts and stays
                // in the field even if the insert rolls back. After a true result, callers read
                // the new key from HInterID.
                this.HInterID = ClsPub.CreateBillID(this.MvarItemKey, ref ClsPub.sExeReturnInfo);
                oCn.BeginTran();
                // HMaker and HMakeDate are filled from ClsPub.CurUserName and
                // ClsPub.GetServerDate(-1), not from the fields of the same names. Text values are
                // escaped with SqlStr, and HFileSize goes in unquoted.
                oCn.RunProc("Insert Into Xt_FileList   (HInterID,HFileSize,HFileType,HPath,HFileName,HMaker,HMakeDate,HRemark,HBillNo,HBillType)  values("  
                    +HInterID.ToString()+ ","+HFileSize.ToString()+",'"+SqlStr(HFileType)+"','"+SqlStr(HPath)+"','"+SqlStr(HFileName)+"','"+ClsPub.CurUserName+"','"+ClsPub.GetServerDate(-1) 
                    + "','"+SqlStr(HRemark)+"','"+SqlStr(HBillNo)+"','"+SqlStr(HBillType)+"') ");                
                sReturn = "保存附件成功！";
                oCn.Commit();
                return true;

            }
            catch (Exception ex)
            {
                sReturn =ex.Message;
                oCn.RollBack();
                return false;
            }
        }
        #endregion

        #region 显示单据附件

        /// <summary>
        /// 显示单据附件
        /// </summary>
        public bool ShowBill(long  lngBillKey, ref string sReturn, ClsSqlHelper oCn)
        {
            try
            {
                // Every row with this HInterID is fetched, but only the first is copied. Only
                // HInterID and HFileName are refreshed; the other fields keep their earlier
                // values.
                DataSet oRead = oCn.RunProcReturn("Select * from Xt_FileList Where HInterID=" + lngBillKey.ToString(), "Xt_FileList");

                // An empty result sets the not-found message and returns false without touching
                // any field.
                if (oRead.Tables[0].Rows.Count == 0)
                {
                    sReturn = "附件未找到！";
                    return false;                     
                }
                this.HInterID = ClsPub.isLong(oRead.Tables[0].Rows[0]["HInterID"].ToString());
                this.HFileName = ClsPub.isStrNull(oRead.Tables[0].Rows[0]["HFileName"].ToString());

                sReturn = "显示附件成功！";
                return true;

            }
            catch (Exception ex)
            {
                sReturn = ex.Message;
                return false;
            }
        }
        public bool ShowBill(string lngBillKey,string sType, ref string sReturn, ClsSqlHelper oCn)
        {
            try
            {
                // top 1 with HItemID descending picks the newest Xt_FileList row for the bill
                // number and type. This is the same row choice the bill-number WriteFile makes in
                // Xt_Accessories.
                DataSet oRead = oCn.RunProcReturn("Select top 1 * from Xt_FileList Where HBillNo='" + SqlStr(lngBillKey)+ "'  and HBillType='" + SqlStr(sType) + "'  order by HItemID desc", "Xt_FileList");

                if (oRead.Tables[0].Rows.Count == 0)
                {
                    sReturn = "附件未找到！";
                    return false;
                }
                // Fills HBillNo and HFileName; HInterID keeps whatever value it had.
                this.HBillNo = ClsPub.isStrNull(oRead.Tables[0].Rows[0]["HBillNo"].ToString());
                this.HFileName = ClsPub.isStrNull(oRead.Tables[0].Rows[0]["HFileName"].ToString());

                sReturn = "显示附件成功！";
                return true;

            }
            catch (Exception ex)
            {
                sReturn = ex.Message;
                return false;
            }
        }
        #endregion

        #region SQL文本转义
        /// <summary>
        /// Doubles each single quote so the value can sit inside '...' in SQL text, and maps null
        /// to an empty string. For example, it's becomes it''s.
        /// </summary>
        private static string SqlStr(string sValue)
        {
            return sValue == null ? "" : sValue.Replace("'", "''");
        }
        #endregion

   }
}

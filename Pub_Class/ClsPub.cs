/*
 * Holds process-wide helpers and state. These cover login and CLOUD settings kept in static
 * fields, id and bill-number allocation through stored procedures, a role-based permission check,
 * password hashing, and lenient value converters. It also saves and restores grid column layouts
 * in tab-separated files. Static fields such as sExeReturnInfo and CurUserName are shared by every
 * caller in the process, so their values reflect the most recent writer. GetCLOUDLoginInfo relies
 * on CurUserName being set first, because it looks up that user's CLOUD credentials.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.IO;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace Pub_Class
{
    /// <summary>
    /// 公共函数与全局变量
    /// </summary>
    public class ClsPub
    {
        /// <summary>
        /// 单据输入状态
        /// </summary>
        public enum Enum_InputMode
        {
            Browse,
            AddNew,
            Modify,
            in_Increased
        }

        /// <summary>
        /// 选择窗口的返回状态
        /// </summary>
        public enum Enum_OKTag
        {
            DlgCancel,
            DlgSel
        }

        /// <summary>
        /// 程序目录(HXErp.ini 所在目录)
        /// </summary>
        public static string AppPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');

        /// <summary>
        /// 最近一次执行的返回信息
        /// </summary>
        public static string sExeReturnInfo = "";

        /// <summary>
        /// 当前登录用户
        /// </summary>
        public static string CurUserName = "";

        /// <summary>
        /// 当前登录组织(Xt_ORGANIZATIONS.HItemID)
        /// </summary>
        public static long HOrgID = 0;

        /// <summary>
        /// CLOUD 接口的登录信息(GetCLOUDLoginInfo 读入)：地址、数据中心、用户名、密码
        /// </summary>
        public static string sCLOUDUrl = "";
        public static string sCLOUDAcc = "";
        public static string sCLOUDUseName = "";
        public static string sCLOUDPsd = "";

        /// <summary>
        /// null means not yet looked up; after the first read of IPAddress the value is cached for
        /// the life of the process.
        /// </summary>
        private static string sIPAddress;

        /// <summary>
        /// 本机 IP 地址(第一个在用网卡的 IPv4 地址，没有时为 127.0.0.1)
        /// </summary>
        public static string IPAddress
        {
            get
            {
                if (sIPAddress == null)
                {
                    // The loopback text does double duty as the fallback result and as the
                    // "nothing found yet" marker tested in the condition below.
                    sIPAddress = "127.0.0.1";
                    foreach (NetworkInterface oNet in NetworkInterface.GetAllNetworkInterfaces())
                    {
                        foreach (UnicastIPAddressInformation oIP in oNet.GetIPProperties().UnicastAddresses)
                        {
                            if (oNet.OperationalStatus == OperationalStatus.Up && oIP.Address.AddressFamily == AddressFamily.InterNetwork
                                && !System.Net.IPAddress.IsLoopback(oIP.Address) && sIPAddress == "127.0.0.1")
                            {
                                sIPAddress = oIP.Address.ToString();
                            }
                        }
                    }
                }
                return sIPAddress;
            }
        }

        /// <summary>
        /// 取下一个内码(各单据类型共用一个序列，不在调用者的事务中)；失败返回 0，错误信息在 sErr
        /// </summary>
        public static long CreateBillID(string sBillType, ref string sErr)
        {
            // A null DataSet yields 0. If the procedure returns an empty result, Rows[0] throws
            // instead.
            DataSet ds = new ClsSqlHelper().RunProcReturn("exec h_p_Xt_CreateBillID @HBillType", "Xt_BillID", ref sErr,
                new SqlParameter("@HBillType", sBillType));
            // isLong accepts the id whether the procedure returns it as an integer, decimal or
            // text.
            return ds == null ? 0 : isLong(ds.Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 取下一个内码(同 CreateBillID)
        /// </summary>
        public static long CreateBillID_Prod(string sBillType, ref string sErr)
        {
            // Only forwards to CreateBillID, so both share one sequence and one failure behavior.
            return CreateBillID(sBillType, ref sErr);
        }

        /// <summary>
        /// 取某单据类型的下一个单据号(单据类型 + 6 位流水号)；bUpdate 为 false 时只取不占用；失败返回 ""，错误信息在 sErr
        /// </summary>
        public static string CreateBillCode_Prod(string sBillType, ref string sErr, bool bUpdate)
        {
            DataSet ds = new ClsSqlHelper().RunProcReturn("exec h_p_Xt_CreateBillCode @HBillType,@HUpdate", "Xt_BillCode", ref sErr,
                new SqlParameter("@HBillType", sBillType), new SqlParameter("@HUpdate", bUpdate ? 1 : 0));
            // The format pads to six digits but does not cut longer numbers. Example: type "1101"
            // with 25 gives "1101000025", and with 1234567 gives "11011234567".
            return ds == null ? "" : sBillType + isLong(ds.Tables[0].Rows[0][0]).ToString("000000");
        }

        /// <summary>
        /// 用户(用户名 Czymc)经所属角色是否有模块 sModRightName 的 iRightType 类权限；bShowMsg 时没有权限要提示；查询失败时抛出异常
        /// </summary>
        public static bool Security_Log(string sModRightName, int iRightType, bool bShowMsg, string sUserName)
        {
            // Rights reach a user only through group membership: user name → Czybm → group UserId
            // → group rights. Any one matching row grants the right.
            DataSet ds = new ClsSqlHelper().RunProcReturn("select r.GroupId from System_UserGroupModRight r"
                + " join System_UserGroupInfo g on g.GroupId=r.GroupId join Gy_Czygl u on u.Czybm=g.UserId"
                + " where u.Czymc=@Czymc and r.HModRightName=@HModRightName and r.HRightType=@HRightType", "System_UserGroupModRight", ref sExeReturnInfo,
                new SqlParameter("@Czymc", sUserName), new SqlParameter("@HModRightName", sModRightName), new SqlParameter("@HRightType", iRightType));
            if (ds == null)
            {
                throw new Exception(sExeReturnInfo);
            }
            // The message box appears only when access is denied and bShowMsg is true; the return
            // value is the same either way.
            if (ds.Tables[0].Rows.Count == 0 && bShowMsg)
            {
                MessageBox.Show("您没有[" + sModRightName + "]的权限！");
            }
            return ds.Tables[0].Rows.Count > 0;
        }

        /// <summary>
        /// 读入 CLOUD 接口的登录信息：地址、数据中心取自系统参数 WMS_CLOUDUrl、WMS_CLOUDAccID，用户名、密码取自当前用户
        /// (Gy_Czygl 的 HCloudUserName、HCloudUserPsd，密码可为空，由 CLOUD 登录判断)；缺少时返回 false，原因在 sErrMsg
        /// </summary>
        public static bool GetCLOUDLoginInfo(ref string sErrMsg)
        {
            // A parameter load failure returns early, before any CLOUD field is touched.
            ClsXt_SystemParameter oSystemParameter = new ClsXt_SystemParameter();
            if (!oSystemParameter.ShowBill(ref sErrMsg))
            {
                sErrMsg = "获取系统参数失败！" + sErrMsg;
                return false;
            }
            DataSet ds = new ClsSqlHelper().RunProcReturn("select HCloudUserName, HCloudUserPsd from Gy_Czygl where Czymc=@Czymc", "Gy_Czygl", ref sErrMsg,
                new SqlParameter("@Czymc", CurUserName));
            // sErrMsg has already been filled by RunProcReturn, and the static CLOUD fields keep
            // their previous values.
            if (ds == null)
            {
                return false;
            }
            // The static fields are overwritten before validation, so a false return below can
            // still leave them changed.
            sCLOUDUrl = oSystemParameter.omodel.WMS_CLOUDUrl;
            sCLOUDAcc = oSystemParameter.omodel.WMS_CLOUDAccID;
            // A missing user row gives an empty name, which the check below then reports; the name
            // is trimmed, while the password is kept exactly as stored.
            sCLOUDUseName = ds.Tables[0].Rows.Count == 0 ? "" : isStrNull(ds.Tables[0].Rows[0]["HCloudUserName"]).Trim();
            sCLOUDPsd = ds.Tables[0].Rows.Count == 0 ? "" : isStrNull(ds.Tables[0].Rows[0]["HCloudUserPsd"]);
            if (sCLOUDUrl == "" || sCLOUDAcc == "")
            {
                sErrMsg = "系统参数没有设置CLOUD地址(WMS_CLOUDUrl)或数据中心(WMS_CLOUDAccID)！";
                return false;
            }
            if (sCLOUDUseName == "")
            {
                sErrMsg = "用户[" + CurUserName + "]没有设置CLOUD用户名！";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 密码的存储形式(Gy_Czygl.Czmm)：UTF-8 文本的 MD5，32 位十六进制
        /// </summary>
        public static string StrToPsd(string sPsd)
        {
            // null is hashed as an empty string. The 16 hash bytes become 32 uppercase hex
            // characters once BitConverter's dashes are removed. CheckMainID compares this text
            // exactly, so the case of the letters matters.
            using (MD5 oMD5 = MD5.Create())
            {
                return BitConverter.ToString(oMD5.ComputeHash(Encoding.UTF8.GetBytes(sPsd ?? ""))).Replace("-", "");
            }
        }

        /// <summary>
        /// 服务器当前时间(yyyy-MM-dd HH:mm:ss)
        /// </summary>
        public static string GetServerDate(int iType)
        {
            // The time comes from the database server's clock, not the local machine; iType does
            // not affect the result.
            DataSet ds = new ClsSqlHelper().RunProcReturn("select getdate()", "Date");
            return Convert.ToDateTime(ds.Tables[0].Rows[0][0]).ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// Both null and DBNull become "", so the converters below never see either one.
        /// </summary>
        public static string isStrNull(object sValue)
        {
            if (sValue == null || sValue == DBNull.Value)
            {
                return "";
            }
            return sValue.ToString();
        }

        /// <summary>
        /// Integer text is tried first, then a double is parsed and truncated toward zero. Example:
        /// "12.7" gives 12, "-3.9" gives -3, and "abc" or DBNull gives 0.
        /// </summary>
        public static long isLong(object sValue)
        {
            long l;
            return long.TryParse(isStrNull(sValue).Trim(), out l) ? l : (long)isDoule(sValue);
        }

        /// <summary>
        /// double.TryParse uses the current culture, so the accepted decimal separator depends on
        /// the machine's settings; text that cannot be parsed gives 0.
        /// </summary>
        public static double isDoule(object sValue)
        {
            double d;
            return double.TryParse(isStrNull(sValue).Trim(), out d) ? d : 0;
        }

        /// <summary>
        /// "True" and "false" parse directly in any case; other text counts as true only when it is
        /// a nonzero number. Example: "1" gives true, while "0", "" and "yes" give false.
        /// </summary>
        public static bool isBool(object sValue)
        {
            string s = isStrNull(sValue).Trim();
            bool b;
            return bool.TryParse(s, out b) ? b : isDoule(s) != 0;
        }

        /// <summary>
        /// 列宽文件：程序目录下 窗体名_表格名.grd，每行 列名、宽度、显示顺序、是否显示
        /// </summary>
        private static string GridViewFile(DataGridView grd, string sFormName, string sPath)
        {
            // The file goes in sPath, not necessarily the program directory. Example: form "FrmA"
            // with grid "grd1" gives "FrmA_grd1.grd".
            return Path.Combine(sPath, sFormName + "_" + grd.Name + ".grd");
        }

        /// <summary>
        /// 按保存的列宽文件恢复表格各列
        /// </summary>
        public static void GetGridView(DataGridView grd, string sFormName, string sPath)
        {
            string sFile = GridViewFile(grd, sFormName, sPath);
            if (!File.Exists(sFile))
            {
                return;
            }
            foreach (string sLine in File.ReadAllLines(sFile))
            {
                string[] s = sLine.Split('\t');
                // Lines without exactly four tab-separated fields, or naming a column the grid no
                // longer has, are skipped, so old files still load.
                if (s.Length == 4 && grd.Columns.Contains(s[0]))
                {
                    DataGridViewColumn oCol = grd.Columns[s[0]];
                    oCol.Width = (int)isLong(s[1]);
                    // The clamp keeps a saved position in range when the grid now has fewer
                    // columns than the file recorded.
                    oCol.DisplayIndex = Math.Min((int)isLong(s[2]), grd.Columns.Count - 1);
                    oCol.Visible = isBool(s[3]);
                }
            }
        }

        /// <summary>
        /// 把表格各列的宽度、顺序、是否显示存入列宽文件
        /// </summary>
        public static void SaveGridView(DataGridView grd, string sFormName, string sPath)
        {
            // Indexing by DisplayIndex writes the lines in display order. Restoring them in that
            // order sets the positions from first to last.
            DataGridViewColumn[] aCol = new DataGridViewColumn[grd.Columns.Count];
            foreach (DataGridViewColumn oCol in grd.Columns)
            {
                aCol[oCol.DisplayIndex] = oCol;
            }
            List<string> oLines = new List<string>();
            foreach (DataGridViewColumn oCol in aCol)
            {
                // Visible is written as "True" or "False", which isBool reads back through
                // bool.TryParse.
                oLines.Add(oCol.Name + "\t" + oCol.Width + "\t" + oCol.DisplayIndex + "\t" + oCol.Visible);
            }
            // Replaces any earlier layout file for this form and grid.
            File.WriteAllLines(GridViewFile(grd, sFormName, sPath), oLines.ToArray());
        }

        /// <summary>
        /// 表格各列恢复默认的宽度和顺序，全部显示
        /// </summary>
        public static void DefaultGridView(DataGridView grd)
        {
            foreach (DataGridViewColumn oCol in grd.Columns)
            {
                // Every column gets a fixed width of 100, and its position goes back to its index
                // in the Columns collection.
                oCol.Width = 100;
                oCol.DisplayIndex = oCol.Index;
                oCol.Visible = true;
            }
        }
    }
}

using System;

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

        public static string isStrNull(object sValue)
        {
            if (sValue == null || sValue == DBNull.Value)
            {
                return "";
            }
            return sValue.ToString();
        }

        public static long isLong(object sValue)
        {
            long l;
            return long.TryParse(isStrNull(sValue).Trim(), out l) ? l : (long)isDoule(sValue);
        }

        public static double isDoule(object sValue)
        {
            double d;
            return double.TryParse(isStrNull(sValue).Trim(), out d) ? d : 0;
        }

        public static bool isBool(object sValue)
        {
            string s = isStrNull(sValue).Trim();
            bool b;
            return bool.TryParse(s, out b) ? b : isDoule(s) != 0;
        }
    }
}

/*
 * Reads one value from an INI-style file by scanning its lines in order and remembering the last
 * [section] header seen. The first line in the wanted section whose key matches wins. Section and
 * key compare case-insensitively, and the returned value is trimmed.
 */
using System;
using System.IO;

namespace DBUtility
{
    /// <summary>
    /// 读取配置文件(HXErp.ini)
    /// </summary>
    public class ClsIni
    {
        /// <summary>
        /// 读取 [section] 下 key 的值；文件或键不存在时返回 ""
        /// </summary>
        public static string ReadIni(string section, string key, string iniFilePath)
        {
            if (!File.Exists(iniFilePath))
            {
                return "";
            }
            string sCurSection = "";
            foreach (string sLine in File.ReadAllLines(iniFilePath))
            {
                string s = sLine.Trim();
                if (s.StartsWith("[") && s.EndsWith("]"))
                {
                    sCurSection = s.Substring(1, s.Length - 2).Trim();
                    continue;
                }
                int i = s.IndexOf('=');
                // i > 0 skips lines with no '=' or with nothing before it. Example: under
                // [K32Erp], the line " server = x " matches key "Server" and returns "x".
                if (i > 0 && string.Equals(sCurSection, section, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(s.Substring(0, i).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return s.Substring(i + 1).Trim();
                }
            }
            return "";
        }
    }
}

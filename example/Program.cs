/*
 * Runs the BLL form named by the first argument, or Xt_SystemParameter by default; an unknown name
 * throws because GetType is called with throwOnError true.
 */
using System;
using System.Windows.Forms;

namespace Example
{
    /// <summary>
    /// 示例：打开命令行指定的界面(BLL 中的窗体类名，默认 Xt_SystemParameter)
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string sName = args.Length > 0 ? args[0] : "Xt_SystemParameter";
            Application.Run((Form)Activator.CreateInstance(typeof(BLL.Xt_SystemParameter).Assembly.GetType("BLL." + sName, true)));
        }
    }
}

/*
 * Prepares an entry grid: users cannot add rows, it holds exactly 20 rows, and each unnamed column
 * is named "Col" plus its index, so the fourth becomes Col3.
 */
using System;
using System.Windows.Forms;

namespace Pub_Class
{
    /// <summary>
    /// 单据录入界面的公共函数
    /// </summary>
    public class Xt_BaseBillFun
    {
        /// <summary>
        /// 录入表格初始设置：固定行数(不能另加行)；未命名的列按列号命名(列宽文件按列名保存)
        /// </summary>
        public static void initGridFst(DataGridView grdMain, string sFormName)
        {
            grdMain.AllowUserToAddRows = false;
            grdMain.RowCount = 20;
            foreach (DataGridViewColumn oCol in grdMain.Columns)
            {
                if (oCol.Name == "")
                {
                    oCol.Name = "Col" + oCol.Index;
                }
            }
        }
    }
}

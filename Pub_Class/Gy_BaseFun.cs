/*
 * Static helpers shared by list screens: finding a grid column by name, guarding actions that need
 * a selected row, turning a tree node's text into a filter clause, and setting up a grid and
 * restoring its saved layout.
 */
using System;
using System.Windows.Forms;

namespace Pub_Class
{
    /// <summary>
    /// 基础资料列表界面的公共函数
    /// </summary>
    public class Gy_BaseFun
    {
        /// <summary>
        /// 按列名(或绑定字段、列标题，不分大小写)取列号，没有时返回 -1
        /// </summary>
        public static int Fun_GetCol(string sCol, DataGridView grdMain)
        {
            foreach (DataGridViewColumn oCol in grdMain.Columns)
            {
                // Each column's name, bound field and header are compared in turn, and the first
                // column in Columns order that matches any of them wins.
                if (string.Equals(oCol.Name, sCol, StringComparison.OrdinalIgnoreCase) || string.Equals(oCol.DataPropertyName, sCol, StringComparison.OrdinalIgnoreCase) || string.Equals(oCol.HeaderText, sCol, StringComparison.OrdinalIgnoreCase))
                {
                    return oCol.Index;
                }
            }
            return -1;
        }

        /// <summary>
        /// 是否选中了一行，没有时提示
        /// </summary>
        public static bool AllowRow(DataGridView grdMain)
        {
            if (grdMain.CurrentRow == null)
            {
                // The prompt is shown here, so callers only need to stop when false comes back.
                MessageBox.Show("请先选择一行！", "提示");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 树节点定位：节点文本“模块大类-参数名称”转为列表的过滤条件(以 and 开头)，根节点为空条件
        /// </summary>
        public static bool FindRow(string sCode, string sModName, ref string sCondition)
        {
            // The split is at the first '-': "A-B" gives module A and name B, and "A-B-C" gives A
            // and "B-C". Text without '-' gives an empty condition and false.
            int i = sCode.IndexOf('-');
            if (i < 0)
            {
                sCondition = "";
                return false;
            }
            // Single quotes in both parts are doubled, and the clause starts with " and " so it
            // can be appended after an existing where.
            sCondition = " and 模块大类=N'" + sCode.Substring(0, i).Replace("'", "''") + "' and 参数名称=N'" + sCode.Substring(i + 1).Replace("'", "''") + "'";
            return true;
        }

        /// <summary>
        /// 列表初始设置：只读、整行选择
        /// </summary>
        public static void initGrid(DataGridView grdMain)
        {
            grdMain.ReadOnly = true;
            grdMain.AllowUserToAddRows = false;
            grdMain.MultiSelect = false;
            grdMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// 显示数据后按保存的列宽文件恢复各列
        /// </summary>
        public static void DisplayGrid(DataGridView grdMain, string sFormName)
        {
            // The layout is read for sFormName from files under ClsPub.AppPath.
            ClsPub.GetGridView(grdMain, sFormName, ClsPub.AppPath);
        }
    }
}

/*
 * Lists and reads the rows of one master-data table or view, named with a window title when the
 * object is built. GetList builds the query from the view name, a caller filter and the number
 * column. RefreshView shows the rows in Frm_BaseSelect, and RefreshViewDownMenu shows them at a
 * screen point; both end in Pick, which copies the chosen row through Fill into new oModel and
 * omodel objects. GetInfo goes through the virtual Read and fills only omodel, from the first row.
 * On cancel, no row or failure, both records keep their previous values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using Model;
using Pub_Class;
using Pub_Control;

namespace DAL
{
    /// <summary>
    /// 基础资料视图的公共部分：子类给出视图名、窗口标题(及不同时的内码/编码/名称列)。
    /// oModel 是选中的行，omodel 是整条记录(T)：RefreshView/RefreshViewDownMenu 选中一行时两者都由该行填入，GetInfoByID 填 omodel
    /// </summary>
    public class ClsBase_View<T> where T : ClsGy_Base_Model, new()
    {
        public ClsGy_Base_Model oModel = new ClsGy_Base_Model();
        public T omodel = new T();
        public string ViewName;
        public string mvarReportTitle;
        /// <summary>
        /// Default column names. The view must have all three: GetList orders by sNumberCol, and
        /// Fill reads each one by name, so a missing column throws.
        /// </summary>
        public string sKeyCol = "HItemID";
        public string sNumberCol = "HNumber";
        public string sNameCol = "HName";

        public ClsBase_View(string sViewName, string sReportTitle)
        {
            ViewName = sViewName;
            mvarReportTitle = sReportTitle;
        }

        /// <summary>
        /// 视图中满足条件(sWhere 以 and 开头，可带参数)的行，按编码排序；失败时返回 null，错误信息在 ClsPub.sExeReturnInfo
        /// </summary>
        public DataSet GetList(string sWhere, params SqlParameter[] oParams)
        {
            // sWhere is pasted unchanged after "where 1=1 ", so it must begin with " and" or be
            // empty; for example " and HWHID=@HWHID" on Gy_StockPlace gives "select * from
            // Gy_StockPlace where 1=1  and HWHID=@HWHID order by HNumber".
            return new SQLHelper.ClsCN().RunProcReturn("select * from " + ViewName + " where 1=1 " + sWhere + " order by " + sNumberCol, ViewName, ref ClsPub.sExeReturnInfo, oParams);
        }

        /// <summary>
        /// 在选择窗口中列出视图的行；选中一行返回 true，取消返回 false
        /// </summary>
        public bool RefreshView()
        {
            return RefreshView("");
        }

        public bool RefreshView(string sWhere)
        {
            return ShowList(GetList(sWhere));
        }

        /// <summary>
        /// 在选择窗口中列出 ds 的行
        /// </summary>
        protected bool ShowList(DataSet ds)
        {
            // A failed query returns false without opening a window, but an empty table still
            // opens it.
            return ds != null && Pick(new Frm_BaseSelect(mvarReportTitle, ds.Tables[0]));
        }

        /// <summary>
        /// 在屏幕点 (x,y) 下拉列出满足条件的行；没有这样的行或取消返回 false
        /// </summary>
        public bool RefreshViewDownMenu(string sWhere, int x, int y)
        {
            DataSet ds = GetList(sWhere);
            // Unlike ShowList, an empty result returns false before any menu is created.
            return ds != null && ds.Tables[0].Rows.Count > 0 && Pick(new Frm_BaseDownSelect(ds.Tables[0], x, y));
        }

        private bool Pick(Frm_BaseSelect oFrm)
        {
            using (oFrm)
            {
                if (oFrm.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                // Two separate objects are filled from the same row, so changing one does not
                // change the other.
                oModel = Fill(new ClsGy_Base_Model(), oFrm.oRow);
                omodel = Fill(new T(), oFrm.oRow);
                return true;
            }
        }

        /// <summary>
        /// 按内码读出记录填入 omodel；没有时返回 false
        /// </summary>
        public bool GetInfoByID(long lID)
        {
            return GetInfo(" and " + sKeyCol + "=@HItemID", new SqlParameter("@HItemID", lID));
        }

        /// <summary>
        /// 把满足条件的第一行填入 omodel；没有时返回 false
        /// </summary>
        protected bool GetInfo(string sWhere, params SqlParameter[] oParams)
        {
            DataSet ds = Read(sWhere, oParams);
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                return false;
            }
            omodel = Fill(new T(), ds.Tables[0].Rows[0]);
            return true;
        }

        /// <summary>
        /// 读取记录所用的查询(同 GetList)；失败时返回 null
        /// </summary>
        protected virtual DataSet Read(string sWhere, params SqlParameter[] oParams)
        {
            return GetList(sWhere, oParams);
        }

        /// <summary>
        /// 把行中与记录字段同名的列填入记录；内码、编码、名称取自 sKeyCol、sNumberCol、sNameCol 列
        /// </summary>
        private M Fill<M>(M oRecord, DataRow dr) where M : ClsGy_Base_Model
        {
            foreach (FieldInfo oField in oRecord.GetType().GetFields())
            {
                // Columns that match no public field are ignored. DBNull leaves the field at its
                // value from new M(), and a value ChangeType cannot convert throws.
                if (dr.Table.Columns.Contains(oField.Name) && dr[oField.Name] != DBNull.Value)
                {
                    oField.SetValue(oRecord, Convert.ChangeType(dr[oField.Name], oField.FieldType));
                }
            }
            // These run after the loop, so the three values always come from the configured
            // columns, even if a column with the same name set them first.
            oRecord.HItemID = ClsPub.isLong(dr[sKeyCol]);
            oRecord.HNumber = ClsPub.isStrNull(dr[sNumberCol]);
            oRecord.HName = ClsPub.isStrNull(dr[sNameCol]);
            return oRecord;
        }
    }
}

/*
 * Inventory selection dialog built on Frm_BaseSelect. Each time it becomes visible it reloads the
 * grid from its view, and when hidden it turns DialogResult into OKTag. The public constructor
 * uses h_v_KF_ICInventoryList, and subclasses pass another view name through the protected
 * constructor.
 */
using System;
using System.Data;
using Pub_Class;
using Pub_Control;

namespace BLL
{
    /// <summary>
    /// 即时库存列表：每次显示时列出库存视图中满足 sDlgWhere(以 and 开头)的行，可选多行；确定后 OKTag 为 DlgSel，取消或关闭为 DlgCancel
    /// </summary>
    public class KF_ICInventoryList : Frm_BaseSelect
    {
        public ClsPub.Enum_OKTag OKTag = ClsPub.Enum_OKTag.DlgCancel;
        public string sPrimaryCol = "";
        public string sDlgWhere = "";
        private string ViewName;

        public KF_ICInventoryList() : this("h_v_KF_ICInventoryList")
        {
        }

        protected KF_ICInventoryList(string sViewName) : base("即时库存", null)
        {
            ViewName = sViewName;
            grdMain.MultiSelect = true;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible)
            {
                // The "1=1" lets sDlgWhere, appended verbatim, be empty or start with "and". A
                // null DataSet clears the grid.
                DataSet ds = new SQLHelper.ClsCN().RunProcReturn("select * from " + ViewName + " where 1=1 " + sDlgWhere + " order by 物料代码,仓库代码,货位代码,批次", ViewName, ref ClsPub.sExeReturnInfo);
                grdMain.DataSource = ds == null ? null : ds.Tables[0];
            }
            else
            {
                OKTag = DialogResult == System.Windows.Forms.DialogResult.OK ? ClsPub.Enum_OKTag.DlgSel : ClsPub.Enum_OKTag.DlgCancel;
            }
            base.OnVisibleChanged(e);
        }

        /// <summary>
        /// 按列名(不分大小写)取列号，没有时返回 -1
        /// </summary>
        public int Fun_GetCol(string sCol)
        {
            return Gy_BaseFun.Fun_GetCol(sCol, grdMain);
        }
    }
}

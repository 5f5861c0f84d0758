/*
 * Uses the KF_ICInventoryList_K3 dialog as a picker for selected grid rows, returned as BillSelect
 * items in oBillSelectColl. Both Refresh overloads read the same four columns (hmaterid, hwhid,
 * hspid, 批次) and stamp each item with this object's title and item key. They differ only in that
 * Refresh(sWhere) first passes a filter to the dialog. Each overload clears the list after the
 * dialog closes and returns true only when the dialog ended with DlgSel and at least one row was
 * selected.
 */
using System;
using System.Windows.Forms;
using DBUtility;
using Pub_Class;


namespace BLL
{
	/// <summary>
	/// 货品库存
	/// </summary>
    public class Cls_S_KF_ICInventoryList_K3

    {
        private string mvarReportTitle;//单据名称
        private string mvarItemKey;//单据类型

        
        public string MvarReportTitle
        {
            get { return mvarReportTitle; }
            set { mvarReportTitle = value; }
        }
        /// <summary>
        /// 单据类型
        /// </summary>
        public string MvarItemKey
        {
            get { return mvarItemKey; }
            set { mvarItemKey = value; }
        }
        #region 属性及变量定义
        /// <summary>
        /// One instance is shown on every Refresh, so its filter and other state carry over between
        /// calls.
        /// </summary>
        KF_ICInventoryList_K3 oFrm = new KF_ICInventoryList_K3();
        public System.Collections.Generic.List<BillSelect> oBillSelectColl = new System.Collections.Generic.List<BillSelect>();

        const string ViewName = "h_v_KF_ICInventoryList_K3";
        #endregion

        public Cls_S_KF_ICInventoryList_K3()
        {
            mvarReportTitle = "即时库存";
            mvarItemKey = "JSKC";
        }

        #region 过虑器

        public bool Refresh(string sWhere)
        {
            try
            {
                // The filter is given to the dialog as sDlgWhere before it is shown modally.
                oFrm.sDlgWhere = sWhere;
                oFrm.ShowDialog();
                oBillSelectColl.Clear();
                int iMatPos = oFrm.Fun_GetCol("hmaterid");
                int iWhPos = oFrm.Fun_GetCol("hwhid");
                int iSpPos = oFrm.Fun_GetCol("hspid");
                int iBatchPos = oFrm.Fun_GetCol("批次");

                if (oFrm.OKTag == ClsPub.Enum_OKTag.DlgSel)
                {
                    for (int j = 0; j < oFrm.grdMain.SelectedRows.Count; j++)
                    {

                        BillSelect oBillSelect = new BillSelect();

                        // Each selected row is mapped back to grdMain.Rows through its Index. The
                        // hmaterid, hwhid and hspid cells become longs through ClsPub.isLong, and
                        // 批次 becomes a string.
                        oBillSelect.BillMainID = ClsPub.isLong(oFrm.grdMain.Rows[oFrm.grdMain.SelectedRows[j].Index].Cells[iMatPos].Value);
                        oBillSelect.BillSubID = ClsPub.isLong(oFrm.grdMain.Rows[oFrm.grdMain.SelectedRows[j].Index].Cells[iWhPos].Value);
                        oBillSelect.SPID = ClsPub.isLong(oFrm.grdMain.Rows[oFrm.grdMain.SelectedRows[j].Index].Cells[iSpPos].Value);
                        oBillSelect.BatchNo = ClsPub.isStrNull(oFrm.grdMain.Rows[oFrm.grdMain.SelectedRows[j].Index].Cells[iBatchPos].Value);

                       
                        oBillSelect.BillTitle = mvarReportTitle;
                        oBillSelect.BillType = mvarItemKey;


                        oBillSelectColl.Add(oBillSelect);

                    }
                }
                if (oBillSelectColl.Count > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                // The message is kept only in a local and false is returned. Any items already
                // added stay in oBillSelectColl.
                string sErrorInfo = ex.Message;
            }
            return false;

        }
        #endregion
        #region 过虑器

        public bool Refresh()
        {
            try
            {
                // No sDlgWhere is set, so the dialog keeps any filter that an earlier
                // Refresh(sWhere) gave this same instance.
                oFrm.ShowDialog();
                oBillSelectColl.Clear();
                int iMatPos = oFrm.Fun_GetCol("hmaterid");
                int iWhPos = oFrm.Fun_GetCol("hwhid");
                int iSpPos = oFrm.Fun_GetCol("hspid");
                int iBatchPos = oFrm.Fun_GetCol("批次");

                if (oFrm.OKTag == ClsPub.Enum_OKTag.DlgSel)
                {
                    for (int j = 0; j < oFrm.grdMain.SelectedRows.Count; j++)
                    {

                        BillSelect oBillSelect = new BillSelect();

                        oBillSelect.BillMainID = ClsPub.isLong(oFrm.grdMain.Rows[oFrm.grdMain.SelectedRows[j].Index].Cells[iMatPos].Value);
                        oBillSelect.BillSubID = ClsPub.isLong(oFrm.grdMain.Rows[oFrm.grdMain.SelectedRows[j].Index].Cells[iWhPos].Value);
                        oBillSelect.SPID = ClsPub.isLong(oFrm.grdMain.Rows[oFrm.grdMain.SelectedRows[j].Index].Cells[iSpPos].Value);
                        oBillSelect.BatchNo = ClsPub.isStrNull(oFrm.grdMain.Rows[oFrm.grdMain.SelectedRows[j].Index].Cells[iBatchPos].Value);


                        oBillSelect.BillTitle = mvarReportTitle;
                        oBillSelect.BillType = mvarItemKey;


                        oBillSelectColl.Add(oBillSelect);

                    }
                }
                // With DlgSel but no selected rows, the list is empty and false is returned, the
                // same as a cancelled dialog.
                if (oBillSelectColl.Count > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                string sErrorInfo = ex.Message;
            }
            return false;

        }
        #endregion
    }
}

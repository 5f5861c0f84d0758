/*
 * Editor for the per-organization values of one parameter key. The caller sets sHKey, Load fills a
 * two-column grid from Xt_SystemParameterForOrg, and OK replaces every stored row for that key
 * with the grid contents in one transaction. Because saving deletes first and then reinserts, a
 * row removed from the grid disappears from the table, and a failure rolls back to the old rows.
 * Cancel closes without writing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SQLHelper;
using Pub_Class;

namespace BLL
{
    /// <summary>
    /// 系统参数按组织取值：列出关键码 sHKey 在各组织的值(Xt_SystemParameterForOrg)，可增删改；确定时整体保存
    /// </summary>
    public class Xt_SystemParameterForOrg : Form
    {
        /// <summary>
        /// Must be set before the form loads. Load reads it for the caption and query, and OK uses
        /// it for the delete and for each insert.
        /// </summary>
        public string sHKey = "";
        private DataGridView grdMain = new DataGridView();
        private Button cmdOK = new Button();
        private Button cmdCancel = new Button();

        public Xt_SystemParameterForOrg()
        {
            ClientSize = new System.Drawing.Size(460, 330);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            grdMain.Name = "grdMain";
            grdMain.SetBounds(10, 10, 440, 270);
            grdMain.Columns.Add("HOrgName", "组织");
            grdMain.Columns.Add("HValue", "值");
            grdMain.Columns[0].Width = 200;
            grdMain.Columns[1].Width = 200;
            cmdOK.Name = "cmdOK";
            cmdOK.Text = "确  定";
            cmdOK.SetBounds(270, 292, 85, 28);
            cmdOK.Click += new EventHandler(cmdOK_Click);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Text = "取  消";
            cmdCancel.SetBounds(365, 292, 85, 28);
            cmdCancel.Click += new EventHandler(cmdCancel_Click);
            Controls.AddRange(new Control[] { grdMain, cmdOK, cmdCancel });
            Load += new EventHandler(Xt_SystemParameterForOrg_Load);
        }

        private void Xt_SystemParameterForOrg_Load(object sender, EventArgs e)
        {
            Text = "组织参数-" + sHKey;
            string sErr = "";
            DataSet ds = new ClsCN().RunProcReturn("select HOrgName,HValue from Xt_SystemParameterForOrg where HKey=@HKey order by HOrgName",
                "Xt_SystemParameterForOrg", ref sErr, new SqlParameter("@HKey", sHKey));
            // The form still opens with an empty grid. Saving from that state stores no rows for
            // the key.
            if (ds == null)
            {
                MessageBox.Show("读取组织参数失败！" + sErr, "提示");
                return;
            }
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                grdMain.Rows.Add(ClsPub.isStrNull(dr["HOrgName"]), ClsPub.isStrNull(dr["HValue"]));
            }
        }

        //保存：删除该关键码原有的值，再逐行写入填了组织的行
        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Commits any cell still being edited, so its value is in Cells before the rows are
            // read.
            grdMain.EndEdit();
            ClsCN oCn = new ClsCN();
            try
            {
                oCn.BeginTran();
                oCn.RunProc("delete from Xt_SystemParameterForOrg where HKey=@HKey", new SqlParameter("@HKey", sHKey));
                foreach (DataGridViewRow oRow in grdMain.Rows)
                {
                    string sOrg = ClsPub.isStrNull(oRow.Cells[0].Value).Trim();
                    // The new-row placeholder and rows with a blank organization are skipped.
                    // Values are trimmed, so an organization of spaces only counts as blank.
                    if (!oRow.IsNewRow && sOrg != "")
                    {
                        oCn.RunProc("insert into Xt_SystemParameterForOrg (HKey,HOrgName,HValue) values (@HKey,@HOrgName,@HValue)",
                            new SqlParameter("@HKey", sHKey), new SqlParameter("@HOrgName", sOrg),
                            new SqlParameter("@HValue", ClsPub.isStrNull(oRow.Cells[1].Value).Trim()));
                    }
                }
                oCn.Commit();
                Close();
            }
            catch (Exception ex)
            {
                // The rollback also undoes the delete, so a failed insert leaves the previous
                // values in place and the form stays open.
                oCn.RollBack();
                MessageBox.Show("保存组织参数失败！" + ex.Message, "提示");
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

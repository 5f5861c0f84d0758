/*
 * Builds a small condition dialog in code. On Load it lists the columns of ViewName, so ViewName
 * must be set before the form is shown. OK builds SqlStr from the chosen column, operator and
 * value, sets Tag to "OK" and closes. Cancel or Esc closes without changing Tag or SqlStr.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Pub_Class
{
    /// <summary>
    /// 查询条件：在视图 ViewName 的一列上设一个条件；确定后 Tag 为 "OK"，
    /// SqlStr 为 select * from 视图 where 1=1 [and 条件](不带 order by)
    /// </summary>
    public class frm_B_BillQueryCondition_New : Form
    {
        public string ViewName = "";
        public string ModName = "";
        public string SqlStr = "";
        private ComboBox cmbField = new ComboBox();
        private ComboBox cmbCompare = new ComboBox();
        private TextBox txtValue = new TextBox();
        private Button cmdOK = new Button();
        private Button cmdCancel = new Button();

        public frm_B_BillQueryCondition_New()
        {
            Text = "查询条件";
            ClientSize = new System.Drawing.Size(470, 90);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            cmbField.Name = "cmbField";
            cmbField.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbField.SetBounds(10, 12, 150, 23);
            cmbCompare.Name = "cmbCompare";
            cmbCompare.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCompare.Items.AddRange(new object[] { "=", "<>", ">", ">=", "<", "<=", "like" });
            cmbCompare.SelectedIndex = 0;
            cmbCompare.SetBounds(170, 12, 70, 23);
            txtValue.Name = "txtValue";
            txtValue.SetBounds(250, 12, 210, 23);
            cmdOK.Name = "cmdOK";
            cmdOK.Text = "确  定";
            cmdOK.SetBounds(280, 50, 85, 28);
            cmdOK.Click += new EventHandler(cmdOK_Click);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Text = "取  消";
            cmdCancel.SetBounds(375, 50, 85, 28);
            cmdCancel.Click += new EventHandler(cmdCancel_Click);
            Controls.AddRange(new Control[] { cmbField, cmbCompare, txtValue, cmdOK, cmdCancel });
            AcceptButton = cmdOK;
            // Esc presses cmdCancel and Enter presses cmdOK.
            CancelButton = cmdCancel;
            Load += new EventHandler(frm_B_BillQueryCondition_New_Load);
        }

        //列出视图的各列
        private void frm_B_BillQueryCondition_New_Load(object sender, EventArgs e)
        {
            // The "where 1=0" query returns the view's columns without any rows.
            DataSet ds = new ClsSqlHelper().RunProcReturn("select * from " + ViewName + " where 1=0", ViewName);
            if (ds == null)
            {
                // On failure the field list stays empty, so OK can only produce the query without
                // a condition.
                MessageBox.Show("读取查询字段失败！" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            foreach (DataColumn oCol in ds.Tables[0].Columns)
            {
                cmbField.Items.Add(oCol.ColumnName);
            }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            SqlStr = "select * from " + ViewName + " where 1=1";
            // A condition is added only when both a field and a non-blank value are present;
            // otherwise SqlStr selects the whole view.
            if (cmbField.Text != "" && txtValue.Text.Trim() != "")
            {
                string sValue = txtValue.Text.Trim().Replace("'", "''");
                // With field 单号, operator like and value ab'c, this appends and [单号] like
                // N'%ab''c%'. With = it appends and [单号] = N'ab''c'. The value is always written
                // as a Unicode string literal.
                SqlStr = SqlStr + " and [" + cmbField.Text + "] " + cmbCompare.Text
                    + (cmbCompare.Text == "like" ? " N'%" + sValue + "%'" : " N'" + sValue + "'");
            }
            // Callers check Tag for "OK" to know SqlStr was rebuilt.
            Tag = "OK";
            Close();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

/*
 * Lists the rows of a DataTable in a read-only grid. Every way of choosing goes through Sub_OK,
 * which stores the current row in oRow and sets DialogResult to OK. Under ShowDialog this closes
 * the form, and the caller reads oRow once OK comes back. Cancel and Esc set DialogResult to
 * Cancel and leave oRow unset.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Pub_Control
{
    /// <summary>
    /// 基础资料选择窗口：列出数据表的行；双击、回车或"确定"选中当前行，"取消"或 Esc 放弃
    /// </summary>
    public class Frm_BaseSelect : Form
    {
        public DataGridView grdMain = new DataGridView();
        public Panel pnlButton = new Panel();
        public Button cmdOK = new Button();
        public Button cmdCancel = new Button();

        /// <summary>
        /// 选中的行(确定后)
        /// </summary>
        public DataRow oRow;

        public Frm_BaseSelect(string sTitle, DataTable dt)
        {
            Text = sTitle;
            Size = new Size(640, 420);
            StartPosition = FormStartPosition.CenterScreen;
            grdMain.Dock = DockStyle.Fill;
            grdMain.ReadOnly = true;
            grdMain.AllowUserToAddRows = false;
            grdMain.AllowUserToDeleteRows = false;
            grdMain.MultiSelect = false;
            grdMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdMain.RowHeadersVisible = false;
            grdMain.DataSource = dt;
            grdMain.CellDoubleClick += delegate(object sender, DataGridViewCellEventArgs e)
            {
                // Double-clicking the header row gives RowIndex -1 and is ignored.
                if (e.RowIndex >= 0)
                {
                    Sub_OK();
                }
            };
            cmdOK.Text = "确定";
            cmdOK.Location = new Point(440, 6);
            cmdOK.Click += delegate { Sub_OK(); };
            cmdCancel.Text = "取消";
            cmdCancel.Location = new Point(530, 6);
            // The button's DialogResult closes a modal dialog without a click handler.
            cmdCancel.DialogResult = DialogResult.Cancel;
            pnlButton.Dock = DockStyle.Bottom;
            pnlButton.Height = 36;
            pnlButton.Controls.Add(cmdOK);
            pnlButton.Controls.Add(cmdCancel);
            Controls.Add(grdMain);
            Controls.Add(pnlButton);
        }

        /// <summary>
        /// 选中当前行并关闭窗口；没有当前行时不关闭
        /// </summary>
        public void Sub_OK()
        {
            if (grdMain.CurrentRow == null)
            {
                return;
            }
            // The grid is bound to a DataTable, so each bound item is a DataRowView, and oRow is
            // the underlying row of dt whatever the grid's sort order.
            oRow = ((DataRowView)grdMain.CurrentRow.DataBoundItem).Row;
            DialogResult = DialogResult.OK;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter only chooses while the grid has focus, and returning true stops the grid from
            // moving to the next row.
            if (keyData == Keys.Enter && grdMain.Focused)
            {
                Sub_OK();
                return true;
            }
            // Esc cancels wherever the focus is.
            if (keyData == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}

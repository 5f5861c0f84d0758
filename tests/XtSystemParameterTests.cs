/*
 * Tests the system-parameter screen by opening it, setting its private text boxes and combo boxes,
 * clicking its toolbar items and checking both the grid and the Xt_SystemParameter rows. A timer
 * started per test instance calls Answer every 100 ms: it clicks OK on message boxes, keeping
 * their text in lMsg, and passes other visible forms the test did not open to fDialog, which a
 * test sets to fill the query or organisation dialog. Each test adds its own parameters under a
 * key unique to the instance, so tests share the table without reading each other's rows. Dispose
 * closes the screens opened through Open and stops the timer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BLL;
using Pub_Class;
using SQLHelper;
using Xunit;
using static Tests.FormDriver;

namespace Tests
{
    /// <summary>
    /// The system-parameter screen driven as a user drives it (under Xvfb), against the SQL Server stand-in.
    /// Message boxes are answered with OK and their texts kept; other dialogs go to the handler a test sets.
    /// </summary>
    public class XtSystemParameterTests : IDisposable
    {
        /// <summary>
        /// Static, so each instance created in this run gets a higher counter in its key.
        /// </summary>
        private static int iSeq;
        /// <summary>
        /// The ticks' text from the ninth character on plus the counter; ticks 638500123456789012
        /// and counter 1 give T3456789012_1.
        /// </summary>
        private readonly string sKey = "T" + DateTime.Now.Ticks.ToString().Substring(8) + "_" + (++iSeq);
        private readonly List<string> lMsg = new List<string>();
        private readonly List<Form> lForms = new List<Form>();
        private readonly System.Windows.Forms.Timer oTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// By default every form is declined, so an unexpected dialog stays open until a test sets
        /// a handler.
        /// </summary>
        private Func<Form, bool> fDialog = delegate { return false; };

        public XtSystemParameterTests()
        {
            oTimer.Interval = 100;
            // Exceptions during answering go into lMsg instead of escaping the tick, so tests that
            // expect lMsg empty see them.
            oTimer.Tick += delegate { try { Answer(); } catch (Exception e) { lMsg.Add(e.Message); } };
            oTimer.Start();
        }

        private void Answer()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                // Message boxes come first; only visible forms outside lForms reach fDialog, so a
                // screen itself is never passed to it, and one handled form ends the tick.
                if (FormDriver.Answer(f, lMsg) || (f.Visible && !lForms.Contains(f) && fDialog(f)))
                {
                    return;
                }
            }
        }

        public void Dispose()
        {
            // Dialogs are not closed here; their handlers close them with OK or Cancel.
            foreach (Form f in lForms) f.Close();
            oTimer.Stop();
        }

        private Xt_SystemParameter Open()
        {
            Xt_SystemParameter frm = new Xt_SystemParameter();
            lForms.Add(frm);
            frm.Show();
            // The grid is filled after Show, so Pump waits up to ten seconds for its data source
            // before tests read rows.
            Pump(() => Grid(frm).DataSource != null);
            return frm;
        }

        private static DataGridView Grid(Form frm) { return Get<DataGridView>(frm, "grdMain"); }

        private static List<DataGridViewRow> Rows(Form frm, string sHKey)
        {
            List<DataGridViewRow> l = new List<DataGridViewRow>();
            // Compares the key column's text, read through ClsPub.isStrNull, with the key.
            foreach (DataGridViewRow r in Grid(frm).Rows)
                if (ClsPub.isStrNull(r.Cells["关键码"].Value) == sHKey) l.Add(r);
            return l;
        }

        private static void Select(Form frm, string sHKey)
        {
            // The row must be listed; commands such as edit, copy, delete and organisation act on
            // the current row.
            Grid(frm).CurrentCell = Rows(frm, sHKey)[0].Cells["关键码"];
        }

        private static DataTable Stored(string sHKey)
        {
            return new ClsCN().RunProcReturn("select * from Xt_SystemParameter where HKey='" + sHKey + "'", "t").Tables[0];
        }

        // Adds a parameter through the class the screen saves with.
        private static void AddParameter(string sHKey, string sCaption)
        {
            // Class 库存 and value WISE are the same for every parameter added this way.
            ClsXt_SystemParameter o = new ClsXt_SystemParameter();
            o.oModel.HModClass = "库存";
            o.oModel.HKey = sHKey;
            o.oModel.HCaption = sCaption;
            o.oModel.HValue = "WISE";
            // On failure the assert message is sExeReturnInfo.
            Assert.True(o.AddNew(), ClsPub.sExeReturnInfo);
        }

        private static void Edit(Form frm, string sCaption, string sValue, string sHKey)
        {
            Get<TextBox>(frm, "txtHCaption").Text = sCaption;
            Get<ComboBox>(frm, "cmbHValue").Text = sValue;
            // null leaves the key box untouched, as when an existing parameter is edited.
            if (sHKey != null) Get<ComboBox>(frm, "cmbHKey").Text = sHKey;
            Click(frm, "cmdOK");
        }

        [Fact]
        public void OpenListsParametersInGridAndTree()
        {
            AddParameter(sKey, "列表" + sKey);
            Xt_SystemParameter frm = Open();
            Assert.Single(Rows(frm, sKey));
            // This key is not added by the test, so it must already be in the table.
            Assert.Single(Rows(frm, "Kf_MateOutBill_ERPMode"));
            TreeView tv = Get<TreeView>(frm, "tv");
            // Children of the first root node read class-caption.
            Assert.Contains(tv.Nodes[0].Nodes.Cast<TreeNode>(), n => n.Text == "库存-列表" + sKey);
            Assert.Empty(lMsg);
        }

        [Fact]
        public void RefreshShowsRowsAddedMeanwhile()
        {
            Xt_SystemParameter frm = Open();
            AddParameter(sKey, "刷新" + sKey);
            // Adding after Open leaves the grid unchanged until the refresh item xs is clicked.
            Assert.Empty(Rows(frm, sKey));
            Click(frm, "xs");
            Assert.Single(Rows(frm, sKey));
        }

        [Fact]
        public void QueryByConditionFiltersTheList()
        {
            AddParameter(sKey, "查询" + sKey);
            Xt_SystemParameter frm = Open();
            // Answers the query-condition dialog by choosing the key field with this key and
            // pressing OK.
            fDialog = f =>
            {
                if (!(f is frm_B_BillQueryCondition_New)) return false;
                Get<ComboBox>(f, "cmbField").SelectedItem = "关键码";
                Get<TextBox>(f, "txtValue").Text = sKey;
                Get<Button>(f, "cmdOK").PerformClick();
                return true;
            };
            Click(frm, "cx");
            // Exactly one row is left, so the condition filters the list.
            Assert.Equal(1, Grid(frm).Rows.Count);
            Assert.Single(Rows(frm, sKey));
        }

        [Fact]
        public void TreeNodeFiltersTheListAndRootShowsAll()
        {
            AddParameter(sKey, "树" + sKey);
            Xt_SystemParameter frm = Open();
            TreeView tv = Get<TreeView>(frm, "tv");
            // OnNodeMouseClick is protected; invoking it raises NodeMouseClick as a real click on
            // the node would.
            MethodInfo m = typeof(TreeView).GetMethod("OnNodeMouseClick", Priv);
            foreach (TreeNode n in tv.Nodes[0].Nodes)
                if (n.Text == "库存-树" + sKey) m.Invoke(tv, new object[] { new TreeNodeMouseClickEventArgs(n, MouseButtons.Left, 1, 0, 0) });
            Assert.Equal(1, Grid(frm).Rows.Count);
            Assert.Single(Rows(frm, sKey));
            // Clicking the root node brings back more than the one row.
            m.Invoke(tv, new object[] { new TreeNodeMouseClickEventArgs(tv.Nodes[0], MouseButtons.Left, 1, 0, 0) });
            Assert.True(Grid(frm).Rows.Count > 1);
        }

        [Fact]
        public void AddSavesParameterAndRefusesEmptyClassOrCaption()
        {
            Xt_SystemParameter frm = Open();
            Click(frm, "xz");
            // The class box is emptied after xz so the first save meets the class check.
            Get<ComboBox>(frm, "cmbHModClass").Text = "";
            // The box is shown inside the OK click and the timer answers it there, so its text is
            // in lMsg once Click returns.
            Edit(frm, "新增" + sKey, "否", sKey);
            Assert.Equal("模块大类不能为空！", lMsg[lMsg.Count - 1]);
            Get<ComboBox>(frm, "cmbHModClass").Text = "采购";
            // A caption of one space is refused as empty too.
            Edit(frm, " ", "否", sKey);
            Assert.Equal("参数名称不能为空！", lMsg[lMsg.Count - 1]);
            // Neither refused save wrote a row.
            Assert.Equal(0, Stored(sKey).Rows.Count);

            Get<CheckBox>(frm, "chkHReadonly").Checked = true;
            Edit(frm, "新增" + sKey, "否", sKey);
            Assert.Equal("保存完毕！", lMsg[lMsg.Count - 1]);
            DataTable dt = Stored(sKey);
            Assert.Equal("采购", dt.Rows[0]["HModClass"]);
            Assert.Equal("否", dt.Rows[0]["HValue"]);
            Assert.True(ClsPub.isBool(dt.Rows[0]["HReadonly"]));
            // A successful save clears the caption box.
            Assert.Equal("", Get<TextBox>(frm, "txtHCaption").Text);
            Assert.Single(Rows(frm, sKey));
        }

        [Fact]
        public void EditByButtonAndByDoubleClick()
        {
            AddParameter(sKey, "修改" + sKey);
            AddParameter(sKey + "b", "双击" + sKey);
            Xt_SystemParameter frm = Open();
            Select(frm, sKey);
            // xg loads the current row into the edit boxes.
            Click(frm, "xg");
            Assert.Equal("修改" + sKey, Get<TextBox>(frm, "txtHCaption").Text);
            Edit(frm, "已改" + sKey, "CLOUD", null);
            Assert.Equal("已改" + sKey, Stored(sKey).Rows[0]["HCaption"]);
            Assert.Equal("CLOUD", Stored(sKey).Rows[0]["HValue"]);
            // The grid is enabled again once the edit is saved.
            Assert.True(Grid(frm).Enabled);

            Select(frm, sKey + "b");
            // OnDoubleClick is protected; invoking it raises DoubleClick on the grid.
            typeof(Control).GetMethod("OnDoubleClick", Priv).Invoke(Grid(frm), new object[] { EventArgs.Empty });
            Assert.Equal("双击" + sKey, Get<TextBox>(frm, "txtHCaption").Text);
            // While editing the grid stays disabled until the edit is saved or cancelled.
            Assert.False(Grid(frm).Enabled);
            Click(frm, "cmdCancel");
            Assert.True(Grid(frm).Enabled);
        }

        [Fact]
        public void CopySavesTheEditedValuesAsANewParameter()
        {
            AddParameter(sKey, "复制" + sKey);
            Xt_SystemParameter frm = Open();
            Select(frm, sKey);
            Click(frm, "xg");
            Click(frm, "fz");
            Edit(frm, "副本" + sKey, "WISE", sKey + "c");
            // Saving after fz with a new key adds a row and leaves the original's caption; the
            // copy keeps the class loaded from it.
            Assert.Equal("复制" + sKey, Stored(sKey).Rows[0]["HCaption"]);
            Assert.Equal("副本" + sKey, Stored(sKey + "c").Rows[0]["HCaption"]);
            Assert.Equal("库存", Stored(sKey + "c").Rows[0]["HModClass"]);
        }

        [Fact]
        public void DeleteRemovesTheSelectedParameter()
        {
            AddParameter(sKey, "删除" + sKey);
            Xt_SystemParameter frm = Open();
            Select(frm, sKey);
            Click(frm, "sc");
            Assert.Equal("删除项目成功！", lMsg[lMsg.Count - 1]);
            Assert.Equal(0, Stored(sKey).Rows.Count);
            Assert.Empty(Rows(frm, sKey));
        }

        [Fact]
        public void OrganisationValuesAreSavedAndShownAgain()
        {
            AddParameter(sKey, "组织" + sKey);
            Xt_SystemParameter frm = Open();
            Select(frm, sKey);
            fDialog = f =>
            {
                if (!(f is Xt_SystemParameterForOrg)) return false;
                // One organisation row whose second cell holds the value.
                Get<DataGridView>(f, "grdMain").Rows.Add("总部", "CLOUD");
                Get<Button>(f, "cmdOK").PerformClick();
                return true;
            };
            Click(frm, "org");
            DataTable dt = new ClsCN().RunProcReturn("select * from Xt_SystemParameterForOrg where HKey='" + sKey + "'", "t").Tables[0];
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("CLOUD", dt.Rows[0]["HValue"]);
            string sShown = "";
            fDialog = f =>
            {
                if (!(f is Xt_SystemParameterForOrg)) return false;
                foreach (DataGridViewRow r in Get<DataGridView>(f, "grdMain").Rows)
                    sShown += r.Cells[0].Value + "=" + r.Cells[1].Value + ";";
                Get<Button>(f, "cmdCancel").PerformClick();
                return true;
            };
            Click(frm, "org");
            // The saved row is loaded back, followed by the dialog's empty new row, which reads
            // "=".
            Assert.Equal("总部=CLOUD;=;", sShown);
        }

        [Fact]
        public void ColumnWidthsAreSavedRestoredAndReset()
        {
            Xt_SystemParameter frm = Open();
            Grid(frm).Columns["参数名称"].Width = 222;
            // bclk saves the widths, so a newly opened screen shows 222; mrlk then sets 100 both
            // here and in what a new screen loads.
            Click(frm, "bclk");
            Assert.Equal(222, Grid(Open()).Columns["参数名称"].Width);
            Click(frm, "mrlk");
            Assert.Equal(100, Grid(frm).Columns["参数名称"].Width);
            Assert.Equal(100, Grid(Open()).Columns["参数名称"].Width);
        }

        [Fact]
        public void ShowBillReadsTheStoredModes()
        {
            ClsCN oCn = new ClsCN();
            try
            {
                // Changes a shared row; finally puts WISE back so other tests read it unchanged.
                oCn.RunProc("update Xt_SystemParameter set HValue='CLOUD' where HKey='Kf_OtherInBill_ERPMode'");
                string sErr = "";
                ClsXt_SystemParameter o = new ClsXt_SystemParameter();
                // ShowBill loads the stored modes into omodel; the keys not changed here give
                // their stored values.
                Assert.True(o.ShowBill(ref sErr), sErr);
                Assert.Equal("CLOUD", o.omodel.Kf_OtherInBill_ERPMode);
                Assert.Equal("WISE", o.omodel.Kf_MateOutBill_ERPMode);
                Assert.Equal("N", o.omodel.Kf_SellOutBill_MulSourceBill);
                Assert.Equal("", o.omodel.WMS_CampanyName);
            }
            finally
            {
                oCn.RunProc("update Xt_SystemParameter set HValue='WISE' where HKey='Kf_OtherInBill_ERPMode'");
            }
        }
    }

}

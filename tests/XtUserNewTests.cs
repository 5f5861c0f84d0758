/*
 * Drives the Xt_UserNew user form through xUnit tests, each seeding its own roles and users under
 * a per-instance suffix and group-id range. A static constructor seeds the shared organisation,
 * employee, K3 user, department, warehouse and supplier rows that the pickers choose by number. A
 * WinForms timer polls the open forms every 100 ms. Each visible form other than frm that Answer
 * does not handle goes once to fDialog. Tests open the form in add or modify mode, type, pick and
 * click cmdOK, then check lblError, lMsg and the rows read back from Gy_Czygl and
 * System_UserGroupInfo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using BLL;
using Pub_Class;
using SQLHelper;
using Xunit;
using static Tests.FormDriver;
using static Tests.PickerDriver;

namespace Tests
{
    /// <summary>
    /// The user screen Xt_UserNew driven as a user drives it (under Xvfb) through the real pickers, DAL views and the
    /// SQL Server stand-in. Message boxes are answered with OK and their texts kept; another dialog goes, once, to the
    /// handler a test sets.
    /// </summary>
    public class XtUserNewTests : IDisposable
    {
        /// <summary>
        /// Field initializers run in declaration order, so s's initializer increments iSeq before
        /// iGroup reads it: the first instance gets a suffix ending "_1" and iGroup 97110, its
        /// roles taking 97111 upward, leaving room for nine roles before the next instance's range.
        /// </summary>
        private static int iSeq;
        /// <summary>
        /// Every row a test creates ends with s, and Items filters on that ending, so rows left by
        /// other tests never show up in its assertions.
        /// </summary>
        private readonly string s = "U" + DateTime.Now.Ticks.ToString().Substring(10) + "_" + (++iSeq);
        private readonly int iGroup = 97100 + iSeq * 10;
        private readonly List<string> lMsg = new List<string>();
        private readonly List<Form> lSeen = new List<Form>();
        /// <summary>
        /// This is the WinForms timer, so Tick runs on the UI thread only while a message loop
        /// pumps, such as DoEvents or the loop of a modal box.
        /// </summary>
        private readonly Timer oTimer = new Timer();
        private Action<Form> fDialog = delegate { };
        private Xt_UserNew frm;

        static XtUserNewTests()
        {
            // These ids from 97001 to 97051 are what the stored-row assertions later expect, e.g.
            // USRE1 is 97011.
            Insert("Xt_ORGANIZATIONS", 97001, "USRORG", "总部USR");
            Insert("IF_Employee", 97011, "USRE1", "张三USR", 0);
            Insert("IF_Employee", 97012, "USRE2", "李四USR", 0);
            Insert("IF_User", 97021, "USRK1", "K3管理员USR");
            Insert("IF_Department", 97031, "USRD1", "仓储部USR", 97001);
            Insert("IF_Warehouse", 97041, "USRW1", "原料仓USR", true, 97001);
            Insert("IF_Warehouse", 97042, "USRW2", "成品仓USR", true, 97001);
            Insert("IF_Supplier", 97051, "USRS1", "五金厂USR", 97001);
        }

        public XtUserNewTests()
        {
            // Set before any form opens, and the add test relies on it to show the seeded
            // organisation in cmbHOrgID.
            ClsPub.HOrgID = 97001;
            oTimer.Interval = 100;
            oTimer.Tick += delegate
            {
                // The list is copied first because answering or handling a form can close it and
                // change Application.OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (!Answer(f, lMsg) && f.Visible && f != frm && !lSeen.Contains(f)) { lSeen.Add(f); fDialog(f); }
            };
            oTimer.Start();
        }

        public void Dispose()
        {
            // Closing the form and stopping the timer keeps one test's window and polling from
            // reaching the next test.
            if (frm != null) frm.Close();
            oTimer.Stop();
        }

        // Roles "<id>-<name><s>" of this test, ids iGroup+1...
        private void Roles(params string[] a)
        {
            // With iGroup 97110, Roles("r1","r2") inserts ids 97111 and 97112, which the lists
            // show as "97111-r1"+s and "97112-r2"+s.
            for (int j = 0; j < a.Length; j++) Insert("System_UserGroup", iGroup + j + 1, a[j] + s);
        }

        private static void User(string sCzybm, string sSet, params object[] a)
        {
            // Each seeded user is named "名" plus its code and has the encoded password "pw", which
            // the duplicate-name and unchanged-password checks depend on.
            new ClsCN().RunProc("insert into Gy_Czygl (Czybm,Czymc,Czmm) values (@p0,@p1,@p2)", new SqlParameter("@p0", sCzybm),
                new SqlParameter("@p1", "名" + sCzybm), new SqlParameter("@p2", ClsPub.StrToPsd("pw")));
            // sSet is a raw SQL set-list appended to the statement, and an empty string skips the
            // update.
            if (sSet != "") new ClsCN().RunProc("update Gy_Czygl set " + sSet + " where Czybm=@p0", new SqlParameter("@p0", sCzybm));
            // Each extra argument is a group id assigned to the user.
            foreach (object o in a) Insert("System_UserGroupInfo", o, sCzybm);
        }

        private Xt_UserNew Open(ClsPub.Enum_InputMode mode, string sCzybm)
        {
            frm = new Xt_UserNew();
            frm.InputMode = mode;
            frm.Czybm = sCzybm;
            frm.Show();
            // Pumps pending messages so the form's startup work, and any box it raises, is handled
            // before the test reads controls.
            Application.DoEvents();
            return frm;
        }

        private string Text(string sName) { return Get<Control>(frm, sName).Text; }

        private void Type(string sName, string sText) { Get<Control>(frm, sName).Text = sText; }

        private void Pick(string sButton, string sNumber)
        {
            // The button's parent is cast to TabPage, so this only works for buttons placed
            // directly on a page of tabControl1.
            Get<TabControl>(frm, "tabControl1").SelectedTab = (TabPage)Get<Button>(frm, sButton).Parent;
            Application.DoEvents();
            Drive(() => Click(frm, sButton), Choose(sNumber));
        }

        private string Items(string sList)
        {
            return string.Join(",", Get<ListBox>(frm, sList).Items.Cast<object>().Select(o => o.ToString()).Where(x => x.EndsWith(s)));
        }

        private void Select(string sList, string sItem)
        {
            ListBox lb = Get<ListBox>(frm, sList);
            // An item that is not in the list gives IndexOf -1, which clears the selection.
            lb.SelectedIndex = lb.Items.IndexOf(sItem);
        }

        private void Save(string sResult)
        {
            Click(frm, "cmdOK");
            // When a refusal comes as a message box instead, lblError is expected to be empty.
            Assert.Equal(sResult, Text("lblError"));
        }

        private static DataRow Stored(string sCzybm)
        {
            DataTable dt = new ClsCN().RunProcReturn("select * from Gy_Czygl where Czybm=@p0", "t", ref ClsPub.sExeReturnInfo, new SqlParameter("@p0", sCzybm)).Tables[0];
            // Null means no such user, which the refusal test uses to prove nothing was saved.
            return dt.Rows.Count == 0 ? null : dt.Rows[0];
        }

        private static string StoredRoles(string sCzybm)
        {
            // Ordering by GroupId makes the joined string comparable to a fixed expectation.
            return string.Join(",", new ClsCN().RunProcReturn("select GroupId from System_UserGroupInfo where UserId=@p0 order by GroupId", "t",
                ref ClsPub.sExeReturnInfo, new SqlParameter("@p0", sCzybm)).Tables[0].Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        }

        [Fact]
        public void AddSavesUserWithRolesAndErpLinks()
        {
            Roles("r1", "r2");
            Open(ClsPub.Enum_InputMode.in_Increased, null);
            Assert.Equal("总部USR", Text("cmbHOrgID"));
            // In add mode every role starts unassigned in LbNo.
            Assert.Equal((iGroup + 1) + "-r1" + s + "," + (iGroup + 2) + "-r2" + s, Items("LbNo"));
            Type("txtCzybm", s);
            Type("txtCzymc", "名" + s);
            Type("txtCzymm", "pw1");
            Type("txtCzyyz", "pw1");
            Select("LbNo", (iGroup + 2) + "-r2" + s);
            Click(frm, "cmdLeft");
            Pick("cmdHEmpID", "USRE1");
            Pick("cmdHK3UserID", "USRK1");
            Pick("cmdHKeeperID", "USRE2");
            Pick("cmdHSecManagerID", "USRE1");
            Pick("cmdHSellManID", "USRE2");
            Pick("cmdHDeptID", "USRD1");
            Pick("cmdHWhID", "USRW1");
            Pick("cmdHSCWH", "USRW2");
            Pick("cmdHSupID", "USRS1");
            Type("txtHCloudUserName", "云" + s);
            Save("* 新增成功！");

            DataRow r = Stored(s);
            Assert.Equal(ClsPub.StrToPsd("pw1"), r["Czmm"]);
            // HSecManagerID repeats HEmpID's 97011, and HUSEORGID comes from the organisation in
            // cmbHOrgID, not from a picker.
            Assert.Equal("97011,97021,97012,97011,97012,97031,97041,97042,97051,97001", string.Join(",",
                new[] { "HEmpID", "HK3UserID", "HKeeperID", "HSecManagerID", "HSellManID", "HDeptID", "HWhID", "HSCWHID", "HSupID", "HUSEORGID" }.Select(c => r[c].ToString())));
            // HUserType is stored though the test never sets it, so the form supplies that value
            // by default.
            Assert.Equal("李四USR|张三USR|仓储部USR|原料仓USR|成品仓USR|五金厂USR|内部账号|云" + s, string.Join("|",
                new[] { "HKeeper", "HSecManager", "HDept", "HWHName", "HSCWHName", "HSupName", "HUserType", "HCloudUserName" }.Select(c => r[c].ToString())));
            Assert.Equal((iGroup + 2).ToString(), StoredRoles(s));
            // ready for the next user
            Assert.Equal("", Text("txtCzybm") + Text("txtHEmpID") + Items("LbYes"));
            // After a successful add, the form clears itself and refills LbNo for the next user.
            Assert.Equal((iGroup + 1) + "-r1" + s + "," + (iGroup + 2) + "-r2" + s, Items("LbNo"));
            Assert.Empty(lMsg);
        }

        [Fact]
        public void AddRefusesEmptyCodeOrNameMismatchedPasswordDuplicatesAndNoOrganisation()
        {
            // This one existing user serves as both the duplicate code s and the duplicate name
            // "名"+s.
            User(s, "");
            Open(ClsPub.Enum_InputMode.in_Increased, null);
            Type("txtCzymc", "新" + s);
            Save("* 编码不能为空！");
            Type("txtCzybm", s + "n");
            // A name of only a space counts as empty.
            Type("txtCzymc", " ");
            Save("* 用户名不能为空！");
            Type("txtCzymc", "新" + s);
            Type("txtCzymm", "a");
            Type("txtCzyyz", "b");
            Save("* 密码验证错误！");
            Type("txtCzyyz", "a");
            Type("txtCzybm", s);
            Save("* 编码重复！");
            Type("txtCzybm", s + "n");
            Type("txtCzymc", "名" + s);
            Save("* 用户名重复！");
            Type("txtCzymc", "新" + s);
            Get<ComboBox>(frm, "cmbHOrgID").SelectedIndex = -1;
            // With no organisation selected, the refusal comes as a message box rather than
            // lblError.
            Save("");
            Assert.Equal("选择组织有错误！", lMsg.Single());
            Assert.Null(Stored(s + "n"));
        }

        [Fact]
        public void EqualWarehousesAreRefusedAndEmptyOnesAreNot()
        {
            Open(ClsPub.Enum_InputMode.in_Increased, null);
            Pick("cmdHWhID", "none");
            Pick("cmdHSCWH", "none");
            Assert.Empty(lMsg);
            Pick("cmdHWhID", "USRW1");
            // The second pick of the same warehouse is refused, leaving txtHSCWH empty.
            Pick("cmdHSCWH", "USRW1");
            Assert.Equal("调入仓库不能与对应仓库相同！", lMsg.Last());
            Assert.Equal("原料仓USR|", Text("txtHWhID") + "|" + Text("txtHSCWH"));
            Pick("cmdHSCWH", "USRW2");
            Pick("cmdHWhID", "USRW2");
            Assert.Equal("对应仓库不能与调入仓库相同！", lMsg.Last());
            Assert.Equal("|成品仓USR", Text("txtHWhID") + "|" + Text("txtHSCWH"));
        }

        [Fact]
        public void EditShowsUserAndSavesChangesAndRoles()
        {
            Roles("r1", "r2", "r3");
            // HSupID 97099 matches no seeded supplier, so txtHSupID shows empty and the save
            // stores 0; HSCWHID is left unset and also shows empty.
            User(s, "HEmpID=97011,HK3UserID=97021,HDeptID=97031,HWhID=97041,HSupID=97099,HUSEORGID=97001,HUserType='供应商账号'", iGroup + 1, iGroup + 2);
            Open(ClsPub.Enum_InputMode.Modify, s);
            Assert.Equal("名" + s + "|张三USR|K3管理员USR|仓储部USR|原料仓USR|||总部USR|供应商账号", string.Join("|",
                new[] { "txtCzymc", "txtHEmpID", "txtHK3UserID", "txtHDeptID", "txtHWhID", "txtHSCWH", "txtHSupID", "cmbHOrgID", "cmbHUserType" }.Select(Text)));
            // In modify mode the code cannot be edited.
            Assert.True(Get<TextBox>(frm, "txtCzybm").ReadOnly);
            Assert.Equal((iGroup + 1) + "-r1" + s + "," + (iGroup + 2) + "-r2" + s, Items("LbYes"));
            Assert.Equal((iGroup + 3) + "-r3" + s, Items("LbNo"));

            Type("txtCzymc", "改" + s);
            Pick("cmdHSCWH", "USRW2");
            Select("LbYes", (iGroup + 1) + "-r1" + s);
            Click(frm, "cmdRight");
            Select("LbNo", (iGroup + 3) + "-r3" + s);
            Click(frm, "cmdLeft");
            Save("* 修改成功！");
            DataRow r = Stored(s);
            // Czmm still holds the seeded "pw", so saving the user leaves the password alone.
            Assert.Equal("改" + s + "|97011|97042|成品仓USR|0|" + ClsPub.StrToPsd("pw"), string.Join("|",
                new[] { "Czymc", "HEmpID", "HSCWHID", "HSCWHName", "HSupID", "Czmm" }.Select(c => r[c].ToString())));
            // Roles end as r2, which was kept, and r3, which was added, with r1 removed.
            Assert.Equal((iGroup + 2) + "," + (iGroup + 3), StoredRoles(s));
        }

        [Fact]
        public void RolesMoveBetweenListsAndAreFoundByText()
        {
            Roles("x1", "x2", "y");
            Open(ClsPub.Enum_InputMode.in_Increased, null);
            string sAll = (iGroup + 1) + "-x1" + s + "," + (iGroup + 2) + "-x2" + s + "," + (iGroup + 3) + "-y" + s;
            Click(frm, "cmdAllLeft");
            Assert.Equal(sAll, Items("LbYes"));
            Assert.Equal("", Items("LbNo"));
            Click(frm, "cmdAllRight");
            Assert.Equal(sAll, Items("LbNo"));

            ListBox lb = Get<ListBox>(frm, "LbNo");
            Type("txtHGroup", "x");
            string sFound = "";
            // Each click moves to the next match: "x" finds x1, then x2, then wraps back to x1.
            for (int j = 0; j < 3; j++)
            {
                Click(frm, "cmdHGroup");
                sFound += lb.SelectedItem + ";";
            }
            Assert.Equal((iGroup + 1) + "-x1" + s + ";" + (iGroup + 2) + "-x2" + s + ";" + (iGroup + 1) + "-x1" + s + ";", sFound);
            Type("txtHGroup", "无" + s);
            Click(frm, "cmdHGroup");
            // Single also proves that the earlier searches raised no message.
            Assert.Equal("未找到！！", lMsg.Single());
        }

        [Fact]
        public void ChangePasswordStoresItAndRefusesMismatch()
        {
            User(s, "");
            Open(ClsPub.Enum_InputMode.Modify, s);
            // BeginInvoke defers the handler until the dialog is running, so the clicks go through
            // its loop: the mismatched confirmation is refused first, then the matching one is
            // saved.
            fDialog = f => f.BeginInvoke((Action)delegate
            {
                Get<TextBox>(f, "txtCzymm").Text = "新" + s;
                Get<TextBox>(f, "txtCzyyz").Text = "旧";
                Click(f, "cmdOK");
                Get<TextBox>(f, "txtCzyyz").Text = "新" + s;
                Click(f, "cmdOK");
            });
            Click(frm, "cmdPassWord");
            // The assertions run once Click on cmdPassWord returns, after both attempts in the
            // dialog.
            Assert.Equal("密码验证错误！,修改密码成功！", string.Join(",", lMsg));
            Assert.Equal(ClsPub.StrToPsd("新" + s), Stored(s)["Czmm"]);
        }
    }
}

/*
 * Tests the board playlist screen by storing rows for this workstation's address and for a unique
 * other address, opening the screen, typing into grid cells, clicking its buttons and reading the
 * table back. A timer started per test instance answers message boxes every 50 ms, keeping their
 * texts in lMsg, which most tests expect to stay empty. The play tests hook the screen's private
 * timer to count ticks and log each new board form with the screen's current number at that
 * moment. Dispose closes the screen and any board forms still open, then stops the answering
 * timer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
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
    /// The display-board playlist screen driven as a user drives it (under Xvfb), against the SQL Server stand-in.
    /// Its timer is set to 100 ms so a board time of 0 plays one tick and 60 plays three. Message boxes are answered
    /// with OK and their texts kept.
    /// </summary>
    public class KBKanbanPlaySetTests : IDisposable
    {
        /// <summary>
        /// Differs per instance because the tick count changes, so its rows never mix with this
        /// workstation's list.
        /// </summary>
        private readonly string sOtherIP = "T" + DateTime.Now.Ticks;
        private readonly List<string> lMsg = new List<string>();
        /// <summary>
        /// A WinForms timer ticks on the UI thread and only while messages are pumped, such as
        /// inside a modal message box, Pump or Application.DoEvents.
        /// </summary>
        private readonly System.Windows.Forms.Timer oTimer = new System.Windows.Forms.Timer();

        public KBKanbanPlaySetTests()
        {
            oTimer.Interval = 50;
            // OpenForms is copied to a list first because answering a box closes it and would
            // change the collection during the loop.
            oTimer.Tick += delegate { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) Answer(f, lMsg); };
            oTimer.Start();
        }

        public void Dispose()
        {
            // Only the screen and the two board types the playlists here use are closed, again
            // from a copied list.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is KB_KanbanPlaySet || f is Xt_AccountPeriod || f is Frm_SQLInfo).ToList())
                f.Close();
            oTimer.Stop();
        }

        // Stores a playlist (HSNO, board, time, ...) for an address directly, as an earlier save would have.
        private static void Store(string sIP, params object[] a)
        {
            ClsCN oCn = new ClsCN();
            // Deleting first makes the address hold exactly the given rows; with no arguments it
            // ends up with none.
            oCn.RunProc("delete from KB_KanbanPlaySet where HIPAddr=@HIPAddr", new SqlParameter("@HIPAddr", sIP));
            // Arguments come in triples of number, board name and time; Store(ip, 3, "2", 60, 1,
            // "1", 30) writes two rows.
            for (int i = 0; i < a.Length; i += 3)
                oCn.RunProc("insert into KB_KanbanPlaySet (HSNO,HIPAddr,HKanBanName,HDisplayTimes,HRelTimes) values (@HSNO,@HIPAddr,@HKanBanName,@HDisplayTimes,@HRelTimes)",
                    new SqlParameter("@HSNO", a[i]), new SqlParameter("@HIPAddr", sIP), new SqlParameter("@HKanBanName", a[i + 1]),
                    new SqlParameter("@HDisplayTimes", a[i + 2]), new SqlParameter("@HRelTimes", (int)a[i + 2] / 30));
        }

        private static string Stored(string sIP)
        {
            DataTable dt = new ClsCN().RunProcReturn("select * from KB_KanbanPlaySet where HIPAddr=@HIPAddr order by HSNO", "t", ref ClsPub.sExeReturnInfo,
                new SqlParameter("@HIPAddr", sIP)).Tables[0];
            // One row per entry as number,board,time,reltime joined by semicolons, in HSNO order.
            return string.Join(";", dt.Rows.Cast<DataRow>().Select(r => r["HSNO"] + "," + r["HKanBanName"] + "," + r["HDisplayTimes"] + "," + r["HRelTimes"]));
        }

        private static KB_KanbanPlaySet Open()
        {
            KB_KanbanPlaySet frm = new KB_KanbanPlaySet();
            frm.Show();
            Application.DoEvents();
            // Set after the form is shown and events pumped, so the shorter interval is in place
            // before Play starts the timer.
            Get<System.Windows.Forms.Timer>(frm, "timer1").Interval = 100;
            return frm;
        }

        private static DataGridView Grid(Form frm) { return Get<DataGridView>(frm, "grdMain"); }

        private static string Rows(Form frm, int iCount)
        {
            // Column 0 is hidden, so columns 1 to 3 are read; empty cells give empty text and a
            // blank row reads ",,".
            return string.Join(";", Grid(frm).Rows.Cast<DataGridViewRow>().Take(iCount).Select(r => r.Cells[1].Value + "," + r.Cells[2].Value + "," + r.Cells[3].Value));
        }

        // Types a cell as a user does: makes it current, edits it and leaves it.
        private static void Type(Form frm, int iRow, int iCol, string s)
        {
            DataGridView grd = Grid(frm);
            grd.CurrentCell = grd.Rows[iRow].Cells[iCol];
            // BeginEdit must succeed or EditingControl would be null; the assert makes a read-only
            // cell fail at this point.
            Assert.True(grd.BeginEdit(true));
            grd.EditingControl.Text = s;
            // EndEdit commits the typed text into the cell value as leaving the cell would.
            grd.EndEdit();
        }

        /// <summary>
        /// The board on show is kept in the screen's private field frm.
        /// </summary>
        private static Form Board(Form frm) { return Get<Form>(frm, "frm"); }

        [Fact]
        public void OpenShowsThisWorkstationsListInHSNOOrder()
        {
            // Stored with number 3 before number 1, so the grid order shows the screen sorts; the
            // other address's row must not appear.
            Store(ClsPub.IPAddress, 3, "2", 60, 1, "1", 30);
            Store(sOtherIP, 1, "3", 0);
            KB_KanbanPlaySet frm = Open();
            // Two stored rows and then the empty new row.
            Assert.Equal("1,1,30;3,2,60;,,", Rows(frm, 3));
            Assert.Equal("看板名称", Grid(frm).Columns[2].HeaderText);
            Assert.False(Grid(frm).Columns[0].Visible);
            Assert.Empty(lMsg);
        }

        [Fact]
        public void EditedRowsAreRenumberedByPosition()
        {
            Store(ClsPub.IPAddress);
            KB_KanbanPlaySet frm = Open();
            Type(frm, 0, 2, "1");
            Type(frm, 2, 2, "2");
            Type(frm, 3, 2, "3");
            Type(frm, 3, 3, "30");
            // Only rows with a board get numbers, by position: rows 0, 2 and 3 become 1, 3 and 4,
            // and blank row 1 gets none.
            Click(frm, "cmdDisNo");
            Assert.Equal("1,1,;,,;3,2,;4,3,30;,,", Rows(frm, 5));
        }

        [Fact]
        public void SaveReplacesThisWorkstationsList()
        {
            Store(ClsPub.IPAddress, 1, "1", 0, 2, "2", 0, 3, "3", 0);
            Store(sOtherIP, 1, "3", 0);
            KB_KanbanPlaySet frm = Open();
            Type(frm, 0, 2, "");
            Type(frm, 1, 3, "95");
            Click(frm, "cmdSave");
            // The row whose board was cleared is not saved, the others are stored as 2 and 3, and
            // 95 is stored with HRelTimes 3; the other address keeps its row.
            Assert.Equal("2,2,95,3;3,3,0,0", Stored(ClsPub.IPAddress));
            Assert.Equal("1,3,0,0", Stored(sOtherIP));
            DataTable dt = new ClsCN().RunProcReturn("select HMaker,HMouldName,HMakeDate from KB_KanbanPlaySet where HIPAddr='" + ClsPub.IPAddress + "'", "t").Tables[0];
            Assert.Equal(ClsPub.CurUserName, dt.Rows[0]["HMaker"]);
            Assert.Equal("", dt.Rows[0]["HMouldName"]);
            Assert.NotEqual(DBNull.Value, dt.Rows[0]["HMakeDate"]);
            Assert.Empty(lMsg);
        }

        [Fact]
        public void PlayShowsBoardsInHSNOOrderEachForItsTimeAndWraps()
        {
            Store(ClsPub.IPAddress);
            KB_KanbanPlaySet frm = Open();
            Type(frm, 0, 2, "1");
            Type(frm, 0, 3, "60");
            Type(frm, 2, 2, "2");
            Type(frm, 3, 2, "3");
            Click(frm, "cmdSave");
            List<string> lShown = new List<string>();
            List<Form> lBoards = new List<Form>();
            // fLog logs a board only the first time that form object is seen, tagged with the tick
            // count and the screen's current number.
            int iTicks = 0;
            Action fLog = delegate
            {
                Form b = Board(frm);
                if (!lBoards.Contains(b))
                {
                    lBoards.Add(b);
                    lShown.Add(iTicks + ":" + frm.HCurNo + ":" + b.GetType().Name);
                }
            };
            Get<System.Windows.Forms.Timer>(frm, "timer1").Tick += delegate { iTicks++; fLog(); };
            Get<Button>(frm, "cmdPlay").PerformClick();
            // Logs straight after Play so the board shown before any tick is recorded at tick 0.
            fLog();
            Assert.False(Get<TabControl>(frm, "tabControl1").Visible);
            Pump(() => iTicks >= 6);
            // Rows 0, 2 and 3 get numbers 1, 3 and 4; board 1 with time 60 lasts ticks 0 to 2,
            // number 3 shows at tick 3, number 4 at tick 4, and tick 5 wraps to number 1.
            Assert.Equal(new[] { "0:1:Xt_AccountPeriod", "3:3:Frm_SQLInfo", "4:4:Frm_SQLInfo", "5:1:Xt_AccountPeriod" }, lShown);
            // Each board is disposed when the next is shown, so only the fourth is still visible.
            Assert.True(lBoards.Take(3).All(o => o.IsDisposed));
            Assert.True(lBoards[3].Visible);
            Assert.Empty(lMsg);
        }

        [Fact]
        public void PlayWithNoListSaysSoAndDoesNotStart()
        {
            Store(ClsPub.IPAddress);
            KB_KanbanPlaySet frm = Open();
            Click(frm, "cmdPlay");
            // Waits until the answering timer has taken the box's text.
            Pump(() => lMsg.Count > 0);
            Assert.Equal(new[] { "总看板数量小于当前看板编号!" }, lMsg);
            Assert.False(Get<System.Windows.Forms.Timer>(frm, "timer1").Enabled);
            Assert.True(Get<Button>(frm, "cmdPlay").Enabled);
        }

        [Fact]
        public void PauseKeepsTheBoardAndPlayStartsAgainFromTheFirst()
        {
            // Number 1 shows board "2" for time 0, number 2 shows board "1" for time 60.
            Store(ClsPub.IPAddress, 1, "2", 0, 2, "1", 60);
            KB_KanbanPlaySet frm = Open();
            Click(frm, "cmdPlay");
            Pump(() => frm.HCurNo == 2);
            Click(frm, "cmdPause");
            Form b = Board(frm);
            Assert.IsType<Xt_AccountPeriod>(b);
            // 400 ms spans four timer intervals, enough for a running timer to have changed the
            // board.
            DateTime t = DateTime.Now.AddMilliseconds(400);
            Pump(() => DateTime.Now > t);
            Assert.Same(b, Board(frm));
            Assert.False(b.IsDisposed);
            Assert.True(Get<TabControl>(frm, "tabControl1").Visible);
            Assert.False(Get<Button>(frm, "cmdPause").Enabled);
            // Play starts again from number 1, disposing the paused board.
            Click(frm, "cmdPlay");
            Assert.Equal(1, frm.HCurNo);
            Assert.IsType<Frm_SQLInfo>(Board(frm));
            Assert.True(b.IsDisposed);
        }

        [Fact]
        public void ExitSavesTheColumnLayout()
        {
            Store(ClsPub.IPAddress);
            KB_KanbanPlaySet frm = Open();
            Grid(frm).Columns[2].Width = 234;
            // Cancel closes the screen and keeps the layout, so a newly opened screen shows width
            // 234.
            Click(frm, "cmdCancel");
            Assert.True(frm.IsDisposed);
            Assert.Equal(234, Grid(Open()).Columns[2].Width);
        }
    }
}

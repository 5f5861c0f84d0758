using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Pub_Control;

namespace Tests
{
    /// <summary>
    /// Drives the picker dialogs as a user (under Xvfb there is no window manager, so keys go through the grid's
    /// PreProcessMessage) and inserts the rows the picker tests list.
    /// </summary>
    internal static class PickerDriver
    {
        internal static void Insert(string sTable, params object[] aValues)
        {
            using (SqlConnection oConn = new SqlConnection(new SQLHelper.ClsCN().sConnectionString))
            {
                SqlCommand oCmd = new SqlCommand("", oConn);
                string sValues = "";
                for (int j = 0; j < aValues.Length; j++)
                {
                    sValues += (j == 0 ? "@p" : ",@p") + j;
                    oCmd.Parameters.AddWithValue("@p" + j, aValues[j]);
                }
                oCmd.CommandText = "insert into " + sTable + " values (" + sValues + ")";
                oConn.Open();
                oCmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs a picker call while a timer waits for its dialog and hands it to the user action;
        /// returns the rows the dialog listed (null when no dialog opened) and where it stood.
        /// </summary>
        internal static DataTable Drive(Action call, Action<Frm_BaseSelect> user, out Point oAt)
        {
            DataTable dtShown = null;
            Point oSeen = Point.Empty;
            Timer oTimer = new Timer();
            oTimer.Interval = 100;
            oTimer.Tick += delegate
            {
                foreach (Form oForm in Application.OpenForms)
                {
                    Frm_BaseSelect oFrm = oForm as Frm_BaseSelect;
                    if (oFrm != null && oFrm.Visible)
                    {
                        oTimer.Stop();
                        dtShown = (DataTable)oFrm.grdMain.DataSource;
                        oSeen = oFrm.Location;
                        user(oFrm);
                        return;
                    }
                }
            };
            oTimer.Start();
            call();
            oTimer.Dispose();
            oAt = oSeen;
            return dtShown;
        }

        internal static DataTable Drive(Action call, Action<Frm_BaseSelect> user)
        {
            Point oAt;
            return Drive(call, user, out oAt);
        }

        /// <summary>
        /// The user selects the row with this code and presses OK (or Enter); Esc when it is not listed.
        /// </summary>
        internal static Action<Frm_BaseSelect> Choose(string sNumber, bool bEnter = false)
        {
            return delegate(Frm_BaseSelect oFrm)
            {
                foreach (DataGridViewRow oRow in oFrm.grdMain.Rows)
                {
                    if (Convert.ToString(oRow.Cells["HNumber"].Value) == sNumber)
                    {
                        oFrm.grdMain.CurrentCell = oRow.Cells["HNumber"];
                        if (bEnter)
                        {
                            Press(oFrm, Keys.Enter);
                        }
                        else
                        {
                            oFrm.cmdOK.PerformClick();
                        }
                        return;
                    }
                }
                Press(oFrm, Keys.Escape);
            };
        }

        internal static void Press(Frm_BaseSelect oFrm, Keys key)
        {
            oFrm.grdMain.Focus();
            Message oMsg = Message.Create(oFrm.grdMain.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
            oFrm.grdMain.PreProcessMessage(ref oMsg);
        }

        internal static DataGridView Grid(int iCols)
        {
            DataGridView grd = new DataGridView();
            grd.AllowUserToAddRows = false;
            for (int j = 0; j < iCols; j++)
            {
                grd.Columns.Add("C" + j, "C" + j);
            }
            grd.Rows.Add(2);
            return grd;
        }
    }
}

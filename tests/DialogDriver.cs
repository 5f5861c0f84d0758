using System;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Drives a modal dialog as a user would: a timer started before the call finds the open dialog and hands it
    /// to the user action. There is no window manager under Xvfb, so keys go through the grid's PreProcessMessage.
    /// </summary>
    static class DialogDriver
    {
        public static void Drive<T>(Action call, Action<T> user) where T : Form
        {
            Timer oTimer = new Timer();
            oTimer.Interval = 100;
            oTimer.Tick += delegate
            {
                foreach (Form oForm in Application.OpenForms)
                {
                    T oFrm = oForm as T;
                    if (oFrm != null && oFrm.Visible)
                    {
                        oTimer.Stop();
                        user(oFrm);
                        return;
                    }
                }
            };
            oTimer.Start();
            call();
            oTimer.Dispose();
        }

        public static void Press(DataGridView grd, Keys key)
        {
            grd.Focus();
            Message oMsg = Message.Create(grd.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
            grd.PreProcessMessage(ref oMsg);
        }
    }
}

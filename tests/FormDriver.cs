using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Drives screens as a user (under Xvfb): reads their private controls, presses their buttons, pumps their events
    /// and answers message boxes with OK.
    /// </summary>
    internal static class FormDriver
    {
        internal const BindingFlags Priv = BindingFlags.NonPublic | BindingFlags.Instance;

        internal static T Get<T>(object o, string sName)
        {
            return (T)o.GetType().GetField(sName, Priv).GetValue(o);
        }

        internal static void Pump(Func<bool> fDone)
        {
            DateTime t = DateTime.Now.AddSeconds(10);
            while (!fDone() && DateTime.Now < t) { Application.DoEvents(); Thread.Sleep(10); }
            Application.DoEvents();
        }

        internal static void Click(Form frm, string sName)
        {
            object o = Get<object>(frm, sName);
            if (o is ToolStripItem) ((ToolStripItem)o).PerformClick(); else ((Button)o).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// When f is a message box: keeps its text, presses its OK and returns true.
        /// </summary>
        internal static bool Answer(Form f, List<string> lMsg)
        {
            if (f.GetType().Name != "MessageBoxForm")
            {
                return false;
            }
            lMsg.Add((string)f.GetType().GetField("msgbox_text", Priv).GetValue(f));
            foreach (Control c in f.Controls)
            {
                if (c is Button && c.Text == "OK") { ((Button)c).PerformClick(); break; }
            }
            return true;
        }
    }
}

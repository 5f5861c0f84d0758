/*
 * Reuses the selection window as a borderless 420×220 popup placed at screen point (x,y), kept off
 * the taskbar, with the button panel hidden so only the keyboard and double-click choose.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Pub_Control
{
    /// <summary>
    /// 下拉选择框：无边框的列表，左上角在屏幕点 (x,y)；回车或双击选中当前行，Esc 放弃
    /// </summary>
    public class Frm_BaseDownSelect : Frm_BaseSelect
    {
        public Frm_BaseDownSelect(DataTable dt, int x, int y)
            : base("", dt)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            Location = new Point(x, y);
            Size = new Size(420, 220);
            ShowInTaskbar = false;
            pnlButton.Visible = false;
        }
    }
}

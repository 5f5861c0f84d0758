/*
 * Builds in code a window that shows the current period as the server date's year and month. For
 * example, month 3 displays as "第3期" after the year. The values are read once in the constructor
 * and not refreshed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Pub_Class;

namespace BLL
{
    /// <summary>
    /// 看板：会计期间(按服务器日期的年、月)
    /// </summary>
    public class Xt_AccountPeriod : Form
    {
        private Label lblTitle = new Label();
        private Label lblPeriod = new Label();

        public Xt_AccountPeriod()
        {
            Text = "会计期间";
            ClientSize = new Size(640, 300);
            StartPosition = FormStartPosition.CenterScreen;
            lblTitle.Name = "lblTitle";
            lblTitle.Text = "会计期间";
            lblTitle.Font = new Font("宋体", 24F, FontStyle.Bold);
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            lblTitle.SetBounds(0, 30, 640, 60);
            // Convert.ToDateTime must be able to convert GetServerDate's result, or the
            // constructor throws and the form is not built.
            DateTime dNow = Convert.ToDateTime(ClsPub.GetServerDate(0));
            lblPeriod.Name = "lblPeriod";
            // The year and month come straight from the date, and no other period calendar is
            // applied.
            lblPeriod.Text = dNow.Year + "年 第" + dNow.Month + "期";
            lblPeriod.Font = new Font("宋体", 36F, FontStyle.Bold);
            lblPeriod.TextAlign = ContentAlignment.MiddleCenter;
            lblPeriod.SetBounds(0, 120, 640, 100);
            Controls.AddRange(new Control[] { lblTitle, lblPeriod });
        }
    }
}

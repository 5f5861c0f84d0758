/*
 * Builds in code a fixed-size window that shows the server and database read from ClsCN's
 * connection string, plus the server date from ClsPub.GetServerDate(0). All values are read once
 * in the constructor, so the display does not refresh while the form stays open.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Pub_Class;
using SQLHelper;

namespace BLL
{
    /// <summary>
    /// 看板：数据库信息(服务器、数据库、服务器时间)
    /// </summary>
    public class Frm_SQLInfo : Form
    {
        private Label lblTitle = new Label();
        private Label lblInfo = new Label();

        public Frm_SQLInfo()
        {
            Text = "数据库信息";
            ClientSize = new Size(640, 300);
            StartPosition = FormStartPosition.CenterScreen;
            lblTitle.Name = "lblTitle";
            lblTitle.Text = "数据库信息";
            lblTitle.Font = new Font("宋体", 24F, FontStyle.Bold);
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            lblTitle.SetBounds(0, 30, 640, 60);
            // The connection string is only parsed here, without connecting. DataSource and
            // InitialCatalog feed the text below.
            SqlConnectionStringBuilder oCnStr = new SqlConnectionStringBuilder(new ClsCN().sConnectionString);
            lblInfo.Name = "lblInfo";
            lblInfo.Text = "服务器：" + oCnStr.DataSource + "\n数据库：" + oCnStr.InitialCatalog + "\n服务器时间：" + ClsPub.GetServerDate(0);
            lblInfo.Font = new Font("宋体", 16F);
            lblInfo.SetBounds(60, 110, 560, 170);
            Controls.AddRange(new Control[] { lblTitle, lblInfo });
        }
    }
}

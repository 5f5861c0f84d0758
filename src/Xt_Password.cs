/*
 * Password dialog built in code. The caller sets Czybm, the user types the new password twice, and
 * OK writes its ClsPub.StrToPsd form to Gy_Czygl.Czmm for that user. The dialog closes on a
 * reported success or on Cancel. A mismatch or a database error leaves it open for another try.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using SQLHelper;
using Pub_Class;

namespace BLL
{
    /// <summary>
    /// 修改密码：给编码为 Czybm 的用户设新密码(两次输入相同)，存其存储形式(ClsPub.StrToPsd)
    /// </summary>
    public class Xt_Password : Form
    {
        public string Czybm;
        private TextBox txtCzymm = new TextBox();
        private TextBox txtCzyyz = new TextBox();
        private Button cmdOK = new Button();
        private Button cmdCancel = new Button();

        public Xt_Password()
        {
            Text = "修改密码";
            ClientSize = new System.Drawing.Size(260, 120);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            Label label1 = new Label();
            label1.Text = "新密码";
            label1.SetBounds(12, 17, 60, 14);
            Label label2 = new Label();
            label2.Text = "确认密码";
            label2.SetBounds(12, 47, 60, 14);
            txtCzymm.Name = "txtCzymm";
            txtCzymm.PasswordChar = '*';
            txtCzymm.SetBounds(80, 14, 165, 21);
            txtCzyyz.Name = "txtCzyyz";
            txtCzyyz.PasswordChar = '*';
            txtCzyyz.SetBounds(80, 44, 165, 21);
            cmdOK.Name = "cmdOK";
            cmdOK.Text = "确定";
            cmdOK.SetBounds(80, 82, 75, 26);
            cmdOK.Click += new EventHandler(cmdOK_Click);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Text = "取消";
            cmdCancel.SetBounds(170, 82, 75, 26);
            cmdCancel.Click += new EventHandler(cmdCancel_Click);
            Controls.AddRange(new Control[] { label1, label2, txtCzymm, txtCzyyz, cmdOK, cmdCancel });
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Both texts are trimmed for this comparison. On a mismatch nothing is written and the
            // form stays open.
            if (txtCzymm.Text.Trim() != txtCzyyz.Text.Trim())
            {
                MessageBox.Show("密码验证错误！", "提示");
                return;
            }
            try
            {
                // Only the StrToPsd form of the text is stored, matched by user code through
                // parameters.
                new ClsCN().RunProc("update Gy_Czygl set Czmm=@Czmm where Czybm=@Czybm",
                    new SqlParameter("@Czmm", ClsPub.StrToPsd(txtCzymm.Text)), new SqlParameter("@Czybm", ClsPub.isStrNull(Czybm)));
            }
            catch (Exception ex)
            {
                // The exception text is shown and the form stays open so the user can retry.
                MessageBox.Show("修改密码失败！" + ex.Message, "提示");
                return;
            }
            MessageBox.Show("修改密码成功！", "提示");
            Close();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

/*
 * Lets a workstation set and play a looping list of display boards, stored in KB_KanbanPlaySet
 * rows keyed by this machine's IP address. The grid is filled from those rows on load. Saving
 * renumbers the grid and then replaces every row for the IP. Play counts the stored rows and
 * starts a timer. Each tick either counts up, or opens the next board by HSNO order after closing
 * the previous one, and wraps back to the lowest HSNO after the highest.
 */
using System;
using System.Data;
using Pub_Class;
using System.Windows.Forms;
using SQLHelper;
using DBUtility;

namespace BLL
{
    public class KB_KanbanPlaySet : System.Windows.Forms.Form
    {
        /// <summary>
        /// HSNO of the board now shown; Display picks the next row whose HSNO is greater than this.
        /// </summary>
        public long HCurNo=1;
        /// <summary>
        /// Tick count the current board stays for, taken from its HRelTimes.
        /// </summary>
        public long HCurSumTimes;
        /// <summary>
        /// Ticks counted so far for the current board; Display resets it to 0.
        /// </summary>
        public long HCurTimes;
        public string HCurKanbanName="";

        /// <summary>
        /// Column indexes of grdMain; column 0 is hidden.
        /// </summary>
        public const short HItemIDCol = 0;//存放看板ID，不显示
        public const short HSnoCol = 1;//序号
        public const short HKanBanNameCol = 2;//看板名称
        public const short HDisplayTimesCol = 3;//播放时间
        /// <summary>
        /// Highest stored HSNO for this IP, set by GetKanbanSet and used by Display to wrap.
        /// </summary>
        public long HSumNo;
        /// <summary>
        /// The one board form currently open, or null when none is shown.
        /// </summary>
        System.Windows.Forms.Form frm;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridView grdMain;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdPause;
        private System.Windows.Forms.Button cmdPlay;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cmdDisNo;
        private System.Windows.Forms.Timer timer1;

        public KB_KanbanPlaySet()
        {
            InitializeComponent();
        }
        private void KB_KanbanPlaySet_Load( object sender, System.EventArgs e )
        {

            // The columns must exist before ShowBill writes into them.
            initGrid();
            ShowBill();
        }
        private void ShowBill()
        {
            try
            {
                ClsCN oSql = new ClsCN();
                string HIPAddr = Pub_Class.ClsPub.IPAddress;
                // Rows are selected only by this machine's IP address, in HSNO order.
                DataSet oDataSet = oSql.RunProcReturn( "select * from KB_KanbanPlaySet Where HIPAddr='" + HIPAddr + "' order by HSNO", "KB_KanbanPlaySet" );

                if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0) return;
                 
                 // Result row i is written into grid row i; initGridFst gives the grid a fixed number
                 // of rows, and a save stores no more rows than that.
                 for (int i = 0; i < oDataSet.Tables[0].Rows.Count; i++)
                 {
                     grdMain.Rows[i].Cells[HSnoCol].Value = ClsPub.isLong(oDataSet.Tables[0].Rows[i]["HSNO"]);
                     grdMain.Rows[i].Cells[HKanBanNameCol].Value = ClsPub.isStrNull(oDataSet.Tables[0].Rows[i]["HKanBanName"]);
                     grdMain.Rows[i].Cells[HDisplayTimesCol].Value = ClsPub.isLong(oDataSet.Tables[0].Rows[i]["HDisplayTimes"]);
                 }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("显示失败!" + ex.Message);
            }
        }
        private void initGrid()
        {
            this.grdMain.ColumnCount = 4;//指定列数
            // Column count is set first so the shared setup and the header and visibility lines
            // below have all four columns to act on.
            Xt_BaseBillFun.initGridFst( this.grdMain, this.Name );

            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HKanBanNameCol].HeaderText = "看板名称";
            grdMain.Columns[HDisplayTimesCol].HeaderText = "播放时间";

            grdMain.Columns[HItemIDCol].Visible = false;
            // Restores a grid layout saved under this form's name; cmdCancel_Click saves it again.
            Pub_Class.ClsPub.GetGridView( grdMain, this.Name, Pub_Class.ClsPub.AppPath );
        }
        private void cmdCancel_Click( object sender, System.EventArgs e )
        {
            // The layout is saved before closing so the next open restores it.
            ClsPub.SaveGridView( grdMain, this.Name, Pub_Class.ClsPub.AppPath );
            CloseAllKanban();
            Close();
            return;
        }



        private void cmdSave_Click( object sender, System.EventArgs e )
        {
            SaveBill();
        }
        private void SaveBill()
        {
            ClsCN oSql = new ClsCN();
            // Renumbering first makes the stored HSNO match the grid positions. For example, a
            // named row, a blank row, then a named row are stored as 1 and 3.
            DisNo();
            string HIPAddr = Pub_Class.ClsPub.IPAddress;
            // All rows for this IP are deleted before the inserts, so a save replaces the whole
            // list rather than merging into it.
            oSql.RunProc("delete from KB_KanbanPlaySet Where HIPAddr='" + HIPAddr + "'");
            for (int i = 0; i < grdMain.Rows.Count; i++)
            {

                // Rows with no board name are skipped and are not stored.
                if (ClsPub.isStrNull(grdMain.Rows[i].Cells[HKanBanNameCol].Value) != "")
                {
                    // HRelTimes is HDisplayTimes divided by 30 with integer division. For example,
                    // 95 stores 3, and anything under 30 stores 0. HMouldName is stored empty.
                    oSql.RunProc(@"insert into KB_KanbanPlaySet(HSNO,HIPAddr,HMaker,HMakeDate,HKanBanName ,HMouldName,HDisplayTimes,HRelTimes)  values( '"
                        + Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HSnoCol].Value).Replace("'", "''")
                        + "','" + Pub_Class.ClsPub.isStrNull(HIPAddr) + "','" + Pub_Class.ClsPub.isStrNull(Pub_Class.ClsPub.CurUserName).Replace("'", "''") + "',getdate(),'"
                        + Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HKanBanNameCol].Value).Replace("'", "''")
                        + "',''," + Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HDisplayTimesCol].Value).ToString() + ","
                        + (Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HDisplayTimesCol].Value)/30).ToString() + ")"
                        );
                }
            }
           

        }

        private void timer1_Tick( object sender, System.EventArgs e )
        {

            // With HRelTimes 3, Display sets HCurTimes to 0, three ticks raise it to 3, and the
            // fourth tick moves on. A board therefore stays for HRelTimes + 1 ticks.
            if (HCurSumTimes <= HCurTimes)
            {
                Display();           
            }
            else
            {
                HCurTimes++;
            }
        }
        private void Display()
        {
         
            try
            {
                ClsCN oSql = new ClsCN();          
                // Wraps after the highest HSNO. With HSNO 1, 3 and 4 and HCurNo 4, HCurNo becomes 0
                // and the query below returns the lowest HSNO.
                if (HSumNo <= HCurNo) HCurNo = 0;
                string HIPAddr=Pub_Class.ClsPub.IPAddress;
                // Takes the first row whose HSNO is above HCurNo, which also steps over gaps such
                // as 1 then 3.
                DataSet oDataSet = oSql.RunProcReturn("select top 1 HSNO,HKanBanName,HDisplayTimes,HRelTimes from KB_KanbanPlaySet Where HIPAddr='" + HIPAddr + "' and HSNO>"+HCurNo.ToString()+" order by hsno ", "KB_KanbanPlaySet");
                if (oDataSet == null)
                {
                   MessageBox.Show("读取异常!");
                    return;
                }
                else if(oDataSet.Tables[0].Rows.Count==0)
                {
                   MessageBox.Show("读取异常2!");
                   // Resetting HCurNo makes the next try start from the lowest HSNO. HCurTimes is
                   // not reset, so the next tick calls Display again.
                   HCurNo = 0;
                   return ;
                }
                // The board's dwell time and position are set before switching forms, so the timer
                // counts for the new board.
                HCurSumTimes = ClsPub.isLong(oDataSet.Tables[0].Rows[0]["HRelTimes"]);
                HCurTimes = 0;
                HCurNo = ClsPub.isLong(oDataSet.Tables[0].Rows[0]["HSNO"]);
                HCurKanbanName = ClsPub.isStrNull(oDataSet.Tables[0].Rows[0]["HKanBanName"]);
                //关闭原来的窗口
                CloseAllKanban();
                //显示新的窗口
                ShowKanbanByName(HCurKanbanName);

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("取数失败!" + ex.Message);
            }
        }
        private void CloseAllKanban()
        {
            try
            {
                // Closing and dropping the previous form keeps only one board open at a time.
                if (frm != null)
                {
                    frm.Close();
                    frm = null;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("关闭失败!" + ex.Message);
            }
        }
        private void ShowKanbanByName(string sCurKanbanName)
        {
            try
            {
                // Only the names "1", "2" and "3" open a form. Any other name shows nothing and
                // leaves frm null.
                switch (sCurKanbanName)
                {
                    case "1":
                        frm = new Xt_AccountPeriod();
                        frm.Show();
                        break;
                    case "2":
                        frm = new Frm_SQLInfo();
                        frm.Show();
                        break;
                    case "3":
                        frm = new Frm_SQLInfo();
                        frm.Show();
                        break;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("取数失败!" + ex.Message);
            }
        }

        //取得所有的看板设置需要循环的次数
        private bool GetKanbanSet()
        {

            try
            {
                ClsCN oSql = new ClsCN();
                HCurNo = 1;
                HSumNo = 0;
                string HIPAddr = Pub_Class.ClsPub.IPAddress;
                // A max query always returns one row. With no settings it is null and HSumNo is 0,
                // which is below HCurNo 1, so the next check reports it and returns false.
                DataSet oDataSet = oSql.RunProcReturn("select max(HSNO) HCount from KB_KanbanPlaySet Where HIPAddr='" + HIPAddr + "'", "KB_KanbanPlaySet");
                if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show("没有找到该IP设置的看板信息!");
                    return false;
                }
                HSumNo = ClsPub.isLong(oDataSet.Tables[0].Rows[0][0]);
                if (HSumNo < HCurNo)
                {
                    MessageBox.Show("总看板数量小于当前看板编号!");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败!" + ex.Message);
                return false;
            }
        }

        private void cmdPlay_Click( object sender, System.EventArgs e )
        {
            // Playback starts only if at least one board row exists for this IP.
            if (!GetKanbanSet())
            {
                timer1.Enabled = false;
                return;
            }
            timer1.Enabled = true;
            cmdPlay.Enabled = false;
            cmdPause.Enabled = true;
            // The settings area is hidden during playback and shown again by cmdPause_Click.
            tabControl1.Visible = false;
            groupBox2.Visible = false;
            // GetKanbanSet left HCurNo at 1; setting 0 makes the first Display pick the lowest
            // HSNO instead of skipping it.
            HCurNo = 0;
           
            Display();

        }
        private void cmdPause_Click( object sender, System.EventArgs e )
        {
            // Stopping the timer leaves the current board form open; Play later restarts from the
            // lowest HSNO.
            timer1.Enabled = false;
            cmdPlay.Enabled = true;
            cmdPause.Enabled = false;
            tabControl1.Visible = true;
            groupBox2.Visible = true;
        }
        private void DisNo()
        {
            for (int i = 0; i < grdMain.Rows.Count; i++)
            {

                if (ClsPub.isStrNull(grdMain.Rows[i].Cells[HKanBanNameCol].Value) != "")
                {
                    // Numbers follow grid position, not a running count of named rows, so blank
                    // rows leave gaps and get an empty HSNO.
                    grdMain.Rows[i].Cells[HSnoCol].Value = i + 1;
                }
                else
                {
                    grdMain.Rows[i].Cells[HSnoCol].Value = "";
                }
            }
        }
        private void cmdDisNo_Click( object sender, System.EventArgs e )
        {
            DisNo();       
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// timer1 ticks every 5000 ms, which sets the unit for HRelTimes. The form has no control
        /// box, so the exit button is the way out.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdDisNo = new System.Windows.Forms.Button();
            this.cmdSave = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdPause = new System.Windows.Forms.Button();
            this.cmdPlay = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 53);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(422, 280);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.grdMain);
            this.tabPage2.Controls.Add(this.panel1);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(414, 251);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "播放设置";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // grdMain
            // 
            this.grdMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMain.Location = new System.Drawing.Point(3, 3);
            this.grdMain.Name = "grdMain";
            this.grdMain.RowTemplate.Height = 27;
            this.grdMain.Size = new System.Drawing.Size(408, 192);
            this.grdMain.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmdDisNo);
            this.panel1.Controls.Add(this.cmdSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 195);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(408, 53);
            this.panel1.TabIndex = 1;
            // 
            // cmdDisNo
            // 
            this.cmdDisNo.Location = new System.Drawing.Point(28, 13);
            this.cmdDisNo.Name = "cmdDisNo";
            this.cmdDisNo.Size = new System.Drawing.Size(75, 26);
            this.cmdDisNo.TabIndex = 6;
            this.cmdDisNo.Text = "刷新序号";
            this.cmdDisNo.UseVisualStyleBackColor = true;
            this.cmdDisNo.Click += new System.EventHandler(this.cmdDisNo_Click);
            // 
            // cmdSave
            // 
            this.cmdSave.Location = new System.Drawing.Point(314, 13);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(75, 26);
            this.cmdSave.TabIndex = 4;
            this.cmdSave.Text = "保存";
            this.cmdSave.UseVisualStyleBackColor = true;
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmdCancel);
            this.groupBox1.Controls.Add(this.cmdPause);
            this.groupBox1.Controls.Add(this.cmdPlay);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(0, 333);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(422, 63);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(321, 25);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 26);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "退出";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdPause
            // 
            this.cmdPause.Location = new System.Drawing.Point(113, 25);
            this.cmdPause.Name = "cmdPause";
            this.cmdPause.Size = new System.Drawing.Size(75, 26);
            this.cmdPause.TabIndex = 1;
            this.cmdPause.Text = "暂停";
            this.cmdPause.UseVisualStyleBackColor = true;
            this.cmdPause.Click += new System.EventHandler(this.cmdPause_Click);
            // 
            // cmdPlay
            // 
            this.cmdPlay.Location = new System.Drawing.Point(32, 25);
            this.cmdPlay.Name = "cmdPlay";
            this.cmdPlay.Size = new System.Drawing.Size(75, 26);
            this.cmdPlay.TabIndex = 0;
            this.cmdPlay.Text = "播放";
            this.cmdPlay.UseVisualStyleBackColor = true;
            this.cmdPlay.Click += new System.EventHandler(this.cmdPlay_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(422, 53);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(131, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(160, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "看板播放设置";
            // 
            // timer1
            // 
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // KB_KanbanPlaySet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(422, 396);
            this.ControlBox = false;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "KB_KanbanPlaySet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "看板播放设置";
            this.Load += new System.EventHandler(this.KB_KanbanPlaySet_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}

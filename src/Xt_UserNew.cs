/*
 * Creates a user record or edits an existing one, and manages the user's role memberships. The
 * caller sets InputMode and, when editing, Czybm before the form loads. Load fills the
 * organisation list, then Init either clears the fields or fills them through ShowData, then
 * Display splits the roles between two list boxes. Each ERP link is chosen with a picker button
 * that puts the name in a read-only text box and the ID in its Tag. cmdOK checks the input with
 * Sub_AllowSave, resolves the organisation name to an ID, writes Gy_Czygl, and then rewrites
 * System_UserGroupInfo from the assigned-roles list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SQLHelper;
using Pub_Class;
using Model;
using DAL;


namespace BLL
{
    /// <summary>
    /// 新增用户窗口类
    /// </summary>
    public class Xt_UserNew : System.Windows.Forms.Form
    {


        /// <summary>
        /// Decides whether Init, Display and cmdOK take the add path or the edit path; it must be
        /// set before the form is shown, because Load reads it.
        /// </summary>
        public ClsPub.Enum_InputMode InputMode;
        /// <summary>
        /// Code of the user being edited, used in the edit path's WHERE clauses and passed to the
        /// password dialog; after a successful add it is overwritten with the new user's code.
        /// </summary>
        public string Czybm;
       
        #region 声明控件

        /// <summary>                                
        /// Required designer variable.         
        /// </summary>                         
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOK;
        /// <summary>
        /// Shared connection helper used by Init, ShowData, Sub_AllowSave and cmdOK; Display
        /// creates its own local instance instead.
        /// </summary>
        private ClsSqlHelper oCn = new ClsCN();
        private System.Windows.Forms.TextBox txtExplain;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtCzyyz;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCzymm;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtCzybm;
        private System.Windows.Forms.TextBox txtCzymc;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cmdAllRight;
        private System.Windows.Forms.Button cmdRight;
        private System.Windows.Forms.Button cmdAllLeft;
        private System.Windows.Forms.Button cmdLeft;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblError;
        /// <summary>
        /// Roles assigned to the user; every item has the form "GroupID-GroupName", which Get_Code
        /// splits when saving.
        /// </summary>
        private System.Windows.Forms.ListBox LbYes;
        /// <summary>
        /// Roles not assigned to the user, in the same "GroupID-GroupName" form; the role search in
        /// cmdHGroup_Click scans only this list.
        /// </summary>
        private System.Windows.Forms.ListBox LbNo;
        private System.Windows.Forms.Button cmdPassWord;
        private System.Windows.Forms.Button cmdHEmpID;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtHEmpID;
        private System.Windows.Forms.Button cmdHK3UserID;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtHK3UserID;
        /// <summary>
        /// Index at which the next role search starts, so repeated clicks on the search button step
        /// through successive matches.
        /// </summary>
        public int i = 0;
        /// <summary>
        /// Set when the current search pass has found at least one match, which lets a failed scan
        /// wrap around to index 0 instead of reporting no match.
        /// </summary>
        public bool notNull = false;
        private System.Windows.Forms.Button cmdHGroup;
        private System.Windows.Forms.TextBox txtHGroup;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button cmdHWhID;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtHWhID;
        private System.Windows.Forms.Button cmdHDeptID;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtHDeptID;
        private System.Windows.Forms.Button cmdHSecManagerID;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtHSecManagerID;
        private System.Windows.Forms.Button cmdHKeeperID;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtHKeeperID;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtHSellManID;
        private System.Windows.Forms.Button cmdHSellManID;
        private System.Windows.Forms.Button cmdHSupID;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtHSupID;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox cmbHOrgID;
        private System.Windows.Forms.Button cmdHSCWH;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtHSCWH;
        /// <summary>
        /// Organisation ID resolved from the combo box name by cmdOK and the department, warehouse
        /// and supplier pickers; a failed name lookup leaves any earlier value in place, so -1
        /// means no lookup has succeeded yet.
        /// </summary>
        public long HOrgID = -1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TextBox txtHCloudUserPsd;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtHCloudUserName;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cmbHUserType;
        private System.Windows.Forms.Label label20;

        #endregion

        #region 初始加载

        //构造函数
        public Xt_UserNew()
        {
            InitializeComponent();
        }

        //页面加载
        private void Xt_UserNew_Load(object sender, System.EventArgs e)
        {
            // Both lists are cleared first because Display only appends to them.
            lblError.Text = "";
            LbYes.Items.Clear();
            LbNo.Items.Clear();
            // Defaults the user type to the first item; ShowData replaces it when the stored
            // record has a type.
            cmbHUserType.SelectedIndex = 0;
            // The organisation names must be loaded before Init, because Init and ShowData select
            // an organisation by setting Text on a drop-down-list combo, which can only match
            // items that are already present.
            Sub_AddOrdList();
            Init();   
            Display();            
        }

        /// <summary>
        /// Fills the organisation combo with names only; cmdOK and the pickers later turn the
        /// chosen name back into an ID through GetInfoByName. A null or empty result shows a
        /// message and leaves the combo empty.
        /// </summary>
        private void Sub_AddOrdList()
        {
            DAL.ClsGy_ORGANIZATIONS_View oView = new DAL.ClsGy_ORGANIZATIONS_View();
            System.Data.DataSet ds = oView.GetList();
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("获取组织失败");
                return;
            }
            cmbHOrgID.Items.Clear();
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                cmbHOrgID.Items.Add(ClsPub.isStrNull(ds.Tables[0].Rows[i]["HName"]));
            }
        }

        //加载角色资料
        private void Display()
        {
            // In add mode every role starts out unassigned; in edit mode the roles are split by
            // membership in System_UserGroupInfo for Czybm.
            if (InputMode == ClsPub.Enum_InputMode.in_Increased)
            {
                try
                {
                    ClsSqlHelper oCn = new ClsCN();
                    DataSet ds3 = new DataSet();
                    // Roles are ordered by name, and each row becomes "GroupID-GroupName" in the
                    // unassigned list.
                    ds3 = oCn.RunProcReturn("select GroupID,GroupName from  System_UserGroup order by GroupName", "System_UserGroup" ,ref ClsPub.sExeReturnInfo );
                    if (ds3 == null)
                    {
                        MessageBox.Show("显示失败！原因：" + ClsPub.sExeReturnInfo);
                        return;
                    }	
                    // The loop runs to Count - 1 inclusive, so an empty table adds nothing.
                    for (int i = 0; i <= ds3.Tables[0].Rows.Count - 1; i++)
                    {
                        LbNo.Items.Add(ds3.Tables[0].Rows[i][0].ToString().Trim() + "-" + ds3.Tables[0].Rows[i][1].ToString().Trim());
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "提示");
                }
               
            }
            else
            {
                try
                {
                    ClsSqlHelper oCn = new ClsCN();
                    //显示用户未拥有的角色        
                    DataSet ds2 = new DataSet();
                    // Unassigned roles are all groups whose ID has no System_UserGroupInfo row for
                    // this user.
                    ds2 = oCn.RunProcReturn("select GroupID,GroupName from  System_UserGroup where Groupid not IN (select Groupid  from  system_UserGroupInfo where userid='" + SqlStr(Czybm) + "')", "System_UserGroup", ref ClsPub.sExeReturnInfo );
                    if (ds2 == null)
                    {
                        MessageBox.Show("显示失败！原因：" + ClsPub.sExeReturnInfo);
                        return;
                    }	
                    if (ds2.Tables[0].Rows.Count != 0)
                    {
                        for (int j = 0; j <= ds2.Tables[0].Rows.Count - 1; j++)
                        {
                            LbNo.Items.Add(ds2.Tables[0].Rows[j][0].ToString().Trim() + "-" + ds2.Tables[0].Rows[j][1].ToString().Trim());
                        }
                    }
                     
                    //显示用户已拥有的角色
                    DataSet ds3 = new DataSet();
                    // Assigned roles are the complement of the previous query, so together the two
                    // lists hold each group exactly once.
                    ds3 = oCn.RunProcReturn("select GroupID,GroupName from  System_UserGroup where Groupid IN (select Groupid  from   system_UserGroupInfo where userid='" + SqlStr(Czybm) + "')", "System_UserGroup", ref ClsPub.sExeReturnInfo );
                    if (ds3 == null)
                    {
                        MessageBox.Show("显示失败！原因：" + ClsPub.sExeReturnInfo);
                        return;
                    }
					if (ds3.Tables[0].Rows.Count != 0)
                    {
                        for (int i = 0; i <= ds3.Tables[0].Rows.Count - 1; i++)
                        {
                            LbYes.Items.Add(ds3.Tables[0].Rows[i][0].ToString().Trim() + "-" + ds3.Tables[0].Rows[i][1].ToString().Trim());
                        } 
                    }  
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "提示");
                }
               
            }
            
        }

        //初始化数据
        private void Init()
        {
            // The linked-record boxes are read-only, so their text and Tag change only through the
            // picker buttons or ShowData, which keeps the name and the ID in step.
            txtHK3UserID.ReadOnly = true;
            txtHKeeperID.ReadOnly = true;
            txtHSecManagerID.ReadOnly = true;
            txtHSellManID.ReadOnly = true;
            txtHDeptID.ReadOnly = true;
            txtHWhID.ReadOnly = true;
            txtHSCWH.ReadOnly = true;
            txtHSupID.ReadOnly = true;
            //新增
            if (InputMode == ClsPub.Enum_InputMode.in_Increased)
            {
                // Add mode clears every field, which also lets the form be reused for the next
                // user after a successful save.
                txtCzybm.Text = "";
                txtCzymc.Text = "";
                txtCzymm.Text = "";
                txtCzyyz.Text = "";
                txtExplain.Text = "";

                txtHEmpID.Text ="";
                txtHK3UserID.Text ="";
                txtHKeeperID.Text ="";
                txtHSecManagerID.Text ="";
                txtHSellManID.Text ="";
                txtHDeptID.Text ="";
                txtHWhID.Text ="";
                txtHSCWH.Text ="";
                txtHSupID.Text ="";
                txtHCloudUserName.Text = "";
                txtHCloudUserPsd.Text = "";
                // Moves any roles still in the assigned list back to the unassigned list, for the
                // case where Init is called again after an add; on first load the assigned list is
                // already empty.
                cmdAllRight.PerformClick();
                // Preselects the organisation whose HItemID equals ClsPub.HOrgID by putting its
                // name into the combo.
                DataSet ds = oCn.RunProcReturn("select * from Xt_ORGANIZATIONS with(nolock) where HItemID=" + ClsPub.HOrgID.ToString(), "Xt_ORGANIZATIONS", ref ClsPub.sExeReturnInfo);
                if (ds.Tables[0].Rows.Count != 0)
                {
                    cmbHOrgID.Text = ClsPub.isStrNull(ds.Tables[0].Rows[0]["HName"]);
                }
            }
            else//修改
            {
                // The code and both password boxes are locked in edit mode, because the update
                // statement never writes those columns; the password is changed through the
                // separate password dialog.
                txtCzybm.ReadOnly = true;
                txtCzymm.ReadOnly = true;
                txtCzyyz.ReadOnly = true;
                // Loads the record for the code the caller put in Czybm.
                ShowData(Czybm);
            }
        }

        //显示需要修改的数据
        private void ShowData(string sCzybm)
        {
            // Reads one Gy_Czygl row and turns each stored link ID back into a display name plus a
            // Tag ID through the matching view's GetInfoByID. When a lookup fails, the box is
            // emptied and its Tag is set to 0, so a link to a record that no longer exists is
            // saved as 0 on the next save.
            DataSet dt = new DataSet();
            DAL.ClsIF_User_View oV = new DAL.ClsIF_User_View();
            DAL.ClsIF_Employee_View oVemp = new DAL.ClsIF_Employee_View();
            DAL.ClsIF_ORGANIZATIONS_View oVOrg = new DAL.ClsIF_ORGANIZATIONS_View();
            DAL.ClsIF_Department_View oVDept = new DAL.ClsIF_Department_View();
            DAL.ClsIF_Warehouse_View oVWh = new DAL.ClsIF_Warehouse_View();
            DAL.ClsIF_Supplier_View oVSup = new DAL.ClsIF_Supplier_View();
            try
            {
                // The stored name columns such as HKeeper and HDept are selected but not shown;
                // the names displayed come from fresh lookups of the IDs below.
                dt = oCn.RunProcReturn("select Czybm,Czymc,Explain,HEmpID,HK3UserID,HCloudUserName,HCloudUserPsd,HKeeperID," +
                    "HKeeper,HSecManagerID,HSecManager,HSellManID,HSellMan,HDeptID,HDept,HWhID,HWHName,HSCWHID,HSCWHName,HSupID," +
                    "HSupName,HUSEORGID,HUserType from Gy_Czygl where Czybm='" + SqlStr(sCzybm) + "'", "Gy_Czygl", ref ClsPub.sExeReturnInfo);
                if (dt == null)
                {
                    MessageBox.Show("显示失败！原因：" + ClsPub.sExeReturnInfo);
                    return;
                }	
                if (dt.Tables[0].Rows.Count != 0)
                {
                    txtCzybm.Text = dt.Tables[0].Rows[0]["Czybm"].ToString().Trim();
                    txtCzymc.Text = dt.Tables[0].Rows[0]["Czymc"].ToString().Trim();
                    // The password is never loaded; the asterisks only fill the locked boxes, and
                    // the update statement does not read them.
                    txtCzymm.Text = "*****";
                    txtCzyyz.Text = "*****";
                    txtExplain.Text = dt.Tables[0].Rows[0]["Explain"].ToString().Trim();
                    // HUSEORGID is resolved to an organisation name and set as combo text; if the
                    // ID is unknown the combo text is set to empty.
                    if (oVOrg.GetInfoByID(ClsPub.isLong(dt.Tables[0].Rows[0]["HUSEORGID"])))
                    {
                        cmbHOrgID.Text = ClsPub.isStrNull(oVOrg.omodel.HName);
                    }
                    else
                    {
                        cmbHOrgID.Text = "";
                    }
                    // Employee, keeper, acceptance and salesperson links all use the same employee
                    // view, each reading its own column of the row.
                    if (oVemp.GetInfoByID(ClsPub.isLong(dt.Tables[0].Rows[0]["HEmpID"])))
                    {
                        txtHEmpID.Text = ClsPub.isStrNull(oVemp.omodel.HName);
                        txtHEmpID.Tag = ClsPub.isLong(oVemp.omodel.HItemID);
                    }
                    else
                    {
                        txtHEmpID.Text = "";
                        txtHEmpID.Tag = 0;
                    }
                    // The linked ERP user ID is looked up through the user view.
                    if (oV.GetInfoByID(ClsPub.isLong(dt.Tables[0].Rows[0]["HK3UserID"])))
                    {
                        txtHK3UserID.Text = ClsPub.isStrNull(oV.omodel.HName);
                        txtHK3UserID.Tag = ClsPub.isLong(oV.omodel.HItemID);
                    }
                    else
                    {
                        txtHK3UserID.Text = "";
                        txtHK3UserID.Tag = 0;
                    }
                    if (oVemp.GetInfoByID(ClsPub.isLong(dt.Tables[0].Rows[0]["HKeeperID"])))
                    {
                        txtHKeeperID.Text = ClsPub.isStrNull(oVemp.omodel.HName);
                        txtHKeeperID.Tag = ClsPub.isLong(oVemp.omodel.HItemID);
                    }
                    else
                    {
                        txtHKeeperID.Text = "";
                        txtHKeeperID.Tag = 0;
                    }
                    if (oVemp.GetInfoByID(ClsPub.isLong(dt.Tables[0].Rows[0]["HSecManagerID"])))
                    {
                        txtHSecManagerID.Text = ClsPub.isStrNull(oVemp.omodel.HName);
                        txtHSecManagerID.Tag = ClsPub.isLong(oVemp.omodel.HItemID);
                    }
                    else
                    {
                        txtHSecManagerID.Text = "";
                        txtHSecManagerID.Tag = 0;
                    }
                    if (oVemp.GetInfoByID(ClsPub.isLong(dt.Tables[0].Rows[0]["HSellManID"])))
                    {
                        txtHSellManID.Text = ClsPub.isStrNull(oVemp.omodel.HName);
                        txtHSellManID.Tag = ClsPub.isLong(oVemp.omodel.HItemID);
                    }
                    else
                    {
                        txtHSellManID.Text = "";
                        txtHSellManID.Tag = 0;
                    }
                    // Department, warehouse, transfer-in warehouse and supplier are looked up by
                    // ID together with the user's organisation ID, so a record that belongs to
                    // another organisation shows as empty with Tag 0.
                    if (oVDept.GetInfoByIDandOrgID(ClsPub.isLong(dt.Tables[0].Rows[0]["HDeptID"]), ClsPub.isLong(dt.Tables[0].Rows[0]["HUSEORGID"])))
                    {
                        txtHDeptID.Text = ClsPub.isStrNull(oVDept.omodel.HName);
                        txtHDeptID.Tag = ClsPub.isLong(oVDept.omodel.HItemID);
                    }
                    else
                    {
                        txtHDeptID.Text = "";
                        txtHDeptID.Tag = 0;
                    }
                    if (oVWh.GetInfoByIDandOrgID(ClsPub.isLong(dt.Tables[0].Rows[0]["HWhID"]), ClsPub.isLong(dt.Tables[0].Rows[0]["HUSEORGID"])))
                    {
                        txtHWhID.Text = ClsPub.isStrNull(oVWh.omodel.HName);
                        txtHWhID.Tag = ClsPub.isLong(oVWh.omodel.HItemID);
                    }
                    else
                    {
                        txtHWhID.Text = "";
                        txtHWhID.Tag = 0;
                    }
                    if (oVWh.GetInfoByIDandOrgID(ClsPub.isLong(dt.Tables[0].Rows[0]["HSCWHID"]), ClsPub.isLong(dt.Tables[0].Rows[0]["HUSEORGID"])))
                    {
                        txtHSCWH.Text = ClsPub.isStrNull(oVWh.omodel.HName);
                        txtHSCWH.Tag = ClsPub.isLong(oVWh.omodel.HItemID);
                    }
                    else
                    {
                        txtHSCWH.Text = "";
                        txtHSCWH.Tag = 0;
                    }
                    if (oVSup.GetInfoByIDandOrgID(ClsPub.isLong(dt.Tables[0].Rows[0]["HSupID"]), ClsPub.isLong(dt.Tables[0].Rows[0]["HUSEORGID"])))
                    {
                        txtHSupID.Text = ClsPub.isStrNull(oVSup.omodel.HName);
                        txtHSupID.Tag = ClsPub.isLong(oVSup.omodel.HItemID);
                    }
                    else
                    {
                        txtHSupID.Text = "";
                        txtHSupID.Tag = 0;
                    }
                    // The cloud account name and password are shown as stored, with no masking.
                    txtHCloudUserName.Text = dt.Tables[0].Rows[0]["HCloudUserName"].ToString().Trim();
                    txtHCloudUserPsd.Text = dt.Tables[0].Rows[0]["HCloudUserPsd"].ToString().Trim();
                    // An empty stored type keeps the default chosen in Load, the first combo item.
                    if (dt.Tables[0].Rows[0]["HUserType"].ToString() != "")
                    {
                        cmbHUserType.Text = dt.Tables[0].Rows[0]["HUserType"].ToString().Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示");
            }
        }

        #endregion

        #region 业务处理

        //取消
        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();	
        }

        //单选
        private void cmdLeft_Click(object sender, System.EventArgs e)
        {
            // The "<" button moves the selected unassigned role into the assigned list; without a
            // selection it does nothing.
            if (LbNo.SelectedItems.Count > 0)
            {
                int i = LbNo.SelectedIndex;
                LbYes.Items.Add(LbNo.SelectedItem.ToString());
                LbNo.Items.RemoveAt(i);
            }	
        }

        //选择全部用户不属性
        private void cmdAllLeft_Click(object sender, System.EventArgs e)
        {
            if (LbNo.Items.Count > 0)
            {
                // Because "j--, j++" leaves j at 0, each pass moves item 0 and the bound is
                // checked again against the shrinking count; for example, with three items item 0
                // is moved three times until the list is empty.
                for (int j = 0; j <= LbNo.Items.Count - 1; j--, j++)
                {
                    LbYes.Items.Add(LbNo.Items[j].ToString());
                    LbNo.Items.RemoveAt(j);
                }
            }	
        }

        //反选
        private void cmdRight_Click(object sender, System.EventArgs e)
        {
            // The ">" button moves the selected assigned role back into the unassigned list.
            if (LbYes.SelectedItems.Count > 0)
            {
                int i = LbYes.SelectedIndex;
                LbNo.Items.Add(LbYes.SelectedItem.ToString());
                LbYes.Items.RemoveAt(i);
            }	
        }

        //反选全部
        private void cmdAllRight_Click(object sender, System.EventArgs e)
        {
            if (LbYes.Items.Count > 0)
            {
                // Same fixed-index loop as cmdAllLeft_Click: item 0 of the assigned list is moved
                // repeatedly until that list is empty.
                for (int j = 0; j <= LbYes.Items.Count - 1; j--, j++)
                {
                    LbNo.Items.Add(LbYes.Items[j].ToString());
                    LbYes.Items.RemoveAt(j);
                }
            }	
        }

        //确定（修改）
        private void cmdOK_Click(object sender, System.EventArgs e)
        {
            // Validates the input, resolves the organisation, then inserts or updates the user row
            // and replaces all of the user's role rows with the current assigned list.
            lblError.Text = "";
            DAL.ClsGy_ORGANIZATIONS_View oV = new DAL.ClsGy_ORGANIZATIONS_View();
            DataSet ds = new DataSet();
            //检查
            if (!Sub_AllowSave())
            {
                tabControl1.SelectedIndex = 0;
                return ;
            }
            // Turns the selected organisation name into its ID; this runs on every save, so
            // changing the combo after a picker was used still takes effect.
            if (oV.GetInfoByName(cmbHOrgID.Text))
            {
                HOrgID = oV.omodel.HItemID;
            }
            if (HOrgID == -1)
            {
                MessageBox.Show("选择组织有错误！");
                return ;
            }
            //增加
            if (InputMode == ClsPub.Enum_InputMode.in_Increased)
            {
                // In the insert, each link contributes its ID (read from the Tag through
                // ClsPub.isLong, so an empty Tag gives 0) and its display name. The password is
                // passed through ClsPub.StrToPsd before it is stored. Every text value goes
                // through SqlStr.
                oCn.RunProc("insert into Gy_Czygl (" +
                    "Czybm,Czymc,Czmm,Explain,HempID,HK3UserID " +
                    ",HKeeperID,HKeeper,HSecManagerID,HSecManager " +
                    ",HSellManID,HSellMan,HDeptID,HDept " +
                    ",HWhID,HWHName,HSupID,HSupName " +
                    ",HSCWHID,HSCWHName,HUserType " +
                    ",HCloudUserName,HCloudUserPsd,HUSEORGID)" +
                    "values (" +
                    "'" + SqlStr(txtCzybm.Text.ToString()) + "','" + SqlStr(txtCzymc.Text.ToString()) + "','" + SqlStr(ClsPub.StrToPsd(txtCzymm.Text.ToString())) + "','" + SqlStr(txtExplain.Text.ToString()) + "'" +
                    "," + ClsPub.isLong(txtHEmpID.Tag).ToString() + "," + ClsPub.isLong(txtHK3UserID.Tag).ToString() +
                    "," + ClsPub.isLong(txtHKeeperID.Tag).ToString() + ",'" + SqlStr(txtHKeeperID.Text.ToString()) + "'" +
                    "," + ClsPub.isLong(txtHSecManagerID.Tag).ToString() + ",'" + SqlStr(txtHSecManagerID.Text.ToString()) + "'" +
                    "," + ClsPub.isLong(txtHSellManID.Tag).ToString() + ",'" + SqlStr(txtHSellManID.Text.ToString()) + "'" +
                    "," + ClsPub.isLong(txtHDeptID.Tag).ToString() + ",'" + SqlStr(txtHDeptID.Text.ToString()) + "'" +
                    "," + ClsPub.isLong(txtHWhID.Tag).ToString() + ",'" + SqlStr(txtHWhID.Text.ToString()) + "'" +
                    "," + ClsPub.isLong(txtHSupID.Tag).ToString() + ",'" + SqlStr(txtHSupID.Text.ToString()) + "'" +
                    "," + ClsPub.isLong(txtHSCWH.Tag).ToString() + ",'" + SqlStr(txtHSCWH.Text.ToString()) + "'" +
                    ",'" + SqlStr(cmbHUserType.Text) + "'" +
                    ",'" + SqlStr(txtHCloudUserName.Text.ToString()) + "','" + SqlStr(txtHCloudUserPsd.Text.ToString()) + "'" +
                    "," + HOrgID.ToString() + ")");
                // The new row is read back by code to confirm that the insert took effect; no row
                // means the add is reported as failed and no roles are written.
                ds = oCn.RunProcReturn("Select * from  Gy_Czygl where Czybm='" + SqlStr(txtCzybm.Text.ToString()) + "'", "Gy_Czygl");
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show("新增失败！", "提示");
                    return;
                }
                Czybm = ds.Tables[0].Rows[0]["Czybm"].ToString();
                // Any role rows left under this code are deleted first, so the user ends up with
                // exactly the roles in the assigned list.
                oCn.RunProc("delete from  System_UserGroupInfo where UserId='" + SqlStr(Czybm.ToString()) + "'");
                //角色
                for (int j = 0; j <= LbYes.Items.Count - 1; j++)
                {
                    // One insert per assigned role, using the GroupID taken from the
                    // "GroupID-GroupName" item; an item without a dash gives 0.
                    oCn.RunProc("insert into System_UserGroupInfo (GroupId,UserId) values (" + ClsPub.isLong(Get_Code(LbYes.Items[j].ToString())) + ",'" + SqlStr(Czybm.ToString()) + "')");
                } 
                lblError.Text = "* 新增成功！";
                // Resets the form for the next new user while staying in add mode; Init moves the
                // roles back to the unassigned list.
                Init();
                tabControl1.SelectedIndex = 0;
            }
            else//修改
            {
                // The update rewrites every editable column except the code and the password,
                // keyed by the Czybm the form was opened with.
                oCn.RunProc("update Gy_Czygl set Czymc='" + SqlStr(txtCzymc.Text.ToString()) + "',Explain='" + SqlStr(txtExplain.Text.ToString()) +
                    "',HEmpID=" + ClsPub.isLong(txtHEmpID.Tag).ToString() + ",HK3UserID=" + ClsPub.isLong(txtHK3UserID.Tag).ToString() +
                    ",HKeeperID=" + ClsPub.isLong(txtHKeeperID.Tag).ToString() + ",HKeeper='" + SqlStr(txtHKeeperID.Text.ToString()) +
                    "',HSecManagerID=" + ClsPub.isLong(txtHSecManagerID.Tag).ToString() + ",HSecManager='" + SqlStr(txtHSecManagerID.Text.ToString()) +
                    "',HSellManID=" + ClsPub.isLong(txtHSellManID.Tag).ToString() + ",HSellMan='" + SqlStr(txtHSellManID.Text.ToString()) +
                    "',HDeptID=" + ClsPub.isLong(txtHDeptID.Tag).ToString() + ",HDept='" + SqlStr(txtHDeptID.Text.ToString()) +
                    "',HWhID=" + ClsPub.isLong(txtHWhID.Tag).ToString() + ",HWHName='" + SqlStr(txtHWhID.Text.ToString()) +
                    "',HSCWHID=" + ClsPub.isLong(txtHSCWH.Tag).ToString() + ",HSCWHName='" + SqlStr(txtHSCWH.Text.ToString()) +
                    "',HSupID=" + ClsPub.isLong(txtHSupID.Tag).ToString() + ",HSupName='" + SqlStr(txtHSupID.Text.ToString()) +
                    "',HCloudUserName='" + SqlStr(txtHCloudUserName.Text.ToString()) +
                    "',HCloudUserPsd='" + SqlStr(txtHCloudUserPsd.Text.ToString()) +
                    "',HUserType='" + SqlStr(cmbHUserType.Text.ToString()) +
                    "',HUSEORGID=" + HOrgID.ToString() +
                    "where Czybm='" + SqlStr(Czybm) + "'");
                //角色
                oCn.RunProc("delete from System_UserGroupInfo where UserId='" + SqlStr(Czybm) + "'");
                // Roles are replaced in full: all existing rows for the user are deleted, then the
                // current assigned list is inserted, so an empty assigned list leaves the user
                // with no roles.
                for (int j = 0; j <= LbYes.Items.Count - 1; j++)
                {
                    oCn.RunProc("insert into  System_UserGroupInfo (GroupId,UserId) values (" + ClsPub.isLong(Get_Code(LbYes.Items[j].ToString())) + ",'" + SqlStr(Czybm) + "')");
                }
                lblError.Text = "* 修改成功！";
                tabControl1.SelectedIndex = 0;
            }
        }


        //保存前检查
        private bool Sub_AllowSave()
        {
            // Checks run in this order and stop at the first failure: empty code, empty name,
            // password mismatch, then, in add mode only, an existing code or an existing name.
            if (txtCzybm.Text.Trim() == "")
            {
                lblError.Text = "* 编码不能为空！";
                return false;
            }
            if (txtCzymc.Text.Trim() == "")
            {
                lblError.Text = "* 用户名不能为空！";
                return false;
            }
            // A blank password skips the match check, so a user can be added with an empty
            // password; a non-blank one must equal the confirmation after trimming.
            if ((txtCzymm.Text.Trim() != "") && (txtCzymm.Text.Trim() != txtCzyyz.Text.Trim()))
            {
                lblError.Text = "* 密码验证错误！";
                return false;
            }
            // The duplicate checks run only in add mode; in edit mode the code is locked and a
            // changed name is not checked against other users.
            if (InputMode == ClsPub.Enum_InputMode.in_Increased)//新增
            {
                DataSet ds1 = new DataSet();
                DataSet ds;
                
                ds = oCn.RunProcReturn("select * from  Gy_Czygl where Czybm='" + SqlStr(txtCzybm.Text.ToString()) + "'", "Gy_Czygl");
                ds1 = oCn.RunProcReturn("select * from  Gy_Czygl where Czymc='" + SqlStr(txtCzymc.Text.ToString()) + "'", "Gy_Czygl");
                if (ds.Tables[0].Rows.Count != 0)
                {
                    lblError.Text = "* 编码重复！";
                    return false;
                }
                else if (ds1.Tables[0].Rows.Count != 0)
                {
                    lblError.Text = "* 用户名重复！";
                    return false;
                }
            }
            return true;
        }

        //从“编码-名称”中取出编码
        private string Get_Code(string sCode)
        {
            // Returns the text before the first dash, trimmed, or "0" when there is no dash; for
            // example, "12 - Admin" gives "12", "7-A-B" gives "7", and "Admin" gives "0".
            sCode = sCode.Trim();
            char cSplit = Convert.ToChar("-");
            string[] sParts = sCode.Split(new char[] { cSplit });
            if (sParts.Length > 1)
            {
                return sParts[0].Trim();
            }
            return "0";
        }

        //转义SQL文本中的单引号
        private static string SqlStr(string sText)
        {
            // Doubles every single quote so that text can sit inside the quoted literals of the
            // SQL strings; for example, O'Neil becomes O''Neil, and null becomes an empty string.
            return sText == null ? "" : sText.Replace("'", "''");
        }


        #endregion

        #region 按钮
        //修改密码
        private void cmdPassWord_Click(object sender, System.EventArgs e)
        {
           
            // Opens the password dialog for the code held in Czybm, which is set only in edit mode
            // or after a successful add.
            Xt_Password frm = new Xt_Password();
            frm.Czybm = Czybm;
            frm.ShowDialog();
        }

        /*
         * 查找角色
         */
        private void cmdHGroup_Click(object sender, EventArgs e)
        {
            // Looks for the next unassigned role whose text contains the search string, starting
            // at i. A hit selects it and moves i past it. A scan with no hit wraps to the start
            // once if an earlier pass had found something; otherwise it reports no match.
            string findStr = txtHGroup.Text.Trim();
            for (int j = i; j <= LbNo.Items.Count - 1; j++)
            {
                if (LbNo.Items[j].ToString().IndexOf(findStr) != -1)
                {
                    LbNo.SelectedIndex = j;
                    i = j + 1;
                    notNull = true;
                    return;
                }
            }
            // Resetting notNull before the recursive call ensures the call recurses at most once:
            // the second scan either finds a hit or ends with the message.
            if (notNull == true)
            {
                i = 0;
                notNull = false;
                this.cmdHGroup_Click(sender, e);
            }
            else
            {
                MessageBox.Show("未找到！！");
            }
        }

        /*
         * 职员选择
         * */
        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            // The employee picker fills the box's text and Tag; the keeper, acceptance and
            // salesperson buttons below use the same call on their own boxes.
            ClsBaseSelect_InterFace.SetTextByEmp(txtHEmpID);
        }

        //职员文本变化时
        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            // Runs whenever the employee box's text changes, including when the picker or ShowData
            // sets it.
            ClsPub_BLL.Sub_ClearText(txtHEmpID);
        }

        /*
         * K3用户选择
         * */
        private void cmdHK3UserID_Click(object sender, EventArgs e)
        {
            // The linked ERP user is picked through the view's own RefreshView; a cancelled or
            // failed pick clears the text, and the text-changed handler then resets the Tag.
            DAL.ClsIF_User_View oV = new DAL.ClsIF_User_View();
            if (oV.RefreshView())
            {
                txtHK3UserID.Tag = ClsPub.isLong(oV.oModel.HItemID);
                txtHK3UserID.Text = ClsPub.isStrNull(oV.oModel.HName);
            }
            else
            {
                txtHK3UserID.Text = "";
            }
        }

        //K3用户文本变化时
        private void txtHK3UserID_TextChanged(object sender, EventArgs e)
        {
            // An emptied box gets its Tag set back to "0", so the next save writes ID 0 rather
            // than an ID left over from an earlier pick.
            if (txtHK3UserID.Text.Trim() == "")
            {
                txtHK3UserID.Tag = "0";
            }
        }

        /// <summary>
        /// Picks the keeper from the employee list, the same way as the employee link.
        /// </summary>
        private void cmdHKeeperID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect_InterFace.SetTextByEmp(txtHKeeperID);
        }
        private void txtHKeeperID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHKeeperID);
        }


        /// <summary>
        /// Picks the acceptance person from the employee list.
        /// </summary>
        private void cmdHSecManagerID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect_InterFace.SetTextByEmp(txtHSecManagerID);
        }
        private void txtHSecManagerID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHSecManagerID);
        }

        /// <summary>
        /// Picks the salesperson from the employee list.
        /// </summary>
        private void cmdHSellManID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect_InterFace.SetTextByEmp(txtHSellManID);
        }
        private void txtHSellManID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHSellManID);
        }

        /// <summary>
        /// The department picker needs an organisation, so the combo name is resolved first, and a
        /// failed resolution stops before the picker opens.
        /// </summary>
        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_ORGANIZATIONS_View oV = new DAL.ClsGy_ORGANIZATIONS_View();
            if (oV.GetInfoByName(cmbHOrgID.Text))
            {
                HOrgID = oV.omodel.HItemID;
            }
            if (HOrgID == -1)
            {
                MessageBox.Show("选择组织有错误！");
                return;
            }
            string filter = "";
            // The filter starts with " and", so it is added to the picker's existing condition and
            // limits the choices to the selected organisation; for example, organisation 5 gives "
            // and HUSEORGID = 5".
            filter = " and HUSEORGID = " + HOrgID.ToString() + "";
            ClsBaseSelect_InterFace.SetTextByDept(txtHDeptID, filter);
        }
        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHDeptID);
        }

        private void cmdHWhID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_ORGANIZATIONS_View oV = new DAL.ClsGy_ORGANIZATIONS_View();
            if (oV.GetInfoByName(cmbHOrgID.Text))
            {
                HOrgID = oV.omodel.HItemID;
            }
            if (HOrgID == -1)
            {
                MessageBox.Show("选择组织有错误！");
                return;
            }
            string filter = "";
            filter = " and HUSEORGID = " + HOrgID.ToString() + "";
            ClsBaseSelect_InterFace.SetTextByWarehouse(txtHWhID, filter);
            // A picked warehouse must differ from the other link, compared by their Tag IDs; a clash
            // clears this box's text and keeps the other box as it was.
            if (txtHWhID.Text != "" && txtHWhID.Tag.ToString() == txtHSCWH.Tag.ToString())
            {
                MessageBox.Show("对应仓库不能与调入仓库相同！");
                txtHWhID.Text = "";
                return;
            }
        }
        private void txtHWhID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHWhID);
        }

        private void cmdHSCWH_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_ORGANIZATIONS_View oV = new DAL.ClsGy_ORGANIZATIONS_View();
            if (oV.GetInfoByName(cmbHOrgID.Text))
            {
                HOrgID = oV.omodel.HItemID;
            }
            if (HOrgID == -1)
            {
                MessageBox.Show("选择组织有错误！");
                return;
            }
            string filter = "";
            filter = " and HUSEORGID = " + HOrgID.ToString() + "";
            ClsBaseSelect_InterFace.SetTextByWarehouse(txtHSCWH, filter);
            // Same check as the other warehouse button, with the roles reversed: this time the
            // transfer-in warehouse is the one cleared.
            if (txtHSCWH.Text != "" && txtHSCWH.Tag.ToString() == txtHWhID.Tag.ToString())
            {
                MessageBox.Show("调入仓库不能与对应仓库相同！");
                txtHSCWH.Text = "";
                return;
            }
        }
        private void txtHSCWH_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHSCWH);
        }

        /// <summary>
        /// Supplier choices are limited to the selected organisation in the same way as department
        /// and warehouse.
        /// </summary>
        private void cmdHSupID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_ORGANIZATIONS_View oV = new DAL.ClsGy_ORGANIZATIONS_View();
            if (oV.GetInfoByName(cmbHOrgID.Text))
            {
                HOrgID = oV.omodel.HItemID;
            }
            if (HOrgID == -1)
            {
                MessageBox.Show("选择组织有错误！");
                return;
            }
            string filter = "";
            filter = " and HUSEORGID = " + HOrgID.ToString() + "";
            // The supplier picker writes its result into the supplier box's text and Tag.
            ClsBaseSelect_InterFace.SetTextBySupplier(txtHSupID, filter);
        }
        private void txtHSupID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHSupID);
        }
        #endregion

        #region 自动生成
        /// <summary>
        /// Disposes the designer component container when the form is disposed explicitly, then
        /// lets the base form release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the three tabs (basic data, ERP links and cloud account), the role
        /// group, and the OK and Cancel buttons. It sets every link Tag to "0" and fills the two
        /// user-type items, and it wires each picker button and each link box's TextChanged handler
        /// to the methods above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Xt_UserNew));
            this.cmdHK3UserID = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.txtHK3UserID = new System.Windows.Forms.TextBox();
            this.cmdHEmpID = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.txtHEmpID = new System.Windows.Forms.TextBox();
            this.cmdPassWord = new System.Windows.Forms.Button();
            this.lblError = new System.Windows.Forms.Label();
            this.txtExplain = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCzyyz = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCzymm = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCzybm = new System.Windows.Forms.TextBox();
            this.txtCzymc = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.LbNo = new System.Windows.Forms.ListBox();
            this.LbYes = new System.Windows.Forms.ListBox();
            this.cmdAllRight = new System.Windows.Forms.Button();
            this.cmdRight = new System.Windows.Forms.Button();
            this.cmdAllLeft = new System.Windows.Forms.Button();
            this.cmdLeft = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdHGroup = new System.Windows.Forms.Button();
            this.txtHGroup = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label21 = new System.Windows.Forms.Label();
            this.cmbHOrgID = new System.Windows.Forms.ComboBox();
            this.cmdHSCWH = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.txtHSCWH = new System.Windows.Forms.TextBox();
            this.cmdHSupID = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.txtHSupID = new System.Windows.Forms.TextBox();
            this.cmdHSellManID = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.txtHSellManID = new System.Windows.Forms.TextBox();
            this.cmdHWhID = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.txtHWhID = new System.Windows.Forms.TextBox();
            this.cmdHDeptID = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.txtHDeptID = new System.Windows.Forms.TextBox();
            this.cmdHSecManagerID = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.txtHSecManagerID = new System.Windows.Forms.TextBox();
            this.cmdHKeeperID = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.txtHKeeperID = new System.Windows.Forms.TextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.txtHCloudUserPsd = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtHCloudUserName = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.cmbHUserType = new System.Windows.Forms.ComboBox();
            this.groupBox2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdHK3UserID
            // 
            this.cmdHK3UserID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHK3UserID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHK3UserID.Image")));
            this.cmdHK3UserID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHK3UserID.Location = new System.Drawing.Point(239, 27);
            this.cmdHK3UserID.Name = "cmdHK3UserID";
            this.cmdHK3UserID.Size = new System.Drawing.Size(22, 22);
            this.cmdHK3UserID.TabIndex = 59;
            this.cmdHK3UserID.UseVisualStyleBackColor = false;
            this.cmdHK3UserID.Click += new System.EventHandler(this.cmdHK3UserID_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(19, 32);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 57;
            this.label9.Text = "对应K3用户";
            // 
            // txtHK3UserID
            // 
            this.txtHK3UserID.Enabled = false;
            this.txtHK3UserID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHK3UserID.Location = new System.Drawing.Point(89, 28);
            this.txtHK3UserID.Name = "txtHK3UserID";
            this.txtHK3UserID.Size = new System.Drawing.Size(145, 21);
            this.txtHK3UserID.TabIndex = 58;
            this.txtHK3UserID.Tag = "0";
            this.txtHK3UserID.TextChanged += new System.EventHandler(this.txtHK3UserID_TextChanged);
            // 
            // cmdHEmpID
            // 
            this.cmdHEmpID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHEmpID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHEmpID.Image")));
            this.cmdHEmpID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHEmpID.Location = new System.Drawing.Point(218, 153);
            this.cmdHEmpID.Name = "cmdHEmpID";
            this.cmdHEmpID.Size = new System.Drawing.Size(22, 22);
            this.cmdHEmpID.TabIndex = 56;
            this.cmdHEmpID.UseVisualStyleBackColor = false;
            this.cmdHEmpID.Click += new System.EventHandler(this.cmdHEmpID_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(12, 158);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 54;
            this.label8.Text = "对应职员";
            // 
            // txtHEmpID
            // 
            this.txtHEmpID.Enabled = false;
            this.txtHEmpID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHEmpID.Location = new System.Drawing.Point(68, 154);
            this.txtHEmpID.Name = "txtHEmpID";
            this.txtHEmpID.Size = new System.Drawing.Size(145, 21);
            this.txtHEmpID.TabIndex = 55;
            this.txtHEmpID.Tag = "0";
            this.txtHEmpID.TextChanged += new System.EventHandler(this.txtHEmpID_TextChanged);
            // 
            // cmdPassWord
            // 
            this.cmdPassWord.Location = new System.Drawing.Point(221, 98);
            this.cmdPassWord.Name = "cmdPassWord";
            this.cmdPassWord.Size = new System.Drawing.Size(77, 21);
            this.cmdPassWord.TabIndex = 53;
            this.cmdPassWord.Text = "修改密码";
            this.cmdPassWord.UseVisualStyleBackColor = true;
            this.cmdPassWord.Click += new System.EventHandler(this.cmdPassWord_Click);
            // 
            // lblError
            // 
            this.lblError.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(219, 20);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(120, 72);
            this.lblError.TabIndex = 52;
            this.lblError.Text = "* 错误信息";
            // 
            // txtExplain
            // 
            this.txtExplain.Location = new System.Drawing.Point(68, 126);
            this.txtExplain.Name = "txtExplain";
            this.txtExplain.Size = new System.Drawing.Size(262, 21);
            this.txtExplain.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 130);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 51;
            this.label5.Text = "说  明";
            // 
            // txtCzyyz
            // 
            this.txtCzyyz.Location = new System.Drawing.Point(68, 98);
            this.txtCzyyz.Name = "txtCzyyz";
            this.txtCzyyz.PasswordChar = '*';
            this.txtCzyyz.Size = new System.Drawing.Size(145, 21);
            this.txtCzyyz.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 102);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 44;
            this.label4.Text = "确认密码";
            // 
            // txtCzymm
            // 
            this.txtCzymm.Location = new System.Drawing.Point(68, 70);
            this.txtCzymm.Name = "txtCzymm";
            this.txtCzymm.PasswordChar = '*';
            this.txtCzymm.Size = new System.Drawing.Size(145, 21);
            this.txtCzymm.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 33;
            this.label3.Text = "密  码";
            // 
            // txtCzybm
            // 
            this.txtCzybm.Location = new System.Drawing.Point(68, 14);
            this.txtCzybm.Name = "txtCzybm";
            this.txtCzybm.Size = new System.Drawing.Size(145, 21);
            this.txtCzybm.TabIndex = 1;
            // 
            // txtCzymc
            // 
            this.txtCzymc.Location = new System.Drawing.Point(68, 42);
            this.txtCzymc.Name = "txtCzymc";
            this.txtCzymc.Size = new System.Drawing.Size(145, 21);
            this.txtCzymc.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 22;
            this.label2.Text = "用户名";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "编  码";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.LbNo);
            this.groupBox2.Controls.Add(this.LbYes);
            this.groupBox2.Controls.Add(this.cmdAllRight);
            this.groupBox2.Controls.Add(this.cmdRight);
            this.groupBox2.Controls.Add(this.cmdAllLeft);
            this.groupBox2.Controls.Add(this.cmdLeft);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Location = new System.Drawing.Point(12, 295);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(355, 162);
            this.groupBox2.TabIndex = 54;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "所属角色";
            // 
            // LbNo
            // 
            this.LbNo.FormattingEnabled = true;
            this.LbNo.ItemHeight = 12;
            this.LbNo.Location = new System.Drawing.Point(211, 30);
            this.LbNo.Name = "LbNo";
            this.LbNo.Size = new System.Drawing.Size(137, 124);
            this.LbNo.TabIndex = 80;
            // 
            // LbYes
            // 
            this.LbYes.FormattingEnabled = true;
            this.LbYes.ItemHeight = 12;
            this.LbYes.Location = new System.Drawing.Point(10, 30);
            this.LbYes.Name = "LbYes";
            this.LbYes.Size = new System.Drawing.Size(137, 124);
            this.LbYes.TabIndex = 79;
            // 
            // cmdAllRight
            // 
            this.cmdAllRight.Location = new System.Drawing.Point(160, 126);
            this.cmdAllRight.Name = "cmdAllRight";
            this.cmdAllRight.Size = new System.Drawing.Size(38, 22);
            this.cmdAllRight.TabIndex = 9;
            this.cmdAllRight.Text = ">>";
            this.cmdAllRight.UseVisualStyleBackColor = true;
            this.cmdAllRight.Click += new System.EventHandler(this.cmdAllRight_Click);
            // 
            // cmdRight
            // 
            this.cmdRight.Location = new System.Drawing.Point(160, 97);
            this.cmdRight.Name = "cmdRight";
            this.cmdRight.Size = new System.Drawing.Size(38, 22);
            this.cmdRight.TabIndex = 8;
            this.cmdRight.Text = ">";
            this.cmdRight.UseVisualStyleBackColor = true;
            this.cmdRight.Click += new System.EventHandler(this.cmdRight_Click);
            // 
            // cmdAllLeft
            // 
            this.cmdAllLeft.Location = new System.Drawing.Point(160, 68);
            this.cmdAllLeft.Name = "cmdAllLeft";
            this.cmdAllLeft.Size = new System.Drawing.Size(38, 22);
            this.cmdAllLeft.TabIndex = 7;
            this.cmdAllLeft.Text = "<<";
            this.cmdAllLeft.UseVisualStyleBackColor = true;
            this.cmdAllLeft.Click += new System.EventHandler(this.cmdAllLeft_Click);
            // 
            // cmdLeft
            // 
            this.cmdLeft.Location = new System.Drawing.Point(160, 39);
            this.cmdLeft.Name = "cmdLeft";
            this.cmdLeft.Size = new System.Drawing.Size(38, 22);
            this.cmdLeft.TabIndex = 6;
            this.cmdLeft.Text = "<";
            this.cmdLeft.UseVisualStyleBackColor = true;
            this.cmdLeft.Click += new System.EventHandler(this.cmdLeft_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(209, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 77;
            this.label7.Text = "用户不属";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 66;
            this.label6.Text = "用户所属";
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(307, 463);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(61, 24);
            this.cmdCancel.TabIndex = 11;
            this.cmdCancel.Text = "取消";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(240, 463);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(61, 24);
            this.cmdOK.TabIndex = 10;
            this.cmdOK.Text = "确定";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdHGroup
            // 
            this.cmdHGroup.BackColor = System.Drawing.Color.Transparent;
            this.cmdHGroup.Image = ((System.Drawing.Image)(resources.GetObject("cmdHGroup.Image")));
            this.cmdHGroup.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHGroup.Location = new System.Drawing.Point(240, 262);
            this.cmdHGroup.Name = "cmdHGroup";
            this.cmdHGroup.Size = new System.Drawing.Size(22, 22);
            this.cmdHGroup.TabIndex = 58;
            this.cmdHGroup.UseVisualStyleBackColor = false;
            this.cmdHGroup.Click += new System.EventHandler(this.cmdHGroup_Click);
            // 
            // txtHGroup
            // 
            this.txtHGroup.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHGroup.Location = new System.Drawing.Point(90, 263);
            this.txtHGroup.Name = "txtHGroup";
            this.txtHGroup.Size = new System.Drawing.Size(145, 21);
            this.txtHGroup.TabIndex = 57;
            this.txtHGroup.Tag = "0";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(30, 267);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 59;
            this.label10.Text = "查找角色";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(12, 10);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(356, 247);
            this.tabControl1.TabIndex = 60;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.Controls.Add(this.cmbHUserType);
            this.tabPage1.Controls.Add(this.label20);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.txtCzymc);
            this.tabPage1.Controls.Add(this.cmdHEmpID);
            this.tabPage1.Controls.Add(this.txtCzybm);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.txtHEmpID);
            this.tabPage1.Controls.Add(this.txtCzymm);
            this.tabPage1.Controls.Add(this.cmdPassWord);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.lblError);
            this.tabPage1.Controls.Add(this.txtCzyyz);
            this.tabPage1.Controls.Add(this.txtExplain);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(348, 221);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "基本信息";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.Transparent;
            this.tabPage2.Controls.Add(this.label21);
            this.tabPage2.Controls.Add(this.cmbHOrgID);
            this.tabPage2.Controls.Add(this.cmdHSCWH);
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this.txtHSCWH);
            this.tabPage2.Controls.Add(this.cmdHSupID);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this.txtHSupID);
            this.tabPage2.Controls.Add(this.cmdHSellManID);
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this.txtHSellManID);
            this.tabPage2.Controls.Add(this.cmdHWhID);
            this.tabPage2.Controls.Add(this.label14);
            this.tabPage2.Controls.Add(this.txtHWhID);
            this.tabPage2.Controls.Add(this.cmdHDeptID);
            this.tabPage2.Controls.Add(this.label13);
            this.tabPage2.Controls.Add(this.txtHDeptID);
            this.tabPage2.Controls.Add(this.cmdHSecManagerID);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.txtHSecManagerID);
            this.tabPage2.Controls.Add(this.cmdHKeeperID);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.txtHKeeperID);
            this.tabPage2.Controls.Add(this.cmdHK3UserID);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.txtHK3UserID);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(348, 221);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "对应金蝶信息";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Location = new System.Drawing.Point(19, 10);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(53, 12);
            this.label21.TabIndex = 89;
            this.label21.Text = "对应组织";
            // 
            // cmbHOrgID
            // 
            this.cmbHOrgID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHOrgID.FormattingEnabled = true;
            this.cmbHOrgID.Location = new System.Drawing.Point(89, 6);
            this.cmbHOrgID.Name = "cmbHOrgID";
            this.cmbHOrgID.Size = new System.Drawing.Size(172, 20);
            this.cmbHOrgID.TabIndex = 88;
            // 
            // cmdHSCWH
            // 
            this.cmdHSCWH.BackColor = System.Drawing.Color.Transparent;
            this.cmdHSCWH.Image = ((System.Drawing.Image)(resources.GetObject("cmdHSCWH.Image")));
            this.cmdHSCWH.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHSCWH.Location = new System.Drawing.Point(239, 165);
            this.cmdHSCWH.Name = "cmdHSCWH";
            this.cmdHSCWH.Size = new System.Drawing.Size(22, 22);
            this.cmdHSCWH.TabIndex = 83;
            this.cmdHSCWH.UseVisualStyleBackColor = false;
            this.cmdHSCWH.Click += new System.EventHandler(this.cmdHSCWH_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(19, 170);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 81;
            this.label17.Text = "调入仓库";
            // 
            // txtHSCWH
            // 
            this.txtHSCWH.Enabled = false;
            this.txtHSCWH.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHSCWH.Location = new System.Drawing.Point(89, 166);
            this.txtHSCWH.Name = "txtHSCWH";
            this.txtHSCWH.Size = new System.Drawing.Size(145, 21);
            this.txtHSCWH.TabIndex = 82;
            this.txtHSCWH.Tag = "0";
            this.txtHSCWH.TextChanged += new System.EventHandler(this.txtHSCWH_TextChanged);
            // 
            // cmdHSupID
            // 
            this.cmdHSupID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHSupID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHSupID.Image")));
            this.cmdHSupID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHSupID.Location = new System.Drawing.Point(239, 188);
            this.cmdHSupID.Name = "cmdHSupID";
            this.cmdHSupID.Size = new System.Drawing.Size(22, 22);
            this.cmdHSupID.TabIndex = 80;
            this.cmdHSupID.UseVisualStyleBackColor = false;
            this.cmdHSupID.Click += new System.EventHandler(this.cmdHSupID_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(19, 193);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 12);
            this.label15.TabIndex = 78;
            this.label15.Text = "对应供应商";
            // 
            // txtHSupID
            // 
            this.txtHSupID.Enabled = false;
            this.txtHSupID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHSupID.Location = new System.Drawing.Point(89, 189);
            this.txtHSupID.Name = "txtHSupID";
            this.txtHSupID.Size = new System.Drawing.Size(145, 21);
            this.txtHSupID.TabIndex = 79;
            this.txtHSupID.Tag = "0";
            this.txtHSupID.TextChanged += new System.EventHandler(this.txtHSupID_TextChanged);
            // 
            // cmdHSellManID
            // 
            this.cmdHSellManID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHSellManID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHSellManID.Image")));
            this.cmdHSellManID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHSellManID.Location = new System.Drawing.Point(239, 96);
            this.cmdHSellManID.Name = "cmdHSellManID";
            this.cmdHSellManID.Size = new System.Drawing.Size(22, 22);
            this.cmdHSellManID.TabIndex = 77;
            this.cmdHSellManID.UseVisualStyleBackColor = false;
            this.cmdHSellManID.Click += new System.EventHandler(this.cmdHSellManID_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(19, 101);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(65, 12);
            this.label16.TabIndex = 75;
            this.label16.Text = "对应业务员";
            // 
            // txtHSellManID
            // 
            this.txtHSellManID.Enabled = false;
            this.txtHSellManID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHSellManID.Location = new System.Drawing.Point(89, 97);
            this.txtHSellManID.Name = "txtHSellManID";
            this.txtHSellManID.Size = new System.Drawing.Size(145, 21);
            this.txtHSellManID.TabIndex = 76;
            this.txtHSellManID.Tag = "0";
            this.txtHSellManID.TextChanged += new System.EventHandler(this.txtHSellManID_TextChanged);
            // 
            // cmdHWhID
            // 
            this.cmdHWhID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHWhID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHWhID.Image")));
            this.cmdHWhID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHWhID.Location = new System.Drawing.Point(239, 142);
            this.cmdHWhID.Name = "cmdHWhID";
            this.cmdHWhID.Size = new System.Drawing.Size(22, 22);
            this.cmdHWhID.TabIndex = 71;
            this.cmdHWhID.UseVisualStyleBackColor = false;
            this.cmdHWhID.Click += new System.EventHandler(this.cmdHWhID_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(19, 147);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 69;
            this.label14.Text = "对应仓库";
            // 
            // txtHWhID
            // 
            this.txtHWhID.Enabled = false;
            this.txtHWhID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHWhID.Location = new System.Drawing.Point(89, 143);
            this.txtHWhID.Name = "txtHWhID";
            this.txtHWhID.Size = new System.Drawing.Size(145, 21);
            this.txtHWhID.TabIndex = 70;
            this.txtHWhID.Tag = "0";
            this.txtHWhID.TextChanged += new System.EventHandler(this.txtHWhID_TextChanged);
            // 
            // cmdHDeptID
            // 
            this.cmdHDeptID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHDeptID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHDeptID.Image")));
            this.cmdHDeptID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHDeptID.Location = new System.Drawing.Point(239, 119);
            this.cmdHDeptID.Name = "cmdHDeptID";
            this.cmdHDeptID.Size = new System.Drawing.Size(22, 22);
            this.cmdHDeptID.TabIndex = 68;
            this.cmdHDeptID.UseVisualStyleBackColor = false;
            this.cmdHDeptID.Click += new System.EventHandler(this.cmdHDeptID_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(19, 124);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 66;
            this.label13.Text = "对应部门";
            // 
            // txtHDeptID
            // 
            this.txtHDeptID.Enabled = false;
            this.txtHDeptID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHDeptID.Location = new System.Drawing.Point(89, 120);
            this.txtHDeptID.Name = "txtHDeptID";
            this.txtHDeptID.Size = new System.Drawing.Size(145, 21);
            this.txtHDeptID.TabIndex = 67;
            this.txtHDeptID.Tag = "0";
            this.txtHDeptID.TextChanged += new System.EventHandler(this.txtHDeptID_TextChanged);
            // 
            // cmdHSecManagerID
            // 
            this.cmdHSecManagerID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHSecManagerID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHSecManagerID.Image")));
            this.cmdHSecManagerID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHSecManagerID.Location = new System.Drawing.Point(239, 73);
            this.cmdHSecManagerID.Name = "cmdHSecManagerID";
            this.cmdHSecManagerID.Size = new System.Drawing.Size(22, 22);
            this.cmdHSecManagerID.TabIndex = 65;
            this.cmdHSecManagerID.UseVisualStyleBackColor = false;
            this.cmdHSecManagerID.Click += new System.EventHandler(this.cmdHSecManagerID_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(19, 78);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 63;
            this.label12.Text = "对应验收";
            // 
            // txtHSecManagerID
            // 
            this.txtHSecManagerID.Enabled = false;
            this.txtHSecManagerID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHSecManagerID.Location = new System.Drawing.Point(89, 74);
            this.txtHSecManagerID.Name = "txtHSecManagerID";
            this.txtHSecManagerID.Size = new System.Drawing.Size(145, 21);
            this.txtHSecManagerID.TabIndex = 64;
            this.txtHSecManagerID.Tag = "0";
            this.txtHSecManagerID.TextChanged += new System.EventHandler(this.txtHSecManagerID_TextChanged);
            // 
            // cmdHKeeperID
            // 
            this.cmdHKeeperID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHKeeperID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHKeeperID.Image")));
            this.cmdHKeeperID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHKeeperID.Location = new System.Drawing.Point(239, 50);
            this.cmdHKeeperID.Name = "cmdHKeeperID";
            this.cmdHKeeperID.Size = new System.Drawing.Size(22, 22);
            this.cmdHKeeperID.TabIndex = 62;
            this.cmdHKeeperID.UseVisualStyleBackColor = false;
            this.cmdHKeeperID.Click += new System.EventHandler(this.cmdHKeeperID_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(19, 55);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 60;
            this.label11.Text = "对应保管";
            // 
            // txtHKeeperID
            // 
            this.txtHKeeperID.Enabled = false;
            this.txtHKeeperID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHKeeperID.Location = new System.Drawing.Point(89, 51);
            this.txtHKeeperID.Name = "txtHKeeperID";
            this.txtHKeeperID.Size = new System.Drawing.Size(145, 21);
            this.txtHKeeperID.TabIndex = 61;
            this.txtHKeeperID.Tag = "0";
            this.txtHKeeperID.TextChanged += new System.EventHandler(this.txtHKeeperID_TextChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.txtHCloudUserPsd);
            this.tabPage3.Controls.Add(this.label18);
            this.tabPage3.Controls.Add(this.txtHCloudUserName);
            this.tabPage3.Controls.Add(this.label19);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(348, 221);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "CLOUD账号设置";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // txtHCloudUserPsd
            // 
            this.txtHCloudUserPsd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHCloudUserPsd.Location = new System.Drawing.Point(125, 64);
            this.txtHCloudUserPsd.Name = "txtHCloudUserPsd";
            this.txtHCloudUserPsd.Size = new System.Drawing.Size(145, 21);
            this.txtHCloudUserPsd.TabIndex = 97;
            this.txtHCloudUserPsd.Tag = "0";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(14, 68);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(107, 12);
            this.label18.TabIndex = 96;
            this.label18.Text = "对应CLOUD账号密码";
            // 
            // txtHCloudUserName
            // 
            this.txtHCloudUserName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHCloudUserName.Location = new System.Drawing.Point(125, 25);
            this.txtHCloudUserName.Name = "txtHCloudUserName";
            this.txtHCloudUserName.Size = new System.Drawing.Size(145, 21);
            this.txtHCloudUserName.TabIndex = 95;
            this.txtHCloudUserName.Tag = "0";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Location = new System.Drawing.Point(14, 29);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(83, 12);
            this.label19.TabIndex = 94;
            this.label19.Text = "对应CLOUD账号";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(12, 186);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 57;
            this.label20.Text = "用户类型";
            // 
            // cmbHUserType
            // 
            this.cmbHUserType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHUserType.FormattingEnabled = true;
            this.cmbHUserType.Items.AddRange(new object[] {
            "内部账号",
            "供应商账号"});
            this.cmbHUserType.Location = new System.Drawing.Point(68, 183);
            this.cmbHUserType.Name = "cmbHUserType";
            this.cmbHUserType.Size = new System.Drawing.Size(172, 20);
            this.cmbHUserType.TabIndex = 89;
            // 
            // Xt_UserNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 499);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cmdHGroup);
            this.Controls.Add(this.txtHGroup);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Xt_UserNew";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新增用户";
            this.Load += new System.EventHandler(this.Xt_UserNew_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }//class end
}//namespace end

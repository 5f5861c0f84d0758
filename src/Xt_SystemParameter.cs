/*
 * Maintains the rows of the Xt_SystemParameter table through a tree and a grid that list the
 * parameters, plus a second tab that edits one entry. Display is the central refresh. It rebuilds
 * the tree through LoadTree and LoadAllNodes, fills grdMain from the h_v_Xt_SystemParameterList
 * view (optionally filtered by the SQL held in frmCondition), and records the HItemID column index
 * that Delete and Init rely on. InputMode is the shared state: Browse shows only the list tab,
 * while AddNew and Modify show only the edit tab, and RefreshTool switches tabs and toolbar
 * buttons to match. Editing loads the selected row through Init and ShowData, then saves through
 * cmdOK_Click, WriteClass and Save, which copy the controls into oXtSParameter's model and insert
 * or update by HItemID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DAL;
using SQLHelper;
using Pub_Class;
using DBUtility;
using ClsPub = Pub_Class.ClsPub;
namespace BLL
{
    public partial class Xt_SystemParameter : System.Windows.Forms.Form
    {
        /// <summary>
        /// Used only for the tree query in LoadAllNodes; Display opens its own ClsCN for the grid.
        /// </summary>
        private ClsCN oCn = new ClsCN();
        /// <summary>
        /// Carries the edited model: WriteClass fills its oModel, and Save and Delete call AddNew,
        /// ModifyByID and DeleteByID on it.
        /// </summary>
        ClsXt_SystemParameter oXtSParameter = new ClsXt_SystemParameter();
        /// <summary>
        /// Read by ShowData to pull one stored entry into the edit controls.
        /// </summary>
        ClsXt_SystemParameterHlp oXtSParameterHlp = new ClsXt_SystemParameterHlp();
        TreeNode CurNode = new TreeNode();
        Pub_Class.ClsPub oPub = new Pub_Class.ClsPub();
        int HItemIDCol, HNumberCol;
        /// <summary>
        /// Holds the current query condition; Display reads its SqlStr, so an instance must exist
        /// before the first refresh.
        /// </summary>
        public frm_B_BillQueryCondition_New frmCondition;
        const string ViewName = "h_v_Xt_SystemParameterList";      //视图名称
        const string ModName = "系统参数";		
        /// <summary>
        /// Decides which tab RefreshTool shows, which branch Init and Save take, and whether
        /// cmdOK_Click returns to the list.
        /// </summary>
        public ClsPub.Enum_InputMode InputMode = ClsPub.Enum_InputMode.Browse;
        /// <summary>
        /// Key of the entry being edited: ShowData sets it from the stored row, ModifyByID updates
        /// by it, and Sub_Clear and Sub_Copy reset it to 0 for a new entry.
        /// </summary>
        public Int64 HItemID;
        public string sCondition;

        public Xt_SystemParameter()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 窗体关闭事件（窗体关闭时触发）
        /// </summary>
        private void Xt_SystemParameter_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The grid layout is stored under the form name in the application path on closing,
            // the same call the save-widths button makes.
            ClsPub.SaveGridView(grdMain, this.Name, ClsPub.AppPath);
        }

        /// <summary>
        /// 窗体加载事件（窗体初始化时触发）
        /// </summary>
        private void Xt_SystemParameter_Load(object sender, EventArgs e)
        {
            // Created before any Display runs, because Display reads frmCondition.SqlStr; timer1
            // is enabled in the designer and its first tick performs the initial Display.
            frmCondition = new frm_B_BillQueryCondition_New();
            LoadTree();
            initGrid();
            InputMode = ClsPub.Enum_InputMode.Browse;
            RefreshTool();
        }
        /// <summary>
        /// 加载树型节点
        /// </summary>
        private void LoadAllNodes(TreeNode sNode)
        {
            if (sNode != null)
            {
                string sTmpStr = sNode.Text.Trim();
                char chrTmp = Convert.ToChar("-");
                string[] s = sTmpStr.Split(chrTmp);
                if (s.Length > 0)
                {
                    string s1 = s[0].Trim();
                }
                try
                {
                    // LoadTree gives the root node the form's caption, which the designer sets to
                    // 系统参数设置, so the root takes this branch; the other branch runs the same query,
                    // so any node passed in receives the same flat list of all parameters.
                    if (sNode.Text == "系统参数设置")
                    {
                        sNode.Nodes.Clear();
                        DataSet ds;
                        string sSql = "select HItemID,HModClass,HCaption from Xt_SystemParameter order by HItemID";
                        ds = oCn.RunProcReturn(sSql, "Xt_SystemParameter");
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            // Each child is keyed "T" plus HItemID and captioned module class,
                            // dash, caption; a row with HItemID 12, HModClass 销售 and caption X
                            // becomes key T12 with text 销售-X, using image 0 normally and image 1
                            // when selected.
                            sNode.Nodes.Add("T" + ds.Tables[0].Rows[i]["HItemID"].ToString().Trim(), ds.Tables[0].Rows[i]["HModClass"].ToString().Trim() + "-" + ds.Tables[0].Rows[i]["HCaption"].ToString().Trim(), 0, 1);
                        }
                    }
                    else
                    {
                        sNode.Nodes.Clear();
                        DataSet ds;
                        string sSql = "select HItemID,HModClass,HCaption from Xt_SystemParameter order by HItemID";
                        ds = oCn.RunProcReturn(sSql, "Xt_SystemParameter");
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            sNode.Nodes.Add("T" + ds.Tables[0].Rows[i]["HItemID"].ToString().Trim(), ds.Tables[0].Rows[i]["HModClass"].ToString().Trim() + "-" + ds.Tables[0].Rows[i]["HCaption"].ToString().Trim(), 0, 1);
                        }
                    }
                    sNode.Expand();
                }
                catch (System.Exception e)
                {
                    // The error is shown and swallowed; the node keeps whatever children were
                    // added before the failure and is not expanded.
                    MessageBox.Show("加载子项目失败！" + e.Message, "提示");
                }
            }
        }
        /// <summary>
        /// 加载树型
        /// </summary>
        private void LoadTree()
        {
            try
            {
                // Clearing also drops the 项目 node the designer adds, so only the root built here
                // remains.
                tv.Nodes.Clear();
                tv.ImageList = imageList1;
                TreeNode ndRoot = new TreeNode();
                ndRoot = tv.Nodes.Add("T ", this.Text, 0, 1);
                LoadAllNodes(ndRoot);
            }
            catch (System.Exception e)
            {
                MessageBox.Show("加载树型失败！" + e.Message, "提示");
            }
        }
        /// <summary>
        /// 保存前数据检查
        /// </summary>
        private bool AllowSave()
        {
            //在这里加上数据有效性检验。
            if (cmbHModClass.Text.Trim() == "")
            {
                MessageBox.Show("模块大类不能为空！", "提示");
                return false;
            }
            if (txtHCaption.Text.Trim() == "")
            {
                MessageBox.Show("参数名称不能为空！", "提示");
                return false;
            }
            // Reaching this point means module class and caption are non-blank after trimming;
            // key, value, format and description are not checked.
            return true;
        }
        /// <summary>
        /// 新增
        /// </summary>
        private void AddNew()
        {
            InputMode = ClsPub.Enum_InputMode.AddNew;
            Init();
        }
        /// 菜单事件：退出
        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// 菜单事件：刷新
        private void xs_Click(object sender, EventArgs e)
        {
            Display();
        }
        //菜单事件：查询
        private void cx_Click(object sender, EventArgs e)
        {
            frmCondition = new frm_B_BillQueryCondition_New();
            // Tag is cleared first so only a dialog that sets it to OK triggers a refresh; from
            // here on Display reads SqlStr from this new instance, whether or not the dialog was
            // confirmed.
            frmCondition.Tag = "";
            frmCondition.ViewName = ViewName;
            frmCondition.ModName = this.Name;
            frmCondition.ShowDialog();
            if (frmCondition.Tag.ToString() == "OK")
            {
                Display();
            }
        }
        //获取列号
        private int Fun_GetCol(string sCol)
        {
            return Gy_BaseFun.Fun_GetCol(sCol, grdMain);
        }
        ///刷新工具栏，根据输入模式设置工具栏及相关菜单是否可以操作
        private void RefreshTool()
        {
            if (InputMode == ClsPub.Enum_InputMode.Browse)
            {
                stTab.SelectedIndex = 0;
                // Removing both pages and adding one back always leaves exactly one tab, so the
                // list and edit views never appear together; removing a page that is absent has no
                // effect.
                stTab.TabPages.Remove(tabPage2);
                stTab.TabPages.Remove(tabPage1);
                stTab.TabPages.Add(tabPage1);
                grdMain.Enabled = true;
                tc.Enabled = true;
                yl.Enabled = true;
                xz.Enabled = true;
                xg.Enabled = true;
                sc.Enabled = true;
                xs.Enabled = true;
                cx.Enabled = true;
                // Copy is available only while editing, because Sub_Copy works from the values
                // already on the edit tab.
                fz.Enabled = false;
            }
            else
            {
                stTab.SelectedIndex = 1;
                stTab.TabPages.Remove(tabPage1);
                stTab.TabPages.Remove(tabPage2);
                stTab.TabPages.Add(tabPage2);
                stTab.TabPages[0].Show();
                // The grid is disabled while editing, so the current row that Init read stays the
                // one being edited.
                grdMain.Enabled = false;
                tc.Enabled = true;
                yl.Enabled = false;
                xz.Enabled = false;
                xg.Enabled = false;
                sc.Enabled = false;
                xs.Enabled = false;
                cx.Enabled = false;
                fz.Enabled = true;
            }
        }
        //删除操作
        public void Delete()
        {
            ClsXt_SystemParameterHlp oHlp = new ClsXt_SystemParameterHlp();
            if (Gy_BaseFun.AllowRow(grdMain))
            {
                if (MessageBox.Show("确定要删除当前项目？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // The key is read through HItemIDCol, which Display recomputes after every
                    // bind.
                    Int64 tmpID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HItemIDCol].Value);
                    string sErr = "";
                    // If the entry no longer exists, nothing is deleted and no message is shown.
                    if (oHlp.GetInfoByID(tmpID, ref sErr))
                    {
                        if (oXtSParameter.DeleteByID(tmpID, ref sErr))
                        {
                            MessageBox.Show("删除项目成功！", "提示");
                            Display();
                        }
                        else
                        {
                            MessageBox.Show("删除项目失败！" + sErr, "提示");
                        }
                    }
                }
            }
        }
        /// 取消输入或修改
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            InputMode = ClsPub.Enum_InputMode.Browse;
            RefreshTool();
        }
        /// 保存输入或修改
        private void cmdOK_Click(object sender, EventArgs e)
        {
            // WriteClass validates first; on failure nothing is saved and the edit tab stays open.
            if (!WriteClass()) return;
            if (Save())
            {
                MessageBox.Show("保存完毕！", "提示");
            }
            else
            {
                MessageBox.Show("保存失败！", "提示");
            }
            // Only Modify returns to the list; after an add, Save's Init has already cleared the
            // controls and the form stays in AddNew mode for the next entry.
            if (InputMode == ClsPub.Enum_InputMode.Modify)
            {
                InputMode = ClsPub.Enum_InputMode.Browse;
                RefreshTool();
            }
        }
        //鼠标点击树节点事件
        private void tv_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            CurNode = e.Node;
            if (CurNode != null)
            {
                // A node with no children gets the full parameter list loaded under it before the
                // grid refresh.
                if (CurNode.Nodes.Count == 0)
                {
                    LoadAllNodes(CurNode);
                }
                FindRow(CurNode.Text);
            }
        }
        //查找行
        private void FindRow(string sCode)
        {
            // The clicked node's text, for example 销售-X, goes to Gy_BaseFun.FindRow together with
            // this screen's module name; the following Display also rebuilds the whole tree.
            Gy_BaseFun.FindRow(sCode, ModName, ref sCondition);
            Display();
        }

        //菜单事件：删除
        private void sc_Click(object sender, EventArgs e)
        {
            Delete();
        }
        /// 菜单事件：新增
        private void xz_Click(object sender, EventArgs e)
        {
            InputMode = ClsPub.Enum_InputMode.AddNew;
            Init();
        }
        /// 修改操作
        private void Modify()
        {
            if (Gy_BaseFun.AllowRow(grdMain))
            {
                // The mode must be set before RefreshTool and Init, since both branch on it; Init
                // then loads the grid's current row into the controls.
                InputMode = ClsPub.Enum_InputMode.Modify;
                RefreshTool();
                Init();
            }
        }
        //菜单事件：修改
        private void xg_Click(object sender, EventArgs e)
        {
            Modify();
        }
        /// 菜单事件：复制
        /// 考虑到复制操作后本表里无其他字段依赖（如本表里的外键或其他表中的外键）
        /// 复制操作后把主键置成新增的初始值，即可进入对话框进行其他数据输入
        private void Sub_Copy()
        {
            // The edit tab keeps its values; with HItemID 0 and AddNew mode, the next save inserts
            // them as a new entry instead of updating the original.
            HItemID = 0;
            InputMode = ClsPub.Enum_InputMode.AddNew;
        }
        /// 从UI中把字段显示在对话框中  
        private bool Init()
        {
            if (InputMode == ClsPub.Enum_InputMode.AddNew) //如果是新增模式
            {
                Sub_Clear();    //清空所有用户输入对象
                RefreshTool();  //刷新工具栏和菜单中根据操作模式确定的界面菜单
                return true;    //根据操作模式确定是否可编辑
            }
            else
            {
                Int64 tmpID;
                string sErr = "";
                ClsXt_SystemParameterHlp oHlp = new ClsXt_SystemParameterHlp();
                // This path reads the key from the grid's current row, so a current row must
                // exist; Modify ensures this through AllowRow.
                tmpID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HItemIDCol].Value);


                // Confirms the entry still exists before ShowData loads it; ShowData then fetches
                // it again through the shared helper.
                if (oHlp.GetInfoByID(tmpID, ref sErr))
                {
                    ShowData(tmpID);
                    return true;
                }
                else
                {
                    MessageBox.Show("您选择的项目已经不存在！" + sErr, "提示");
                    return false;
                }
            }
        }
        /// 执行保存操作
        private bool Save()
        {
            if (InputMode == ClsPub.Enum_InputMode.AddNew)
            {
                // On a successful insert, Init runs in AddNew mode and clears the controls for
                // another entry; Display then reloads the list so the new row appears.
                if (oXtSParameter.AddNew())
                {
                    Init();//如果需要继续新增，则初始化对话框
                }
                else
                {
                    return false;
                }
                Display();
            }
            // The AddNew branch does not change InputMode, so at most one of the two branches
            // runs.
            if (InputMode == ClsPub.Enum_InputMode.Modify)
            {
                // Updates the row whose key ShowData stored in HItemID; WriteClass does not copy
                // the key into the model.
                if (!oXtSParameter.ModifyByID(HItemID)) return false;
                Display();
            }
            return true;
        }
        //菜单事件：保存列宽
        private void bclk_Click(object sender, EventArgs e)
        {
            ClsPub.SaveGridView(grdMain, this.Name, ClsPub.AppPath);
        }
        //菜单事件：默认列宽
        private void mrlk_Click(object sender, EventArgs e)
        {
            // The defaults are saved right away, so they also apply the next time the form opens.
            ClsPub.DefaultGridView(grdMain);
            ClsPub.SaveGridView(grdMain, this.Name, ClsPub.AppPath);
        }
        /// 定时器触发事件
        /* 设立定时器的目的与方法
         * 当程序启动时，先把定时器设为允许，这个页面初始化原始数据
         * 定时器触发后，触发事件里把定时器设置为不允许，重新显示原始数据
         * 最后就是把定时器设置为不启用，以后一直处于不启用状态
        */
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes the tick fire only once, giving a single initial
            // Display after Load has created frmCondition.
            timer1.Enabled = false;
            Display();
        }
        // 双击列表进行修改
        private void grdMain_DblClick(object sender, EventArgs e)
        {
            Modify();

        }

        //显示列表
        private void initGrid()
        {
            Gy_BaseFun.initGrid(this.grdMain);
        }

        //显示重载
        private void Display()
        {
            ClsCN cnTmp = new ClsCN();
            DataSet ds;
            string sSql;
            string sGW;
            // The tree is rebuilt on every refresh, so after each reload it shows the root plus
            // one level of parameter nodes.
            LoadTree();
            // An empty condition lists every row of the view; otherwise the condition form's SQL
            // is used as given with the ordering appended, so SqlStr must be a full select with a
            // where clause that accepts a trailing order by. The tree node's condition (sCondition,
            // " and ...") narrows either list.
            if (frmCondition.SqlStr.Trim().Length == 0)
            {
                sGW = sCondition;
                sSql = "Select * from h_v_Xt_SystemParameterList where 1=1" + sGW + " order by HItemID";
            }
            else
            {
                sGW = sCondition;
                sSql = frmCondition.SqlStr +sGW+" order by HItemID";
            }
            ds = cnTmp.RunProcReturn(sSql, ViewName);
            if (ds == null)
            {
                // On failure the reason from ClsPub.sExeReturnInfo is shown and the grid keeps its
                // previous data.
                MessageBox.Show("显示失败！原因：" + ClsPub.sExeReturnInfo);
                return;
            }
            grdMain.DataSource = ds.Tables[0].DefaultView;
            Gy_BaseFun.DisplayGrid(grdMain, this.Name); 
            // The column is looked up by name after binding and DisplayGrid, because Delete and
            // Init read the row key through HItemIDCol.
            HItemIDCol = Fun_GetCol("HItemID");

        }
        //菜单事件：复制
        private void fz_Click(object sender, EventArgs e)
        {
            Sub_Copy();
        }
        //显示数据
        private void ShowData(Int64 sItemID)
        {
            string sErr = "";
            if (oXtSParameterHlp.GetInfoByID(sItemID, ref sErr))
            {
                // The key comes from the stored model rather than the grid, and is the value later
                // passed to ModifyByID.
                HItemID = oXtSParameterHlp.oModel.HItemID;
                cmbHModClass.Text = oXtSParameterHlp.oModel.HModClass;
                cmbHKey.Text = oXtSParameterHlp.oModel.HKey;
                txtHCaption.Text = oXtSParameterHlp.oModel.HCaption;
                cmbHValue.Text = oXtSParameterHlp.oModel.HValue;
                txtHExplanation.Text = oXtSParameterHlp.oModel.HExplanation;
                txtHFarmat.Text = oXtSParameterHlp.oModel.HFarmat;
                if (oXtSParameterHlp.oModel.HReadonly == true)
                    chkHReadonly.Checked = true;
                else
                    chkHReadonly.Checked = false;
                
                
            }
        }
        /// 把用户输入的数据写到类
        private bool WriteClass()
        {
            if (!AllowSave())
            {
                return false;
            }
            // Every field is trimmed before it goes into the model, so spaces typed around a value
            // are not saved.
            oXtSParameter.oModel.HModClass = cmbHModClass.Text.Trim();
            oXtSParameter.oModel.HKey = cmbHKey.Text.Trim();
            oXtSParameter.oModel.HCaption = txtHCaption.Text.Trim();
            oXtSParameter.oModel.HValue = cmbHValue.Text.Trim();
            oXtSParameter.oModel.HReadonly = chkHReadonly.Checked;
            oXtSParameter.oModel.HExplanation = txtHExplanation.Text.Trim();
            oXtSParameter.oModel.HFarmat = txtHFarmat.Text.Trim();

            return true;
        }


        
        /// 清空所有用户输入对象 　　
        private void Sub_Clear()
        {
            // Only direct children of tabPage2 are visited, matched on the exact runtime type
            // name; buttons and labels match no case and are left as they are.
            foreach (Control oControl in tabPage2.Controls)//**NAME 窗体上Tabpage2 的名称
            {

                switch ((oControl.GetType().Name))
                {
                    case "ListBox":
                        ((ListBox)oControl).Items.Clear();
                        break;
                    case "CheckBox":
                        ((CheckBox)oControl).Checked = false;
                        break;
                    case "ComboBox":
                        ((ComboBox)oControl).SelectedIndex = 0;
                        break;
                    case "TextBox":
                        ((TextBox)oControl).Text = "";
                        break;
                    case "DateTimePicker":
                        ((DateTimePicker)oControl).Value = System.DateTime.Today;
                        break;
                }
            }
            // A zero key marks the form as holding no stored entry.
            HItemID = 0;
           
        }


        //列表选择变化
        private void grdMain_SelChange(object sender, EventArgs e)
        {
        }
        //与双击相同的事件
        private void grdMain_DoubleClick(object sender, EventArgs e)
        {
            Modify();
        }

        //菜单事件：组织
        private void org_Click(object sender, EventArgs e)
        {
            Xt_SystemParameterForOrg oXForm = new Xt_SystemParameterForOrg();
            if (Gy_BaseFun.AllowRow(grdMain))
            {
                // The key is taken from the grid column found under 关键码 in the current row and
                // handed to the organisation form, which is shown modally; without an allowed row
                // nothing opens.
                string  sKey = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("关键码")].Value);
                oXForm .sHKey = sKey ;
                oXForm.ShowDialog();
            }
            oXForm.Dispose();
        }

    }
}

/*
 * Fills WinForms text boxes and DataGridView row cells with a record the user picks through a
 * lookup view class from the DAL namespace. Each method builds its own view objects, calls a
 * RefreshView variant, and copies fields of the chosen record into the controls when the call
 * returns true. Text-box methods put a display value in Text and the record's HItemID, as a
 * string, in Tag, so callers read the ID back from Tag. Grid methods reload the pick with
 * GetInfoByID and write its ID, number and name into the caller's column indexes of row i. Apart
 * from the warehouse check in one stock place overload, a grid row gets the placeholders "0" for
 * IDs and "" for text when nothing is picked or the reload fails. No state is kept between calls.
 */
using DAL;
using Model;
using Pub_Class;
using System.Windows.Forms;

namespace BLL
{
    /// <summary>
    /// Holds only static methods, grouped in regions by the kind of record picked. Overloads of the
    /// same name differ in which controls they fill and in whether a filter string is passed on to
    /// the view.
    /// </summary>
    public class ClsBaseSelect_InterFace
    {

        /// <summary>
        /// Puts the picked settle style's HName in Text and its HItemID in Tag. When RefreshView
        /// returns false, only Text is cleared, so Tag keeps whatever ID an earlier pick left in
        /// it. A caller that reads the ID from Tag should therefore also check Text.
        /// </summary>
        public static void SetTextBySettleStyle(TextBox txt)
        {
            ClsIF_SettleStyle_View clsView = new ClsIF_SettleStyle_View();
            // The record is read from the view's oModel only inside this true branch. No
            // GetInfoByID reload is done in the one-box text methods.
            if (clsView.RefreshView())
            {
                txt.Text = clsView.oModel.HName;
                // The ID is stored as a string, so callers must parse Tag back to a number before
                // using it as a key.
                txt.Tag = clsView.oModel.HItemID.ToString();
            }
            else
                txt.Text = "";
        }


        #region SetTextByPoStockStyle
        /// <summary>
        /// Follows the same pattern as the settle-style lookup above, using the PoStockStyle view.
        /// On a false result, Tag is left unchanged.
        /// </summary>
        public static void SetTextByPoStockStyle(TextBox txt)
        {
            ClsIF_PoStockStyle_View clsView = new ClsIF_PoStockStyle_View();
            if (clsView.RefreshView())
            {
                txt.Text = clsView.oModel.HName;
                txt.Tag = clsView.oModel.HItemID.ToString();
            }
            else
                txt.Text = "";
        }
        #endregion
        #region SetTextByCur
        /// <summary>
        /// Fills a currency box and its exchange-rate box. After a pick, the chosen HItemID is
        /// reloaded through GetInfoByID, and all three values are read from omodel rather than
        /// oModel. If that reload returns false, neither box changes. On a false RefreshView, the
        /// currency text is cleared and the rate text becomes "1", while the currency Tag keeps its
        /// earlier value.
        /// </summary>
        public static void SetTextByCur(TextBox txt, TextBox txtHRate)
        {
            ClsIF_Currency_View clsView = new ClsIF_Currency_View();
            if (clsView.RefreshView())
            {
                // The ID comes from oModel, which RefreshView filled. GetInfoByID then loads the
                // full record, including HExchangeRate.
                if (clsView.GetInfoByID(clsView.oModel.HItemID))
                {
                    txt.Text = clsView.omodel.HName;
                    txt.Tag = clsView.omodel.HItemID.ToString();
                    txtHRate.Text = clsView.omodel.HExchangeRate.ToString();
                }
            }
            else
            {
                txt.Text = "";
                // A cancelled currency pick leaves a rate of "1", so code that multiplies by this
                // box's value gets the amount unchanged.
                txtHRate.Text = "1";
            }
        }
        #endregion
        #region SetTextByEmp_Group
        /// <summary>
        /// Limits the employee pick to one group. The filter is a fragment that begins with "and",
        /// for example HGroupID 12 gives "and HGroupID=12", and it is handed to RefreshView as is.
        /// On a false result, Text is cleared and Tag is kept.
        /// </summary>
        public static void SetTextByEmp_Group(TextBox txt, long HGroupID)
        {
            DAL.ClsIF_Employee_View clsView = new DAL.ClsIF_Employee_View();
            if (clsView.RefreshView("and HGroupID=" + HGroupID.ToString()))
            {
                txt.Text = clsView.oModel.HName;
                txt.Tag = clsView.oModel.HItemID.ToString();
            }
            else
                txt.Text = "";
        }
        /// <summary>
        /// The grid form of the group-limited employee pick. On success, row i gets the ID as a
        /// string, the HNumber and the HName in the given columns. Otherwise it gets "0", "" and
        /// "". Rows and Cells are indexed directly, so i and every column index must be in range,
        /// or the grid's collections throw.
        /// </summary>
        public static void SetGridByEmp_Group(DataGridView grdMain, int i, int HEmpIDCol, int HEmpNumberCol, int HEmpNameCol, long HGroupID)
        {
            DAL.ClsIF_Employee_View clsView = new DAL.ClsIF_Employee_View();
            if (clsView.RefreshView("and HGroupID=" + HGroupID.ToString()))
            {
                // The pick is reloaded by its HItemID, so the number and name written below come
                // from omodel as GetInfoByID filled it.
                if (clsView.GetInfoByID(clsView.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HEmpIDCol].Value = clsView.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HEmpNumberCol].Value = clsView.omodel.HNumber;
                    grdMain.Rows[i].Cells[HEmpNameCol].Value = clsView.omodel.HName;
                }
                else
                {
                    // Both failure branches write the same placeholders, so afterwards a cancelled
                    // pick and a failed reload look alike in the row.
                    grdMain.Rows[i].Cells[HEmpIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HEmpNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HEmpNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HEmpIDCol].Value = "0";
                grdMain.Rows[i].Cells[HEmpNumberCol].Value = "";
                grdMain.Rows[i].Cells[HEmpNameCol].Value = "";
            }
        }
        #endregion
        #region SetTextBySupplier
        /// <summary>
        /// Supplier pick without a filter. The name goes to Text and the ID string to Tag. On a
        /// false result, only Text is cleared.
        /// </summary>
        public static void SetTextBySupplier(TextBox txt)
        {
            DAL.ClsIF_Supplier_View clsView = new DAL.ClsIF_Supplier_View();
            if (clsView.RefreshView())
            {
                txt.Text = clsView.oModel.HName;
                txt.Tag = clsView.oModel.HItemID.ToString();
            }
            else
                txt.Text = "";
        }

        /// <summary>
        /// sWhere is passed to RefreshView unchanged, so it must be in whatever form that view
        /// accepts. The other filters built in this class are fragments beginning with "and".
        /// </summary>
        public static void SetTextBySupplier(TextBox txt, string sWhere)
        {
            DAL.ClsIF_Supplier_View clsView = new DAL.ClsIF_Supplier_View();
            if (clsView.RefreshView(sWhere))
            {
                txt.Text = clsView.oModel.HName;
                txt.Tag = clsView.oModel.HItemID.ToString();
            }
            else
                txt.Text = "";
        }


        #endregion


        #region SetTextByProc_ICMO
        //从生产工序中选择
        public static void SetTextByProc_ICMO(TextBox txt, long HICMOInterID)
        {
            // Restricts the process pick to the processes listed for one ICMO bill.
            DAL.ClsIF_Process_View clsView = new DAL.ClsIF_Process_View();
            // For HICMOInterID 1001, the fragment reads " and HItemID in (select HProcID  from
            // K3_ICMOBillList_HProcID where hmainid=1001)". Only processes whose ID appears in
            // that bill's list rows are offered.
            if (clsView.RefreshView(" and HItemID in (select HProcID  from K3_ICMOBillList_HProcID where hmainid=" + HICMOInterID.ToString() + ")"))
            {
                txt.Text = clsView.oModel.HName;
                txt.Tag = clsView.oModel.HItemID.ToString();
            }
            else
                txt.Text = "";
        }
        #endregion
        #region SetTextByCus
        /// <summary>
        /// Customer pick into one box. The name goes to Text and the ID string to Tag, and Tag is
        /// kept when the pick returns false.
        /// </summary>
        public static void SetTextByCus(TextBox txt)
        {
            DAL.ClsIF_Customer_View clsView = new DAL.ClsIF_Customer_View();
            if (clsView.RefreshView())
            {
                txt.Text = clsView.oModel.HName;
                txt.Tag = clsView.oModel.HItemID.ToString();
            }
            else
                txt.Text = "";
        }
        #endregion
        #region SetTextBySource
        /// <summary>
        /// Source pick into one box, following the same Text and Tag pattern as the other
        /// single-box lookups.
        /// </summary>
        public static void SetTextBySource(TextBox txt)
        {
            DAL.ClsIF_Source_View clsView = new DAL.ClsIF_Source_View();
            if (clsView.RefreshView())
            {
                txt.Text = clsView.oModel.HName;
                txt.Tag = clsView.oModel.HItemID.ToString();
            }
            else
                txt.Text = "";
        }
        /// <summary>
        /// Writes the picked source's ID string, HNumber and HName into row i at the given columns
        /// after a GetInfoByID reload. Otherwise it writes "0", "" and "".
        /// </summary>
        public static void SetGridBySource(DataGridView grdMain, int i, int HSourceIDCol, int HSourceNumberCol, int HSourceNameCol)
        {
            DAL.ClsIF_Source_View clsView = new DAL.ClsIF_Source_View();
            if (clsView.RefreshView())
            {
                if (clsView.GetInfoByID(clsView.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HSourceIDCol].Value = clsView.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HSourceNumberCol].Value = clsView.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSourceNameCol].Value = clsView.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HSourceIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HSourceNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HSourceNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HSourceIDCol].Value = "0";
                grdMain.Rows[i].Cells[HSourceNumberCol].Value = "";
                grdMain.Rows[i].Cells[HSourceNameCol].Value = "";
            }
        }
        #endregion


        #region SetTextByDept

        /// <summary>
        /// Department pick without a filter. Only Text is cleared on a false result.
        /// </summary>
        public static void SetTextByDept(TextBox txt)
        {
            ClsIF_Department_View clsView = new ClsIF_Department_View();
            if (clsView.RefreshView())
            {
                txt.Text = clsView.oModel.HName;
                txt.Tag = clsView.oModel.HItemID.ToString();
            }
            else
                txt.Text = "";
        }

        /// <summary>
        /// Department pick with a caller-supplied filter, which is passed to RefreshView unchanged.
        /// </summary>
        public static void SetTextByDept(TextBox txt, string sWhere)
        {
            ClsIF_Department_View clsView = new ClsIF_Department_View();
            if (clsView.RefreshView(sWhere))
            {
                txt.Text = clsView.oModel.HName;
                txt.Tag = clsView.oModel.HItemID.ToString();
            }
            else
                txt.Text = "";
        }

        /// <summary>
        /// Grid form of the unfiltered department pick. On success, row i gets the ID string,
        /// number and name after a reload by ID. Both failure paths write "0", "" and "".
        /// </summary>
        public static void SetGridByDept(DataGridView grdMain, int i, int HDeptIDCol, int HDeptNumberCol, int HDeptNameCol)
        {
            ClsIF_Department_View clsView = new ClsIF_Department_View();
            if (clsView.RefreshView())
            {
                if (clsView.GetInfoByID(clsView.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HDeptIDCol].Value = clsView.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HDeptNumberCol].Value = clsView.omodel.HNumber;
                    grdMain.Rows[i].Cells[HDeptNameCol].Value = clsView.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HDeptIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HDeptNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HDeptNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HDeptIDCol].Value = "0";
                grdMain.Rows[i].Cells[HDeptNumberCol].Value = "";
                grdMain.Rows[i].Cells[HDeptNameCol].Value = "";
            }
        }
        #endregion
        #region SetTextByEmp

        /// <summary>
        /// Unfiltered employee pick into one box. Compare the group-limited overload above, which
        /// passes an "and HGroupID=" fragment.
        /// </summary>
        public static void SetTextByEmp(TextBox txt)
        {
            DAL.ClsIF_Employee_View clsView = new DAL.ClsIF_Employee_View();
            if (clsView.RefreshView())
            {
                txt.Text = clsView.oModel.HName;
                txt.Tag = clsView.oModel.HItemID.ToString();
            }
            else
                txt.Text = "";
        }
        /// <summary>
        /// Grid form of the unfiltered employee pick. It has the same column layout and
        /// placeholders as the group-limited grid method.
        /// </summary>
        public static void SetGridByEmp(DataGridView grdMain, int i, int HEmpIDCol, int HEmpNumberCol, int HEmpNameCol)
        {
            DAL.ClsIF_Employee_View clsView = new DAL.ClsIF_Employee_View();
            if (clsView.RefreshView())
            {
                if (clsView.GetInfoByID(clsView.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HEmpIDCol].Value = clsView.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HEmpNumberCol].Value = clsView.omodel.HNumber;
                    grdMain.Rows[i].Cells[HEmpNameCol].Value = clsView.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HEmpIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HEmpNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HEmpNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HEmpIDCol].Value = "0";
                grdMain.Rows[i].Cells[HEmpNumberCol].Value = "";
                grdMain.Rows[i].Cells[HEmpNameCol].Value = "";
            }
        }
        #endregion
        #region SetTextByProc

        /// <summary>
        /// Process pick into one box. The name goes to Text and the ID string to Tag.
        /// </summary>
        public static void SetTextByProc(TextBox txt)
        {
            DAL.ClsIF_Process_View clsView = new DAL.ClsIF_Process_View();
            if (clsView.RefreshView())
            {
                txt.Text = clsView.oModel.HName;
                txt.Tag = clsView.oModel.HItemID.ToString();
            }
            else
                txt.Text = "";
        }

        /// <summary>
        /// Fills two boxes from one process pick. Both Texts are cleared on a false result, and the
        /// first box's Tag keeps its old value.
        /// </summary>
        public static void SetTextByProc(TextBox txt, TextBox txt2)
        {
            DAL.ClsIF_Process_View clsView = new DAL.ClsIF_Process_View();
            if (clsView.RefreshView())
            {
                // Unlike the one-box overload, the first box shows the code HNumber and the second
                // shows the name.
                txt.Text = clsView.oModel.HNumber;
                txt.Tag = clsView.oModel.HItemID.ToString();
                txt2.Text = clsView.oModel.HName;
            }
            else
            {
                txt.Text = "";
                txt2.Text = "";
            }
        }

        /// <summary>
        /// Grid form of the process pick. It writes the ID string, number and name after a reload
        /// by ID, or "0", "" and "".
        /// </summary>
        public static void SetGridByProc(DataGridView grdMain, int i, int HProcIDCol, int HProcNumberCol, int HProcNameCol)
        {
            DAL.ClsIF_Process_View clsView = new DAL.ClsIF_Process_View();
            if (clsView.RefreshView())
            {
                if (clsView.GetInfoByID(clsView.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HProcIDCol].Value = clsView.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HProcNumberCol].Value = clsView.omodel.HNumber;
                    grdMain.Rows[i].Cells[HProcNameCol].Value = clsView.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HProcIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HProcNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HProcNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HProcIDCol].Value = "0";
                grdMain.Rows[i].Cells[HProcNumberCol].Value = "";
                grdMain.Rows[i].Cells[HProcNameCol].Value = "";
            }
        }
        #endregion
        #region SetGridByCus

        /// <summary>
        /// Customer grid pick. It writes the ID string, HNumber and HName into row i, or the "0",
        /// "", "" placeholders when the pick or the reload fails.
        /// </summary>
        public static void SetGridByCus(DataGridView grdMain, int i, int HCusIDCol, int HCusNumberCol, int HCusNameCol)
        {
            DAL.ClsIF_Customer_View clsView = new DAL.ClsIF_Customer_View();
            if (clsView.RefreshView())
            {
                if (clsView.GetInfoByID(clsView.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HCusIDCol].Value = clsView.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HCusNumberCol].Value = clsView.omodel.HNumber;
                    grdMain.Rows[i].Cells[HCusNameCol].Value = clsView.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HCusIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HCusNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HCusNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HCusIDCol].Value = "0";
                grdMain.Rows[i].Cells[HCusNumberCol].Value = "";
                grdMain.Rows[i].Cells[HCusNameCol].Value = "";
            }
        }
        #endregion


        #region SetTextByMater
        /// <summary>
        /// Puts the material's HNumber, not its name, in Text and its HItemID in Tag. It reads
        /// omodel directly after RefreshView, with no GetInfoByID call between them.
        /// </summary>
        public static void SetTextByMater(TextBox txt, bool backNumber)
        {
            DAL.ClsIF_Material_View clsView = new DAL.ClsIF_Material_View();
            if (clsView.RefreshView())
            {
                txt.Text = clsView.omodel.HNumber;
                txt.Tag = clsView.omodel.HItemID.ToString();
            }
            else
                txt.Text = "";
        }
        /// <summary>
        /// Same as the overload above, except that Text gets the material's HName.
        /// </summary>
        public static void SetTextByMater(TextBox txt)
        {
            DAL.ClsIF_Material_View clsView = new DAL.ClsIF_Material_View();
            if (clsView.RefreshView())
            {
                txt.Text = clsView.omodel.HName;
                txt.Tag = clsView.omodel.HItemID.ToString();
            }
            else
                txt.Text = "";
        }
        /// <summary>
        /// Fills number, name and model boxes from one material pick, with the ID string in the
        /// first box's Tag. If GetInfoByID returns false, no box changes. On a false RefreshView,
        /// all three Texts are cleared and Tag is kept.
        /// </summary>
        public static void SetTextByMater(TextBox txt, TextBox txt2, TextBox txt3)
        {
            DAL.ClsIF_Material_View clsView = new DAL.ClsIF_Material_View();
            if (clsView.RefreshView())
            {
                if (clsView.GetInfoByID(clsView.omodel.HItemID))
                {
                    txt.Text = clsView.omodel.HNumber;
                    txt.Tag = clsView.omodel.HItemID.ToString();
                    txt2.Text = clsView.omodel.HName;
                    txt3.Text = clsView.omodel.HModel;
                }
            }
            else
            {
                txt.Text = "";
                txt2.Text = "";
                txt3.Text = "";
            }
        }
        /// <summary>
        /// Filtered variant that opens the pick through RefreshViewForBig(sWhere) and reloads by
        /// oModel.HItemID. The three boxes are then filled as in the overload above.
        /// </summary>
        public static void SetTextByMater(string sWhere, TextBox txt, TextBox txt2, TextBox txt3)
        {
            DAL.ClsIF_Material_View clsView = new DAL.ClsIF_Material_View();
            if (clsView.RefreshViewForBig(sWhere))
            {
                if (clsView.GetInfoByID(clsView.oModel.HItemID))
                {
                    txt.Text = clsView.omodel.HNumber;
                    txt.Tag = clsView.omodel.HItemID.ToString();
                    txt2.Text = clsView.omodel.HName;
                    txt3.Text = clsView.omodel.HModel;
                }
            }
            else
            {
                txt.Text = "";
                txt2.Text = "";
                txt3.Text = "";
            }
        }
        /// <summary>
        /// Fills number, name, model and unit boxes. A second view, for units, resolves the
        /// material's HUnitID. On either failure path, all Texts are cleared and the number and
        /// unit Tags are set to "0"; the name and model boxes' Tags are not touched.
        /// </summary>
        public static void SetTextByMater(TextBox txtNumber, TextBox txtName, TextBox txtModel, TextBox txtUnit)
        {
            DAL.ClsIF_Material_View clsView = new DAL.ClsIF_Material_View();
            ClsIF_Unit_View clsView2 = new ClsIF_Unit_View();
            if (clsView.RefreshView())
            {
                if (clsView.GetInfoByID(clsView.omodel.HItemID))
                {
                    txtNumber.Text = clsView.omodel.HNumber;
                    txtNumber.Tag = clsView.omodel.HItemID.ToString();
                    txtName.Text = clsView.omodel.HName;
                    txtModel.Text = clsView.omodel.HModel;
                    // The unit lookup runs only after the material reload succeeds. If it returns
                    // false, only the unit box is reset to "" and "0", and the material fields
                    // stay filled.
                    if (clsView2.GetInfoByID(clsView.omodel.HUnitID))
                    {
                        txtUnit.Text = clsView2.omodel.HName;
                        txtUnit.Tag = clsView2.omodel.HItemID.ToString();
                    }
                    else
                    {
                        txtUnit.Text = "";
                        txtUnit.Tag = "0";
                    }
                }
                else
                {
                    txtNumber.Text = "";
                    txtNumber.Tag = "0";
                    txtName.Text = "";
                    txtModel.Text = "";
                    txtUnit.Text = "";
                    txtUnit.Tag = "0";
                }
            }
            else
            {
                txtNumber.Text = "";
                txtNumber.Tag = "0";
                txtName.Text = "";
                txtModel.Text = "";
                txtUnit.Text = "";
                txtUnit.Tag = "0";
            }
        }
        /// <summary>
        /// Writes seven cells for one material pick. The unit ID, number and name come from fields
        /// of the material record itself, with no separate unit lookup, unlike the four-box text
        /// overload. Every failure path resets all seven cells.
        /// </summary>
        public static void SetGridByMater(DataGridView grdMain, int i, int HMaterIDCol, int HMaterNumberCol, int HMaterNameCol, int HMaterModelCol, int HUnitIDCol, int HUnitNumberCol, int HUnitNameCol)
        {
            DAL.ClsIF_Material_View clsView = new DAL.ClsIF_Material_View();
            if (clsView.RefreshView())
            {
                if (clsView.GetInfoByID(clsView.omodel.HItemID))
                {
                    grdMain.Rows[i].Cells[HMaterIDCol].Value = clsView.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = clsView.omodel.HNumber;
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = clsView.omodel.HName;
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = clsView.omodel.HModel;
                    // HUnitID is stored without ToString, unlike HItemID above. On success the
                    // cell holds the model's own value, while the failure branches store the
                    // string "0".
                    grdMain.Rows[i].Cells[HUnitIDCol].Value = clsView.omodel.HUnitID;
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = clsView.omodel.HUnitNumber;
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = clsView.omodel.HUnitName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HMaterIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = "";
                    grdMain.Rows[i].Cells[HUnitIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HMaterIDCol].Value = "0";
                grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                grdMain.Rows[i].Cells[HMaterModelCol].Value = "";
                grdMain.Rows[i].Cells[HUnitIDCol].Value = "0";
                grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
            }
        }
        /// <summary>
        /// Same seven-column fill as the overload above, but the pick is opened through
        /// RefreshViewForBig(sWhere) and reloaded by oModel.HItemID. Note that sWhere comes before
        /// the row index in this parameter list.
        /// </summary>
        public static void SetGridByMater(DataGridView grdMain, string sWhere, int i, int HMaterIDCol, int HMaterNumberCol, int HMaterNameCol, int HMaterModelCol, int HUnitIDCol, int HUnitNumberCol, int HUnitNameCol)
        {
            DAL.ClsIF_Material_View clsView = new DAL.ClsIF_Material_View();
            if (clsView.RefreshViewForBig(sWhere))
            {
                if (clsView.GetInfoByID(clsView.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HMaterIDCol].Value = clsView.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = clsView.omodel.HNumber;
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = clsView.omodel.HName;
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = clsView.omodel.HModel;
                    grdMain.Rows[i].Cells[HUnitIDCol].Value = clsView.omodel.HUnitID;
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = clsView.omodel.HUnitNumber;
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = clsView.omodel.HUnitName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HMaterIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = "";
                    grdMain.Rows[i].Cells[HUnitIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HMaterIDCol].Value = "0";
                grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                grdMain.Rows[i].Cells[HMaterModelCol].Value = "";
                grdMain.Rows[i].Cells[HUnitIDCol].Value = "0";
                grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
            }
        }
        /// <summary>
        /// Four-column material fill: ID string, number, name and model, with no unit columns.
        /// Failure paths write "0" and three empty strings.
        /// </summary>
        public static void SetGridByMater(DataGridView grdMain, int i, int HMaterIDCol, int HMaterNumberCol, int HMaterNameCol, int HMaterModelCol)
        {
            DAL.ClsIF_Material_View clsView = new DAL.ClsIF_Material_View();
            if (clsView.RefreshView())
            {
                if (clsView.GetInfoByID(clsView.omodel.HItemID))
                {
                    grdMain.Rows[i].Cells[HMaterIDCol].Value = clsView.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = clsView.omodel.HNumber;
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = clsView.omodel.HName;
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = clsView.omodel.HModel;
                }
                else
                {
                    grdMain.Rows[i].Cells[HMaterIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HMaterIDCol].Value = "0";
                grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                grdMain.Rows[i].Cells[HMaterModelCol].Value = "";
            }
        }
        #endregion
        #region SetTextByGroup
        /// <summary>
        /// Group pick into one box. The name goes to Text and the ID string to Tag, and only Text
        /// is cleared on a false result.
        /// </summary>
        public static void SetTextByGroup(TextBox txt)
        {
            DAL.ClsIF_Group_View clsView = new DAL.ClsIF_Group_View();
            if (clsView.RefreshView())
            {
                txt.Text = clsView.oModel.HName;
                txt.Tag = clsView.oModel.HItemID.ToString();
            }
            else
                txt.Text = "";
        }
        /// <summary>
        /// Grid form of the group pick. It writes the ID string, number and name after a reload by
        /// ID, or "0", "" and "".
        /// </summary>
        public static void SetGridByGroup(DataGridView grdMain, int i, int HGroupIDCol, int HGroupNumberCol, int HGroupNameCol)
        {
            DAL.ClsIF_Group_View clsView = new DAL.ClsIF_Group_View();
            if (clsView.RefreshView())
            {
                if (clsView.GetInfoByID(clsView.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HGroupIDCol].Value = clsView.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HGroupNumberCol].Value = clsView.omodel.HNumber;
                    grdMain.Rows[i].Cells[HGroupNameCol].Value = clsView.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HGroupIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HGroupNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HGroupNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HGroupIDCol].Value = "0";
                grdMain.Rows[i].Cells[HGroupNumberCol].Value = "";
                grdMain.Rows[i].Cells[HGroupNameCol].Value = "";
            }
        }
        #endregion
        #region SetTextByUnit
        /// <summary>
        /// Unit pick into one box, following the same Text and Tag pattern.
        /// </summary>
        public static void SetTextByUnit(TextBox txt)
        {
            ClsIF_Unit_View clsView = new ClsIF_Unit_View();
            if (clsView.RefreshView())
            {
                txt.Text = clsView.oModel.HName;
                txt.Tag = clsView.oModel.HItemID.ToString();
            }
            else
                txt.Text = "";
        }
        /// <summary>
        /// Grid form of the unit pick, with the same three-column layout and placeholders as the
        /// other grid methods.
        /// </summary>
        public static void SetGridByUnit(DataGridView grdMain, int i, int HUnitIDCol, int HUnitNumberCol, int HUnitNameCol)
        {
            ClsIF_Unit_View clsView = new ClsIF_Unit_View();
            if (clsView.RefreshView())
            {
                if (clsView.GetInfoByID(clsView.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HUnitIDCol].Value = clsView.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = clsView.omodel.HNumber;
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = clsView.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HUnitIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HUnitIDCol].Value = "0";
                grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
            }
        }
        #endregion


        #region 仓库

        /// <summary>
        /// Warehouse pick without a filter. Tag keeps its old value when the pick returns false.
        /// </summary>
        public static void SetTextByWarehouse(TextBox txt)
        {
            DAL.ClsIF_Warehouse_View clsView = new DAL.ClsIF_Warehouse_View();
            if (clsView.RefreshView())
            {
                txt.Text = clsView.oModel.HName;
                txt.Tag = clsView.oModel.HItemID.ToString();
            }
            else
                txt.Text = "";
        }
        /// <summary>
        /// Warehouse pick with a caller-supplied filter, which is passed to RefreshView unchanged.
        /// </summary>
        public static void SetTextByWarehouse(TextBox txt, string sWhere)
        {
            DAL.ClsIF_Warehouse_View clsView = new DAL.ClsIF_Warehouse_View();
            if (clsView.RefreshView(sWhere))
            {
                txt.Text = clsView.oModel.HName;
                txt.Tag = clsView.oModel.HItemID.ToString();
            }
            else
                txt.Text = "";
        }
        /// <summary>
        /// Grid form of the unfiltered warehouse pick. The columns it fills hold the warehouse ID
        /// that the stock place methods below read back from the same row.
        /// </summary>
        public static void SetGridByWarehouse(DataGridView grdMain, int i, int HWhIDCol, int HWhNumberCol, int HWhNameCol)
        {
            DAL.ClsIF_Warehouse_View clsView = new DAL.ClsIF_Warehouse_View();
            if (clsView.RefreshView())
            {
                if (clsView.GetInfoByID(clsView.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HWhIDCol].Value = clsView.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HWhNumberCol].Value = clsView.omodel.HNumber;
                    grdMain.Rows[i].Cells[HWhNameCol].Value = clsView.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HWhIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HWhNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HWhNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HWhIDCol].Value = "0";
                grdMain.Rows[i].Cells[HWhNumberCol].Value = "";
                grdMain.Rows[i].Cells[HWhNameCol].Value = "";
            }
        }
        #endregion

        #region 货区
        /// <summary>
        /// Area pick into one box. The name goes to Text and the ID string to Tag.
        /// </summary>
        public static void SetTextByArea(TextBox txt)
        {
            ClsIF_Area_View clsView = new ClsIF_Area_View();
            if (clsView.RefreshView())
            {
                txt.Text = clsView.oModel.HName;
                txt.Tag = clsView.oModel.HItemID.ToString();
            }
            else
                txt.Text = "";
        }
        #endregion



        #region 货位

        /// <summary>
        /// Stock place pick for row i. The warehouse ID is read from the row's own HWhIDCol cell
        /// through ClsPub.isLong and passed to RefreshViewByWh, so the row's warehouse must be set
        /// before this call. The result is written as an ID string, number and name, or "0", "" and
        /// "".
        /// </summary>
        public static void SetGridByStockPlaceByWh(DataGridView grdMain, int i, int HWhIDCol, int HStockPlaceIDCol, int HStockPlaceNumberCol, int HStockPlaceNameCol)
        {
            DAL.ClsIF_StockPlace_View clsView = new DAL.ClsIF_StockPlace_View();
            if (clsView.RefreshViewByWh(ClsPub.isLong(grdMain.Rows[i].Cells[HWhIDCol].Value)))
            {
                if (clsView.GetInfoByID(clsView.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HStockPlaceIDCol].Value = clsView.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HStockPlaceNumberCol].Value = clsView.omodel.HNumber;
                    grdMain.Rows[i].Cells[HStockPlaceNameCol].Value = clsView.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HStockPlaceIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HStockPlaceNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HStockPlaceNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HStockPlaceIDCol].Value = "0";
                grdMain.Rows[i].Cells[HStockPlaceNumberCol].Value = "";
                grdMain.Rows[i].Cells[HStockPlaceNameCol].Value = "";
            }
        }

        /// <summary>
        /// Like the overload above, and also fills the stock place group's ID and name from the
        /// picked record's HSPGroupID. sBackStr is passed by ref and written on one path only.
        /// </summary>
        public static void SetGridByStockPlaceByWh(DataGridView grdMain, int i, int HWhIDCol, int HStockPlaceIDCol, int HStockPlaceNumberCol, int HStockPlaceNameCol, int HSPGroupIDCol, int HSPGroupNameCol, ref string sBackStr)
        {
            DAL.ClsIF_StockPlace_View clsView = new DAL.ClsIF_StockPlace_View();
            ClsIF_StockPlaceGroup_View clsViewGroup = new ClsIF_StockPlaceGroup_View();
            // A warehouse ID of 0 stops the call before any lookup. sBackStr gets the message "No
            // warehouse selected!" and no cell in the row changes. On every other path, sBackStr
            // is left as the caller passed it, so callers should clear it before the call and
            // check it afterwards.
            if (ClsPub.isLong(grdMain.Rows[i].Cells[HWhIDCol].Value) == 0)
            {
                sBackStr = "没有选择仓库！";
                return;
            }
            if (clsView.RefreshViewByWh(ClsPub.isLong(grdMain.Rows[i].Cells[HWhIDCol].Value)))
            {
                if (clsView.GetInfoByID(clsView.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HStockPlaceIDCol].Value = clsView.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HStockPlaceNumberCol].Value = clsView.omodel.HNumber;
                    grdMain.Rows[i].Cells[HStockPlaceNameCol].Value = clsView.omodel.HName;
                    // The group is loaded through a separate group view by the stock place's
                    // HSPGroupID. If that lookup fails, only the two group cells are reset, and
                    // the stock place cells keep their values.
                    if (clsViewGroup.GetInfoByID(clsView.omodel.HSPGroupID))
                    {
                        // The group ID goes in without ToString, while the failure branches write
                        // the string "0".
                        grdMain.Rows[i].Cells[HSPGroupIDCol].Value = clsViewGroup.omodel.HItemID;
                        grdMain.Rows[i].Cells[HSPGroupNameCol].Value = clsViewGroup.omodel.HName;
                    }
                    else
                    {
                        grdMain.Rows[i].Cells[HSPGroupIDCol].Value = "0";
                        grdMain.Rows[i].Cells[HSPGroupNameCol].Value = "";
                    }
                }
                else
                {
                    grdMain.Rows[i].Cells[HStockPlaceIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HStockPlaceNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HStockPlaceNameCol].Value = "";
                    grdMain.Rows[i].Cells[HSPGroupIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HSPGroupNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HStockPlaceIDCol].Value = "0";
                grdMain.Rows[i].Cells[HStockPlaceNumberCol].Value = "";
                grdMain.Rows[i].Cells[HStockPlaceNameCol].Value = "";
                grdMain.Rows[i].Cells[HSPGroupIDCol].Value = "0";
                grdMain.Rows[i].Cells[HSPGroupNameCol].Value = "";
            }
        }
        #endregion
        #region SetGridByArea
        /// <summary>
        /// Grid form of the area pick. It writes the ID string, number and name after a reload by
        /// ID, or "0", "" and "".
        /// </summary>
        public static void SetGridByArea(DataGridView grdMain, int i, int HAreaIDCol, int HAreaNumberCol, int HAreaNameCol)
        {
            ClsIF_Area_View clsView = new ClsIF_Area_View();
            if (clsView.RefreshView())
            {
                if (clsView.GetInfoByID(clsView.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HAreaIDCol].Value = clsView.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HAreaNumberCol].Value = clsView.omodel.HNumber;
                    grdMain.Rows[i].Cells[HAreaNameCol].Value = clsView.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HAreaIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HAreaNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HAreaNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HAreaIDCol].Value = "0";
                grdMain.Rows[i].Cells[HAreaNumberCol].Value = "";
                grdMain.Rows[i].Cells[HAreaNameCol].Value = "";
            }
        }
        #endregion


        #region 生产组
        /// <summary>
        /// Work center grid pick, with the same reload-by-ID step, three-column layout and "0", "",
        /// "" placeholders as the other grid methods.
        /// </summary>
        public static void SetGridByWorkCenter(DataGridView grdMain, int i, int HWorkCenterIDCol, int HWorkCenterNumberCol, int HWorkCenterNameCol)
        {
            ClsIF_WorkCenter_View clsView = new ClsIF_WorkCenter_View();
            if (clsView.RefreshView())
            {
                if (clsView.GetInfoByID(clsView.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HWorkCenterIDCol].Value = clsView.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HWorkCenterNumberCol].Value = clsView.omodel.HNumber;
                    grdMain.Rows[i].Cells[HWorkCenterNameCol].Value = clsView.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HWorkCenterIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HWorkCenterNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HWorkCenterNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HWorkCenterIDCol].Value = "0";
                grdMain.Rows[i].Cells[HWorkCenterNumberCol].Value = "";
                grdMain.Rows[i].Cells[HWorkCenterNameCol].Value = "";
            }
        }
        #endregion
    }
}

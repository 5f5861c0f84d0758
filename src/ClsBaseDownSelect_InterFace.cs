/*
 * Lets the user pick a record from one of several master-data sets (settle styles, purchase stock
 * styles, currencies, suppliers, work stations, moulds, materials, units, warehouses, stock places
 * and their groups, employees, departments, customers, groups, processes, properties, sources and
 * work centres) by typing part of its name or number into a text box or grid cell. Each public
 * static method escapes the typed text with SqlText and builds a LIKE filter fragment. It passes
 * that fragment, with x and y, to RefreshViewDownMenu on a view object it has just created. When
 * that call returns true, the method copies fields from the view's oModel, or from omodel after
 * GetInfoByID, back into the control. When it returns false, the method clears the control or sets
 * the grid cell to 0. No state is kept between calls, because every method creates its own view
 * objects.
 */
using System;

using System.Windows.Forms;
using System.Drawing;

using Model;
using DAL;

namespace BLL
{
    /// <summary>
    /// Holds only static methods in two families. The SetTextBy... methods write Text, Tag and
    /// ForeColor on one or more TextBoxes. The SetGridBy... methods write a single id cell in a
    /// DataGridView row. Nothing here keeps state, so the methods can be called in any order.
    /// </summary>
    public class ClsBaseDownSelect_InterFace
    {

        /// <summary>
        /// Doubles every single quote so user text can sit inside a quoted SQL literal: a'b becomes
        /// a''b. A null becomes "", which turns the filter into like '%%'. The % and _ characters
        /// are left as typed, so they still act as LIKE wildcards.
        /// </summary>
        private static string SqlText(string s)
        {
            return s == null ? "" : s.Replace("'", "''");
        }

        /// <summary>
        /// Every single-box method follows this pattern. It filters on the box's current text, then
        /// on success shows the picked value, stores the record id in Tag and turns the text blue.
        /// On failure it empties the text and turns it black. Here the box shows the settle style's
        /// HName.
        /// </summary>
        public static void SetTextBySettleStyle(TextBox txt, int x, int y)
        {
            ClsIF_SettleStyle_View oView = new ClsIF_SettleStyle_View();
            // With the box holding ab, the fragment is " and ( HName like '%ab%' or HNumber like
            // '%ab%')". An empty box gives '%%' on both columns, which in SQL matches every row
            // where either column is non-null. The fragment begins with " and " and is handed over
            // as is, together with x and y.
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                txt.Text = oView.oModel.HName;
                // The visible text is the name, but Tag carries the HItemID converted to a string.
                // Code that needs the id has to read and parse Tag, not Text.
                txt.Tag = oView.oModel.HItemID.ToString();
                txt.ForeColor = Color.Blue;
                // Selecting the whole text means the next keystroke replaces the picked name
                // instead of appending to it.
                txt.SelectAll();
            }
            else
            {
                // Only Text and ForeColor are reset here. Tag is not touched, so it still holds
                // whatever id it had before this call.
                txt.Text = "";
                txt.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Same pattern as SetTextBySettleStyle, over the purchase stock style view, showing HName.
        /// </summary>
        public static void SetTextByPoStockStyle(TextBox txt, int x, int y)
        {
            ClsIF_PoStockStyle_View oView = new ClsIF_PoStockStyle_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                txt.Text = oView.oModel.HName;
                txt.Tag = oView.oModel.HItemID.ToString();
                txt.ForeColor = Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = Color.Black;
            }
        }


        /// <summary>
        /// Fills a currency box and a second box with that currency's exchange rate. The second box
        /// also narrows the search, but only when it is non-empty.
        /// </summary>
        public static void SetTextByCurrency(TextBox txt, TextBox txt2, int x, int y)
        {
            ClsIF_Currency_View oView = new ClsIF_Currency_View();
            // With txt holding rmb and txt2 holding 6.5, the fragment is " and ( HName like
            // '%rmb%' or HNumber like '%rmb%' or HExchangeRate like '%6.5%')". With txt2 empty,
            // the rate condition is left out and the closing parenthesis still pairs with the
            // opening one.
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%'" + (txt2.Text == "" ? "" : " or HExchangeRate like '%" + SqlText(txt2.Text) + "%'") + ")", x, y))
            {
                txt.Text = oView.oModel.HName;
                txt.Tag = oView.oModel.HItemID.ToString();
                // The rate is read from omodel, a separate member from the oModel used for the
                // name and id. It is converted with ToString, so its display format follows that
                // type's default formatting.
                txt2.Text = oView.omodel.HExchangeRate.ToString();
                txt.ForeColor = Color.Blue;
                txt.SelectAll();
            }
            else
            {
                // On failure only txt is cleared; txt2 keeps the rate it held before.
                txt.Text = "";
                txt.ForeColor = Color.Black;
            }
        }



        /// <summary>
        /// Same pattern as SetTextBySettleStyle, over the supplier view, showing HName.
        /// </summary>
        public static void SetTextBySupplier(TextBox txt, int x, int y)
        {
            DAL.ClsIF_Supplier_View oView = new DAL.ClsIF_Supplier_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                txt.Text = oView.oModel.HName;
                txt.Tag = oView.oModel.HItemID.ToString();
                txt.ForeColor = Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Unlike most name variants, this one puts the work station's HNumber, not its HName, into
        /// the box. Tag still gets HItemID.
        /// </summary>
        public static void SetTextByStation(TextBox txt,  int x, int y)
        {
            ClsGy_WorkStation_View oView = new ClsGy_WorkStation_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                txt.Text = oView.oModel.HNumber;
                txt.Tag = oView.oModel.HItemID.ToString();
                txt.ForeColor = Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = Color.Black;
            }
        }
        #region 模具

        /// <summary>
        /// The mould filter also matches HModel against the same text, so a partial model string
        /// can find the mould. On success the box shows HName.
        /// </summary>
        public static void SetTextByMould(TextBox txt, int x, int y)
        {
            ClsIF_Mould_View oView = new ClsIF_Mould_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%'  or HModel like '%" + SqlText(txt.Text) + "%' )", x, y))
            {
                txt.Text = oView.oModel.HName;
                txt.Tag = oView.oModel.HItemID.ToString();
                txt.ForeColor = Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Three-box material picker. The number, name and model boxes are all filled from one
        /// lookup driven by the text of the first box, which is matched against HName, HNumber and
        /// HModel.
        /// </summary>
        public static void SetTextByMater(TextBox txt, TextBox txt2, TextBox txt3,int x, int y)
        {
            DAL.ClsIF_Material_View oView = new DAL.ClsIF_Material_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%'  or HModel like '%" + SqlText(txt.Text) + "%' )", x, y))
            {
                // RefreshViewDownMenu only fills oModel. GetInfoByID then reloads the full record
                // by its id into omodel, and all the values written below come from that reload.
                // If the reload returns false, no box is changed at all and the typed text stays
                // black.
                if (oView.GetInfoByID(oView.oModel.HItemID))
                {
                    txt.Text = oView.omodel.HNumber;
                    txt.Tag = oView.omodel.HItemID.ToString();
                    txt2.Text = oView.omodel.HName;
                    txt3.Text = oView.omodel.HModel;
                    txt.ForeColor = Color.Blue;
                    txt.SelectAll();
                }
            }
            else
            {
                // On failure all three boxes are emptied, but Tag on the first box keeps its
                // previous id.
                txt.Text = "";
                txt2.Text = "";
                txt3.Text = "";
                txt.ForeColor = Color.Black;
            }

        }

        /// <summary>
        /// Four-box material picker that also resolves the material's unit. Two view objects are
        /// used: one for the material and one for its unit.
        /// </summary>
        public static void SetTextByMater(TextBox txtNumber, TextBox txtName, TextBox txtModel, TextBox txtUnit,int x, int y)
        {
            DAL.ClsIF_Material_View oView = new DAL.ClsIF_Material_View();
            ClsIF_Unit_View oViewUnit = new ClsIF_Unit_View();
            // Each column is matched against its own box: HName against the name box, HNumber
            // against the number box, HModel against the model box. If the name box is empty and
            // the number box holds 01, the HName like '%%' term matches every row with a non-null
            // name, so an empty box widens the search rather than narrowing it.
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txtName.Text) + "%' or HNumber like '%" + SqlText(txtNumber.Text) + "%'  or HModel like '%" + SqlText(txtModel.Text) + "%' )", x, y))
            {
                if (oView.GetInfoByID(oView.oModel.HItemID))
                {
                    txtNumber.Text = oView.omodel.HNumber;
                    txtNumber.Tag = oView.omodel.HItemID.ToString();
                    txtName.Text = oView.omodel.HName;
                    txtModel.Text = oView.omodel.HModel;
                    txtNumber.ForeColor = Color.Blue;
                    txtNumber.SelectAll();

                    // The unit is looked up by the HUnitID on the reloaded material record. The
                    // unit box gets the unit's name, and its Tag gets the unit's id.
                    if (oViewUnit.GetInfoByID(oView.omodel.HUnitID))
                    {
                        txtUnit.Text = oViewUnit.omodel.HName;
                        txtUnit.Tag = oViewUnit.omodel.HItemID.ToString();
                    }
                    else
                    {
                        txtUnit.Text = "";
                        // When the material has no unit that GetInfoByID can find, the unit box is
                        // emptied and its Tag set to "0". This keeps Tag parseable as an integer.
                        txtUnit.Tag = "0";
                    }
                }
                else
                {
                    // The material was picked but its reload failed, so every box is emptied and
                    // both Tags are set to "0". ForeColor is not reset in this branch.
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
                // Nothing was picked. All four boxes and both Tags are cleared as in the
                // reload-failure branch, and the number box also goes back to black.
                txtNumber.Text = "";
                txtNumber.Tag = "0";
                txtName.Text = "";
                txtModel.Text = "";
                txtUnit.Text = "";
                txtUnit.Tag = "0";
                txtNumber.ForeColor = Color.Black;
            }
        }

        #endregion

        #region 物料

        /// <summary>
        /// Single-box overload of SetTextByMater. It searches HName, HNumber and HModel with the
        /// same text and shows the material's HName from oModel. It does not call GetInfoByID.
        /// </summary>
        public static void SetTextByMater(TextBox txt,int x, int y)
        {
            DAL.ClsIF_Material_View oView = new DAL.ClsIF_Material_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%'  or HModel like '%" + SqlText(txt.Text) + "%' )", x, y))
            {
                txt.Text = oView.oModel.HName;
                txt.Tag = oView.oModel.HItemID.ToString();
                txt.ForeColor = Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Same search as the single-box SetTextByMater, but the box shows the material's HNumber
        /// instead of its name.
        /// </summary>
        public static void SetTextByMaterNum(TextBox txt, int x, int y)
        {
            DAL.ClsIF_Material_View oView = new DAL.ClsIF_Material_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%'  or HModel like '%" + SqlText(txt.Text) + "%' )", x, y))
            {
                txt.Text = oView.oModel.HNumber;
                txt.Tag = oView.oModel.HItemID.ToString();
                txt.ForeColor = Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = Color.Black;
            }
        }

        #endregion

        #region 单位

        /// <summary>
        /// Same pattern as SetTextBySettleStyle, over units, showing the unit's HName.
        /// </summary>
        public static void SetTextByUnit(TextBox txt, int x, int y)
        {
            ClsIF_Unit_View oView = new ClsIF_Unit_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                txt.Text = oView.oModel.HName;
                txt.Tag = oView.oModel.HItemID.ToString();
                txt.ForeColor = Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = Color.Black;
            }
        }


        /// <summary>
        /// Unit picker that shows HNumber instead of HName. The search and Tag handling match
        /// SetTextByUnit.
        /// </summary>
        public static void SetTextByUnitNum(TextBox txt, int x, int y)
        {
            ClsIF_Unit_View oView = new ClsIF_Unit_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                txt.Text = oView.oModel.HNumber;
                txt.Tag = oView.oModel.HItemID.ToString();
                txt.ForeColor = Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = Color.Black;
            }
        }
        #endregion

        #region 仓库

        /// <summary>
        /// Same pattern as SetTextBySettleStyle, over warehouses, showing HName.
        /// </summary>
        public static void SetTextByWarehouse(TextBox txt, int x, int y)
        {
            DAL.ClsIF_Warehouse_View oView = new DAL.ClsIF_Warehouse_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                txt.Text = oView.oModel.HName;
                txt.Tag = oView.oModel.HItemID.ToString();
                txt.ForeColor = Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Warehouse picker that shows HNumber. Otherwise it is identical to SetTextByWarehouse.
        /// </summary>
        public static void SetTextByWarehouseNum(TextBox txt, int x, int y)
        {
            DAL.ClsIF_Warehouse_View oView = new DAL.ClsIF_Warehouse_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                txt.Text = oView.oModel.HNumber;
                txt.Tag = oView.oModel.HItemID.ToString();
                txt.ForeColor = Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = Color.Black;
            }
        }

        #endregion

        #region 仓位

        /// <summary>
        /// Same pattern as SetTextBySettleStyle, over stock places, showing HName.
        /// </summary>
        public static void SetTextByStockPlace(TextBox txt, int x, int y)
        {
            DAL.ClsIF_StockPlace_View oView = new DAL.ClsIF_StockPlace_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                txt.Text = oView.oModel.HName;
                txt.Tag = oView.oModel.HItemID.ToString();
                txt.ForeColor = Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Stock place picker that shows HNumber. Otherwise it is identical to SetTextByStockPlace.
        /// </summary>
        public static void SetTextByStockPlaceNum(TextBox txt, int x, int y)
        {
            DAL.ClsIF_StockPlace_View oView = new DAL.ClsIF_StockPlace_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                txt.Text = oView.oModel.HNumber;
                txt.Tag = oView.oModel.HItemID.ToString();
                txt.ForeColor = Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = Color.Black;
            }
        }
        #endregion

        #region 仓位组

        /// <summary>
        /// Same pattern as SetTextBySettleStyle, over stock place groups, showing HName.
        /// </summary>
        public static void SetTextByStockPlaceGroup(TextBox txt, int x, int y)
        {
            ClsIF_StockPlaceGroup_View oView = new ClsIF_StockPlaceGroup_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                txt.Text = oView.oModel.HName;
                txt.Tag = oView.oModel.HItemID.ToString();
                txt.ForeColor = Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Stock place group picker that shows HNumber. Otherwise it is identical to
        /// SetTextByStockPlaceGroup.
        /// </summary>
        public static void SetTextByStockPlaceGroupNum(TextBox txt, int x, int y)
        {
            ClsIF_StockPlaceGroup_View oView = new ClsIF_StockPlaceGroup_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                txt.Text = oView.oModel.HNumber;
                txt.Tag = oView.oModel.HItemID.ToString();
                txt.ForeColor = Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = Color.Black;
            }
        }
        #endregion

        #region 员工

        /// <summary>
        /// Same pattern as SetTextBySettleStyle, over employees, showing HName.
        /// </summary>
        public static void SetTextByEmployee(TextBox txt, int x, int y)
        {
            DAL.ClsIF_Employee_View oView = new DAL.ClsIF_Employee_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                txt.Text = oView.oModel.HName;
                txt.Tag = oView.oModel.HItemID.ToString();
                txt.ForeColor = Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Employee picker that shows HNumber. Otherwise it is identical to SetTextByEmployee.
        /// </summary>
        public static void SetTextByEmployeeNum(TextBox txt, int x, int y)
        {
            DAL.ClsIF_Employee_View oView = new DAL.ClsIF_Employee_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                txt.Text = oView.oModel.HNumber;
                txt.Tag = oView.oModel.HItemID.ToString();
                txt.ForeColor = Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = Color.Black;
            }
        }
        #endregion

        #region 部门

        /// <summary>
        /// Same pattern as SetTextBySettleStyle, over departments, showing HName.
        /// </summary>
        public static void SetTextByDept(TextBox txt, int x, int y)
        {
            ClsIF_Department_View oView = new ClsIF_Department_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                txt.Text = oView.oModel.HName;
                txt.Tag = oView.oModel.HItemID.ToString();
                txt.ForeColor = Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Department picker that shows HNumber. Otherwise it is identical to SetTextByDept.
        /// </summary>
        public static void SetTextByDeptNum(TextBox txt, int x, int y)
        {
            ClsIF_Department_View oView = new ClsIF_Department_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                txt.Text = oView.oModel.HNumber;
                txt.Tag = oView.oModel.HItemID.ToString();
                txt.ForeColor = Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = Color.Black;
            }
        }
        #endregion

        #region 客户

        /// <summary>
        /// Same pattern as SetTextBySettleStyle, over customers, showing HName.
        /// </summary>
        public static void SetTextByCustomer(TextBox txt, int x, int y)
        {
            DAL.ClsIF_Customer_View oView = new DAL.ClsIF_Customer_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                txt.Text = oView.oModel.HName;
                txt.Tag = oView.oModel.HItemID.ToString();
                txt.ForeColor = Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Customer picker that shows HNumber. Otherwise it is identical to SetTextByCustomer.
        /// </summary>
        public static void SetTextByCustomerNum(TextBox txt, int x, int y)
        {
            DAL.ClsIF_Customer_View oView = new DAL.ClsIF_Customer_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                txt.Text = oView.oModel.HNumber;
                txt.Tag = oView.oModel.HItemID.ToString();
                txt.ForeColor = Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = Color.Black;
            }
        }

        #endregion

        #region 班组

        /// <summary>
        /// Same pattern as SetTextBySettleStyle, over groups, showing HName.
        /// </summary>
        public static void SetTextByGroup(TextBox txt, int x, int y)
        {
            DAL.ClsIF_Group_View oView = new DAL.ClsIF_Group_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                txt.Text = oView.oModel.HName;
                txt.Tag = oView.oModel.HItemID.ToString();
                txt.ForeColor = Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Group picker that shows HNumber. Otherwise it is identical to SetTextByGroup.
        /// </summary>
        public static void SetTextByGroupNum(TextBox txt, int x, int y)
        {
            DAL.ClsIF_Group_View oView = new DAL.ClsIF_Group_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                txt.Text = oView.oModel.HNumber;
                txt.Tag = oView.oModel.HItemID.ToString();
                txt.ForeColor = Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = Color.Black;
            }
        }
        #endregion

        #region 工序

        /// <summary>
        /// Same pattern as SetTextBySettleStyle, over processes, showing HName.
        /// </summary>
        public static void SetTextByProcess(TextBox txt, int x, int y)
        {
            DAL.ClsIF_Process_View oView = new DAL.ClsIF_Process_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                txt.Text = oView.oModel.HName;
                txt.Tag = oView.oModel.HItemID.ToString();
                txt.ForeColor = Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = Color.Black;
            }
        }


        /// <summary>
        /// Process picker that shows HNumber. Otherwise it is identical to SetTextByProcess.
        /// </summary>
        public static void SetTextByProcessNum(TextBox txt, int x, int y)
        {
            DAL.ClsIF_Process_View oView = new DAL.ClsIF_Process_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                txt.Text = oView.oModel.HNumber;
                txt.Tag = oView.oModel.HItemID.ToString();
                txt.ForeColor = Color.Blue;
                txt.SelectAll();
            }
            else
            {
                txt.Text = "";
                txt.ForeColor = Color.Black;
            }
        }

        #endregion

        #region 属性

        /// <summary>
        /// Every grid method follows this pattern. The search text arrives as sWhere rather than
        /// being read from the grid, and only the cell at row i and the given column index is
        /// written. Rows[i] and Cells[col] throw ArgumentOutOfRangeException if either index is
        /// outside the grid.
        /// </summary>
        public static void SetGridByProperty(DataGridView grdMain, string sWhere, int i, int HPropertyIDCol, int x, int y)
        {
            ClsIF_Property_View oView = new ClsIF_Property_View();
            // The filter is built from sWhere exactly as in the text-box methods: sWhere x gives "
            // and ( HName like '%x%' or HNumber like '%x%' )".
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // On success the cell gets the id as a string, while the failure branch stores the
                // integer 0. Code that reads this column therefore has to handle both a string and
                // an int value.
                grdMain.Rows[i].Cells[HPropertyIDCol].Value = oView.oModel.HItemID.ToString();
            }
            else
            {
                // A failed or cancelled pick leaves 0 in the id cell, not an empty value.
                grdMain.Rows[i].Cells[HPropertyIDCol].Value = 0;
            }

        }
        #endregion

        #region 来源

        /// <summary>
        /// Same grid pattern as SetGridByProperty, writing the source id into column HSourceIDCol.
        /// </summary>
        public static void SetGridBySource(DataGridView grdMain, string sWhere, int i, int HSourceIDCol, int x, int y)
        {
            DAL.ClsIF_Source_View oView = new DAL.ClsIF_Source_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                grdMain.Rows[i].Cells[HSourceIDCol].Value = oView.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HSourceIDCol].Value = 0;
            }
           
        }

        #endregion

        #region 模具

        /// <summary>
        /// Mould grid picker. Unlike SetTextByMould, its filter does not search HModel, only HName
        /// and HNumber. The id goes into the column passed as HMaterIDCol.
        /// </summary>
        public static void SetGridByMould(DataGridView grdMain, string sWhere, int i, int HMaterIDCol, int x, int y)
        {
            ClsIF_Mould_View oView = new ClsIF_Mould_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                grdMain.Rows[i].Cells[HMaterIDCol].Value = oView.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HMaterIDCol].Value = 0;
            }
           }

        #endregion

        #region 物料

        /// <summary>
        /// Material grid picker. It searches only HName and HNumber, not HModel as the text-box
        /// material pickers do, and writes only HItemID.
        /// </summary>
        public static void SetGridByMater(DataGridView grdMain, string sWhere, int i, int HMaterIDCol, int x, int y)
        {
            DAL.ClsIF_Material_View oView = new DAL.ClsIF_Material_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                grdMain.Rows[i].Cells[HMaterIDCol].Value = oView.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HMaterIDCol].Value = 0;
            }

        }

        #endregion


        #region 工作站

        /// <summary>
        /// Same grid pattern, for work stations. HWorkStationID is used here as the column index,
        /// not as a record id.
        /// </summary>
        public static void SetGridByStation(DataGridView grdMain, string sWhere, int i, int HWorkStationID, int x, int y)
        {
            ClsGy_WorkStation_View oView = new ClsGy_WorkStation_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                grdMain.Rows[i].Cells[HWorkStationID].Value = oView.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HWorkStationID].Value = 0;
            }

        }
        #endregion


        #region 中心

        /// <summary>
        /// Same grid pattern, for work centres. HCenterID is the column index that receives the
        /// picked id.
        /// </summary>
        public static void SetGridByCenter(DataGridView grdMain, string sWhere, int i, int HCenterID, int x, int y)
        {
            ClsIF_WorkCenter_View oView = new ClsIF_WorkCenter_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                grdMain.Rows[i].Cells[HCenterID].Value = oView.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HCenterID].Value = 0;
            }

        }
        #endregion

        #region 计量单位

        /// <summary>
        /// Same grid pattern, for units, writing into column HUnitIDCol.
        /// </summary>
        public static void SetGridByUnit(DataGridView grdMain, string sWhere, int i, int HUnitIDCol, int x, int y)
        {
            ClsIF_Unit_View oView = new ClsIF_Unit_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                grdMain.Rows[i].Cells[HUnitIDCol].Value = oView.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HUnitIDCol].Value = 0;
            }

        }

        #endregion

        #region 仓库

        /// <summary>
        /// Same grid pattern, for warehouses, writing into column HWhIDCol.
        /// </summary>
        public static void SetGridByWareHouse(DataGridView grdMain, string sWhere, int i, int HWhIDCol, int x, int y)
        {
            DAL.ClsIF_Warehouse_View oView = new DAL.ClsIF_Warehouse_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                grdMain.Rows[i].Cells[HWhIDCol].Value = oView.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HWhIDCol].Value = 0;
            }

        }

        #endregion

        #region 仓位  

        /// <summary>
        /// Same grid pattern, for stock places, writing into column HStockPlaceIDCol.
        /// </summary>
        public static void SetGridByStockPlace(DataGridView grdMain, string sWhere, int i, int HStockPlaceIDCol, int x, int y)
        {
            DAL.ClsIF_StockPlace_View oView = new DAL.ClsIF_StockPlace_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                grdMain.Rows[i].Cells[HStockPlaceIDCol].Value = oView.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HStockPlaceIDCol].Value = 0;
            }

        }

        #endregion

        #region 仓位组

        /// <summary>
        /// Same grid pattern, for stock place groups, writing into column HStockPlaceGroupIDCol.
        /// </summary>
        public static void SetGridByStockPlaceGroup(DataGridView grdMain, string sWhere, int i, int HStockPlaceGroupIDCol, int x, int y)
        {
            ClsIF_StockPlaceGroup_View oView = new ClsIF_StockPlaceGroup_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                grdMain.Rows[i].Cells[HStockPlaceGroupIDCol].Value = oView.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HStockPlaceGroupIDCol].Value = 0;
            }

        }

        #endregion

        #region 人员

        /// <summary>
        /// Same grid pattern, for employees, writing into column HEmpIDCol.
        /// </summary>
        public static void SetGridByEmp(DataGridView grdMain, string sWhere, int i, int HEmpIDCol, int x, int y)
        {
            DAL.ClsIF_Employee_View oView = new DAL.ClsIF_Employee_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                grdMain.Rows[i].Cells[HEmpIDCol].Value = oView.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HEmpIDCol].Value = 0;
            }

        }

        #endregion

        #region 部门

        /// <summary>
        /// Same grid pattern, for departments, writing into column HDeptIDCol.
        /// </summary>
        public static void SetGridByDept(DataGridView grdMain, string sWhere, int i, int HDeptIDCol, int x, int y)
        {
            ClsIF_Department_View oView = new ClsIF_Department_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                grdMain.Rows[i].Cells[HDeptIDCol].Value = oView.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HDeptIDCol].Value = 0;
            }

        }

        #endregion

        #region 客户

        /// <summary>
        /// Same grid pattern, for customers, writing into column HCustomerIDCol.
        /// </summary>
        public static void SetGridByCustomer(DataGridView grdMain, string sWhere, int i, int HCustomerIDCol, int x, int y)
        {
            DAL.ClsIF_Customer_View oView = new DAL.ClsIF_Customer_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                grdMain.Rows[i].Cells[HCustomerIDCol].Value = oView.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HCustomerIDCol].Value = 0;
            }

        }

        #endregion

        #region 班组

        /// <summary>
        /// Same grid pattern, for groups, writing into column HGroupIDCol.
        /// </summary>
        public static void SetGridByGroup(DataGridView grdMain, string sWhere, int i, int HGroupIDCol, int x, int y)
        {
            DAL.ClsIF_Group_View oView = new DAL.ClsIF_Group_View();
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                grdMain.Rows[i].Cells[HGroupIDCol].Value = oView.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HGroupIDCol].Value = 0;
            }

        }


        #endregion

        #region 工序

        /// <summary>
        /// Same grid pattern, for processes, writing into column HProcIDCol. It writes the string
        /// id on success and the integer 0 on failure, as the other grid methods do.
        /// </summary>
        public static void SetGridByProc(DataGridView grdMain, string sWhere, int i, int HProcIDCol, int x, int y)
        {
            DAL.ClsIF_Process_View oView = new DAL.ClsIF_Process_View();  
            if (oView.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                grdMain.Rows[i].Cells[HProcIDCol].Value = oView.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HProcIDCol].Value = 0;
            }

        }

        #endregion
    }
}

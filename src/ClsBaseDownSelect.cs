/*
 * Turns text typed into a WinForms TextBox or DataGridView cell into a choice from one lookup
 * list. It does this by passing a LIKE filter to a view object for that list and copying the
 * chosen record back into the control. A lookup here creates a fresh view object, escapes the
 * search text with SqlText, and builds a fragment that matches the text anywhere in HName or
 * HNumber, plus one more column for a few lists. It then calls RefreshViewDownMenu with that
 * fragment and the x and y values unchanged. On a true result the chosen record is read from the
 * view's oModel; on false the control is reset. TextBox lookups write a name or number into Text
 * and the record id into Tag, while grid lookups write only the id into one cell. No state is kept
 * between calls, so the methods can be called in any order.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DAL;
using Model;
using SQLHelper;
using Pub_Class;
using BLL;
using DBUtility;
namespace BLL
{
    /// <summary>
    /// The class has no fields and every member is static, so each call works only on the controls
    /// and values passed to it.
    /// </summary>
    public class ClsBaseDownSelect
    {
        /// <summary>
        /// 检索文本中的单引号转义
        /// </summary>
        /// <param name="s">检索文本</param>
        private static string SqlText(string s)
        {
            // Doubles each single quote so the text can sit inside a quoted SQL literal; for
            // example it's becomes it''s. Null comes back as null, and C# concatenation treats
            // null as an empty string, so callers' patterns collapse to '%%'. Only quotes are
            // changed: a % or _ typed by the user keeps its LIKE meaning, so a search for A_1 also
            // matches AB1.
            return s == null ? s : s.Replace("'", "''");
        }

        /// <summary>
        /// 根据部门编码检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByDepartmentNum(TextBox txt,int x,int y)
        {
            // A new view object is made for each call, and the chosen record is read back from
            // this instance's oModel, so no result leaks between lookups.
            DAL.ClsGy_Department_View oDataComClass = new DAL.ClsGy_Department_View();
            // With txt.Text = 01 the fragment is ' and ( HName like '%01%' or HNumber like
            // '%01%')', which matches any department whose name or number contains 01. The
            // fragment opens with ' and', so it only forms valid SQL after another condition. An
            // empty box gives '%%', which matches every non-null name or number. x and y are
            // handed on untouched.
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // This Num variant writes the number back into the box. A name search such as
                // Sales therefore leaves the matched department's number in the box, not the typed
                // word.
                txt.Text = oDataComClass.oModel.HNumber;
                // The id is stored as text, so code that needs a number must parse Tag. Tag is set
                // only on this branch, so a failed search leaves the previously stored id in
                // place.
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
                // Blue is set only when a record was chosen, so blue text marks a value filled
                // from the list rather than typed by hand.
                txt.ForeColor = Color.Blue;
                // Selecting all of the text means the next keystroke replaces the chosen value
                // instead of appending to it.
                txt.SelectAll();
            }
            else
            {
                // Text is emptied but Tag is not reset, so after this branch an empty box can
                // still carry an earlier id in Tag.
                txt.Text = "";
                // Resets the blue left by any earlier successful lookup, so colour and content
                // stay in step.
                txt.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// 根据岗位检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByPost(TextBox txt, int x, int y)
        {
            // Same flow against the post list. Only the view type and the field written to Text
            // differ from the department lookups.
            DAL.ClsGy_Post_View oDataComClass = new DAL.ClsGy_Post_View();
            // Typed text A'B is escaped to A''B, giving ' and ( HName like '%A''B%' or HNumber
            // like '%A''B%')'. The quote therefore stays inside the literal instead of ending it.
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The name is written even when the user typed a number code, so the box text
                // after success can differ completely from the search text.
                txt.Text = oDataComClass.oModel.HName;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
                // Marks the box as holding a chosen post; the else branch undoes this.
                txt.ForeColor = Color.Blue;
                txt.SelectAll();
            }
            else
            {
                // A post search that finds nothing leaves the box blank, and Tag keeps whatever id
                // it had.
                txt.Text = "";
                txt.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// 根据工资类型检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByWorkPayType(TextBox txt, int x, int y)
        {
            // Wage-type lookup, built the same way as the post lookup above.
            DAL.ClsGy_WorkPayType_View oDataComClass = new DAL.ClsGy_WorkPayType_View();
            // When several records match, the choice of which one becomes oModel is made inside
            // RefreshViewDownMenu. This method acts only on the true or false result.
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Shows the wage type's name; there is no Num variant for this list in the class.
                txt.Text = oDataComClass.oModel.HName;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
                txt.ForeColor = Color.Blue;
                txt.SelectAll();
            }
            else
            {
                // An empty result clears the text so a partial search string is not left looking
                // like a valid entry.
                txt.Text = "";
                txt.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// 根据部门检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByDepartment(TextBox txt, int x, int y)
        {
            // SetTextByDept further down builds the same filter against the same view and writes
            // the same fields as this method.
            DAL.ClsGy_Department_View oDataComClass = new DAL.ClsGy_Department_View();
            // Searching for 2 matches departments whose name or number contains 2 anywhere, such
            // as 12 or 20, not only those starting with 2.
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The name variant of the department lookup; SetTextByDepartmentNum writes HNumber
                // instead.
                txt.Text = oDataComClass.oModel.HName;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据来源检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextBySource(TextBox txt, int x, int y)
        {
            // Source-list lookup. It shares its view type with SetTextBySourceNum and
            // SetGridBySource.
            DAL.ClsGy_Source_View oDataComClass = new DAL.ClsGy_Source_View();
            // An empty source box produces like '%%' on both columns, so any record with a
            // non-null name or number can be offered.
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // SetTextBySource and SetTextBySourceNum build identical filters and differ only
                // in this line: this one shows HName.
                txt.Text = oDataComClass.oModel.HName;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据来源编码检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextBySourceNum(TextBox txt, int x, int y)
        {
            // Same view and filter as SetTextBySource; only the field copied into Text differs.
            DAL.ClsGy_Source_View oDataComClass = new DAL.ClsGy_Source_View();
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The number is shown here, while the id in Tag is the same value SetTextBySource
                // would store for the same record.
                txt.Text = oDataComClass.oModel.HNumber;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据高端检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByConkType(TextBox txt, int x, int y)
        {
            // Lookup against the ConkType list; the grid method SetGridByConkReason uses a
            // different view, ClsGy_ConkReason_View.
            DAL.ClsGy_ConkType_View oDataComClass = new DAL.ClsGy_ConkType_View();
            // Text such as 5% is passed on with its % intact, so it works as a wildcard and
            // matches any name or number containing 5.
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Name variant; SetTextByConkTypeNum shows HNumber from the same record.
                txt.Text = oDataComClass.oModel.HName;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据高端检索下拉框的编码
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByConkTypeNum(TextBox txt, int x, int y)
        {
            // Same filter as SetTextByConkType, so both searches offer the same records for the
            // same text.
            DAL.ClsGy_ConkType_View oDataComClass = new DAL.ClsGy_ConkType_View();
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The number goes into the box, so a later search on this box uses the number as
                // its text, and that still matches through the HNumber clause.
                txt.Text = oDataComClass.oModel.HNumber;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据模具类型检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByMouldType(TextBox txt, int x, int y)
        {
            // Mould-type lookup, following the same success and failure handling as the other
            // TextBox methods.
            DAL.ClsGy_MouldType_View oDataComClass = new DAL.ClsGy_MouldType_View();
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Shows the mould type's name and stores its id in Tag on the next line.
                txt.Text = oDataComClass.oModel.HName;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据替代方案检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByICBomGroup(TextBox txt, int x, int y)
        {
            // Lookup against the ICBomGroup list, using the same two-column match.
            DAL.ClsGy_ICBomGroup_View oDataComClass = new DAL.ClsGy_ICBomGroup_View();
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Only the name is shown; no variant here writes this list's number.
                txt.Text = oDataComClass.oModel.HName;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据设备检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByEquipMent(TextBox txt, int x, int y)
        {
            // Equipment lookup. It shares its view type with SetTextByEquipMentNum and
            // SetGridByEquipMent.
            DAL.ClsGy_EquipMent_View oDataComClass = new DAL.ClsGy_EquipMent_View();
            // For text E-01 the fragment is ' and ( HName like '%E-01%' or HNumber like
            // '%E-01%')'. The hyphen has no special LIKE meaning and is matched literally.
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Name variant of the equipment lookup.
                txt.Text = oDataComClass.oModel.HName;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据设备编码检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByEquipMentNum(TextBox txt, int x, int y)
        {
            // Same equipment view and filter as SetTextByEquipMent.
            DAL.ClsGy_EquipMent_View oDataComClass = new DAL.ClsGy_EquipMent_View();
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Shows the equipment number. Both equipment variants store the same id in Tag.
                txt.Text = oDataComClass.oModel.HNumber;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据特性检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByProperty(TextBox txt, int x, int y)
        {
            // Property lookup; SetGridByProperty uses the same view for grid cells.
            DAL.ClsGy_Property_View oDataComClass = new DAL.ClsGy_Property_View();
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // The name shown here is whatever oModel carries after RefreshViewDownMenu returns
                // true.
                txt.Text = oDataComClass.oModel.HName;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据物料检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByMater(TextBox txt, int x, int y)
        {
            // Material lookup. Unlike most lists here, it searches three columns.
            DAL.ClsGy_Material_View oDataComClass = new DAL.ClsGy_Material_View();
            // HModel is a third searched column, so text found only in a model string still
            // selects a material. For example, M8 matches a record whose HModel contains M8 even
            // if neither its name nor its number does. SetGridByMater leaves HModel out.
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%'  or HModel like '%" + SqlText(txt.Text) + "%' )", x, y))
            {
                // Shows the material's name, which may differ from the model text that produced
                // the match.
                txt.Text = oDataComClass.oModel.HName;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据物料编码检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByMaterNum(TextBox txt, int x, int y)
        {
            // Same three-column material filter as SetTextByMater.
            DAL.ClsGy_Material_View oDataComClass = new DAL.ClsGy_Material_View();
            // The filter is identical to SetTextByMater, including the HModel clause, so a
            // model-only match also works for the number variant.
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%'  or HModel like '%" + SqlText(txt.Text) + "%' )", x, y))
            {
                // The material number goes into the box, so a model or name search ends with the
                // number shown.
                txt.Text = oDataComClass.oModel.HNumber;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据计量单位检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByUnit(TextBox txt, int x, int y)
        {
            // Unit-of-measure lookup, matching on name or number.
            DAL.ClsGy_Unit_View oDataComClass = new DAL.ClsGy_Unit_View();
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Name variant; SetTextByUnitNum writes HNumber from the same record.
                txt.Text = oDataComClass.oModel.HName;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据计量单位编码检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByUnitNum(TextBox txt, int x, int y)
        {
            // Same unit view and filter as SetTextByUnit.
            DAL.ClsGy_Unit_View oDataComClass = new DAL.ClsGy_Unit_View();
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Writes the unit's number. Tag receives the same id either variant would store.
                txt.Text = oDataComClass.oModel.HNumber;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据仓库检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByWarehouse(TextBox txt, int x, int y)
        {
            // Warehouse lookup, sharing its view type with SetTextByWarehouseNum and
            // SetGridByWareHouse.
            DAL.ClsGy_Warehouse_View oDataComClass = new DAL.ClsGy_Warehouse_View();
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Shows the warehouse name on success.
                txt.Text = oDataComClass.oModel.HName;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据虚拟仓编码检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByVirtualWarehouse(TextBox txt, int x, int y)
        {
            // Virtual-warehouse lookup, using its own view type separate from the ordinary
            // warehouse list.
            DAL.ClsGy_VirtualWarehouse_View oDataComClass = new DAL.ClsGy_VirtualWarehouse_View();
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Writes HName, so the box shows the virtual warehouse's name rather than its
                // number.
                txt.Text = oDataComClass.oModel.HName;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据仓库编码检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByWarehouseNum(TextBox txt, int x, int y)
        {
            // Same warehouse view and filter as SetTextByWarehouse.
            DAL.ClsGy_Warehouse_View oDataComClass = new DAL.ClsGy_Warehouse_View();
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Writes the warehouse number; only this line differs from SetTextByWarehouse.
                txt.Text = oDataComClass.oModel.HNumber;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据货位检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByStockPlace(TextBox txt, int x, int y)
        {
            // Stock-place lookup with the usual name-or-number match.
            DAL.ClsGy_StockPlace_View oDataComClass = new DAL.ClsGy_StockPlace_View();
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Name variant; SetTextByStockPlaceNum writes HNumber instead.
                txt.Text = oDataComClass.oModel.HName;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据货位编码检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByStockPlaceNum(TextBox txt, int x, int y)
        {
            // Same stock-place view and filter as SetTextByStockPlace.
            DAL.ClsGy_StockPlace_View oDataComClass = new DAL.ClsGy_StockPlace_View();
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Shows the stock-place number on success.
                txt.Text = oDataComClass.oModel.HNumber;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据货位分组检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByStockPlaceGroup(TextBox txt, int x, int y)
        {
            // Stock-place group lookup, shared in view type with the grid method
            // SetGridByStockPlaceGroup.
            DAL.ClsGy_StockPlaceGroup_View oDataComClass = new DAL.ClsGy_StockPlaceGroup_View();
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Name variant of the stock-place group lookup.
                txt.Text = oDataComClass.oModel.HName;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据货位分组编码检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByStockPlaceGroupNum(TextBox txt, int x, int y)
        {
            // Same group view and filter as SetTextByStockPlaceGroup.
            DAL.ClsGy_StockPlaceGroup_View oDataComClass = new DAL.ClsGy_StockPlaceGroup_View();
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Shows the group's number.
                txt.Text = oDataComClass.oModel.HNumber;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据维修检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByRepair(TextBox txt, int x, int y)
        {
            // Repair lookup, using the same view as SetTextByRepairNum and SetGridByRepair.
            DAL.ClsGy_Repair_View oDataComClass = new DAL.ClsGy_Repair_View();
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Shows the repair entry's name.
                txt.Text = oDataComClass.oModel.HName;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据维修编码检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByRepairNum(TextBox txt, int x, int y)
        {
            // Same repair view and filter as SetTextByRepair.
            DAL.ClsGy_Repair_View oDataComClass = new DAL.ClsGy_Repair_View();
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Number variant of the repair lookup.
                txt.Text = oDataComClass.oModel.HNumber;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据职员检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByEmployee(TextBox txt, int x, int y)
        {
            // Employee lookup, matching the typed text against name or number.
            DAL.ClsGy_Employee_View oDataComClass = new DAL.ClsGy_Employee_View();
            // A search for Li matches any employee whose name or number contains Li, anywhere in
            // the string.
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Shows the employee's name; Tag gets the employee id on the next line.
                txt.Text = oDataComClass.oModel.HName;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据职员编码检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByEmployeeNum(TextBox txt, int x, int y)
        {
            // Same employee view and filter as SetTextByEmployee.
            DAL.ClsGy_Employee_View oDataComClass = new DAL.ClsGy_Employee_View();
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Shows the employee number instead of the name.
                txt.Text = oDataComClass.oModel.HNumber;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据部门检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByDept(TextBox txt,  int x, int y)
        {
            // Same view, filter and written fields as SetTextByDepartment.
            DAL.ClsGy_Department_View oDataComClass = new DAL.ClsGy_Department_View();

            // The match is the usual two-column contains-search; an empty box offers all
            // departments with a non-null name or number.
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Name variant, mirroring SetTextByDepartment.
                txt.Text = oDataComClass.oModel.HName;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据部门编码检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByDeptNum(TextBox txt, int x, int y)
        {
            // Same department view and filter as SetTextByDept.
            DAL.ClsGy_Department_View oDataComClass = new DAL.ClsGy_Department_View();
            
            // Identical filter to SetTextByDepartmentNum, so the two give the same result for the
            // same text.
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Shows the department number, as SetTextByDepartmentNum does.
                txt.Text = oDataComClass.oModel.HNumber;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据客户检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByCustomer(TextBox txt, int x, int y)
        {
            // Customer lookup, sharing its view type with SetTextByCustomerNum and
            // SetGridByCustomer.
            DAL.ClsGy_Customer_View oDataComClass = new DAL.ClsGy_Customer_View();
           
            // A text of C'0 is escaped to C''0 before it goes into both LIKE literals.
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Shows the customer name on success.
                txt.Text = oDataComClass.oModel.HName;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据客户编码检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByCustomerNum(TextBox txt,  int x, int y)
        {
            // Same customer view and filter as SetTextByCustomer.
            DAL.ClsGy_Customer_View oDataComClass = new DAL.ClsGy_Customer_View();
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Number variant of the customer lookup.
                txt.Text = oDataComClass.oModel.HNumber;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据供应商检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextBySupplier(TextBox txt,  int x, int y)
        {
            // Supplier lookup with the usual name-or-number match.
            DAL.ClsGy_Supplier_View oDataComClass = new DAL.ClsGy_Supplier_View();
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Shows the supplier name on success.
                txt.Text = oDataComClass.oModel.HName;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据供应商编码检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextBySupplierNum(TextBox txt,   int x, int y)
        {
            // Same supplier view and filter as SetTextBySupplier.
            DAL.ClsGy_Supplier_View oDataComClass = new DAL.ClsGy_Supplier_View();

            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Number variant of the supplier lookup.
                txt.Text = oDataComClass.oModel.HNumber;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 按工序大类编码检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        /// <param name="HMainProcID">工序大类ID</param>
        public static void SetTextByProcess(TextBox txt, long HMainProcID, int x, int y)
        {
            // Process lookup limited to one HMainProcID. It is chosen over the three-argument
            // SetTextByProcess when a second numeric argument is passed.
            DAL.ClsGy_Process_View  oDataComClass = new DAL.ClsGy_Process_View();
            // Adds a fixed id condition after the text match. With text cut and HMainProcID 7 the
            // fragment is '    and ( HName like '%cut%' or HNumber like '%cut%')  and
            // HMainProcID=7'. The long is written as plain digits without quotes, so a value of 0
            // or -3 is passed through as is.
            if (oDataComClass.RefreshViewDownMenu("    and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')  and HMainProcID="+HMainProcID, x, y))
            {
                // This overload sets Text, Tag and the selection but leaves ForeColor alone on
                // both branches, unlike the three-argument SetTextByProcess.
                txt.Text = oDataComClass.oModel.HName;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
                txt.SelectAll();
            }
            else
            {
                // Clears only the text; Tag and the current colour stay as they were.
                txt.Text = "";
            }
        }
        /// <summary>
        /// 按车间编码检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        /// <param name="HCenterID">车间ID</param>
        public static void SetTextByGroup(TextBox txt, long HCenterID, int x, int y)
        {
            // Group lookup limited to one HCenterID, built like the HMainProcID overload of
            // SetTextByProcess.
            DAL.ClsGy_Group_View  oDataComClass = new DAL.ClsGy_Group_View();
            // With text A and HCenterID 12 the fragment ends '...HNumber like '%A%')  and
            // HCenterID=12'. Only groups carrying that id can satisfy it.
            if (oDataComClass.RefreshViewDownMenu("    and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')  and HCenterID="+HCenterID, x, y))
            {
                // As in the restricted process lookup, no colour is set here, so the box keeps
                // whatever colour it had.
                txt.Text = oDataComClass.oModel.HName;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
                txt.SelectAll();
            }
            else
            {
                // Only the text is cleared on failure.
                txt.Text = "";
            }
        }

        /// <summary>
        /// 根据班组检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByGroup(TextBox txt,  int x, int y)
        {
            // Called with three arguments this overload runs. With four, the int or long second
            // argument selects the HCenterID overload through the implicit int-to-long conversion.
            DAL.ClsGy_Group_View  oDataComClass = new DAL.ClsGy_Group_View();
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Shows the group name; this unrestricted overload also sets the blue colour.
                txt.Text = oDataComClass.oModel.HName;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据班组编码检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByGroupNum(TextBox txt,  int x, int y)
        {
            // Same group view and unrestricted filter as the three-argument SetTextByGroup.
            DAL.ClsGy_Group_View  oDataComClass = new DAL.ClsGy_Group_View();
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Number variant of the group lookup.
                txt.Text = oDataComClass.oModel.HNumber;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据工序检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByProcess(TextBox txt,  int x, int y)
        {
            // Unrestricted process lookup; it searches every process, not just those under one
            // HMainProcID.
            DAL.ClsGy_Process_View oDataComClass = new DAL.ClsGy_Process_View();

            // No HMainProcID clause is added, so the match runs over name and number alone.
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Shows the process name and, unlike the restricted overload, colours it blue.
                txt.Text = oDataComClass.oModel.HName;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据工序编码检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByProcessNum(TextBox txt, int x, int y)
        {
            // Same process view and unrestricted filter as the three-argument SetTextByProcess.
            DAL.ClsGy_Process_View oDataComClass = new DAL.ClsGy_Process_View();

            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Number variant of the process lookup.
                txt.Text = oDataComClass.oModel.HNumber;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据工种检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByWorkType(TextBox txt, int x, int y)
        {
            // Work-type lookup with the usual two-column match.
            DAL.ClsGy_WorkType_View oDataComClass = new DAL.ClsGy_WorkType_View();

            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Shows the work type's name.
                txt.Text = oDataComClass.oModel.HName;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据工种编码检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByWorkTypeNum(TextBox txt, int x, int y)
        {
            // Same work-type view and filter as SetTextByWorkType.
            DAL.ClsGy_WorkType_View oDataComClass = new DAL.ClsGy_WorkType_View();

            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Number variant of the work-type lookup.
                txt.Text = oDataComClass.oModel.HNumber;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据津贴项目检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByDuSubsidyItem(TextBox txt, int x, int y)
        {
            // Subsidy-item lookup, sharing its view type with SetTextByDuSubsidyItemNum and
            // SetGridByDuSubsidyItem.
            DAL.ClsGy_DuSubsidyItem_View oDataComClass = new DAL.ClsGy_DuSubsidyItem_View();
           
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Shows the subsidy item's name.
                txt.Text = oDataComClass.oModel.HName;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据津贴项目编码检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByDuSubsidyItemNum(TextBox txt, int x, int y)
        {
            // Same view and filter as SetTextByDuSubsidyItem.
            DAL.ClsGy_DuSubsidyItem_View oDataComClass = new DAL.ClsGy_DuSubsidyItem_View();
           
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Number variant of the subsidy-item lookup.
                txt.Text = oDataComClass.oModel.HNumber;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        ///请假性质检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByLeave(TextBox txt, int x, int y)
        {
            // Leave-type lookup with the usual two-column match.
            DAL.ClsGy_Leave_View oDataComClass = new DAL.ClsGy_Leave_View();

            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Shows the leave type's name.
                txt.Text = oDataComClass.oModel.HName;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        ///请假性质编码检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByLeaveNum(TextBox txt,   int x, int y)
        {
            // Same leave view and filter as SetTextByLeave.
            DAL.ClsGy_Leave_View  oDataComClass = new DAL.ClsGy_Leave_View();

            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Number variant of the leave-type lookup.
                txt.Text = oDataComClass.oModel.HNumber;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据币别检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        /// <param name="txt2">文本框1</param>
        public static void SetTextByCurrency(TextBox txt, TextBox txt2, int x, int y)
        {
            // Currency lookup reading from two boxes: txt for name or number, and txt2 for a rate.
            DAL.ClsGy_Currency_View oDataComClass = new DAL.ClsGy_Currency_View();

            // The rate clause is added only when txt2 is non-empty, and it goes inside the same
            // parentheses. With txt2 empty the fragment is the usual two-column match. With txt2
            // 6.9 it ends ' or HExchangeRate like '%6.9%')', so a record matches on name, number
            // or rate.
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%'" + (txt2.Text == "" ? "" : " or HExchangeRate like '%" + SqlText(txt2.Text) + "%'") + ")", x, y))
            {
                // The name goes into txt even when the match came through the rate clause.
                txt.Text = oDataComClass.oModel.HName;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
                // On success txt2 is overwritten with the chosen record's rate, read through
                // omodel, so the rate box always reflects the selected currency.
                txt2.Text = oDataComClass.omodel.HExchangeRate.ToString();
                txt.ForeColor = Color.Blue;
                txt.SelectAll();
            }
            else
            {
                // On failure only txt is cleared and recoloured; txt2 keeps whatever rate was
                // typed or filled before.
                txt.Text = "";
                txt.ForeColor = Color.Black;
            }
        }
        /// <summary>
        /// 根据结算方式检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextBySettleStyle(TextBox txt, int x, int y)
        {
            // Settlement-style lookup, using the standard name-or-number match.
            DAL.ClsGy_SettleStyle_View oDataComClass = new DAL.ClsGy_SettleStyle_View();

            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Shows the settlement style's name.
                txt.Text = oDataComClass.oModel.HName;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据采购方式检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByPoStockStyle(TextBox txt, int x, int y)
        {
            // Purchase-style lookup, built the same way as the settlement-style lookup.
            DAL.ClsGy_PoStockStyle_View oDataComClass = new DAL.ClsGy_PoStockStyle_View();

            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Shows the purchase style's name.
                txt.Text = oDataComClass.oModel.HName;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据销售方式检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextBySellStyle(TextBox txt, int x, int y)
        {
            // Sales-style lookup with the usual two-column match.
            DAL.ClsGy_SellStyle_View oDataComClass = new DAL.ClsGy_SellStyle_View();

            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Shows the sales style's name.
                txt.Text = oDataComClass.oModel.HName;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据开户行检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByBank(TextBox txt, int x, int y)
        {
            // Bank lookup with the usual two-column match.
            DAL.ClsGy_Bank_View oDataComClass = new DAL.ClsGy_Bank_View();

            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Shows the bank's name.
                txt.Text = oDataComClass.oModel.HName;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据运输公司检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByConveyComp(TextBox txt, int x, int y)
        {
            // Transport-company lookup with the usual two-column match.
            DAL.ClsGy_ConveyComp_View oDataComClass = new DAL.ClsGy_ConveyComp_View();

            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Shows the company's name.
                txt.Text = oDataComClass.oModel.HName;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 根据物流途径检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByConveyType(TextBox txt, int x, int y)
        {
            // Logistics-route lookup with the usual two-column match.
            DAL.ClsGy_ConveyType_View oDataComClass = new DAL.ClsGy_ConveyType_View();

            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(txt.Text) + "%' or HNumber like '%" + SqlText(txt.Text) + "%')", x, y))
            {
                // Shows the route's name.
                txt.Text = oDataComClass.oModel.HName;
                txt.Tag = oDataComClass.oModel.HItemID.ToString();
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
        /// 指定工单的检索下拉框
        /// </summary>
        /// <param name="txt">文本框</param>
        public static void SetTextByICMOBillNo(TextBox txt, int x, int y)
        {
           
        }

        /// <summary>
        /// 考勤管理的班次编码检索下拉框
        /// </summary>
        /// <param name="sWhere">检索文本</param>
        public static void SetGridByShifts(DataGridView grdMain, string sWhere, int i, int HSchClassIDCol, int x, int y)
        {
            // Grid lookups take the raw search text in sWhere, not a where clause. It is escaped
            // and wrapped here in the same way the TextBox methods wrap txt.Text.
            DAL.ClsGy_Shifts_View  oDataComClass = new DAL.ClsGy_Shifts_View();

            // A null sWhere comes back from SqlText as null and concatenates as empty, giving like
            // '%%' on both columns.
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // Stores the id as a string such as "15", while the failure branch stores the
                // integer 0. The cell's Value can therefore hold either type, and readers should
                // convert it rather than cast.
                grdMain.Rows[i].Cells[HSchClassIDCol].Value = oDataComClass.oModel.HItemID.ToString();                
            }
            else
            {
                // 0 marks no selection. Rows[i] and Cells[col] throw ArgumentOutOfRangeException
                // for an index outside the grid, and that happens only after the view has been
                // queried.
                grdMain.Rows[i].Cells[HSchClassIDCol].Value = 0;
            }
        }

        /// <summary>
        /// 根据班次时间方案检索下拉框
        /// </summary>
        /// <param name="sWhere">检索文本</param>
        public static void SetGridByClassTimePrj(DataGridView grdMain, string sWhere, int i, int HCTPrjIDCol, int x, int y)
        {
            // Lookup against the class-time scheme list, writing into the column given by
            // HCTPrjIDCol.
            DAL.ClsGy_ClassTimePrj_View  oDataComClass = new DAL.ClsGy_ClassTimePrj_View();

            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // Only the id is written; no name or number cell is touched, so any display column
                // must be filled elsewhere.
                grdMain.Rows[i].Cells[HCTPrjIDCol].Value = oDataComClass.oModel.HItemID.ToString();
            }
            else
            {
                // Writes 0 on no selection, overwriting any id the cell held before.
                grdMain.Rows[i].Cells[HCTPrjIDCol].Value = 0;
            }
        }
        /// <summary>
        /// 班组的岗位编码检索下拉框
        /// </summary>
        /// <param name="sWhere">检索文本</param>
        public static void SetGridByPost(DataGridView grdMain, string sWhere, int i, int HPostIDCol, int x, int y)
        {
            // Post lookup for a grid row, using the same view as SetTextByPost.
            DAL.ClsGy_Post_View  oDataComClass = new DAL.ClsGy_Post_View();

            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // Row i and column HPostIDCol receive the chosen post's id as a string.
                grdMain.Rows[i].Cells[HPostIDCol].Value = oDataComClass.oModel.HItemID.ToString();
            }
            else
            {
                // Resets the cell to 0 when nothing is chosen.
                grdMain.Rows[i].Cells[HPostIDCol].Value = 0;
            }
        }
        /// <summary>
        /// 根据客户来源编码检索下拉框
        /// </summary>
        /// <param name="sWhere">检索文本</param>
        public static void SetGridBySource(DataGridView grdMain, string sWhere, int i, int HSourceIDCol, int x, int y)
        {
            // Source lookup for a grid cell, sharing its view type with SetTextBySource.
            DAL.ClsGy_Source_View oDataComClass = new DAL.ClsGy_Source_View();

            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // Stores the source id as text in the given row and column.
                grdMain.Rows[i].Cells[HSourceIDCol].Value = oDataComClass.oModel.HItemID.ToString();
            }
            else
            {
                // Writes the integer 0 as the no-selection value.
                grdMain.Rows[i].Cells[HSourceIDCol].Value = 0;
            }
        }
        /// <summary>
        /// 根据劣质品原因编码检索下拉框
        /// </summary>
        /// <param name="sWhere">检索文本</param>
        public static void SetGridByBadReason(DataGridView grdMain, string sWhere, int i, int HBadReasonIDCol, int x, int y)
        {
            // Lookup against the bad-reason list; no TextBox method in this class uses this view.
            DAL.ClsGy_BadReason_View oDataComClass = new DAL.ClsGy_BadReason_View();

            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // Stores the chosen reason's id as a string.
                grdMain.Rows[i].Cells[HBadReasonIDCol].Value = oDataComClass.oModel.HItemID.ToString();
            }
            else
            {
                // 0 marks no reason chosen.
                grdMain.Rows[i].Cells[HBadReasonIDCol].Value = 0;
            }
        }
        /// <summary>
        /// 根据代工的特性检索下拉框
        /// </summary>
        /// <param name="sWhere">检索文本</param>
        public static void SetGridByProperty(DataGridView grdMain, string sWhere, int i, int HPropertyIDCol, int x, int y)
        {
            // Property lookup for a grid cell, using the same view as SetTextByProperty.
            DAL.ClsGy_Property_View oDataComClass = new DAL.ClsGy_Property_View();

            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // Stores the property id as a string.
                grdMain.Rows[i].Cells[HPropertyIDCol].Value = oDataComClass.oModel.HItemID.ToString();
            }
            else
            {
                // Writes 0 when no property is chosen.
                grdMain.Rows[i].Cells[HPropertyIDCol].Value = 0;
            }
        }
        /// <summary>
        /// 根据维修性质检索下拉框
        /// </summary>
        /// <param name="sWhere">检索文本</param>
        public static void SetGridByRepair(DataGridView grdMain, string sWhere, int i, int HRepairIDCol, int x, int y)
        {
            // Repair lookup for a grid cell, using the same view as SetTextByRepair.
            DAL.ClsGy_Repair_View oDataComClass = new DAL.ClsGy_Repair_View();

            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // Stores the repair id as a string in the given cell.
                grdMain.Rows[i].Cells[HRepairIDCol].Value = oDataComClass.oModel.HItemID.ToString();
            }
            else
            {
                // Writes 0 when no repair entry is chosen.
                grdMain.Rows[i].Cells[HRepairIDCol].Value = 0;
            }
        }
        /// <summary>
        /// 根据高端编码检索下拉框
        /// </summary>
        /// <param name="sWhere">检索文本</param>
        public static void SetGridByConkReason(DataGridView grdMain, string sWhere, int i, int HConkReasonIDCol, int x, int y)
        {
            // Uses ClsGy_ConkReason_View, which is not the ConkType view used by
            // SetTextByConkType.
            DAL.ClsGy_ConkReason_View oDataComClass = new DAL.ClsGy_ConkReason_View();

            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // Stores the chosen reason's id as a string.
                grdMain.Rows[i].Cells[HConkReasonIDCol].Value = oDataComClass.oModel.HItemID.ToString();
            }
            else
            {
                // Writes 0 on no selection.
                grdMain.Rows[i].Cells[HConkReasonIDCol].Value = 0;
            }
        }

        /// <summary>
        /// 根据工作中心编码检索下拉框
        /// </summary>
        /// <param name="sWhere">检索文本</param>
        public static void SetGridByWorkCenter(DataGridView grdMain, string sWhere, int i, int HWorkCenterIDCol, int x, int y)
        {
            // Work-center lookup; no TextBox method in this class uses this view.
            DAL.ClsGy_WorkCenter_View oDataComClass = new DAL.ClsGy_WorkCenter_View();

            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // Stores the work center's id as a string.
                grdMain.Rows[i].Cells[HWorkCenterIDCol].Value = oDataComClass.oModel.HItemID.ToString();
            }
            else
            {
                // Writes 0 when no work center is chosen.
                grdMain.Rows[i].Cells[HWorkCenterIDCol].Value = 0;
            }
        }

        /// <summary>
        /// 根据维修检查编码检索下拉框
        /// </summary>
        /// <param name="sWhere">检索文本</param>
        public static void SetGridByRepairCheck(DataGridView grdMain, string sWhere, int i, int HRepairCheckIDCol, int x, int y)
        {
            // Repair-check lookup with the usual two-column match.
            DAL.ClsGy_RepairCheck_View oDataComClass = new DAL.ClsGy_RepairCheck_View();

            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // Stores the repair-check id as a string.
                grdMain.Rows[i].Cells[HRepairCheckIDCol].Value = oDataComClass.oModel.HItemID.ToString();
            }
            else
            {
                // Writes 0 on no selection.
                grdMain.Rows[i].Cells[HRepairCheckIDCol].Value = 0;
            }
        }
        /// <summary>
        /// 根据设备编码检索下拉框
        /// </summary>
        /// <param name="sWhere">检索文本</param>
        public static void SetGridByEquipMent(DataGridView grdMain, string sWhere, int i, int HEquipIDCol, int x, int y)
        {
            // Equipment lookup for a grid cell, using the same view as SetTextByEquipMent.
            DAL.ClsGy_EquipMent_View oDataComClass = new DAL.ClsGy_EquipMent_View();

            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // Stores the equipment id as a string.
                grdMain.Rows[i].Cells[HEquipIDCol].Value = oDataComClass.oModel.HItemID.ToString();
            }
            else
            {
                // Writes 0 on no selection.
                grdMain.Rows[i].Cells[HEquipIDCol].Value = 0;
            }
        }
        /// <summary>
        /// 根据物料编码检索下拉框
        /// </summary>
        /// <param name="sWhere">检索文本</param>
        public static void SetGridByMater(DataGridView grdMain, string sWhere, int i, int HMaterIDCol, int x, int y)
        {
            // Material lookup for a grid cell, using the same view as SetTextByMater.
            DAL.ClsGy_Material_View oDataComClass = new DAL.ClsGy_Material_View();

            // Unlike SetTextByMater, this filter leaves out HModel, so text found only in a model
            // string selects nothing here and the cell gets 0.
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // Stores the material id as a string.
                grdMain.Rows[i].Cells[HMaterIDCol].Value = oDataComClass.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HMaterIDCol].Value = 0;
            }
        }
        /// <summary>
        /// 根据计量单位编码检索下拉框
        /// </summary>
        /// <param name="sWhere">检索文本</param>
        public static void SetGridByUnit(DataGridView grdMain, string sWhere, int i, int HUnitIDCol, int x, int y)
        {
            // Unit lookup for a grid cell, using the same view as SetTextByUnit.
            DAL.ClsGy_Unit_View oDataComClass = new DAL.ClsGy_Unit_View();

            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // Stores the unit id as a string.
                grdMain.Rows[i].Cells[HUnitIDCol].Value = oDataComClass.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HUnitIDCol].Value = 0;
            }
        }
        /// <summary>
        /// 根据仓库编码检索下拉框
        /// </summary>
        /// <param name="sWhere">检索文本</param>
        public static void SetGridByWareHouse(DataGridView grdMain, string sWhere, int i, int HWhIDCol, int x, int y)
        {
            // Warehouse lookup for a grid cell, writing to the column given by HWhIDCol.
            DAL.ClsGy_Warehouse_View oDataComClass = new DAL.ClsGy_Warehouse_View();

            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // Stores the warehouse id as a string.
                grdMain.Rows[i].Cells[HWhIDCol].Value = oDataComClass.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HWhIDCol].Value = 0;
            }
        }
        /// <summary>
        /// 根据虚拟仓库编码检索下拉框
        /// </summary>
        /// <param name="sWhere">检索文本</param>
        public static void SetGridByVirtualWareHouse(DataGridView grdMain, string sWhere, int i, int HWhIDCol, int x, int y)
        {
            // Virtual-warehouse lookup, taking a column parameter with the same name, HWhIDCol, as
            // SetGridByWareHouse.
            DAL.ClsGy_VirtualWarehouse_View oDataComClass = new DAL.ClsGy_VirtualWarehouse_View();

            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // Stores the virtual warehouse's id as a string.
                grdMain.Rows[i].Cells[HWhIDCol].Value = oDataComClass.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HWhIDCol].Value = 0;
            }
        }
        /// <summary>
        /// 根据货位编码检索下拉框
        /// </summary>
        /// <param name="sWhere">检索文本</param>
        public static void SetGridByStockPlace(DataGridView grdMain, string sWhere, int i, int HStockPlaceIDCol, int x, int y)
        {
            // Stock-place lookup for a grid cell.
            DAL.ClsGy_StockPlace_View oDataComClass = new DAL.ClsGy_StockPlace_View();

            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // Stores the stock-place id as a string.
                grdMain.Rows[i].Cells[HStockPlaceIDCol].Value = oDataComClass.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HStockPlaceIDCol].Value = 0;
            }
        }
        /// <summary>
        /// 分组检索下拉框
        /// </summary>
        /// <param name="sWhere">检索文本</param>
        public static void SetGridByStockPlaceGroup(DataGridView grdMain, string sWhere, int i, int HStockPlaceGroupIDCol, int x, int y)
        {
            // Stock-place group lookup for a grid cell.
            DAL.ClsGy_StockPlaceGroup_View oDataComClass = new DAL.ClsGy_StockPlaceGroup_View();

            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // Stores the group id as a string.
                grdMain.Rows[i].Cells[HStockPlaceGroupIDCol].Value = oDataComClass.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HStockPlaceGroupIDCol].Value = 0;
            }
        }
        /// <summary>
        /// 根据职员检索下拉框
        /// </summary>
        /// <param name="sWhere">检索文本</param>
        public static void SetGridByEmp(DataGridView grdMain, string sWhere, int i, int HEmpIDCol, int x, int y)
        {
            // Employee lookup for a grid cell, using the same view as SetTextByEmployee.
            DAL.ClsGy_Employee_View oDataComClass = new DAL.ClsGy_Employee_View();

            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // Stores the employee id as a string.
                grdMain.Rows[i].Cells[HEmpIDCol].Value = oDataComClass.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HEmpIDCol].Value = 0;
            }
        }
        /// <summary>
        /// 根据部门检索下拉框
        /// </summary>
        /// <param name="sWhere">检索文本</param>
        public static void SetGridByDept(DataGridView grdMain, string sWhere, int i, int HDeptIDCol, int x, int y)
        {
            // Department lookup for a grid cell.
            DAL.ClsGy_Department_View oDataComClass = new DAL.ClsGy_Department_View();

            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // Stores the department id as a string.
                grdMain.Rows[i].Cells[HDeptIDCol].Value = oDataComClass.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HDeptIDCol].Value = 0;
            }
        }
        /// <summary>
        /// 根据客户编码检索下拉框
        /// </summary>
        /// <param name="sWhere">检索文本</param>
        public static void SetGridByCustomer(DataGridView grdMain, string sWhere, int i, int HCustomerIDCol, int x, int y)
        {
            // Customer lookup for a grid cell.
            DAL.ClsGy_Customer_View oDataComClass = new DAL.ClsGy_Customer_View();

            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // Stores the customer id as a string.
                grdMain.Rows[i].Cells[HCustomerIDCol].Value = oDataComClass.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HCustomerIDCol].Value = 0;
            }
        }
        /// <summary>
        /// 根据供应商编码检索下拉框
        /// </summary>
        /// <param name="sWhere">检索文本</param>
        public static void SetGridBySupplier(DataGridView grdMain, string sWhere, int i, int HSupplierIDCol, int x, int y)
        {
            // Supplier lookup for a grid cell.
            DAL.ClsGy_Supplier_View oDataComClass = new DAL.ClsGy_Supplier_View();

            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // Stores the supplier id as a string.
                grdMain.Rows[i].Cells[HSupplierIDCol].Value = oDataComClass.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HSupplierIDCol].Value = 0;
            }
        }
        /// <summary>
        /// 根据班组编码检索下拉框
        /// </summary>
        /// <param name="sWhere">检索文本</param>
        public static void SetGridByGroup(DataGridView grdMain, string sWhere, int i, int HGroupIDCol, int x, int y)
        {
            // Group lookup for a grid cell, with no HCenterID restriction.
            DAL.ClsGy_Group_View oDataComClass = new DAL.ClsGy_Group_View();

            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // Stores the group id as a string.
                grdMain.Rows[i].Cells[HGroupIDCol].Value = oDataComClass.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HGroupIDCol].Value = 0;
            }
        }
        /// <summary>
        /// 班组的工序编码检索下拉框
        /// </summary>
        /// <param name="sWhere">检索文本</param>
        public static void SetGridByProc(DataGridView grdMain, string sWhere, int i, int HProcIDCol, int x, int y)
        {
            // Process lookup for a grid cell, with no HMainProcID restriction.
            DAL.ClsGy_Process_View oDataComClass = new DAL.ClsGy_Process_View();

            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // Stores the process id as a string.
                grdMain.Rows[i].Cells[HProcIDCol].Value = oDataComClass.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HProcIDCol].Value = 0;
            }
        }
        /// <summary>
        /// 根据工种检索下拉框
        /// </summary>
        /// <param name="sWhere">检索文本</param>
        public static void SetGridByWorkType(DataGridView grdMain, string sWhere, int i, int HWorkTypeIDCol, int x, int y)
        {
            // Work-type lookup for a grid cell.
            DAL.ClsGy_WorkType_View oDataComClass = new DAL.ClsGy_WorkType_View();

            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // Stores the work type's id as a string.
                grdMain.Rows[i].Cells[HWorkTypeIDCol].Value = oDataComClass.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HWorkTypeIDCol].Value = 0;
            }
        }
        /// <summary>
        /// 津贴项目检索下拉框
        /// </summary>
        /// <param name="sWhere">检索文本</param>
        public static void SetGridByDuSubsidyItem(DataGridView grdMain, string sWhere, int i, int HDuSubsidyItemIDCol, int x, int y)
        {
            // Subsidy-item lookup for a grid cell.
            DAL.ClsGy_DuSubsidyItem_View oDataComClass = new DAL.ClsGy_DuSubsidyItem_View();

            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // Stores the subsidy item's id as a string.
                grdMain.Rows[i].Cells[HDuSubsidyItemIDCol].Value = oDataComClass.oModel.HItemID.ToString();
            }
            else
            {
                grdMain.Rows[i].Cells[HDuSubsidyItemIDCol].Value = 0;
            }
        }
        /// <summary>
        /// 请假性质检索下拉框
        /// </summary>
        /// <param name="sWhere">检索文本</param>
        public static void SetGridByLeave(DataGridView grdMain, string sWhere, int i, int HLeaveIDCol, int x, int y)
        {
            // Leave-type lookup for a grid cell.
            DAL.ClsGy_Leave_View   oDataComClass = new DAL.ClsGy_Leave_View();

            // For sWhere = sick the fragment is ' and ( HName like '%sick%' or HNumber like
            // '%sick%' )'; the grid fragments carry a space before the closing parenthesis, which
            // does not change the SQL.
            if (oDataComClass.RefreshViewDownMenu(" and ( HName like '%" + SqlText(sWhere) + "%' or HNumber like '%" + SqlText(sWhere) + "%' )", x, y))
            {
                // Stores the leave type's id as a string.
                grdMain.Rows[i].Cells[HLeaveIDCol].Value = oDataComClass.oModel.HItemID.ToString();
            }
            else
            {
                // Writes 0 when no leave type is chosen, like every grid lookup in this class.
                grdMain.Rows[i].Cells[HLeaveIDCol].Value = 0;
            }
        }

    }
}

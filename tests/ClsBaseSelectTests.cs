/*
 * Exercises the ClsBaseSelect and ClsBaseDownSelect pickers end to end against seeded base data
 * whose ids start at 95001 and whose codes contain "SEL". Each test wraps a picker call in Drive,
 * whose timer finds the visible Frm_BaseSelect and hands it to a user action. That action either
 * picks the row whose HNumber matches (via OK, or Enter when asked) or presses Escape or Cancel.
 * The assertions then read back the Text, Tag and ForeColor of text boxes, the grid cells written,
 * and the DataTable the dialog listed, which is null when no dialog opened.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BLL;
using Pub_Control;
using Xunit;
using static Tests.PickerDriver;

namespace Tests
{
    /// <summary>
    /// The base-data pickers through the real DAL views, the SQL Server stand-in and the picker dialogs,
    /// driven as a user: a timer finds the open dialog, selects a row and presses OK or Enter (or cancels).
    /// </summary>
    public class ClsBaseSelectTests
    {
        /// <summary>
        /// Runs once before the first test of the class, so every test shares these rows. Insert
        /// writes the values positionally, so each argument list must follow its table's column
        /// order. The ids cross-link rows: stock places 95021 and 95022 point at warehouses 95001
        /// and 95002 and at group 95011, and material 95041 points at unit 95031.
        /// </summary>
        static ClsBaseSelectTests()
        {
            Insert("Gy_Warehouse", 95001, "SELWH1", "原料仓SEL", false);
            Insert("Gy_Warehouse", 95002, "SELWH2", "成品仓SEL", false);
            Insert("Gy_StockPlaceGroup", 95011, "SELSPG1", "货架区SEL");
            Insert("Gy_StockPlace", 95021, "SELSP1", "一号位SEL", 95001, 95011);
            Insert("Gy_StockPlace", 95022, "SELSP2", "二号位SEL", 95002, 95011);
            Insert("Gy_Unit", 95031, "SELU1", "箱SEL");
            Insert("Gy_Material", 95041, "SELM1", "螺丝SEL", "M5X20", 95031, "镀锌", "银");
            Insert("Gy_Currency", 95051, "SELUSD", "美元SEL", 6.5);
            // The last value, group 95071 or 95072, is what SetTextByEmp_Group filters on below.
            Insert("Gy_Employee", 95061, "SELE1", "张三SEL", 95071);
            Insert("Gy_Employee", 95062, "SELE2", "李四SEL", 95072);
            Insert("Gy_Department", 95081, "SELD1", "装配车间SEL");
            Insert("Gy_Customer", 95091, "SELC1", "华东客户SEL");
            Insert("Gy_Supplier", 95101, "SELS1", "五金供应商SEL");
            Insert("Gy_AreaSet", 95111, "SELA1", "东区SEL");
            // The trailing 7 and 8 tell the two processes apart when SetTextByProcess is given 8.
            Insert("Gy_Process", 95121, "SELP1", "切割SEL", 7);
            Insert("Gy_Process", 95122, "SELP2", "切边SEL", 8);
            Insert("Gy_MaterType", 95131, "SELMT1", "原材料SEL");
        }

        [Fact]
        public void PickRecordIntoTextBox()
        {
            TextBox txt = new TextBox();
            // Choose without Enter clicks cmdOK; the box receives the name as Text and the id as a
            // string Tag.
            Drive(() => ClsBaseSelect.SetTextByWarehouse(txt), Choose("SELWH1"));
            Assert.Equal("原料仓SEL", txt.Text);
            Assert.Equal("95001", txt.Tag);

            TextBox txtArea = new TextBox();
            // Here the row is confirmed with Enter through the grid instead of the OK button.
            Drive(() => ClsBaseSelect.SetTextByAreaSet(txtArea), Choose("SELA1", true));
            Assert.Equal("东区SEL", txtArea.Text);
            Assert.Equal("95111", txtArea.Tag);

            TextBox txtType = new TextBox();
            Drive(() => ClsBaseSelect.SetTextByMaterType(txtType), Choose("SELMT1"));
            Assert.Equal("原材料SEL", txtType.Text);
        }

        [Fact]
        public void CancelBlanksTheBoxAndKeepsTheTag()
        {
            TextBox txt = new TextBox();
            txt.Text = "old";
            txt.Tag = "7";
            // A dialog still opens, so a table comes back; cancelling blanks Text but leaves the
            // earlier Tag "7".
            DataTable dt = Drive(() => ClsBaseSelect.SetTextByCus(txt), oFrm => oFrm.cmdCancel.PerformClick());
            Assert.NotNull(dt);
            Assert.Equal("", txt.Text);
            Assert.Equal("7", txt.Tag);
        }

        [Fact]
        public void CodeVariantsShowTheNumber()
        {
            TextBox txt = new TextBox();
            // Passing true makes the box show the code instead of the name.
            Drive(() => ClsBaseSelect.SetTextByDept(txt, true), Choose("SELD1"));
            Assert.Equal("SELD1", txt.Text);
            Assert.Equal("95081", txt.Tag);

            TextBox txtSup = new TextBox();
            Drive(() => ClsBaseSelect.SetTextBySupplier(txtSup, true), Choose("SELS1"));
            Assert.Equal("SELS1", txtSup.Text);

            TextBox txtNumber = new TextBox();
            TextBox txtName = new TextBox();
            // The two-box variant puts the code in the first box, the name in the second, and the
            // id in the first box's Tag.
            Drive(() => ClsBaseSelect.SetTextByEmp(txtNumber, txtName), Choose("SELE2"));
            Assert.Equal("SELE2", txtNumber.Text);
            Assert.Equal("李四SEL", txtName.Text);
            Assert.Equal("95062", txtNumber.Tag);
        }

        [Fact]
        public void FilteredPickerListsOnlyMatchingRows()
        {
            TextBox txt = new TextBox();
            // Filtering by group 95071 limits the list to rows with HGroupID 95071, which among
            // the seeded employees is only SELE1.
            DataTable dt = Drive(() => ClsBaseSelect.SetTextByEmp_Group(txt, 95071), Choose("SELE1"));
            Assert.All(dt.Rows.Cast<DataRow>(), dr => Assert.Equal(95071L, Convert.ToInt64(dr["HGroupID"])));
            Assert.Equal("张三SEL", txt.Text);

            TextBox txtUnit = new TextBox();
            txtUnit.Text = "x";
            // The extra condition matches nothing, so Choose finds no SELU1 row and presses
            // Escape, and the box is blanked from "x".
            dt = Drive(() => ClsBaseSelect.SetTextByUnit(txtUnit, " and HNumber='SELNONE'"), Choose("SELU1"));
            Assert.Equal(0, dt.Rows.Count);
            Assert.Equal("", txtUnit.Text);
        }

        [Fact]
        public void CurrencyFillsTheRate()
        {
            TextBox txt = new TextBox();
            TextBox txtRate = new TextBox();
            Drive(() => ClsBaseSelect.SetTextByCur(txt, txtRate), Choose("SELUSD"));
            Assert.Equal("美元SEL", txt.Text);
            Assert.Equal("95051", txt.Tag);
            Assert.Equal("6.5", txtRate.Text);

            // Escaping the currency dialog resets the rate box to "1" rather than keeping 6.5.
            Drive(() => ClsBaseSelect.SetTextByCur(txt, txtRate), oFrm => Press(oFrm, Keys.Escape));
            Assert.Equal("1", txtRate.Text);
        }

        [Fact]
        public void MaterialFillsNumberNameModelAndUnit()
        {
            TextBox txtNumber = new TextBox(), txtName = new TextBox(), txtModel = new TextBox(), txtUnit = new TextBox();
            Drive(() => ClsBaseSelect.SetTextByMaterial(txtNumber, txtName, txtModel, txtUnit), Choose("SELM1"));
            Assert.Equal("SELM1", txtNumber.Text);
            Assert.Equal("95041", txtNumber.Tag);
            Assert.Equal("螺丝SEL", txtName.Text);
            Assert.Equal("M5X20", txtModel.Text);
            Assert.Equal("箱SEL", txtUnit.Text);
            Assert.Equal("95031", txtUnit.Tag);
        }

        [Fact]
        public void PickIntoGridCells()
        {
            // Eleven columns and two rows, so row indexes 0 and 1 both exist.
            DataGridView grd = Grid(11);
            // Row 1, then nine target column indexes 0 to 8. The asserted values below come back
            // in that order: id, code, name, model, unit id, unit code, unit name, then two
            // further material fields.
            Drive(() => ClsBaseSelect.SetGridByMater(grd, 1, 0, 1, 2, 3, 4, 5, 6, 7, 8), Choose("SELM1"));
            object[] aCells = new object[9];
            for (int j = 0; j < 9; j++)
            {
                aCells[j] = grd.Rows[1].Cells[j].Value;
            }
            Assert.Equal(new object[] { "95041", "SELM1", "螺丝SEL", "M5X20", "95031", "SELU1", "箱SEL", "镀锌", "银" }, aCells);

            // On Escape the id cell gets the string "0" and the name cell an empty string.
            Drive(() => ClsBaseSelect.SetGridByDept(grd, 0, 0, 1, 2), oFrm => Press(oFrm, Keys.Escape));
            Assert.Equal("0", grd.Rows[0].Cells[0].Value);
            Assert.Equal("", grd.Rows[0].Cells[2].Value);
        }

        [Fact]
        public void StockPlaceIsLimitedToTheRowsWarehouse()
        {
            DataGridView grd = Grid(7);
            string sBack = "";
            // Row 0 has no warehouse id in column 0, so no dialog opens, the table is null, a
            // message comes back through sBack, and cell 1 stays null.
            DataTable dt = Drive(() => ClsBaseSelect.SetGridByStockPlaceByWh(grd, 0, 0, 1, 2, 3, 4, 5, ref sBack), Choose("SELSP1"));
            Assert.Null(dt);
            Assert.Equal("没有选择仓库！", sBack);
            Assert.Null(grd.Rows[0].Cells[1].Value);

            grd.Rows[1].Cells[0].Value = "95001";
            // With warehouse 95001 in column 0, only its places are listed. Cell 4 receives the
            // group id as a long, while cell 1 gets the place id as a string.
            dt = Drive(() => ClsBaseSelect.SetGridByStockPlaceByWh(grd, 1, 0, 1, 2, 3, 4, 5, ref sBack), Choose("SELSP1"));
            Assert.All(dt.Rows.Cast<DataRow>(), dr => Assert.Equal(95001L, Convert.ToInt64(dr["HWHID"])));
            Assert.Equal("95021", grd.Rows[1].Cells[1].Value);
            Assert.Equal("一号位SEL", grd.Rows[1].Cells[3].Value);
            Assert.Equal(95011L, grd.Rows[1].Cells[4].Value);
            Assert.Equal("货架区SEL", grd.Rows[1].Cells[5].Value);

            grd.Rows[1].Cells[0].Value = "95002";
            // Warehouse 95002 lists only SELSP2, so Choose("SELSP1") presses Escape and cell 1
            // gets "0"; this overload takes no ref message.
            dt = Drive(() => ClsBaseSelect.SetGridByStockPlaceByWh(grd, 1, 0, 1, 2, 3), Choose("SELSP1"));
            Assert.All(dt.Rows.Cast<DataRow>(), dr => Assert.Equal(95002L, Convert.ToInt64(dr["HWHID"])));
            Assert.Equal("0", grd.Rows[1].Cells[1].Value);
        }

        [Fact]
        public void DropDownSearchesTypedNameOrCode()
        {
            TextBox txt = new TextBox();
            txt.Text = "M5X";
            Point oAt;
            // The out point shows the dialog placed at the given 120, 340. Every listed row
            // contains the typed "M5X" in its name, code or model, and a picked box turns blue.
            DataTable dt = Drive(() => ClsBaseDownSelect.SetTextByMater(txt, 120, 340), Choose("SELM1", true), out oAt);
            Assert.Equal(new Point(120, 340), oAt);
            Assert.All(dt.Rows.Cast<DataRow>(), dr => Assert.Contains("M5X", dr["HName"] + "|" + dr["HNumber"] + "|" + dr["HModel"]));
            Assert.Equal("螺丝SEL", txt.Text);
            Assert.Equal("95041", txt.Tag);
            Assert.Equal(Color.Blue, txt.ForeColor);

            TextBox txtWh = new TextBox();
            txtWh.Text = "成品仓SEL";
            // The Num variant writes the code, not the typed name.
            Drive(() => ClsBaseDownSelect.SetTextByWarehouseNum(txtWh, 0, 0), Choose("SELWH2", true));
            Assert.Equal("SELWH2", txtWh.Text);

            TextBox txtProc = new TextBox();
            txtProc.Text = "SELP";
            // Both processes match "SELP", but passing 8 leaves one row.
            dt = Drive(() => ClsBaseDownSelect.SetTextByProcess(txtProc, 8, 0, 0), Choose("SELP2", true));
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("切边SEL", txtProc.Text);
        }

        [Fact]
        public void DropDownBlanksTheBoxWhenNothingIsPicked()
        {
            TextBox txt = new TextBox();
            txt.Text = "no such SEL customer";
            // Nothing matches the typed text, so no dialog opens and the box is blanked.
            DataTable dt = Drive(() => ClsBaseDownSelect.SetTextByCustomer(txt, 0, 0), Choose("SELC1", true));
            Assert.Null(dt);
            Assert.Equal("", txt.Text);

            txt.Text = "华东客户";
            // A dialog opens for a partial name; Escape blanks the box and sets its colour back to
            // black.
            dt = Drive(() => ClsBaseDownSelect.SetTextByCustomer(txt, 0, 0), oFrm => Press(oFrm, Keys.Escape));
            Assert.NotNull(dt);
            Assert.Equal("", txt.Text);
            Assert.Equal(Color.Black, txt.ForeColor);
        }

        [Fact]
        public void DropDownCurrencyFillsTheRate()
        {
            TextBox txt = new TextBox();
            TextBox txtRate = new TextBox();
            txt.Text = "SELUSD";
            Drive(() => ClsBaseDownSelect.SetTextByCurrency(txt, txtRate, 0, 0), Choose("SELUSD", true));
            Assert.Equal("美元SEL", txt.Text);
            Assert.Equal("6.5", txtRate.Text);
        }

        [Fact]
        public void DropDownFillsGridCell()
        {
            DataGridView grd = Grid(1);
            // The typed name narrows the list; picking writes the id as the string "95061" into
            // row 0.
            Drive(() => ClsBaseDownSelect.SetGridByEmp(grd, "张三", 0, 0, 0, 0), Choose("SELE1", true));
            Assert.Equal("95061", grd.Rows[0].Cells[0].Value);
            // With no match on row 1, the cell gets the integer 0, unlike the string "0" that the
            // grid pickers above write.
            Drive(() => ClsBaseDownSelect.SetGridByEmp(grd, "nobody SEL", 1, 0, 0, 0), Choose("SELE1", true));
            Assert.Equal(0, grd.Rows[1].Cells[0].Value);
        }
    }
}

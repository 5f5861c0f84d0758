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
        static ClsBaseSelectTests()
        {
            Insert("Gy_Warehouse", 95001, "I5WH1", "原料仓I5", false);
            Insert("Gy_Warehouse", 95002, "I5WH2", "成品仓I5", false);
            Insert("Gy_StockPlaceGroup", 95011, "I5SPG1", "货架区I5");
            Insert("Gy_StockPlace", 95021, "I5SP1", "一号位I5", 95001, 95011);
            Insert("Gy_StockPlace", 95022, "I5SP2", "二号位I5", 95002, 95011);
            Insert("Gy_Unit", 95031, "I5U1", "箱I5");
            Insert("Gy_Material", 95041, "I5M1", "螺丝I5", "M5X20", 95031, "镀锌", "银");
            Insert("Gy_Currency", 95051, "I5USD", "美元I5", 6.5);
            Insert("Gy_Employee", 95061, "I5E1", "张三I5", 95071);
            Insert("Gy_Employee", 95062, "I5E2", "李四I5", 95072);
            Insert("Gy_Department", 95081, "I5D1", "装配车间I5");
            Insert("Gy_Customer", 95091, "I5C1", "华东客户I5");
            Insert("Gy_Supplier", 95101, "I5S1", "五金供应商I5");
            Insert("Gy_AreaSet", 95111, "I5A1", "东区I5");
            Insert("Gy_Process", 95121, "I5P1", "切割I5", 7);
            Insert("Gy_Process", 95122, "I5P2", "切边I5", 8);
            Insert("Gy_MaterType", 95131, "I5MT1", "原材料I5");
        }

        [Fact]
        public void PickRecordIntoTextBox()
        {
            TextBox txt = new TextBox();
            Drive(() => ClsBaseSelect.SetTextByWarehouse(txt), Choose("I5WH1"));
            Assert.Equal("原料仓I5", txt.Text);
            Assert.Equal("95001", txt.Tag);

            TextBox txtArea = new TextBox();
            Drive(() => ClsBaseSelect.SetTextByAreaSet(txtArea), Choose("I5A1", true));
            Assert.Equal("东区I5", txtArea.Text);
            Assert.Equal("95111", txtArea.Tag);

            TextBox txtType = new TextBox();
            Drive(() => ClsBaseSelect.SetTextByMaterType(txtType), Choose("I5MT1"));
            Assert.Equal("原材料I5", txtType.Text);
        }

        [Fact]
        public void CancelBlanksTheBoxAndKeepsTheTag()
        {
            TextBox txt = new TextBox();
            txt.Text = "old";
            txt.Tag = "7";
            DataTable dt = Drive(() => ClsBaseSelect.SetTextByCus(txt), oFrm => oFrm.cmdCancel.PerformClick());
            Assert.NotNull(dt);
            Assert.Equal("", txt.Text);
            Assert.Equal("7", txt.Tag);
        }

        [Fact]
        public void CodeVariantsShowTheNumber()
        {
            TextBox txt = new TextBox();
            Drive(() => ClsBaseSelect.SetTextByDept(txt, true), Choose("I5D1"));
            Assert.Equal("I5D1", txt.Text);
            Assert.Equal("95081", txt.Tag);

            TextBox txtSup = new TextBox();
            Drive(() => ClsBaseSelect.SetTextBySupplier(txtSup, true), Choose("I5S1"));
            Assert.Equal("I5S1", txtSup.Text);

            TextBox txtNumber = new TextBox();
            TextBox txtName = new TextBox();
            Drive(() => ClsBaseSelect.SetTextByEmp(txtNumber, txtName), Choose("I5E2"));
            Assert.Equal("I5E2", txtNumber.Text);
            Assert.Equal("李四I5", txtName.Text);
            Assert.Equal("95062", txtNumber.Tag);
        }

        [Fact]
        public void FilteredPickerListsOnlyMatchingRows()
        {
            TextBox txt = new TextBox();
            DataTable dt = Drive(() => ClsBaseSelect.SetTextByEmp_Group(txt, 95071), Choose("I5E1"));
            Assert.All(dt.Rows.Cast<DataRow>(), dr => Assert.Equal(95071L, Convert.ToInt64(dr["HGroupID"])));
            Assert.Equal("张三I5", txt.Text);

            TextBox txtUnit = new TextBox();
            txtUnit.Text = "x";
            dt = Drive(() => ClsBaseSelect.SetTextByUnit(txtUnit, " and HNumber='I5NONE'"), Choose("I5U1"));
            Assert.Equal(0, dt.Rows.Count);
            Assert.Equal("", txtUnit.Text);
        }

        [Fact]
        public void CurrencyFillsTheRate()
        {
            TextBox txt = new TextBox();
            TextBox txtRate = new TextBox();
            Drive(() => ClsBaseSelect.SetTextByCur(txt, txtRate), Choose("I5USD"));
            Assert.Equal("美元I5", txt.Text);
            Assert.Equal("95051", txt.Tag);
            Assert.Equal("6.5", txtRate.Text);

            Drive(() => ClsBaseSelect.SetTextByCur(txt, txtRate), oFrm => Press(oFrm, Keys.Escape));
            Assert.Equal("1", txtRate.Text);
        }

        [Fact]
        public void MaterialFillsNumberNameModelAndUnit()
        {
            TextBox txtNumber = new TextBox(), txtName = new TextBox(), txtModel = new TextBox(), txtUnit = new TextBox();
            Drive(() => ClsBaseSelect.SetTextByMaterial(txtNumber, txtName, txtModel, txtUnit), Choose("I5M1"));
            Assert.Equal("I5M1", txtNumber.Text);
            Assert.Equal("95041", txtNumber.Tag);
            Assert.Equal("螺丝I5", txtName.Text);
            Assert.Equal("M5X20", txtModel.Text);
            Assert.Equal("箱I5", txtUnit.Text);
            Assert.Equal("95031", txtUnit.Tag);
        }

        [Fact]
        public void PickIntoGridCells()
        {
            DataGridView grd = Grid(11);
            Drive(() => ClsBaseSelect.SetGridByMater(grd, 1, 0, 1, 2, 3, 4, 5, 6, 7, 8), Choose("I5M1"));
            object[] aCells = new object[9];
            for (int j = 0; j < 9; j++)
            {
                aCells[j] = grd.Rows[1].Cells[j].Value;
            }
            Assert.Equal(new object[] { "95041", "I5M1", "螺丝I5", "M5X20", "95031", "I5U1", "箱I5", "镀锌", "银" }, aCells);

            Drive(() => ClsBaseSelect.SetGridByDept(grd, 0, 0, 1, 2), oFrm => Press(oFrm, Keys.Escape));
            Assert.Equal("0", grd.Rows[0].Cells[0].Value);
            Assert.Equal("", grd.Rows[0].Cells[2].Value);
        }

        [Fact]
        public void StockPlaceIsLimitedToTheRowsWarehouse()
        {
            DataGridView grd = Grid(7);
            string sBack = "";
            DataTable dt = Drive(() => ClsBaseSelect.SetGridByStockPlaceByWh(grd, 0, 0, 1, 2, 3, 4, 5, ref sBack), Choose("I5SP1"));
            Assert.Null(dt);
            Assert.Equal("没有选择仓库！", sBack);
            Assert.Null(grd.Rows[0].Cells[1].Value);

            grd.Rows[1].Cells[0].Value = "95001";
            dt = Drive(() => ClsBaseSelect.SetGridByStockPlaceByWh(grd, 1, 0, 1, 2, 3, 4, 5, ref sBack), Choose("I5SP1"));
            Assert.All(dt.Rows.Cast<DataRow>(), dr => Assert.Equal(95001L, Convert.ToInt64(dr["HWHID"])));
            Assert.Equal("95021", grd.Rows[1].Cells[1].Value);
            Assert.Equal("一号位I5", grd.Rows[1].Cells[3].Value);
            Assert.Equal(95011L, grd.Rows[1].Cells[4].Value);
            Assert.Equal("货架区I5", grd.Rows[1].Cells[5].Value);

            grd.Rows[1].Cells[0].Value = "95002";
            dt = Drive(() => ClsBaseSelect.SetGridByStockPlaceByWh(grd, 1, 0, 1, 2, 3), Choose("I5SP1"));
            Assert.All(dt.Rows.Cast<DataRow>(), dr => Assert.Equal(95002L, Convert.ToInt64(dr["HWHID"])));
            Assert.Equal("0", grd.Rows[1].Cells[1].Value);
        }

        [Fact]
        public void DropDownSearchesTypedNameOrCode()
        {
            TextBox txt = new TextBox();
            txt.Text = "M5X";
            Point oAt;
            DataTable dt = Drive(() => ClsBaseDownSelect.SetTextByMater(txt, 120, 340), Choose("I5M1", true), out oAt);
            Assert.Equal(new Point(120, 340), oAt);
            Assert.All(dt.Rows.Cast<DataRow>(), dr => Assert.Contains("M5X", dr["HName"] + "|" + dr["HNumber"] + "|" + dr["HModel"]));
            Assert.Equal("螺丝I5", txt.Text);
            Assert.Equal("95041", txt.Tag);
            Assert.Equal(Color.Blue, txt.ForeColor);

            TextBox txtWh = new TextBox();
            txtWh.Text = "成品仓I5";
            Drive(() => ClsBaseDownSelect.SetTextByWarehouseNum(txtWh, 0, 0), Choose("I5WH2", true));
            Assert.Equal("I5WH2", txtWh.Text);

            TextBox txtProc = new TextBox();
            txtProc.Text = "I5P";
            dt = Drive(() => ClsBaseDownSelect.SetTextByProcess(txtProc, 8, 0, 0), Choose("I5P2", true));
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("切边I5", txtProc.Text);
        }

        [Fact]
        public void DropDownBlanksTheBoxWhenNothingIsPicked()
        {
            TextBox txt = new TextBox();
            txt.Text = "no such I5 customer";
            DataTable dt = Drive(() => ClsBaseDownSelect.SetTextByCustomer(txt, 0, 0), Choose("I5C1", true));
            Assert.Null(dt);
            Assert.Equal("", txt.Text);

            txt.Text = "华东客户";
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
            txt.Text = "I5USD";
            Drive(() => ClsBaseDownSelect.SetTextByCurrency(txt, txtRate, 0, 0), Choose("I5USD", true));
            Assert.Equal("美元I5", txt.Text);
            Assert.Equal("6.5", txtRate.Text);
        }

        [Fact]
        public void DropDownFillsGridCell()
        {
            DataGridView grd = Grid(1);
            Drive(() => ClsBaseDownSelect.SetGridByEmp(grd, "张三", 0, 0, 0, 0), Choose("I5E1", true));
            Assert.Equal("95061", grd.Rows[0].Cells[0].Value);
            Drive(() => ClsBaseDownSelect.SetGridByEmp(grd, "nobody I5", 1, 0, 0, 0), Choose("I5E1", true));
            Assert.Equal(0, grd.Rows[1].Cells[0].Value);
        }
    }
}

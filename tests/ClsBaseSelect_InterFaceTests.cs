/*
 * Runs each ERP-side picker through PickerDriver.Drive, picks a row by its code with Choose, and
 * checks what lands in the target TextBox or DataGridView and in the DataTable Drive hands back.
 * The static constructor seeds every row the tests pick, with IDs from 96001 to 96202 and codes
 * ending in IFD, so the expected values are tied to that seed. Filters handed to the pickers are
 * SQL conditions starting with " and ", and Assert.All checks them on every returned row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BLL;
using Xunit;
using static Tests.PickerDriver;

namespace Tests
{
    /// <summary>
    /// The ERP-side pickers (ClsBaseSelect_InterFace, ClsBaseDownSelect_InterFace) through the real DAL.ClsIF_*_View
    /// classes, the SQL Server stand-in and the picker dialogs, driven as a user.
    /// </summary>
    public class ClsBaseSelect_InterFaceTests
    {
        /// <summary>
        /// Runs once before the first test. The two warehouses and two stock places sit in
        /// organisations 96201 and 96202, so the organisation and warehouse filters each have a row
        /// to drop.
        /// </summary>
        static ClsBaseSelect_InterFaceTests()
        {
            Insert("IF_Employee", 96001, "IFDE1", "王五IFD", 96091);
            Insert("IF_Warehouse", 96011, "IFDWH1", "原料仓IFD", true, 96201);
            Insert("IF_Warehouse", 96012, "IFDWH2", "成品仓IFD", false, 96202);
            Insert("IF_Currency", 96021, "IFDEUR", "欧元IFD", 7.75);
            Insert("IF_Unit", 96031, "IFDU1", "件IFD");
            Insert("IF_Material", 96041, "IFDM1", "轴承IFD", "6204ZZ", 96031);
            Insert("IF_StockPlaceGroup", 96051, "IFDSPG1", "一区IFD");
            Insert("IF_StockPlace", 96061, "IFDSP1", "A01IFD", 96011, 96051, 96201);
            Insert("IF_StockPlace", 96062, "IFDSP2", "B01IFD", 96012, 96051, 96202);
            Insert("IF_Process", 96071, "IFDP1", "车削IFD");
            Insert("IF_Process", 96072, "IFDP2", "铣削IFD");
            // Links bill 96081 to process 96072 only, so the process picker for that bill lists a
            // single row.
            Insert("K3_ICMOBillList_HProcID", 96081, 96072);
            Insert("IF_Supplier", 96101, "IFDS1", "轴承厂IFD", 96201);
            Insert("IF_Customer", 96111, "IFDC1", "华南客户IFD");
        }

        [Fact]
        public void PickErpRecordIntoTextBox()
        {
            TextBox txt = new TextBox();
            Drive(() => ClsBaseSelect_InterFace.SetTextByEmp(txt), Choose("IFDE1"));
            Assert.Equal("王五IFD", txt.Text);
            // The name goes to Text and the ID, as a string, to Tag.
            Assert.Equal("96001", txt.Tag);

            TextBox txtWh = new TextBox();
            // The extra condition keeps warehouse 96011, which is in organisation 96201, out of
            // the list.
            DataTable dt = Drive(() => ClsBaseSelect_InterFace.SetTextByWarehouse(txtWh, " and HUSEORGID = 96202"), Choose("IFDWH2"));
            Assert.All(dt.Rows.Cast<DataRow>(), dr => Assert.Equal(96202L, Convert.ToInt64(dr["HUSEORGID"])));
            Assert.Equal("成品仓IFD", txtWh.Text);

            TextBox txtProc = new TextBox();
            dt = Drive(() => ClsBaseSelect_InterFace.SetTextByProc_ICMO(txtProc, 96081), Choose("IFDP2", true));
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("铣削IFD", txtProc.Text);

            TextBox txtCur = new TextBox(), txtRate = new TextBox();
            Drive(() => ClsBaseSelect_InterFace.SetTextByCur(txtCur, txtRate), Choose("IFDEUR"));
            Assert.Equal("欧元IFD", txtCur.Text);
            // The currency picker also fills the second box with the seeded exchange rate.
            Assert.Equal("7.75", txtRate.Text);
        }

        [Fact]
        public void MaterialFillsNumberNameModelAndUnit()
        {
            TextBox txtNumber = new TextBox(), txtName = new TextBox(), txtModel = new TextBox(), txtUnit = new TextBox();
            Drive(() => ClsBaseSelect_InterFace.SetTextByMater(txtNumber, txtName, txtModel, txtUnit), Choose("IFDM1"));
            // The number goes to Text with the material ID in Tag, and the unit name goes to Text
            // with the unit ID in Tag.
            Assert.Equal(new object[] { "IFDM1", "96041", "轴承IFD", "6204ZZ", "件IFD", "96031" },
                new object[] { txtNumber.Text, txtNumber.Tag, txtName.Text, txtModel.Text, txtUnit.Text, txtUnit.Tag });

            DataGridView grd = Grid(7);
            Drive(() => ClsBaseSelect_InterFace.SetGridByMater(grd, " and HModel='6204ZZ'", 0, 0, 1, 2, 3, 4, 5, 6), Choose("IFDM1"));
            // Columns 0 to 6 receive ID, number, name, model, unit ID, unit number and unit name;
            // the material ID arrives as a string but the unit ID as a long.
            Assert.Equal(new object[] { "96041", "IFDM1", "轴承IFD", "6204ZZ", 96031L, "IFDU1", "件IFD" },
                grd.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray());
        }

        [Fact]
        public void StockPlaceIsLimitedToTheRowsWarehouse()
        {
            DataGridView grd = Grid(7);
            string sBack = "";
            // Row 0 has no warehouse in column 0, so the call returns null with the message in
            // sBack.
            Assert.Null(Drive(() => ClsBaseSelect_InterFace.SetGridByStockPlaceByWh(grd, 0, 0, 1, 2, 3, 4, 5, ref sBack), Choose("IFDSP1")));
            Assert.Equal("没有选择仓库！", sBack);

            // The warehouse ID in column 0 of the row limits the stock places offered to that
            // warehouse.
            grd.Rows[1].Cells[0].Value = "96011";
            DataTable dt = Drive(() => ClsBaseSelect_InterFace.SetGridByStockPlaceByWh(grd, 1, 0, 1, 2, 3, 4, 5, ref sBack), Choose("IFDSP1"));
            Assert.All(dt.Rows.Cast<DataRow>(), dr => Assert.Equal(96011L, Convert.ToInt64(dr["HWHID"])));
            Assert.Equal(new object[] { "96011", "96061", "IFDSP1", "A01IFD", 96051L, "一区IFD" },
                grd.Rows[1].Cells.Cast<DataGridViewCell>().Take(6).Select(c => c.Value).ToArray());

            grd.Rows[1].Cells[0].Value = "96012";
            // This overload has no group columns. IFDSP1 is not among the stock places of
            // warehouse 96012, and the stock-place ID cell is expected to become "0".
            dt = Drive(() => ClsBaseSelect_InterFace.SetGridByStockPlaceByWh(grd, 1, 0, 1, 2, 3), Choose("IFDSP1"));
            Assert.All(dt.Rows.Cast<DataRow>(), dr => Assert.Equal(96012L, Convert.ToInt64(dr["HWHID"])));
            Assert.Equal("0", grd.Rows[1].Cells[1].Value);
        }

        [Fact]
        public void DropDownSearchesTypedNameOrCode()
        {
            TextBox txt = new TextBox(), txt2 = new TextBox(), txt3 = new TextBox();
            txt.Text = "6204";
            Point oAt;
            // The drop-down variant searches with the text already in the box, and the out Point
            // is where the list is shown: the coordinates passed in.
            DataTable dt = Drive(() => ClsBaseDownSelect_InterFace.SetTextByMater(txt, txt2, txt3, 50, 60), Choose("IFDM1", true), out oAt);
            Assert.Equal(new Point(50, 60), oAt);
            Assert.All(dt.Rows.Cast<DataRow>(), dr => Assert.Contains("6204", dr["HName"] + "|" + dr["HNumber"] + "|" + dr["HModel"]));
            Assert.Equal(new object[] { "IFDM1", "96041", "轴承IFD", "6204ZZ", Color.Blue }, new object[] { txt.Text, txt.Tag, txt2.Text, txt3.Text, txt.ForeColor });

            TextBox txtSup = new TextBox();
            txtSup.Text = "轴承厂";
            Drive(() => ClsBaseDownSelect_InterFace.SetTextBySupplier(txtSup, 0, 0), Choose("IFDS1", true));
            Assert.Equal("轴承厂IFD", txtSup.Text);

            DataGridView grd = Grid(1);
            Drive(() => ClsBaseDownSelect_InterFace.SetGridByCustomer(grd, "IFDC1", 0, 0, 0, 0), Choose("IFDC1", true));
            Assert.Equal("96111", grd.Rows[0].Cells[0].Value);
            // A search text that matches no customer leaves the integer 0, not a string, in row 1.
            Drive(() => ClsBaseDownSelect_InterFace.SetGridByCustomer(grd, "no such IFD", 1, 0, 0, 0), Choose("IFDC1", true));
            Assert.Equal(0, grd.Rows[1].Cells[0].Value);
        }
    }
}

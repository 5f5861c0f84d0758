/*
 * Checks the ClsCheckGridView row validators on a one-cell grid, always passing row 0 and column
 * 0.
 */
using System.Windows.Forms;
using BLL;
using Xunit;

namespace Tests
{
    public class ClsCheckGridViewTests
    {
        /// <summary>
        /// Builds a grid with one column and one row whose cell holds the given value, null
        /// included.
        /// </summary>
        private static DataGridView Grid(object oValue)
        {
            DataGridView grd = new DataGridView();
            grd.Columns.Add("HQty", "HQty");
            grd.Rows.Add(oValue);
            return grd;
        }

        [Fact]
        public void QuantityMustBePositive()
        {
            // Only a quantity above zero passes: "2.5" does, while "", 0 and "-1" fail.
            Assert.True(ClsCheckGridView.Fun_CheckQty(Grid("2.5"), 0, 0));
            Assert.False(ClsCheckGridView.Fun_CheckQty(Grid(""), 0, 0));
            Assert.False(ClsCheckGridView.Fun_CheckQty(Grid(0), 0, 0));
            Assert.False(ClsCheckGridView.Fun_CheckQty(Grid("-1"), 0, 0));
        }

        [Fact]
        public void WarehouseStockPlaceAndUnitMustBeChosen()
        {
            // A non-zero ID passes whether it is held as a string, a long or an int; null, "0" and
            // "" fail.
            Assert.True(ClsCheckGridView.Fun_CheckWareHouse(Grid("12"), 0, 0));
            Assert.True(ClsCheckGridView.Fun_CheckStockPlace(Grid(7L), 0, 0));
            Assert.True(ClsCheckGridView.Fun_CheckUnit(Grid(3), 0, 0));
            Assert.False(ClsCheckGridView.Fun_CheckWareHouse(Grid(null), 0, 0));
            Assert.False(ClsCheckGridView.Fun_CheckStockPlace(Grid("0"), 0, 0));
            Assert.False(ClsCheckGridView.Fun_CheckUnit(Grid(""), 0, 0));
        }
    }
}

/*
 * Tests the stock pickers by seeding materials, warehouses, stock places and three inventory rows
 * once, then running each picker's Refresh through PickerDriver.Drive while a callback acts on the
 * list dialog. Pick records the batches the dialog listed, marks the requested rows, confirms or
 * escapes, and reports whether the call returned true. Tests then check the picker's
 * oBillSelectColl with AssertStock. All tests share the seeded rows, and one test adds a fourth
 * inventory row while it runs.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using BLL;
using Pub_Control;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The stock pickers through their list forms, the stock views and the SQL Server stand-in, driven as a user:
    /// select one or several rows and confirm (OK or Enter), or cancel (Esc).
    /// </summary>
    public class Cls_S_KF_ICInventoryListTests
    {
        /// <summary>
        /// Fixed dates written into every seeded inventory row, so the IF picker test can compare
        /// the dates it reads back exactly.
        /// </summary>
        static readonly DateTime dProduce = new DateTime(2024, 5, 1), dExpiry = new DateTime(2025, 4, 30);

        /// <summary>
        /// Runs once before the class's first test, giving three batches: INVB1 (material 160001,
        /// warehouse 160011, place 160021), INVB2 (160002 in 160011 at 160022) and INVB3 (160001 in
        /// 160012 with place 0).
        /// </summary>
        static Cls_S_KF_ICInventoryListTests()
        {
            // Insert builds an insert with no column list, so the values must follow the table's
            // column order.
            PickerDriver.Insert("Gy_Material", 160001, "INVM1", "钢板INV", "2mm", 0, "", "");
            PickerDriver.Insert("Gy_Material", 160002, "INVM2", "铜管INV", "", 0, "", "");
            PickerDriver.Insert("Gy_Warehouse", 160011, "INVWH1", "原料仓INV", true);
            PickerDriver.Insert("Gy_Warehouse", 160012, "INVWH2", "成品仓INV", false);
            PickerDriver.Insert("Gy_StockPlace", 160021, "INVSP1", "一号位INV", 160011, 0);
            PickerDriver.Insert("Gy_StockPlace", 160022, "INVSP2", "二号位INV", 160011, 0);
            // INVB1 is the only row with an aux property (7) and a tracking number, which the IF
            // picker test reads back as HAuxPropID and BillNo.
            Stock(160001, 160011, 160021, "INVB1", 7, "INVMTO1");
            Stock(160002, 160011, 160022, "INVB2", 0, "");
            // INVB3 sits in the other warehouse, so a filter on HWHID=160011 drops it while a
            // filter on material INVM1 keeps it.
            Stock(160001, 160012, 0, "INVB3", 0, "");
        }

        /// <summary>
        /// Quantity is always 5 and the dates are the shared ones; tests also call this to add a
        /// row between two picks.
        /// </summary>
        private static void Stock(long lMat, long lWh, long lSp, string sBatch, long lAux, string sMTONo)
        {
            new SQLHelper.ClsCN().RunProc("insert into Kf_ICInventory (HMaterID,HWHID,HSPID,HBatchNo,HAuxPropID,HMTONo,HQty,HProduceDate,HExpiryDate) values (@m,@w,@s,@b,@a,@t,5,@p,@e)",
                new SqlParameter("@m", lMat), new SqlParameter("@w", lWh), new SqlParameter("@s", lSp), new SqlParameter("@b", sBatch),
                new SqlParameter("@a", lAux), new SqlParameter("@t", sMTONo), new SqlParameter("@p", dProduce), new SqlParameter("@e", dExpiry));
        }

        /// <summary>
        /// Runs a picker call; the user makes the row of the first batch current, selects the rows of the others too
        /// (Mono's grid extends a selection neither by Shift+arrow nor by a click here) and confirms with OK (or Enter),
        /// or presses Esc when the batch is not listed. Returns the batches the list showed.
        /// </summary>
        private static List<string> Pick(Func<bool> call, out bool bPicked, bool bEnter, params string[] aBatch)
        {
            // Filled from the grid before anything is chosen, so the listing is kept even when the
            // user escapes.
            List<string> lShown = new List<string>();
            // The result goes through a local because a lambda cannot assign an out parameter; it
            // is copied to bPicked once Drive returns.
            bool b = false;
            // The callback runs from Drive's timer while the modal call is still blocked, so it is
            // the only point where the dialog can be acted on.
            PickerDriver.Drive(() => b = call(), delegate(Frm_BaseSelect oFrm)
            {
                lShown.AddRange(oFrm.grdMain.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["批次"].Value)));
                // With no batches requested, or the first one not listed, i is -1 and the dialog
                // is cancelled.
                int i = aBatch.Length == 0 ? -1 : lShown.IndexOf(aBatch[0]);
                if (i < 0)
                {
                    PickerDriver.Press(oFrm, Keys.Escape);
                    return;
                }
                oFrm.grdMain.CurrentCell = oFrm.grdMain.Rows[i].Cells[0];
                foreach (string sBatch in aBatch)
                {
                    // Every requested batch must be listed, since its index in lShown is the grid
                    // row; lShown was read from the same rows in the same order.
                    oFrm.grdMain.Rows[lShown.IndexOf(sBatch)].Selected = true;
                }
                if (bEnter)
                {
                    PickerDriver.Press(oFrm, Keys.Enter);
                }
                else
                {
                    oFrm.cmdOK.PerformClick();
                }
            });
            bPicked = b;
            return lShown;
        }

        /// <summary>
        /// One Equal over six values so a failure shows them all; the main ID carries the material
        /// and the sub ID the warehouse.
        /// </summary>
        private static void AssertStock(BillSelect o, long lMat, long lWh, long lSp, string sBatch)
        {
            Assert.Equal(new object[] { lMat, lWh, lSp, sBatch, "即时库存", "JSKC" }, new object[] { o.BillMainID, o.BillSubID, o.SPID, o.BatchNo, o.BillTitle, o.BillType });
        }

        [Fact]
        public void PickSeveralStockRows()
        {
            Cls_S_KF_ICInventoryList oList = new Cls_S_KF_ICInventoryList();
            bool bPicked;
            Pick(oList.Refresh, out bPicked, false, "INVB1", "INVB3");
            Assert.True(bPicked);
            // Sorted by batch because the collection's order is not part of the check.
            List<BillSelect> l = oList.oBillSelectColl.OrderBy(o => o.BatchNo).ToList();
            Assert.Equal(2, l.Count);
            AssertStock(l[0], 160001, 160011, 160021, "INVB1");
            AssertStock(l[1], 160001, 160012, 0, "INVB3");
        }

        [Fact]
        public void IFPickerReadsAuxPropTrackingNoAndDates()
        {
            Cls_S_KF_ICInventoryList_IF oList = new Cls_S_KF_ICInventoryList_IF();
            bool bPicked;
            // The filter text is appended to the picker's query, so only INVB1 and INVB2 from
            // warehouse 160011 are listed.
            List<string> lShown = Pick(() => oList.Refresh(" and HWHID=160011"), out bPicked, false, "INVB1");
            Assert.Equal(new[] { "INVB1", "INVB2" }, lShown);
            Assert.True(bPicked);
            BillSelect o = Assert.Single(oList.oBillSelectColl);
            AssertStock(o, 160001, 160011, 160021, "INVB1");
            Assert.Equal(7, o.HAuxPropID);
            Assert.Equal("INVMTO1", o.BillNo);
            // The picker hands the dates back as strings, parsed here for comparison.
            Assert.Equal(dProduce, DateTime.Parse(o.HProduceDate));
            Assert.Equal(dExpiry, DateTime.Parse(o.HExpiryDate));
        }

        [Fact]
        public void K3PickerListsOnlyTheFilteredRows()
        {
            Cls_S_KF_ICInventoryList_K3 oList = new Cls_S_KF_ICInventoryList_K3();
            bool bPicked;
            // Material INVM1 owns INVB1 and INVB3; Enter goes through the grid's key preprocessing
            // instead of the OK button.
            List<string> lShown = Pick(() => oList.Refresh(" and 物料代码='INVM1'"), out bPicked, true, "INVB3");
            Assert.Equal(new[] { "INVB1", "INVB3" }, lShown);
            Assert.True(bPicked);
            AssertStock(Assert.Single(oList.oBillSelectColl), 160001, 160012, 0, "INVB3");
        }

        [Fact]
        public void MouldPickerGivesTheSelectedRow()
        {
            Cls_S_KF_ICInventoryList_Mould oList = new Cls_S_KF_ICInventoryList_Mould();
            oList.sKeyCol = "HMaterID";
            bool bPicked;
            Pick(oList.Refresh, out bPicked, false, "INVB2");
            Assert.True(bPicked);
            AssertStock(Assert.Single(oList.oBillSelectColl), 160002, 160011, 160022, "INVB2");
        }

        [Fact]
        public void CancelAfterAPickGivesFalseAndAnEmptyList()
        {
            Cls_S_KF_ICInventoryList oList = new Cls_S_KF_ICInventoryList();
            bool bPicked;
            Pick(oList.Refresh, out bPicked, true, "INVB1");
            Assert.True(bPicked);
            // INVB4 is added after the first pick, so seeing it in the second listing shows
            // Refresh queries again.
            Stock(160002, 160012, 0, "INVB4", 0, "");
            // No batches, so the dialog is cancelled; the earlier INVB1 pick must not remain in
            // the collection.
            List<string> lShown = Pick(oList.Refresh, out bPicked, false);
            Assert.Contains("INVB4", lShown);
            Assert.False(bPicked);
            Assert.Empty(oList.oBillSelectColl);
        }
    }
}

/*
 * Runs the double, split and union packing bills through one theory. Lines are staged with Stage,
 * read back with Staged and turned into a bill with Submit, after which the staged lines for that
 * id are gone. The three helpers pick the business class by the kind string. The final SQL builds
 * the Sc_Pack...BillMain and ...BillSub table names from the same string, so the kind names must
 * match the table names.
 */
using System;
using System.Data;
using System.Linq;
using BLL;
using Xunit;
using static Tests.PickerDriver;

namespace Tests
{
    /// <summary>
    /// The three packing bills from the handheld scanners (stage a line, read the staged lines back, submit the bill) through the real DAL and the SQL Server stand-in.
    /// </summary>
    public class ClsSc_PackBillTests
    {
        string sErr = "";

        static ClsSc_PackBillTests()
        {
            Insert("Gy_Material", 915101, "PAKM1", "箱装PAK", "", 0, "", "");
        }

        /// <summary>
        /// Fills the line fields shared by the three sub-line types; the read-back and submitted
        /// rows are checked against the box barcode PAKBOX plus the id, and against the quantity 2.
        /// </summary>
        private static T Line<T>(T o, long lID, string sCode) where T : Model.ClsSc_PackBillSub
        {
            o.HInterID = lID;
            o.HBarCode = sCode;
            o.HPackBarCode = "PAKBOX" + lID;
            o.HMaterID = 915101;
            o.HQty = 2;
            o.HMaker = "PAK";
            return o;
        }

        private static T Head<T>(T o, long lID) where T : Model.ClsSc_PackBillMain
        {
            o.HInterID = lID;
            o.HBillNo = "PAK-" + lID;
            o.HMaker = "PAK";
            return o;
        }

        private bool Stage(string sKind, long lID, string sCode)
        {
            // Any kind other than Double or Split, including Union, goes to the union bill; the
            // two switches below follow the same rule.
            switch (sKind)
            {
                case "Double": return new ClsSc_PackDoubleBill().set_SavePackDoubleBill_Temp(Line(new Model.ClsSc_PackDoubleBillSub(), lID, sCode), ref sErr);
                case "Split": return new ClsSc_PackSplitBill().set_SavePackSplitBill_Temp(Line(new Model.ClsSc_PackSplitBillSub(), lID, sCode), ref sErr);
                default: return new ClsSc_PackUnionBill().set_SavePackUnionBill_Temp(Line(new Model.ClsSc_PackUnionBillSub(), lID, sCode), ref sErr);
            }
        }

        private static DataSet Staged(string sKind, long lID, string sWhere)
        {
            switch (sKind)
            {
                case "Double": return new ClsSc_PackDoubleBill().GetSc_PackDoubleBillSub_Temp(lID, sWhere);
                case "Split": return new ClsSc_PackSplitBill().GetSc_PackSplitBillSub_Temp(lID, sWhere);
                default: return new ClsSc_PackUnionBill().GetSc_PackUnionBillSub_Temp(lID, sWhere);
            }
        }

        private bool Submit(string sKind, long lID)
        {
            switch (sKind)
            {
                case "Double": return new ClsSc_PackDoubleBill().set_SavePackDoubleBill(Head(new Model.ClsSc_PackDoubleBillMain(), lID), ref sErr);
                case "Split": return new ClsSc_PackSplitBill().set_SavePackSplitBill(Head(new Model.ClsSc_PackSplitBillMain(), lID), ref sErr);
                default: return new ClsSc_PackUnionBill().set_SavePackUnionBill(Head(new Model.ClsSc_PackUnionBillMain(), lID), ref sErr);
            }
        }

        private static object[] Cells(DataSet ds, string sCols)
        {
            // Decimal cells go through double before becoming strings, so a decimal quantity of 2
            // with trailing zeros compares as 2.
            return ds.Tables[0].Rows.Cast<DataRow>().SelectMany(r => sCols.Split(',').Select(c => (object)Convert.ToString(r[c] is decimal ? Convert.ToDouble(r[c]) : r[c]))).ToArray();
        }

        [Theory]
        [InlineData("Double", 915201)]
        [InlineData("Split", 915202)]
        [InlineData("Union", 915203)]
        public void StagedLinesReadBackAndGoIntoTheSubmittedBillOnce(string sKind, long lID)
        {
            // Before anything is staged for this id, the submit is refused.
            Assert.False(Submit(sKind, lID));
            Assert.Equal("没有暂存的条码，不能提交！", sErr);
            Assert.True(Stage(sKind, lID, "PAKA" + lID), sErr);
            Assert.True(Stage(sKind, lID, "PAKB" + lID), sErr);
            // A line under id + 10 checks that submitting lID leaves other ids' staged lines
            // alone.
            Assert.True(Stage(sKind, lID + 10, "PAKC" + lID), sErr);
            // The where argument is appended after the id condition, so it can add an ordering or
            // an extra and-clause.
            Assert.Equal(new object[] { "PAKA" + lID, "PAKBOX" + lID, "箱装PAK", "PAKB" + lID, "PAKBOX" + lID, "箱装PAK" },
                Cells(Staged(sKind, lID, " order by HItemID"), "HBarCode,HPackBarCode,物料名称"));
            Assert.Equal(new object[] { "PAKB" + lID }, Cells(Staged(sKind, lID, " and HBarCode like '%B%'"), "HBarCode"));

            Assert.True(Submit(sKind, lID), sErr);
            // Submitting clears only the staged lines of lID; the single line under lID + 10 is
            // still there.
            Assert.Empty(Staged(sKind, lID, "").Tables[0].Rows);
            Assert.Single(Staged(sKind, lID + 10, "").Tables[0].Rows);
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn("select m.HBillNo, s.HBarCode, s.HQty from Sc_Pack" + sKind + "BillMain m join Sc_Pack" + sKind
                + "BillSub s on s.HInterID=m.HInterID where m.HInterID=" + lID + " order by s.HItemID", "t");
            Assert.Equal(new object[] { "PAK-" + lID, "PAKA" + lID, "2", "PAK-" + lID, "PAKB" + lID, "2" }, Cells(ds, "HBillNo,HBarCode,HQty"));
            // With the staged lines consumed, a second submit is refused again.
            Assert.False(Submit(sKind, lID));
            Assert.Equal("没有暂存的条码，不能提交！", sErr);
        }
    }
}

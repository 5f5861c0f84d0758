/*
 * Drives the product receipt, product return, material issue and material return classes against
 * seeded source bills, then checks the rows or audits that result. The static constructor seeds
 * one source bill per source kind before any test runs. Each test builds its bills through Bill
 * and saves them in one of two ways: directly, where the result is expected in ICStockBill and
 * ICStockBillEntry, or inside Cloud, where an audited bill and no ICStockBill row are expected.
 * Each test uses its own internal-id range, so the row checks do not overlap.
 */
using System;
using BLL;
using Model;
using Xunit;
using static Tests.BillSaveDriver;

namespace Tests
{
    /// <summary>
    /// Product receipts and returns, material issues and returns: the source lists, the save in WISE mode (the K3 WISE tables)
    /// and in CLOUD mode (the K3 Cloud stand-in) from bills scanned into the temporary table, the multi-source product receipt
    /// and the refusals; each test has its own bills.
    /// </summary>
    public class ClsKf_ProductInMateOutBillTests
    {
        /// <summary>
        /// xUnit creates a new instance of the test class for each test, so these objects and sErr
        /// start fresh every time; sErr carries the message back from every call.
        /// </summary>
        private readonly ClsKf_ProductInBill oIn = new ClsKf_ProductInBill();
        private readonly ClsKf_ProductInBackBill oInBack = new ClsKf_ProductInBackBill();
        private readonly ClsKf_MateOutBill oOut = new ClsKf_MateOutBill();
        private readonly ClsKf_MateOutBackBill oOutBack = new ClsKf_MateOutBackBill();
        private string sErr = "";

        /// <summary>
        /// Runs once before the first test of the class; the tests pass ids 121101 to 121105 to
        /// Bill as source ids, and the list queries filter on the numbers PRDMO to PRDPICK.
        /// </summary>
        static ClsKf_ProductInMateOutBillTests()
        {
            Source(121101, "PRDMO", "3710");
            Source(121102, "PRDRPT", "3711");
            Source(121103, "PRDPPB", "3720");
            Source(121104, "PRDIN", "1202");
            Source(121105, "PRDPICK", "1204");
        }

        /// <summary>
        /// Wraps BillSaveDriver.Cloud with the ERP-mode option keys of all four bill kinds and the
        /// user name, so each test passes only its action; inside it the tests expect audits rather
        /// than ICStockBill rows.
        /// </summary>
        private static void Cloud(Action a)
        {
            BillSaveDriver.Cloud(new[] { "Kf_ProductInBill_ERPMode", "Kf_ProductInBackBill_ERPMode", "Kf_MateOutBill_ERPMode", "Kf_MateOutBackBill_ERPMode" },
                "BIL用户", a);
        }

        [Fact]
        public void ListsTheSourceBillsToPickFrom()
        {
            // The PRD prefix limits the lists to this class's seeded sources; one source can
            // appear in both a forward list and a return list, as PRDMO and PRDPPB do below.
            string sWhere = " Where 单据号 like 'PRD%'";
            Assert.Equal(new[] { "PRDMO" }, Nos(oIn.GetSc_ICMOBillList(sWhere, ref sErr)));
            Assert.Equal(new[] { "PRDRPT" }, Nos(oIn.GetSc_ICMOReportBillList(sWhere, ref sErr)));
            Assert.Equal(new[] { "PRDIN" }, Nos(oInBack.GetKf_ProductInBillList(sWhere, ref sErr)));
            Assert.Equal(new[] { "PRDMO" }, Nos(oInBack.GetSc_ICMOBackBillList(sWhere, ref sErr)));
            Assert.Equal(new[] { "PRDPPB" }, Nos(oOut.GetSc_PPBomBillList(sWhere, ref sErr)));
            Assert.Equal(new[] { "PRDPICK" }, Nos(oOutBack.GetKf_MateOutBillList(sWhere, ref sErr)));
            Assert.Equal(new[] { "PRDPPB" }, Nos(oOutBack.GetSc_PPBomBackBillList(sWhere, ref sErr)));
            Assert.Equal("", sErr);
            // An unknown column makes the list call return null and leave a message starting with
            // a comma, so the empty-sErr check must come before this call.
            Assert.Null(oOutBack.GetSc_PPBomBackBillList(" Where HNoSuchColumn=1", ref sErr));
            Assert.StartsWith(",", sErr);
        }

        [Fact]
        public void WiseSavesEachBillAsProductInOrIssueBlueOrRed()
        {
            Assert.True(oIn.set_SaveProductInBill_New(Bill<ClsKf_ProductInBillMain>(121201, "1202", "PRDMO", 121101, "3710"), "3710", ref sErr), sErr);
            Assert.Equal("保存成功！BIL-121201", sErr);
            Assert.True(oInBack.set_SaveProductInBackBill_New(Bill<ClsKf_ICStockBillMain>(121202, "1202", "PRDIN", 121104, "1202", true), "1202", ref sErr), sErr);
            Assert.Equal("保存成功！BIL-121202", sErr);
            Assert.True(oOut.set_SaveMateOutBill_New(Bill<ClsKf_MateOutBillMain>(121203, "1204", "PRDPPB", 121103, "3720"), "3720", ref sErr), sErr);
            Assert.Equal("保存成功！BIL-121203", sErr);
            Assert.True(oOutBack.set_SaveMateOutBackBill_New(Bill<ClsKf_ICStockBillMain>(121204, "1204", "PRDPICK", 121105, "1204", true), "1204", ref sErr), sErr);
            Assert.Equal("保存成功！BIL-121204", sErr);
            // Three cells per bill in FInterID order: receipts and issues carry FROB 1 and their
            // returns FROB -1, and each return keeps the FTranType of its forward bill (2 for
            // receipts, 24 for issues).
            Assert.Equal(new object[] { "BIL-121201", "2", "1", "BIL-121202", "2", "-1", "BIL-121203", "24", "1", "BIL-121204", "24", "-1" },
                Cells("select FBillNo, FTranType, FROB from ICStockBill where FInterID between 121201 and 121204 order by FInterID"));
            // Each bill yields two entries of 3 and 4, tagged with its source number; the returns
            // store them negated, as -3 and -4.
            Assert.Equal(new object[] { "3", "PRDMO", "4", "PRDMO", "-3", "PRDIN", "-4", "PRDIN", "3", "PRDPPB", "4", "PRDPPB", "-3", "PRDPICK", "-4", "PRDPICK" },
                Cells("select FQty, FSourceBillNo from ICStockBillEntry where FInterID between 121201 and 121204 order by FInterID, FEntryID"));
        }

        [Fact]
        public void CloudSavesSubmitsAndAuditsAProductReceiptAndAMaterialIssue()
        {
            Cloud(delegate
            {
                Assert.True(oIn.set_SaveProductInBill_New(Bill<ClsKf_ProductInBillMain>(121301, "1202", "PRDRPT", 121102, "3711"), "3711", ref sErr), sErr);
                Assert.Equal("保存成功！BIL-121301", sErr);
                Assert.True(oOut.set_SaveMateOutBill_New(Bill<ClsKf_MateOutBillMain>(121302, "1204", "PRDPPB", 121103, "3720"), "3720", ref sErr), sErr);
                Assert.Equal("保存成功！BIL-121302", sErr);
            });
            // Bills saved in Cloud mode are checked by bill number against PRD_INSTOCK and
            // PRD_PickMtrl, and no ICStockBill row may exist under their internal ids.
            Assert.True(Audited("PRD_INSTOCK", "BIL-121301") && Audited("PRD_PickMtrl", "BIL-121302"));
            Assert.Empty(Cells("select FInterID from ICStockBill where FInterID in (121301, 121302)"));
        }

        [Fact]
        public void CloudSavesAMultiSourceProductReceiptAndReturnsItsErpNumber()
        {
            string sNo = "";
            Cloud(delegate
            {
                // The multi-source save reports the ERP bill number through the extra ref
                // parameter as well as in the message.
                Assert.True(oIn.set_SaveProductInBill_MulSource_CLD(Bill<ClsKf_ProductInBillMain>(121303, "1202", "PRDMO", 121101, "3710"), ref sNo, ref sErr), sErr);
            });
            Assert.Equal("BIL-121303", sNo);
            Assert.Equal("保存成功！BIL-121303", sErr);
            Assert.True(Audited("PRD_INSTOCK", "BIL-121303"));
        }

        [Fact]
        public void RefusesAMultiSourceReceiptOutsideCloudAndTheReturnsInCloud()
        {
            string sNo = "";
            // Outside Cloud mode the multi-source save is refused with the sync-mode message, and
            // it leaves neither an audit nor an ICStockBill row.
            Assert.False(oIn.set_SaveProductInBill_MulSource_CLD(Bill<ClsKf_ProductInBillMain>(121401, "1202", "PRDMO", 121101, "3710"), ref sNo, ref sErr));
            Assert.Equal("同步模式设置错误，保存产品入库单失败！", sErr);
            Assert.False(Audited("PRD_INSTOCK", "BIL-121401"));
            Assert.Empty(Cells("select FInterID from ICStockBill where FInterID=121401"));
            Cloud(delegate
            {
                // Reset before each refusal so the expected message cannot be left over from an
                // earlier call.
                sErr = "";
                Assert.False(oInBack.set_SaveProductInBackBill_New(Bill<ClsKf_ICStockBillMain>(121402, "1202", "PRDIN", 121104, "1202", true), "1202", ref sErr));
                Assert.Equal("保存产品退库单失败！", sErr);
                sErr = "";
                Assert.False(oOutBack.set_SaveMateOutBackBill_New(Bill<ClsKf_ICStockBillMain>(121403, "1204", "PRDPICK", 121105, "1204", true), "1204", ref sErr));
                Assert.Equal("保存生产退料单失败！", sErr);
            });
            Assert.Empty(Cells("select FInterID from ICStockBill where FInterID in (121402, 121403)"));
        }
    }
}

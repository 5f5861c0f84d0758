/*
 * These tests drive the four subcontract bill classes against five source bills that the static
 * constructor registers once. Each test builds its bills through BillSaveDriver.Bill with interior
 * IDs of its own, so tests never share a bill. Each then calls a save method with a source-type
 * string and checks the sErr text and the rows read back through Cells. CLOUD tests run their
 * saves inside the Cloud wrapper and, once it returns, check Audited and that ICStockBill holds no
 * rows for those IDs.
 */
using System;
using BLL;
using Model;
using Xunit;
using static Tests.BillSaveDriver;

namespace Tests
{
    /// <summary>
    /// Subcontract receipts, issues and their returns: the source lists, the save in WISE mode (the K3 WISE tables) and in
    /// CLOUD mode (the K3 Cloud stand-in) from bills scanned into the temporary table, and the refusals; each test has its own bills.
    /// </summary>
    public class ClsKf_EntrustBillTests
    {
        private readonly ClsKf_EntrustInBill oIn = new ClsKf_EntrustInBill();
        private readonly ClsKf_EntrustInBackBill oInBack = new ClsKf_EntrustInBackBill();
        private readonly ClsKf_EntrustOutBill oOut = new ClsKf_EntrustOutBill();
        private readonly ClsKf_EntrustOutBackBill oOutBack = new ClsKf_EntrustOutBackBill();
        /// <summary>
        /// Every call in a test passes this by ref, and the assert reads it right away; xUnit makes
        /// a new instance for each test, so it starts empty every time.
        /// </summary>
        private string sErr = "";

        /// <summary>
        /// Runs once, before the first test, and registers the sources the tests point at by ID,
        /// number and type, e.g. 130101, "SUBWWO", "1106".
        /// </summary>
        static ClsKf_EntrustBillTests()
        {
            Source(130101, "SUBWWO", "1106");
            Source(130102, "SUBRCW", "1103");
            Source(130103, "SUBWIN", "1210");
            Source(130104, "SUBWWP", "3721");
            Source(130105, "SUBWOUT", "1211");
        }

        /// <summary>
        /// Fixes the ERPMode setting names and the user for this file; the subcontract return test
        /// also goes through here although its setting names are only the receipt and issue ones.
        /// </summary>
        private static void Cloud(Action a)
        {
            BillSaveDriver.Cloud(new[] { "Kf_EntrustInBill_ERPMode", "Kf_EntrustOutBill_ERPMode" }, "BIL用户", a);
        }

        [Fact]
        public void ListsOrdersMaterialListsAndTheBillsAReturnStartsFrom()
        {
            // The "SUB%" prefix keeps each list to this file's sources, so each list expects
            // exactly one number.
            string sWhere = " Where 单据号 like 'SUB%'";
            Assert.Equal(new[] { "SUBWWO" }, Nos(oIn.GetWW_WWOrderBillList(sWhere, ref sErr)));
            Assert.Equal(new[] { "SUBWIN" }, Nos(oInBack.GetKf_EntrustInBillList(sWhere, ref sErr)));
            // The order "SUBWWO" appears both in the receipt source list and in the list that a
            // receipt return starts from.
            Assert.Equal(new[] { "SUBWWO" }, Nos(oInBack.GetWW_WWOrderBackBillList(sWhere, ref sErr)));
            Assert.Equal(new[] { "SUBWWP" }, Nos(oOut.GetWW_WWPPBomList(sWhere, ref sErr)));
            Assert.Equal(new[] { "SUBWOUT" }, Nos(oOutBack.GetKf_EntrustOutBillList(sWhere, ref sErr)));
            Assert.Equal(new[] { "SUBWWP" }, Nos(oOutBack.GetWW_WWPPBomBackList(sWhere, ref sErr)));
            Assert.Equal("", sErr);
            // A filter on a column that does not exist makes the list return null and leaves sErr
            // starting with a comma.
            Assert.Null(oOut.GetWW_WWPPBomList(" Where HNoSuchColumn=1", ref sErr));
            Assert.StartsWith(",", sErr);
        }

        [Fact]
        public void WiseSavesAReceiptAndAnIssueAsSubcontractBills()
        {
            // The Bill arguments are interior ID, bill type, source number, source ID and source
            // type; the save gets the same source type again.
            Assert.True(oIn.set_SaveEntrustInBill_New(Bill<ClsKf_EntrustInBillMain>(130201, "1210", "SUBWWO", 130101, "1106"), "1106", ref sErr), sErr);
            Assert.Equal("保存成功！BIL-130201", sErr);
            Assert.True(oOut.set_SaveEntrustOutBill_New(Bill<ClsKf_EntrustOutBillMain>(130202, "1211", "SUBWWP", 130104, "3721"), "3721", ref sErr), sErr);
            Assert.Equal("保存成功！BIL-130202", sErr);
            // Cells flattens the rows column by column, so six values are two rows of three; both
            // blue bills have FROB 1.
            Assert.Equal(new object[] { "130201", "5", "1", "130202", "28", "1" }, Cells("select FInterID, FTranType, FROB from ICStockBill where FInterID in (130201, 130202) order by FInterID"));
            // Entry quantities 3 and 4 come in FEntryID order from the two scanned lines.
            Assert.Equal(new object[] { "3", "4" }, Cells("select FQty from ICStockBillEntry where FInterID=130202 order by FEntryID"));
        }

        [Fact]
        public void WiseSavesTheReturnsAsRedBills()
        {
            // The last argument, true, builds the bill as a red one.
            Assert.True(oInBack.set_SaveEntrustInBackBill_New(Bill<ClsKf_ICStockBillMain>(130203, "1210", "SUBWIN", 130103, "1210", true), "1210", ref sErr), sErr);
            Assert.Equal("保存成功！BIL-130203", sErr);
            Assert.True(oOutBack.set_SaveEntrustOutBackBill_New(Bill<ClsKf_ICStockBillMain>(130204, "1211", "SUBWOUT", 130105, "1211", true), "1211", ref sErr), sErr);
            Assert.Equal("保存成功！BIL-130204", sErr);
            // The red bills get FROB -1, and their quantities flip to -3 and -4.
            Assert.Equal(new object[] { "130203", "5", "-1", "130204", "28", "-1" }, Cells("select FInterID, FTranType, FROB from ICStockBill where FInterID in (130203, 130204) order by FInterID"));
            Assert.Equal(new object[] { "-3", "-4" }, Cells("select FQty from ICStockBillEntry where FInterID=130204 order by FEntryID"));
        }

        [Fact]
        public void CloudSavesSubmitsAndAuditsAReceiptFromANoticeAndAnIssue()
        {
            Cloud(delegate
            {
                // In CLOUD mode the receipt starts from source 130102 ("1103"), not from the order
                // the WISE test uses.
                Assert.True(oIn.set_SaveEntrustInBill_New(Bill<ClsKf_EntrustInBillMain>(130301, "1210", "SUBRCW", 130102, "1103"), "1103", ref sErr), sErr);
                Assert.Equal("保存成功！BIL-130301", sErr);
                Assert.True(oOut.set_SaveEntrustOutBill_New(Bill<ClsKf_EntrustOutBillMain>(130302, "1211", "SUBWWP", 130104, "3721"), "3721", ref sErr), sErr);
                Assert.Equal("保存成功！BIL-130302", sErr);
            });
            // Audit is checked only after Cloud returns, on the forms STK_InStock and
            // SUB_PickMtrl.
            Assert.True(Audited("STK_InStock", "BIL-130301") && Audited("SUB_PickMtrl", "BIL-130302"));
            Assert.Contains("\"WW\"", Cells("exec h_p_Kf_GetPOStockInBill_CLD 130301,'BIL-130301'"));
            // CLOUD saves write nothing into the WISE ICStockBill table for these IDs.
            Assert.Empty(Cells("select FInterID from ICStockBill where FInterID in (130301, 130302)"));
        }

        [Fact]
        public void CloudSavesSubmitsAndAuditsASubcontractReturn()
        {
            // Built before the Cloud wrapper starts.
            ClsKf_EntrustInBackBillMain_CLD oMain = Bill<ClsKf_EntrustInBackBillMain_CLD>(130303, "1211", "SUBWOUT", 130105, "1211", true);
            Cloud(delegate
            {
                // The return is saved through oOutBack's _CLD method with the issue type "1211".
                Assert.True(oOutBack.set_SaveEntrustInBackBill_CLD(oMain, "1211", ref sErr), sErr);
                Assert.Equal("保存成功！BIL-130303", sErr);
            });
            Assert.True(Audited("SUB_RETURNMTRL", "BIL-130303"));
        }

        [Fact]
        public void CloudRefusesAWrongSourceTypeAndAReturnWithoutScans()
        {
            ClsKf_EntrustInBillMain oMain = Bill<ClsKf_EntrustInBillMain>(130401, "1210", "SUBWWO", 130101, "1106");
            Cloud(delegate
            {
                // This bill and source type are the ones the WISE test accepts; in CLOUD mode the
                // same pair is refused.
                Assert.False(oIn.set_SaveEntrustInBill_New(oMain, "1106", ref sErr));
                Assert.Equal("错误的源单类型", sErr);
                // The bill has no scanned lines, so the save fails while reading the entries.
                Assert.False(oOutBack.set_SaveEntrustInBackBill_CLD(new ClsKf_EntrustInBackBillMain_CLD { HInterID = 130402, HBillNo = "BIL-130402" }, "1211", ref sErr));
                Assert.Equal("获取子表信息失败！", sErr);
            });
            // The refused receipt never reached audit.
            Assert.False(Audited("STK_InStock", "BIL-130401"));
        }
    }
}

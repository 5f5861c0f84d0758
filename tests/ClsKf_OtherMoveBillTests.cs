/*
 * These tests cover other receipts, other issues, their red returns, and transfers. The static
 * constructor adds a second warehouse, five source bills and 100 units of stock per material in
 * batch OTHB. Move registers a transfer in the temporary table and returns its head. The tests
 * then save it through ClsKf_MoveStockBill in WISE mode and inside Cloud, read back ICStockBill
 * rows with Cells, and check CLOUD results with Audited and Document. The refusal tests zero one
 * head field at a time, or scan more than is in stock, and compare the exact error text.
 */
using System;
using BLL;
using Model;
using Xunit;
using static Tests.PickerDriver;
using static Tests.BillSaveDriver;

namespace Tests
{
    /// <summary>
    /// Other receipts and issues with their returns, transfers and the container turnover list: the source lists, the saves in
    /// WISE mode (the K3 WISE tables) and CLOUD mode (the K3 Cloud stand-in) from bills scanned into the temporary table, and the
    /// refusals; each test has its own bills.
    /// </summary>
    public class ClsKf_OtherMoveBillTests
    {
        /// <summary>
        /// These bill type strings are fed to Bill and Move; MoveType is written to the temporary
        /// table as the type of every transfer.
        /// </summary>
        private const string InType = "1203", OutType = "1206", MoveType = "1207";
        /// <summary>
        /// The destination warehouse of every transfer; its ID shows up as FDCStockID in the saved
        /// entries.
        /// </summary>
        private const long Wh2 = 141011;
        private readonly ClsKf_MoveStockBill oMove = new ClsKf_MoveStockBill();
        private readonly ClsKf_OtherOutBill oOut = new ClsKf_OtherOutBill();
        private string sErr = "";

        static ClsKf_OtherMoveBillTests()
        {
            // The destination warehouse has to exist before any transfer names it.
            Insert("IF_Warehouse", Wh2, "OTHWH", "车间仓OTH", false, Org);
            // Source IDs 141101 to 141105 are used by the list test and by the transfers that have
            // a source.
            Source(141101, "OTHPPB", "3720");
            Source(141102, "OTHSOS", "1402");
            Source(141103, "OTHMSR", "1243");
            Source(141104, "OTHSOR", "1242");
            Source(141105, "OTHCBX", "1244");
            // 100 units of each material in Wh, batch OTHB; a scanned quantity of 150 exceeds this
            // and triggers the stock refusal.
            Insert("Kf_ICInventory", Mat1, Wh, 0, "OTHB", 0, "", 100, DBNull.Value, DBNull.Value, "");
            Insert("Kf_ICInventory", Mat2, Wh, 0, "OTHB", 0, "", 100, DBNull.Value, DBNull.Value, "");
        }

        /// <summary>
        /// A transfer of both materials (dQty each, batch OTHB) from Wh to Wh2, scanned as plain lines after registering its source bill
        /// </summary>
        private ClsKf_MoveStockBillMain Move(long lBill, string sSrcNo, long lSrc, string sSrcType, double dQty = 3)
        {
            // The same temporary object writes both the source head and the scanned lines, keyed
            // by lBill.
            BLL.ClsKF_PonderationBillMain_Temp oTemp = new BLL.ClsKF_PonderationBillMain_Temp();
            string sNo = "OTH-" + lBill;
            // With an empty sSrcNo no source head is written, and the transfer is saved without a
            // source.
            if (sSrcNo != "")
            {
                Assert.True(oTemp.set_SavePonderationBillMain_Temp_Source_Fast(lBill, sNo, MoveType, sSrcNo, sSrcType, "蓝字", ref sErr), sErr);
            }
            // j runs from 1 to 2, so the materials are 101002 and 101003; the source entry is j
            // only when lSrc is non-zero, otherwise 0.
            for (int j = 1; j <= 2; j++)
            {
                // Wh2 is passed before Wh; the saved entries show Wh2 (141011) as FDCStockID and
                // 101011 as FSCStockID.
                Assert.True(oTemp.set_SavePonderationBillMain_Temp_ChangGui(lBill, 101001 + j, 0, "", Wh2, 0, Wh, 0, "OTHB", lSrc, lSrc == 0 ? 0 : j, "",
                    MoveType, dQty, ref sErr), sErr);
            }
            // Manager and keeper are both set to 1, so the WISE checks pass until a test zeroes
            // one of them.
            return new ClsKf_MoveStockBillMain { HInterID = lBill, HBillNo = sNo, HBillType = MoveType, HSecManagerID = 1, HKeeperID = 1 };
        }

        [Fact]
        public void ListsStockOutRequestsTransferRequestsAndContainerTurnoverBills()
        {
            // The "OTH%" prefix keeps each list to this file's sources.
            string sWhere = " Where 单据号 like 'OTH%'";
            Assert.Equal(new[] { "OTHSOR" }, Nos(oOut.GetKf_StockOutRequestBillList(sWhere, ref sErr)));
            Assert.Equal(new[] { "OTHMSR" }, Nos(oMove.GetKf_MoveStockRequestBillList(sWhere, ref sErr)));
            Assert.Equal(new[] { "OTHCBX" }, Nos(new ClsKF_ChangeBoxBill().GetKF_ChangeBoxBillList(sWhere, ref sErr)));
            Assert.Equal("", sErr);
            // A filter on a column that does not exist returns null and puts a leading comma into
            // sErr.
            Assert.Null(new ClsKF_ChangeBoxBill().GetKF_ChangeBoxBillList(" Where HNoSuchColumn=1", ref sErr));
            Assert.StartsWith(",", sErr);
        }

        [Fact]
        public void WiseSavesAnOtherReceiptAndItsReturnAsARedReceipt()
        {
            // Without a source, both Bill and the save get "-1" as the source type.
            Assert.True(new ClsKf_OtherInBill().set_SaveOtherInBill_New(Bill<ClsKf_OtherInBillMain>(141201, InType, "", 0, ""), "-1", ref sErr), sErr);
            Assert.Equal("保存成功！BIL-141201", sErr);
            Assert.True(new ClsKf_OtherInBackBill().set_SaveOtherInBackBill_New(Bill<ClsKf_ICStockBillMain>(141202, InType, "", 0, "", true), "-1", ref sErr), sErr);
            Assert.Equal("保存成功！BIL-141202", sErr);
            // Two rows of three values: the receipt has FROB 1, the return -1, and both have
            // FTranType 10.
            Assert.Equal(new object[] { "141201", "10", "1", "141202", "10", "-1" }, Cells("select FInterID, FTranType, FROB from ICStockBill where FInterID in (141201, 141202) order by FInterID"));
            // Ordering by bill, then by entry, gives the blue quantities 3 and 4 followed by the
            // red -3 and -4.
            Assert.Equal(new object[] { "3", "4", "-3", "-4" }, Cells("select FQty from ICStockBillEntry where FInterID in (141201, 141202) order by FInterID, FEntryID"));
        }

        [Fact]
        public void WiseSavesAnOtherIssueAndItsReturnAsARedIssue()
        {
            // The issue starts from request 141104 ("OTHSOR"), whose number and ID reach each
            // entry.
            Assert.True(oOut.set_SaveOtherOutBill_New(Bill<ClsKf_OtherOutBillMain>(141203, OutType, "OTHSOR", 141104, "1242"), "1242", ref sErr), sErr);
            Assert.Equal("保存成功！BIL-141203", sErr);
            Assert.True(new ClsKf_OtherOutBackBill().set_SaveOtherOutBackBill_New(Bill<ClsKf_ICStockBillMain>(141204, OutType, "", 0, "", true), "-1", ref sErr), sErr);
            Assert.Equal("保存成功！BIL-141204", sErr);
            Assert.Equal(new object[] { "141203", "29", "1", "141204", "29", "-1" }, Cells("select FInterID, FTranType, FROB from ICStockBill where FInterID in (141203, 141204) order by FInterID"));
            // Four entries of three values each: the blue issue keeps source 141104/"OTHSOR", and
            // the red return, built without a source, shows 0 and an empty number.
            Assert.Equal(new object[] { "3", "141104", "OTHSOR", "4", "141104", "OTHSOR", "-3", "0", "", "-4", "0", "" },
                Cells("select FQty, FSourceInterId, FSourceBillNo from ICStockBillEntry where FInterID in (141203, 141204) order by FInterID, FEntryID"));
        }

        [Fact]
        public void CloudSavesSubmitsAndAuditsOtherReceiptsAndIssues()
        {
            // Two saves of other issues test the same save with and without a source.
            Cloud(new[] { "Kf_OtherInBill_ERPMode", "Kf_OtherOutBill_ERPMode" }, "BIL用户", delegate
            {
                Assert.True(new ClsKf_OtherInBill().set_SaveOtherInBill_New(Bill<ClsKf_OtherInBillMain>(141301, InType, "", 0, ""), "-1", ref sErr), sErr);
                Assert.Equal("保存成功！BIL-141301", sErr);
                Assert.True(oOut.set_SaveOtherOutBill_New(Bill<ClsKf_OtherOutBillMain>(141302, OutType, "OTHSOR", 141104, "1242"), "1242", ref sErr), sErr);
                Assert.Equal("保存成功！BIL-141302", sErr);
                Assert.True(oOut.set_SaveOtherOutBill_New(Bill<ClsKf_OtherOutBillMain>(141303, OutType, "", 0, ""), "-1", ref sErr), sErr);
                Assert.Equal("保存成功！BIL-141303", sErr);
            });
            Assert.True(Audited("STK_MISCELLANEOUS", "BIL-141301") && Audited("STK_MisDelivery", "BIL-141302") && Audited("STK_MisDelivery", "BIL-141303"));
            // without a source bill the department is the one chosen on the bill
            Assert.Contains("\"FDEPTID\":{\"FNumber\":\"BILD\"}", Document("STK_MISCELLANEOUS", "BIL-141301"));
            // The issue form spells the department key differently from the receipt form, so each
            // assert matches its own form's JSON.
            Assert.Contains("\"FDeptId\":{\"FNumber\":\"BILD\"}", Document("STK_MisDelivery", "BIL-141303"));
            // None of the three CLOUD saves leaves a row in the WISE table.
            Assert.Empty(Cells("select FInterID from ICStockBill where FInterID between 141301 and 141303"));
        }

        [Fact]
        public void CloudRefusesOtherBillsWithoutADepartmentAWrongSourceAndReturns()
        {
            ClsKf_OtherInBillMain oIn = Bill<ClsKf_OtherInBillMain>(141401, InType, "", 0, "");
            ClsKf_OtherOutBillMain oNoDept = Bill<ClsKf_OtherOutBillMain>(141402, OutType, "", 0, "");
            ClsKf_ICStockBillMain oBack = Bill<ClsKf_ICStockBillMain>(141403, InType, "", 0, "", true);
            // A zero department makes both the receipt and the issue reach the department check.
            oIn.HDeptID = 0;
            oNoDept.HDeptID = 0;
            Cloud(new[] { "Kf_OtherInBill_ERPMode", "Kf_OtherOutBill_ERPMode", "Kf_OtherInBackBill_ERPMode", "Kf_OtherOutBackBill_ERPMode" }, "BIL用户", delegate
            {
                Assert.False(new ClsKf_OtherInBill().set_SaveOtherInBill_New(oIn, "-1", ref sErr));
                Assert.Equal("部门没有选择！", sErr);
                Assert.False(oOut.set_SaveOtherOutBill_New(oNoDept, "-1", ref sErr));
                Assert.Equal("部门没有选择！", sErr);
                // With the department restored, the save gets past that check and is refused for
                // the source type "1243".
                oNoDept.HDeptID = Dept;
                Assert.False(oOut.set_SaveOtherOutBill_New(oNoDept, "1243", ref sErr));
                Assert.Equal("错误的源单类型", sErr);
                // sErr is reset before each return save, and the returned text is compared in
                // full.
                sErr = "";
                // The same red receipt head is handed to both return classes; in CLOUD mode each
                // one refuses it with its own failure text.
                Assert.False(new ClsKf_OtherInBackBill().set_SaveOtherInBackBill_New(oBack, "-1", ref sErr));
                Assert.Equal("保存其他入库单（红字）失败！", sErr);
                sErr = "";
                Assert.False(new ClsKf_OtherOutBackBill().set_SaveOtherOutBackBill_New(oBack, "-1", ref sErr));
                Assert.Equal("保存其他出库单（红字）失败！", sErr);
            });
            // Neither refused bill reached audit.
            Assert.False(Audited("STK_MISCELLANEOUS", "BIL-141401") || Audited("STK_MisDelivery", "BIL-141402"));
        }

        [Fact]
        public void WiseSavesATransferFromEachSourceOutOfTheScannedWarehouseIntoTheOther()
        {
            // Three transfers start from different source types and one has no source; all four go
            // through the same save.
            Assert.True(oMove.set_SaveMoveStockBill(Move(141501, "OTHPPB", 141101, "3720"), "3720", ref sErr), sErr);
            Assert.True(oMove.set_SaveMoveStockBill(Move(141502, "OTHSOS", 141102, "1402"), "1402", ref sErr), sErr);
            Assert.True(oMove.set_SaveMoveStockBill(Move(141503, "OTHMSR", 141103, "1243"), "1243", ref sErr), sErr);
            Assert.True(oMove.set_SaveMoveStockBill(Move(141504, "", 0, ""), "-1", ref sErr), sErr);
            // Four rows of three values; each number is the "OTH-" number that Move builds, with
            // FTranType 41 and FROB 1.
            Assert.Equal(new object[] { "OTH-141501", "41", "1", "OTH-141502", "41", "1", "OTH-141503", "41", "1", "OTH-141504", "41", "1" },
                Cells("select FBillNo, FTranType, FROB from ICStockBill where FInterID between 141501 and 141504 order by FInterID"));
            // Bill 141502 shows the Move mapping: materials 101002 and 101003, quantity 3, batch
            // OTHB, stock moving from 101011 to 141011, and source entries 1 and 2.
            Assert.Equal(new object[] { "1", "101002", "3", "OTHB", "101011", "141011", "141102", "1", "OTHSOS", "2", "101003", "3", "OTHB", "101011", "141011", "141102", "2", "OTHSOS" },
                Cells("select FEntryID, FItemID, FQty, FBatchNo, FSCStockID, FDCStockID, FSourceInterId, FSourceEntryID, FSourceBillNo from ICStockBillEntry where FInterID=141502 order by FEntryID"));
            // The transfer with a source keeps 141103 on both entries; the one without a source
            // stores 0.
            Assert.Equal(new object[] { "141103", "141103", "0", "0" }, Cells("select FSourceInterId from ICStockBillEntry where FInterID in (141503, 141504) order by FInterID, FEntryID"));
        }

        [Fact]
        public void RefusesATransferWithoutStockAndInWiseWithoutAManagerOrAKeeper()
        {
            // 150 is more than the 100 in stock; only the text from the batch marker onward is
            // compared.
            Assert.False(oMove.set_SaveMoveStockBill(Move(141601, "", 0, "", 150), "-1", ref sErr));
            Assert.Equal("批次[OTHB]库存不足！库存数量100，扫码数量150", sErr.Substring(sErr.IndexOf("批次")));
            ClsKf_MoveStockBillMain oMain = Move(141602, "", 0, "");
            // A zero manager is refused first; the keeper check is reached only once the manager
            // is set again.
            oMain.HSecManagerID = 0;
            Assert.False(oMove.set_SaveMoveStockBill(oMain, "-1", ref sErr));
            Assert.Equal("验收没有选择！", sErr);
            oMain.HSecManagerID = 1;
            oMain.HKeeperID = 0;
            Assert.False(oMove.set_SaveMoveStockBill(oMain, "-1", ref sErr));
            Assert.Equal("保管没有选择！", sErr);
            // The refused transfers leave no head rows, even though their lines were scanned.
            Assert.Empty(Cells("select FInterID from ICStockBill where FInterID in (141601, 141602)"));
        }

        [Fact]
        public void CloudSavesSubmitsAndAuditsTransfersFromMaterialListsDeliveryNoticesAndWithoutSource()
        {
            // Built outside Cloud with 150 units, so it can be shown inside Cloud that the stock
            // check still refuses it.
            ClsKf_MoveStockBillMain oShort = Move(141704, "OTHPPB", 141101, "3720", 150);
            Cloud(new[] { "Kf_MoveStockBill_ERPMode" }, "BIL用户", delegate
            {
                Assert.True(oMove.set_SaveMoveStockBill(Move(141701, "OTHPPB", 141101, "3720"), "3720", ref sErr), sErr);
                Assert.Equal("保存成功！OTH-141701", sErr);
                Assert.True(oMove.set_SaveMoveStockBill(Move(141702, "OTHSOS", 141102, "1402"), "1402", ref sErr), sErr);
                Assert.Equal("保存成功！OTH-141702", sErr);
                Assert.True(oMove.set_SaveMoveStockBill(Move(141703, "", 0, ""), "-1", ref sErr), sErr);
                Assert.Equal("保存成功！OTH-141703", sErr);
                Assert.False(oMove.set_SaveMoveStockBill(oShort, "3720", ref sErr));
                Assert.Contains("库存不足", sErr);
            });
            Assert.True(Audited("STK_TransferDirect", "OTH-141701") && Audited("STK_TransferDirect", "OTH-141702") && Audited("STK_TransferDirect", "OTH-141703"));
            // The transfer refused for stock never reached audit.
            Assert.False(Audited("STK_TransferDirect", "OTH-141704"));
        }
    }
}

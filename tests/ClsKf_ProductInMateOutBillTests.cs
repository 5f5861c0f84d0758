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
        private readonly ClsKf_ProductInBill oIn = new ClsKf_ProductInBill();
        private readonly ClsKf_ProductInBackBill oInBack = new ClsKf_ProductInBackBill();
        private readonly ClsKf_MateOutBill oOut = new ClsKf_MateOutBill();
        private readonly ClsKf_MateOutBackBill oOutBack = new ClsKf_MateOutBackBill();
        private string sErr = "";

        static ClsKf_ProductInMateOutBillTests()
        {
            Source(121101, "I12MO", "3710");
            Source(121102, "I12RPT", "3711");
            Source(121103, "I12PPB", "3720");
            Source(121104, "I12IN", "1202");
            Source(121105, "I12PICK", "1204");
        }

        private static void Cloud(Action a)
        {
            BillSaveDriver.Cloud(new[] { "Kf_ProductInBill_ERPMode", "Kf_ProductInBackBill_ERPMode", "Kf_MateOutBill_ERPMode", "Kf_MateOutBackBill_ERPMode" },
                "I10用户", a);
        }

        [Fact]
        public void ListsTheSourceBillsToPickFrom()
        {
            string sWhere = " Where 单据号 like 'I12%'";
            Assert.Equal(new[] { "I12MO" }, Nos(oIn.GetSc_ICMOBillList(sWhere, ref sErr)));
            Assert.Equal(new[] { "I12RPT" }, Nos(oIn.GetSc_ICMOReportBillList(sWhere, ref sErr)));
            Assert.Equal(new[] { "I12IN" }, Nos(oInBack.GetKf_ProductInBillList(sWhere, ref sErr)));
            Assert.Equal(new[] { "I12MO" }, Nos(oInBack.GetSc_ICMOBackBillList(sWhere, ref sErr)));
            Assert.Equal(new[] { "I12PPB" }, Nos(oOut.GetSc_PPBomBillList(sWhere, ref sErr)));
            Assert.Equal(new[] { "I12PICK" }, Nos(oOutBack.GetKf_MateOutBillList(sWhere, ref sErr)));
            Assert.Equal(new[] { "I12PPB" }, Nos(oOutBack.GetSc_PPBomBackBillList(sWhere, ref sErr)));
            Assert.Equal("", sErr);
            Assert.Null(oOutBack.GetSc_PPBomBackBillList(" Where HNoSuchColumn=1", ref sErr));
            Assert.StartsWith(",", sErr);
        }

        [Fact]
        public void WiseSavesEachBillAsProductInOrIssueBlueOrRed()
        {
            Assert.True(oIn.set_SaveProductInBill_New(Bill<ClsKf_ProductInBillMain>(121201, "1202", "I12MO", 121101, "3710"), "3710", ref sErr), sErr);
            Assert.Equal("保存成功！I10-121201", sErr);
            Assert.True(oInBack.set_SaveProductInBackBill_New(Bill<ClsKf_ICStockBillMain>(121202, "1202", "I12IN", 121104, "1202", true), "1202", ref sErr), sErr);
            Assert.Equal("保存成功！I10-121202", sErr);
            Assert.True(oOut.set_SaveMateOutBill_New(Bill<ClsKf_MateOutBillMain>(121203, "1204", "I12PPB", 121103, "3720"), "3720", ref sErr), sErr);
            Assert.Equal("保存成功！I10-121203", sErr);
            Assert.True(oOutBack.set_SaveMateOutBackBill_New(Bill<ClsKf_ICStockBillMain>(121204, "1204", "I12PICK", 121105, "1204", true), "1204", ref sErr), sErr);
            Assert.Equal("保存成功！I10-121204", sErr);
            Assert.Equal(new object[] { "I10-121201", "2", "1", "I10-121202", "2", "-1", "I10-121203", "24", "1", "I10-121204", "24", "-1" },
                Cells("select FBillNo, FTranType, FROB from ICStockBill where FInterID between 121201 and 121204 order by FInterID"));
            Assert.Equal(new object[] { "3", "I12MO", "4", "I12MO", "-3", "I12IN", "-4", "I12IN", "3", "I12PPB", "4", "I12PPB", "-3", "I12PICK", "-4", "I12PICK" },
                Cells("select FQty, FSourceBillNo from ICStockBillEntry where FInterID between 121201 and 121204 order by FInterID, FEntryID"));
        }

        [Fact]
        public void CloudSavesSubmitsAndAuditsAProductReceiptAndAMaterialIssue()
        {
            Cloud(delegate
            {
                Assert.True(oIn.set_SaveProductInBill_New(Bill<ClsKf_ProductInBillMain>(121301, "1202", "I12RPT", 121102, "3711"), "3711", ref sErr), sErr);
                Assert.Equal("保存成功！I10-121301", sErr);
                Assert.True(oOut.set_SaveMateOutBill_New(Bill<ClsKf_MateOutBillMain>(121302, "1204", "I12PPB", 121103, "3720"), "3720", ref sErr), sErr);
                Assert.Equal("保存成功！I10-121302", sErr);
            });
            Assert.True(Audited("PRD_INSTOCK", "I10-121301") && Audited("PRD_PickMtrl", "I10-121302"));
            Assert.Empty(Cells("select FInterID from ICStockBill where FInterID in (121301, 121302)"));
        }

        [Fact]
        public void CloudSavesAMultiSourceProductReceiptAndReturnsItsErpNumber()
        {
            string sNo = "";
            Cloud(delegate
            {
                Assert.True(oIn.set_SaveProductInBill_MulSource_CLD(Bill<ClsKf_ProductInBillMain>(121303, "1202", "I12MO", 121101, "3710"), ref sNo, ref sErr), sErr);
            });
            Assert.Equal("I10-121303", sNo);
            Assert.Equal("保存成功！I10-121303", sErr);
            Assert.True(Audited("PRD_INSTOCK", "I10-121303"));
        }

        [Fact]
        public void RefusesAMultiSourceReceiptOutsideCloudAndTheReturnsInCloud()
        {
            string sNo = "";
            Assert.False(oIn.set_SaveProductInBill_MulSource_CLD(Bill<ClsKf_ProductInBillMain>(121401, "1202", "I12MO", 121101, "3710"), ref sNo, ref sErr));
            Assert.Equal("同步模式设置错误，保存产品入库单失败！", sErr);
            Assert.False(Audited("PRD_INSTOCK", "I10-121401"));
            Assert.Empty(Cells("select FInterID from ICStockBill where FInterID=121401"));
            Cloud(delegate
            {
                sErr = "";
                Assert.False(oInBack.set_SaveProductInBackBill_New(Bill<ClsKf_ICStockBillMain>(121402, "1202", "I12IN", 121104, "1202", true), "1202", ref sErr));
                Assert.Equal("保存产品退库单失败！", sErr);
                sErr = "";
                Assert.False(oOutBack.set_SaveMateOutBackBill_New(Bill<ClsKf_ICStockBillMain>(121403, "1204", "I12PICK", 121105, "1204", true), "1204", ref sErr));
                Assert.Equal("保存生产退料单失败！", sErr);
            });
            Assert.Empty(Cells("select FInterID from ICStockBill where FInterID in (121402, 121403)"));
        }
    }
}

/*
 * Exercises the sales delivery and sales return classes against source bills seeded for two
 * customers, checking list contents, saved ICStockBill rows and Cloud audits. The static
 * constructor runs before any test and inserts the customers and source bills that the lists and
 * saves expect. Bills come from Bill, or from Out, which also sets the customer. The multi-source
 * test adds a scan line from a second customer's source bill and runs under a company-name
 * setting. It expects the delivery to be split into one ERP bill per source bill under freshly
 * drawn internal ids, rather than saved under the bill's own id.
 */
using System;
using System.Linq;
using BLL;
using Model;
using Xunit;
using static Tests.PickerDriver;
using static Tests.BillSaveDriver;
using static Tests.ClsKF_PonderationBillMain_TempTests;

namespace Tests
{
    /// <summary>
    /// Sales deliveries and returns: the source lists, the save in WISE mode (one bill, or one bill per source bill for the 飞龙
    /// company) and in CLOUD mode from bills scanned into the temporary table, and the refusal of a wrong source; each test has its own bills.
    /// </summary>
    public class ClsKf_SellOutBillTests
    {
        /// <summary>
        /// Customer ids inserted below; each bill built by Out carries Cus1, which comes back as
        /// FSupplyID.
        /// </summary>
        private const long Cus1 = 110051, Cus2 = 110052;
        private readonly ClsKf_SellOutBill oOut = new ClsKf_SellOutBill();
        private readonly ClsKf_SellOutBackBill oBack = new ClsKf_SellOutBackBill();
        private string sErr = "";

        static ClsKf_SellOutBillTests()
        {
            Insert("IF_Customer", Cus1, "SALC1", "商场SAL");
            Insert("IF_Customer", Cus2, "SALC2", "超市SAL");
            Source(110101, "SALSEO", "1401", Cus1);
            Source(110102, "SALPICK", "1404", Cus1);
            Source(110103, "SALSOS", "1402", Cus1);
            Source(110104, "SALOUT", "1205", Cus1);
            Source(110105, "SALRET", "1403", Cus1);
            Source(110106, "SALSEO2", "1401", Cus2);
        }

        /// <summary>
        /// A source bill of customer lCus with two lines, one for each material
        /// </summary>
        private static void Source(long lID, string sNo, string sType, long lCus)
        {
            // Two lines per source bill, for j = 1 and 2, giving materials 101002 and 101003 with
            // quantity 10 each; the WISE delivery test expects these FItemID values in entry
            // order.
            for (int j = 1; j <= 2; j++)
            {
                Insert("IF_SourceBill", lID, j, sNo, sType, 0, DateTime.Today, lCus, "客户SAL", Dept, "销售部SAL", 101001 + j, 0, "", 10, 0, Wh, "");
            }
        }

        private static ClsKf_SellOutBillMain Out(long lBill, string sSrcNo, long lSrc, string sSrcType)
        {
            ClsKf_SellOutBillMain oMain = Bill<ClsKf_SellOutBillMain>(lBill, "1205", sSrcNo, lSrc, sSrcType);
            oMain.HSupID = Cus1;
            return oMain;
        }

        private static void Cloud(Action a)
        {
            // Only the two sales ERP-mode keys are passed, with the same user name as the other
            // bill tests.
            BillSaveDriver.Cloud(new[] { "Kf_SellOutBill_ERPMode", "Kf_SellOutBackBill_ERPMode" }, "BIL用户", a);
        }

        [Fact]
        public void ListsTheSourceBillsToPickFrom()
        {
            string sWhere = " Where 单据号 like 'SAL%'";
            // Both order-source bills match the SAL filter and their order is not fixed, so the
            // numbers are sorted before comparing.
            Assert.Equal(new[] { "SALSEO", "SALSEO2" }, Nos(oOut.GetXs_SeOrderBillList(sWhere, ref sErr)).OrderBy(s => s));
            Assert.Equal(new[] { "SALPICK" }, Nos(oOut.GetXs_SeDownStockBillList(sWhere, ref sErr)));
            Assert.Equal(new[] { "SALSOS" }, Nos(oOut.GetXs_SeOutStockBillList(sWhere, ref sErr)));
            Assert.Equal(new[] { "SALOUT" }, Nos(oBack.GetKf_SellOutBillList(sWhere, ref sErr)));
            Assert.Equal(new[] { "SALRET" }, Nos(oBack.GetXs_SeOutStockBackBillList(sWhere, ref sErr)));
            Assert.Equal("", sErr);
        }

        [Fact]
        public void WiseSavesADeliveryForItsCustomer()
        {
            Assert.True(oOut.set_SaveSellOutBill_New(Out(110201, "SALSOS", 110103, "1402"), "1402", ref sErr), sErr);
            Assert.Equal("保存成功！BIL-110201", sErr);
            Assert.Equal(new object[] { "BIL-110201", "21", "1", "110051" }, Cells("select FBillNo, FTranType, FROB, FSupplyID from ICStockBill where FInterID=110201"));
            Assert.Equal(new object[] { "1", "101002", "3", "SALSOS", "2", "101003", "4", "SALSOS" },
                Cells("select FEntryID, FItemID, FQty, FSourceBillNo from ICStockBillEntry where FInterID=110201 order by FEntryID"));
        }

        [Fact]
        public void WiseSavesOneDeliveryPerSourceBillForFeilongAndRefusesABillWithoutScans()
        {
            ClsKf_SellOutBillMain oMain = Out(110202, "SALSEO", 110101, "1401");
            // A second scan line on the same bill 110202, but from source SALSEO2 of customer Cus2
            // with quantity 5, so the bill holds scans from two source bills.
            Model.ClsKF_PonderationBillMain_Temp oLine = new Model.ClsKF_PonderationBillMain_Temp { HInterID = 110202, HBillNo = oMain.HBillNo,
                HBillType = "1205", HBarCode = "SAL-110202-3", HMaterID = Mat1, HQty = 5, HWhID = Wh, HSourceInterID = 110106, HSourceEntryID = 1,
                HSourceBillNo = "SALSEO2", HSourceBillType = "1401", HSTOCKORGID = Org };
            Assert.True(new BLL.ClsKF_PonderationBillMain_Temp().set_SavePonderationBillMain_Temp_Source(oLine, ref sErr), sErr);
            // the K3 bills of a multi-source save take the next internal ids of the one sequence
            long lID = Convert.ToInt64(Cells("select HMaxID from Xt_BillID")[0]);
            With("WMS_CampanyName", "飞龙", "", delegate
            {
                // Under the company-name setting the delivery is saved per source bill; a bill
                // with no scans is then refused with a message naming its number.
                Assert.True(oOut.set_SaveSellOutBill_New(oMain, "1401", ref sErr), sErr);
                Assert.Equal("保存成功！BIL-110202", sErr);
                Assert.False(oOut.set_SaveSellOutBill_New(new ClsKf_SellOutBillMain { HInterID = 110203, HBillNo = "BIL-110203", HBillType = "1205" }, "1401", ref sErr));
                Assert.Equal("单据BIL-110203没有扫码记录，不能保存！", sErr);
            });
            // Neither bill is saved under its own internal id; the per-source bills get new ids
            // instead.
            Assert.Empty(Cells("select FInterID from ICStockBill where FInterID in (110202, 110203)"));
            // Ordered by source number and entry: SALSEO's two lines (3 and 4) land in one bill at
            // lID+1 with customer 110051, and SALSEO2's single line (5) lands in a second bill at
            // lID+2 with customer 110052; each bill numbers its entries from 1.
            Assert.Equal(new object[] { "" + (lID + 1), "SALSEO", "21", "110051", "1", "3", "" + (lID + 1), "SALSEO", "21", "110051", "2", "4", "" + (lID + 2), "SALSEO2", "21", "110052", "1", "5" },
                Cells("select b.FInterID, e.FSourceBillNo, b.FTranType, b.FSupplyID, e.FEntryID, e.FQty from ICStockBillEntry e join ICStockBill b on b.FInterID=e.FInterID"
                    + " where e.FSourceBillNo like 'SALSEO%' order by e.FSourceBillNo, e.FEntryID"));
            // The split bills get two distinct generated numbers, each 1205 followed by six
            // digits, not the scanned bill number BIL-110202.
            string[] aNos = Cells("select distinct b.FBillNo from ICStockBill b join ICStockBillEntry e on e.FInterID=b.FInterID where e.FSourceBillNo like 'SALSEO%'")
                .Cast<string>().ToArray();
            Assert.Equal(2, aNos.Length);
            Assert.All(aNos, s => Assert.Matches("^1205[0-9]{6}$", s));
        }

        [Fact]
        public void WiseSavesAReturnAsARedDelivery()
        {
            // A return of bill type 1247 against the delivery SALOUT is stored as FTranType 21
            // with FROB -1 and negated quantities.
            Assert.True(oBack.set_SaveSellOutBackBill_New(Bill<ClsKf_ICStockBillMain>(110204, "1247", "SALOUT", 110104, "1205", true), "1205", ref sErr), sErr);
            Assert.Equal("保存成功！BIL-110204", sErr);
            Assert.Equal(new object[] { "21", "-1" }, Cells("select FTranType, FROB from ICStockBill where FInterID=110204"));
            Assert.Equal(new object[] { "-3", "-4" }, Cells("select FQty from ICStockBillEntry where FInterID=110204 order by FEntryID"));
        }

        [Fact]
        public void CloudSavesSubmitsAndAuditsADelivery()
        {
            Cloud(delegate
            {
                Assert.True(oOut.set_SaveSellOutBill_New(Out(110301, "SALSEO", 110101, "1401"), "1401", ref sErr), sErr);
                Assert.Equal("保存成功！BIL-110301", sErr);
            });
            // In Cloud mode the delivery appears as an audited SAL_OUTSTOCK bill and not in
            // ICStockBill.
            Assert.True(Audited("SAL_OUTSTOCK", "BIL-110301"));
            Assert.Empty(Cells("select FInterID from ICStockBill where FInterID=110301"));
        }

        [Fact]
        public void CloudSavesAReturnFromAReturnNoticeAndRefusesAnotherSource()
        {
            ClsKf_ICStockBillMain oRet = Bill<ClsKf_ICStockBillMain>(110302, "1247", "SALRET", 110105, "1403", true);
            ClsKf_ICStockBillMain oWrong = Bill<ClsKf_ICStockBillMain>(110303, "1247", "SALOUT", 110104, "1205", true);
            Cloud(delegate
            {
                // In Cloud mode a return whose source is a delivery (1205) is refused with the
                // wrong-source message and is not audited, while a return from the return notice
                // 1403 is saved and audited.
                Assert.False(oBack.set_SaveSellOutBackBill_New(oWrong, "1205", ref sErr));
                Assert.Equal("错误的源单类型", sErr);
                Assert.True(oBack.set_SaveSellOutBackBill_New(oRet, "1403", ref sErr), sErr);
                Assert.Equal("保存成功！BIL-110302", sErr);
            });
            Assert.True(Audited("SAL_RETURNSTOCK", "BIL-110302"));
            Assert.False(Audited("SAL_RETURNSTOCK", "BIL-110303"));
            Assert.Empty(Cells("select FInterID from ICStockBill where FInterID in (110302, 110303)"));
        }
    }
}

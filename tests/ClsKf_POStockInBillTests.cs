/*
 * These tests run purchase receipts and purchase returns through ClsKf_POStockInBill and
 * ClsKf_POStockInBackBill against four source bills that the static constructor registers. The
 * local Bill fixes the bill type to "1201", and the local Cloud fixes the setting names. Cloud
 * also lets a test change the user and the account ID, so the refusal test can reach the messages
 * for a missing setting, an unknown user and a failed login. WISE tests read ICStockBill rows back
 * through Cells, and CLOUD tests check Audited after the wrapper returns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using BLL;
using Model;
using Pub_Class;
using Xunit;
using static Tests.PickerDriver;
using static Tests.BillSaveDriver;

namespace Tests
{
    /// <summary>
    /// Purchase receipts and returns: the source lists, the save in WISE mode (the K3 WISE tables) and in CLOUD mode (the K3 Cloud
    /// stand-in) from bills scanned into the temporary table, and the refusals; each test has its own bills.
    /// </summary>
    public class ClsKf_POStockInBillTests
    {
        private readonly ClsKf_POStockInBill oIn = new ClsKf_POStockInBill();
        private readonly ClsKf_POStockInBackBill oBack = new ClsKf_POStockInBackBill();
        private string sErr = "";

        static ClsKf_POStockInBillTests()
        {
            // Sources 101101 to 101104 each pair a number with a type, e.g. "BILPOO" with "1102";
            // the tests pass these same pairs to the saves.
            Source(101101, "BILPOO", "1102");
            Source(101102, "BILRCV", "1103");
            Source(101103, "BILIN", "1201");
            Source(101104, "BILRTN", "1104");
        }

        /// <summary>
        /// Passes through to BillSaveDriver.Bill with the bill type fixed to "1201" and the default
        /// batch "B1"; the refusal test gives batches that contain a double quote.
        /// </summary>
        private static T Bill<T>(long lBill, string sSrcNo, long lSrc, string sSrcType, bool bRed = false, string sBatch = "B1") where T : ClsKf_ICStockBillMain, new()
        {
            return BillSaveDriver.Bill<T>(lBill, "1201", sSrcNo, lSrc, sSrcType, bRed, sBatch);
        }

        /// <summary>
        /// The account ID defaults to "BILDC"; passing "" leads to the missing-settings message.
        /// </summary>
        private static void Cloud(string sUser, Action a, string sAccID = "BILDC")
        {
            BillSaveDriver.Cloud(new[] { "Kf_POStockInBill_ERPMode", "Kf_POStockInBackBill_ERPMode" }, sUser, a, sAccID);
        }

        [Fact]
        public void ListsTheSourceBillsToPickFrom()
        {
            // The "BIL%" prefix keeps each list to this file's sources; the order "BILPOO" is also
            // the start for a return.
            string sWhere = " Where 单据号 like 'BIL%'";
            Assert.Equal(new[] { "BILPOO" }, Nos(oIn.GetCg_POOrderBillList(sWhere, ref sErr)));
            Assert.Equal(new[] { "BILRCV" }, Nos(oIn.GetCg_POInStockBillList(sWhere, ref sErr)));
            Assert.Equal(new[] { "BILIN" }, Nos(oBack.GetKf_POStockInBillList(sWhere, ref sErr)));
            Assert.Equal(new[] { "BILRTN" }, Nos(oBack.GetCg_POInStockBackBillList(sWhere, ref sErr)));
            Assert.Equal(new[] { "BILPOO" }, Nos(oBack.GetCg_POOrderBackBillList(sWhere, ref sErr)));
            Assert.Equal("", sErr);
            // A filter on a column that does not exist returns null and puts a leading comma into
            // sErr.
            Assert.Null(oBack.GetCg_POInStockBackBillList(" Where HNoSuchColumn=1", ref sErr));
            Assert.StartsWith(",", sErr);
        }

        [Fact]
        public void WiseSavesAReceiptHeadAndOneEntryPerScannedLine()
        {
            Assert.True(oIn.set_SavePOStockInBill_New(Bill<ClsKf_POStockInBillMain>(101201, "BILPOO", 101101, "1102"), "1102", ref sErr), sErr);
            Assert.Equal("保存成功！BIL-101201", sErr);
            // The head carries supplier 101051 and department 101031, and FTranType and FROB are
            // both 1.
            Assert.Equal(new object[] { "BIL-101201", "1", "1", "101051", "101031" }, Cells("select FBillNo, FTranType, FROB, FSupplyID, FDeptID from ICStockBill where FInterID=101201"));
            // Two entries of nine values: materials 101002 and 101003, quantities 3 and 4, batch
            // B1, MTO1 and MTO2, warehouse 101011, and source 101101 with entries 1 and 2.
            Assert.Equal(new object[] { "1", "101002", "3", "B1", "MTO1", "101011", "101101", "1", "BILPOO", "2", "101003", "4", "B1", "MTO2", "101011", "101101", "2", "BILPOO" },
                Cells("select FEntryID, FItemID, FQty, FBatchNo, FMTONo, FDCStockID, FSourceInterId, FSourceEntryID, FSourceBillNo from ICStockBillEntry where FInterID=101201 order by FEntryID"));
        }

        [Fact]
        public void WiseSavesAReturnAsARedReceiptAndRefusesABillWithoutScans()
        {
            // The red return starts from the receipt source "BILIN" and keeps FTranType 1 with
            // FROB -1.
            Assert.True(oBack.set_SavePOStockInBackBill_New(Bill<ClsKf_ICStockBillMain>(101202, "BILIN", 101103, "1201", true), "1201", ref sErr), sErr);
            Assert.Equal("保存成功！BIL-101202", sErr);
            Assert.Equal(new object[] { "1", "-1" }, Cells("select FTranType, FROB from ICStockBill where FInterID=101202"));
            Assert.Equal(new object[] { "-3", "-4" }, Cells("select FQty from ICStockBillEntry where FInterID=101202 order by FEntryID"));

            // Built directly rather than through Bill, so nothing is scanned for it.
            ClsKf_ICStockBillMain oEmpty = new ClsKf_ICStockBillMain { HInterID = 101203, HBillNo = "BIL-101203", HBillType = "1201" };
            Assert.False(oBack.set_SavePOStockInBackBill_New(oEmpty, "1201", ref sErr));
            Assert.Equal("单据BIL-101203没有扫码记录，不能保存！", sErr);
            // The refused bill leaves no head row.
            Assert.Empty(Cells("select FInterID from ICStockBill where FInterID=101203"));
        }

        [Fact]
        public void CloudSavesSubmitsAndAuditsReceiptsFromNoticesAndOrders()
        {
            Cloud("BIL用户", delegate
            {
                Assert.True(oIn.set_SavePOStockInBill_New(Bill<ClsKf_POStockInBillMain>(101301, "BILRCV", 101102, "1103"), "1103", ref sErr), sErr);
                Assert.Equal("保存成功！BIL-101301", sErr);
                Assert.True(oIn.set_SavePOStockInBill_New(Bill<ClsKf_POStockInBillMain>(101302, "BILPOO", 101101, "1102"), "1102", ref sErr), sErr);
                Assert.Equal("保存成功！BIL-101302", sErr);
            });
            Assert.True(Audited("STK_InStock", "BIL-101301") && Audited("STK_InStock", "BIL-101302"));
            // Neither CLOUD receipt leaves a row in the WISE table.
            Assert.Empty(Cells("select FInterID from ICStockBill where FInterID in (101301, 101302)"));
        }

        [Fact]
        public void CloudSavesSubmitsAndAuditsAPurchaseReturn()
        {
            Cloud("BIL用户", delegate
            {
                // The return starts from the order "BILPOO" and is audited on the form PUR_MRB.
                Assert.True(oBack.set_SavePOStockInBackBill_New(Bill<ClsKf_ICStockBillMain>(101303, "BILPOO", 101101, "1102", true), "1102", ref sErr), sErr);
                Assert.Equal("保存成功！BIL-101303", sErr);
            });
            Assert.True(Audited("PUR_MRB", "BIL-101303"));
        }

        [Fact]
        public void CloudRefusesAWrongSourceMissingSettingsAFailedLoginAndAnErpRefusal()
        {
            // oRet and oBad carry batches that contain a double quote; apart from that, they match
            // bills that other tests save.
            ClsKf_POStockInBillMain oMain = Bill<ClsKf_POStockInBillMain>(101401, "BILRCV", 101102, "1103");
            ClsKf_ICStockBillMain oRet = Bill<ClsKf_ICStockBillMain>(101402, "BILPOO", 101101, "1102", true, "B\"2");
            ClsKf_POStockInBillMain oBad = Bill<ClsKf_POStockInBillMain>(101404, "BILRCV", 101102, "1103", false, "B\"3");
            Cloud("BIL用户", delegate
            {
                // A notice-based receipt saved with type "1104", and a return saved with "1103",
                // are both refused for their source type.
                Assert.False(oIn.set_SavePOStockInBill_New(oMain, "1104", ref sErr));
                Assert.Equal("错误的源单类型", sErr);
                Assert.False(oBack.set_SavePOStockInBackBill_New(oRet, "1103", ref sErr));
                Assert.Equal("错误的源单类型", sErr);
                // A head with no scanned lines fails while the entries are read.
                Assert.False(oIn.set_SavePOStockInBill_New(new ClsKf_POStockInBillMain { HInterID = 101403, HBillNo = "BIL-101403" }, "1103", ref sErr));
                Assert.Equal("获取子表信息失败！", sErr);
                // With the matching type "1102", the return gets past the source check and comes
                // back refused, with the reply's "IsSuccess":false text added to sErr.
                Assert.False(oBack.set_SavePOStockInBackBill_New(oRet, "1102", ref sErr));
                Assert.StartsWith("生成采购退料单失败！", sErr);
                Assert.Contains("\"IsSuccess\":false", sErr);
                Assert.False(oIn.set_SavePOStockInBill_New(oBad, "1103", ref sErr));
                Assert.StartsWith("生成采购入库单失败！", sErr);
                Assert.Contains("\"IsSuccess\":false", sErr);
            });
            // An empty account ID, passed as the last argument, gives the missing-settings
            // message.
            Cloud("BIL用户", delegate
            {
                Assert.False(oIn.set_SavePOStockInBill_New(oMain, "1103", ref sErr));
                Assert.Equal("系统参数没有设置CLOUD地址(WMS_CLOUDUrl)或数据中心(WMS_CLOUDAccID)！", sErr);
            }, "");
            // A user with no CLOUD user name is refused before any save.
            Cloud("没有的用户BIL", delegate
            {
                Assert.False(oIn.set_SavePOStockInBill_New(oMain, "1103", ref sErr));
                Assert.Equal("用户[没有的用户BIL]没有设置CLOUD用户名！", sErr);
            });
            // For this user, login fails, and the receipt and the return report it with different
            // prefixes.
            Cloud("BIL无密码", delegate
            {
                Assert.False(oIn.set_SavePOStockInBill_New(oMain, "1103", ref sErr));
                Assert.Equal("生成采购入库单失败！登录失败！", sErr);
                Assert.False(oBack.set_SavePOStockInBackBill_New(oRet, "1102", ref sErr));
                Assert.Equal("生成采购退料失败！登录失败！", sErr);
            });
            // None of the refused receipts reached audit.
            Assert.False(Audited("STK_InStock", "BIL-101401"));
        }
    }
}

using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using BLL;
using Kingdee.BOS.WebApi.Client;
using Model;
using Pub_Class;
using Xunit;
using static Tests.PickerDriver;
using static Tests.ClsKF_PonderationBillMain_TempTests;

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
            Insert("IF_Unit", 101001, "I10PCS", "个I10");
            Insert("IF_Material", 101002, "I10M1", "螺栓I10", "M8", 101001);
            Insert("IF_Material", 101003, "I10M2", "螺母I10", "M8", 101001);
            Insert("IF_Warehouse", 101011, "I10WH", "原料仓I10", false, 101041);
            Insert("IF_Department", 101031, "I10D", "采购部I10", 101041);
            Insert("IF_Supplier", 101051, "I10SUP", "五金厂I10", 101041);
            Insert("Xt_ORGANIZATIONS", 101041, "I10ORG", "本厂I10");
            foreach (string[] a in new[] { new[] { "101101", "I10POO", "1102" }, new[] { "101102", "I10RCV", "1103" }, new[] { "101103", "I10IN", "1201" },
                new[] { "101104", "I10RTN", "1104" } })
            {
                for (int j = 1; j <= 2; j++)
                {
                    Insert("IF_SourceBill", long.Parse(a[0]), j, a[1], a[2], 0, DateTime.Today, 101051, "五金厂I10", 101031, "采购部I10", 101001 + j, 0, "",
                        10, 0, 101011, "");
                }
            }
            Insert("Gy_Czygl", "I10U1", "I10用户", "", "", 0, 0, 0, "", 0, "", 0, "", 0, "", 0, "", 0, "", 0, "", 0, "", "i10", "pw");
            Insert("Gy_Czygl", "I10U2", "I10无密码", "", "", 0, 0, 0, "", 0, "", 0, "", 0, "", 0, "", 0, "", 0, "", 0, "", "i10b", "");
        }

        /// <summary>
        /// Scans the lines of a bill (one barcode each, from source bill lID, entries 1, 2, ...) into the temporary table
        /// </summary>
        private static T Bill<T>(long lBill, string sSrcNo, long lSrc, string sSrcType, bool bRed = false, string sBatch = "B1") where T : ClsKf_ICStockBillMain, new()
        {
            string sNo = "I10-" + lBill, sErr = "";
            for (int j = 1; j <= 2; j++)
            {
                Assert.True(new BLL.ClsKF_PonderationBillMain_Temp().set_SavePonderationBillMain_Temp_Source(new Model.ClsKF_PonderationBillMain_Temp { HInterID = lBill,
                    HBillNo = sNo, HBillType = "1201", HBarCode = sNo + "-" + j, HMaterID = 101001 + j, HQty = j + 2, HBatchNo = sBatch, HMTONo = "MTO" + j,
                    HWhID = 101011, HSourceInterID = lSrc, HSourceEntryID = j, HSourceBillNo = sSrcNo, HSourceBillType = sSrcType, HRedBlueFlag = bRed,
                    HSTOCKORGID = 101041 }, ref sErr), sErr);
            }
            return new T { HInterID = lBill, HBillNo = sNo, HBillType = "1201", HSupID = 101051, HDeptID = 101031, HORGANIZATIONSNO = "I10ORG" };
        }

        private static object[] Cells(string sSQL)
        {
            return new SQLHelper.ClsCN().RunProcReturn(sSQL, "t").Tables[0].Rows.Cast<DataRow>()
                .SelectMany(r => r.ItemArray.Select(o => (object)Convert.ToString(o is decimal ? Convert.ToDouble(o) : o))).ToArray();
        }

        /// <summary>
        /// CLOUD mode for both bills, the K3 Cloud address and data centre set, user sUser logged in
        /// </summary>
        private static void Cloud(string sUser, Action a, string sAccID = "I10DC")
        {
            string sOldUser = ClsPub.CurUserName;
            ClsPub.CurUserName = sUser;
            try
            {
                With("Kf_POStockInBill_ERPMode", "cloud", "WISE", () => With("Kf_POStockInBackBill_ERPMode", "CLOUD", "WISE",
                    () => With("WMS_CLOUDUrl", "http://127.0.0.1/k3cloud/", "", () => With("WMS_CLOUDAccID", sAccID, "", a))));
            }
            finally
            {
                ClsPub.CurUserName = sOldUser;
            }
        }

        private static bool Audited(string sFormId, string sNo)
        {
            ApiClient oApi = new ApiClient("http://127.0.0.1/k3cloud/");
            oApi.Login("I10DC", "i10", "pw", 2052);
            return oApi.Execute<string>("Kingdee.BOS.WebApi.ServicesStub.DynamicFormService.Audit", new object[] { sFormId, "{\"Numbers\":[\"" + sNo + "\"]}" })
                .Contains("\"IsSuccess\":true");
        }

        private static string[] Nos(DataSet ds)
        {
            return ds.Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToString(r["单据号"])).Distinct().ToArray();
        }

        [Fact]
        public void ListsTheSourceBillsToPickFrom()
        {
            string sWhere = " Where 单据号 like 'I10%'";
            Assert.Equal(new[] { "I10POO" }, Nos(oIn.GetCg_POOrderBillList(sWhere, ref sErr)));
            Assert.Equal(new[] { "I10RCV" }, Nos(oIn.GetCg_POInStockBillList(sWhere, ref sErr)));
            Assert.Equal(new[] { "I10IN" }, Nos(oBack.GetKf_POStockInBillList(sWhere, ref sErr)));
            Assert.Equal(new[] { "I10RTN" }, Nos(oBack.GetCg_POInStockBackBillList(sWhere, ref sErr)));
            Assert.Equal(new[] { "I10POO" }, Nos(oBack.GetCg_POOrderBackBillList(sWhere, ref sErr)));
            Assert.Equal("", sErr);
            Assert.Null(oBack.GetCg_POInStockBackBillList(" Where HNoSuchColumn=1", ref sErr));
            Assert.StartsWith(",", sErr);
        }

        [Fact]
        public void WiseSavesAReceiptHeadAndOneEntryPerScannedLine()
        {
            Assert.True(oIn.set_SavePOStockInBill_New(Bill<ClsKf_POStockInBillMain>(101201, "I10POO", 101101, "1102"), "1102", ref sErr), sErr);
            Assert.Equal("保存成功！I10-101201", sErr);
            Assert.Equal(new object[] { "I10-101201", "1", "1", "101051", "101031" }, Cells("select FBillNo, FTranType, FROB, FSupplyID, FDeptID from ICStockBill where FInterID=101201"));
            Assert.Equal(new object[] { "1", "101002", "3", "B1", "MTO1", "101011", "101101", "1", "I10POO", "2", "101003", "4", "B1", "MTO2", "101011", "101101", "2", "I10POO" },
                Cells("select FEntryID, FItemID, FQty, FBatchNo, FMTONo, FDCStockID, FSourceInterId, FSourceEntryID, FSourceBillNo from ICStockBillEntry where FInterID=101201 order by FEntryID"));
        }

        [Fact]
        public void WiseSavesAReturnAsARedReceiptAndRefusesABillWithoutScans()
        {
            Assert.True(oBack.set_SavePOStockInBackBill_New(Bill<ClsKf_ICStockBillMain>(101202, "I10IN", 101103, "1201", true), "1201", ref sErr), sErr);
            Assert.Equal("保存成功！I10-101202", sErr);
            Assert.Equal(new object[] { "1", "-1" }, Cells("select FTranType, FROB from ICStockBill where FInterID=101202"));
            Assert.Equal(new object[] { "-3", "-4" }, Cells("select FQty from ICStockBillEntry where FInterID=101202 order by FEntryID"));

            ClsKf_ICStockBillMain oEmpty = new ClsKf_ICStockBillMain { HInterID = 101203, HBillNo = "I10-101203", HBillType = "1201" };
            Assert.False(oBack.set_SavePOStockInBackBill_New(oEmpty, "1201", ref sErr));
            Assert.Equal("单据I10-101203没有扫码记录，不能保存！", sErr);
            Assert.Empty(Cells("select FInterID from ICStockBill where FInterID=101203"));
        }

        [Fact]
        public void CloudSavesSubmitsAndAuditsReceiptsFromNoticesAndOrders()
        {
            Cloud("I10用户", delegate
            {
                Assert.True(oIn.set_SavePOStockInBill_New(Bill<ClsKf_POStockInBillMain>(101301, "I10RCV", 101102, "1103"), "1103", ref sErr), sErr);
                Assert.Equal("保存成功！I10-101301", sErr);
                Assert.True(oIn.set_SavePOStockInBill_New(Bill<ClsKf_POStockInBillMain>(101302, "I10POO", 101101, "1102"), "1102", ref sErr), sErr);
                Assert.Equal("保存成功！I10-101302", sErr);
            });
            Assert.True(Audited("STK_InStock", "I10-101301") && Audited("STK_InStock", "I10-101302"));
            Assert.Empty(Cells("select FInterID from ICStockBill where FInterID in (101301, 101302)"));
        }

        [Fact]
        public void CloudSavesSubmitsAndAuditsAPurchaseReturn()
        {
            Cloud("I10用户", delegate
            {
                Assert.True(oBack.set_SavePOStockInBackBill_New(Bill<ClsKf_ICStockBillMain>(101303, "I10POO", 101101, "1102", true), "1102", ref sErr), sErr);
                Assert.Equal("保存成功！I10-101303", sErr);
            });
            Assert.True(Audited("PUR_MRB", "I10-101303"));
        }

        [Fact]
        public void CloudRefusesAWrongSourceMissingSettingsAFailedLoginAndAnErpRefusal()
        {
            ClsKf_POStockInBillMain oMain = Bill<ClsKf_POStockInBillMain>(101401, "I10RCV", 101102, "1103");
            ClsKf_ICStockBillMain oRet = Bill<ClsKf_ICStockBillMain>(101402, "I10POO", 101101, "1102", true, "B\"2");
            ClsKf_POStockInBillMain oBad = Bill<ClsKf_POStockInBillMain>(101404, "I10RCV", 101102, "1103", false, "B\"3");
            Cloud("I10用户", delegate
            {
                Assert.False(oIn.set_SavePOStockInBill_New(oMain, "1104", ref sErr));
                Assert.Equal("错误的源单类型", sErr);
                Assert.False(oBack.set_SavePOStockInBackBill_New(oRet, "1103", ref sErr));
                Assert.Equal("错误的源单类型", sErr);
                Assert.False(oIn.set_SavePOStockInBill_New(new ClsKf_POStockInBillMain { HInterID = 101403, HBillNo = "I10-101403" }, "1103", ref sErr));
                Assert.Equal("获取子表信息失败！", sErr);
                Assert.False(oBack.set_SavePOStockInBackBill_New(oRet, "1102", ref sErr));
                Assert.StartsWith("生成采购退料单失败！", sErr);
                Assert.Contains("\"IsSuccess\":false", sErr);
                Assert.False(oIn.set_SavePOStockInBill_New(oBad, "1103", ref sErr));
                Assert.StartsWith("生成采购入库单失败！", sErr);
                Assert.Contains("\"IsSuccess\":false", sErr);
            });
            Cloud("I10用户", delegate
            {
                Assert.False(oIn.set_SavePOStockInBill_New(oMain, "1103", ref sErr));
                Assert.Equal("系统参数没有设置CLOUD地址(WMS_CLOUDUrl)或数据中心(WMS_CLOUDAccID)！", sErr);
            }, "");
            Cloud("没有的用户I10", delegate
            {
                Assert.False(oIn.set_SavePOStockInBill_New(oMain, "1103", ref sErr));
                Assert.Equal("用户[没有的用户I10]没有设置CLOUD用户名！", sErr);
            });
            Cloud("I10无密码", delegate
            {
                Assert.False(oIn.set_SavePOStockInBill_New(oMain, "1103", ref sErr));
                Assert.Equal("生成采购入库单失败！登录失败！", sErr);
                Assert.False(oBack.set_SavePOStockInBackBill_New(oRet, "1102", ref sErr));
                Assert.Equal("生成采购退料失败！登录失败！", sErr);
            });
            Assert.False(Audited("STK_InStock", "I10-101401"));
        }
    }
}

/*
 * Drives ClsKF_PonderationBillMain_Temp, which scans barcodes into temporary bills, and the
 * barcode view ClsGy_BarCodeBill_View against seeded master data, source bills, barcodes and
 * stock. The static constructor seeds 900xxx IDs once. Each test then writes to its own bill IDs,
 * so the rows one test saves never show in another's reads. Small wrappers fix most scan
 * arguments, and With sets a system parameter only for the length of a delegate. Rows and Cells
 * read the saved lines back as flat string arrays for ordered comparisons.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using BLL;
using Xunit;
using static Tests.PickerDriver;

namespace Tests
{
    /// <summary>
    /// Scanning into the temporary bill and the barcode look-up through the real DAL and the SQL Server stand-in; each test has its own bills.
    /// </summary>
    public class ClsKF_PonderationBillMain_TempTests
    {
        /// <summary>
        /// One shared instance serves every test and helper.
        /// </summary>
        static readonly ClsKF_PonderationBillMain_Temp oTemp = new ClsKF_PonderationBillMain_Temp();

        /// <summary>
        /// Warehouses and stock place 900021 are seeded in both the Gy_ and the IF_ tables with the
        /// same IDs. Stock place 900022 exists only in Gy_, and materials 900002 and 900003 have no
        /// Gy_Material row.
        /// </summary>
        static ClsKF_PonderationBillMain_TempTests()
        {
            Insert("Gy_Material", 900001, "TMPM1", "钢板TMP", "", 0, "", "");
            Insert("Gy_Warehouse", 900011, "TMPWH1", "原料仓TMP", true);
            Insert("Gy_Warehouse", 900012, "TMPWH2", "成品仓TMP", false);
            Insert("Gy_StockPlace", 900021, "TMPSP1", "一号位TMP", 900011, 0);
            Insert("Gy_StockPlace", 900022, "TMPSP2", "二号位TMP", 900011, 0);
            Insert("IF_Warehouse", 900011, "TMPWH1", "原料仓TMP", true, 900041);
            Insert("IF_Warehouse", 900012, "TMPWH2", "成品仓TMP", false, 900041);
            Insert("IF_StockPlace", 900021, "TMPSP1", "一号位TMP", 900011, 0, 900041);
            Insert("IF_Department", 900031, "TMPD1", "仓储部TMP", 900041);
            Insert("Xt_ORGANIZATIONS", 900041, "TMPORG", "本厂TMP");
            // Source bill 900101 has two lines: material 900001 with quantity 30 and material
            // 900002 with 5. Each other source bill has one line.
            Src(900101, 1, "POOTMP001", "1102", 900001, 30);
            Src(900101, 2, "POOTMP001", "1102", 900002, 5);
            Src(900102, 1, "RCVTMP001", "1103", 900001, 8, 12510);
            Src(900103, 1, "SEOTMP001", "1401", 900001, 2);
            Src(900111, 1, "ICMTMP001", "3710", 900001, 50, 0, 0, 900012);
            Src(900121, 1, "SOUTTMP001", "1205", 900001, 1, 0, 0, 0, "EXP9");
            Src(900131, 1, "PPBTMP001", "3720", 900002, 100, 0, 2);
            Bar("TMPU1", 900001, 10, 900101, 1, "POOTMP001", "1102");
            foreach (string sCode in new[] { "TMPU2", "TMPU3", "TMPU4", "TMPS1", "TMPC1" })
            {
                Bar(sCode, 900001, 10);
                Bar(sCode.Replace("TMP", "TMPP"), 900001, 5, 900111, 1, "ICMTMP001", "3710");
            }
            // A batch barcode; when it is saved, the quantity comes from the caller rather than
            // from its 10.
            Bar("TMPB1", 900001, 10, 0, 0, "", "", "", "批次条码");
            Bar("TMPS2", 900002, 1);
            // Tray TMPT1 has no material or quantity of its own. TMPT1A and TMPT1B name it in
            // their last field, and they are what a scan of the tray saves.
            Bar("TMPT1", 0, 0, 0, 0, "", "", "", "托盘条码");
            Bar("TMPT1A", 900001, 4, 0, 0, "", "", "TMPT1");
            Bar("TMPT1B", 900002, 6, 0, 0, "", "", "TMPT1");
            Bar("TMPN1", 900002, 2, 900101, 2, "POOTMP001", "1102");
            Bar("TMPN2", 900002, 3, 900101, 2, "POOTMP001", "1102");
            Bar("TMPH1", 900003, 4);
            // TMPU3 holds 8 against a barcode quantity of 10. TMPH1 and TMPH2 hold 4 and 6 of
            // material 900003 in two stock places of 900011, and TMPK1 holds 9 in warehouse 900013
            // with no stock place. TMPU4 has no stock row.
            Stock("TMPU3", 900001, 900011, 900021, 8);
            Stock("TMPH1", 900003, 900011, 900021, 4);
            Stock("TMPH2", 900003, 900011, 900022, 6);
            Stock("TMPK1", 900003, 900013, 0, 9);
        }

        /// <summary>
        /// Every source line shares supplier 900051 and department 900031.
        /// </summary>
        private static void Src(long lID, long lEntry, string sNo, string sType, long lMat, double dQty, int iSub = 0, double dUnit = 0, long lWh = 0, string sExpress = "")
        {
            Insert("IF_SourceBill", lID, lEntry, sNo, sType, iSub, DateTime.Today, 900051, "供应商TMP", 900031, "仓储部TMP", lMat, 0, "", dQty, dUnit, lWh, sExpress);
        }

        /// <summary>
        /// Barcodes default to the unique type and organisation 900041; sTray names the tray a
        /// barcode belongs to.
        /// </summary>
        private static void Bar(string sCode, long lMat, double dQty, long lSrc = 0, long lEntry = 0, string sSrcNo = "", string sSrcType = "", string sTray = "",
            string sType = "唯一条码")
        {
            Insert("Gy_BarCodeBill", sCode, sType, lMat, 0, 1, dQty, "", "", lSrc, lEntry, sSrcNo, sSrcType, 900041, 900041, sTray);
        }

        private static void Stock(string sCode, long lMat, long lWh, long lSP, double dQty)
        {
            Insert("Kf_ICInventory", lMat, lWh, lSP, "", 0, "", dQty, DBNull.Value, DBNull.Value, sCode);
        }

        private static void Param(string sKey, string sValue)
        {
            new SQLHelper.ClsCN().RunProc("update Xt_SystemParameter set HValue=@v where HKey=@k", new SqlParameter("@v", sValue), new SqlParameter("@k", sKey));
        }

        /// <summary>
        /// Sets a system parameter while the delegate runs, then writes sOld back even when an
        /// assertion inside throws. sOld is written as given, not read first, so it must be the
        /// value the rest of the suite expects. Param changes nothing if the key has no row.
        /// </summary>
        internal static void With(string sKey, string sValue, string sOld, Action a)
        {
            Param(sKey, sValue);
            try
            {
                a();
            }
            finally
            {
                Param(sKey, sOld);
            }
        }

        /// <summary>
        /// Detail rows of one bill and type, in HItemID order.
        /// </summary>
        private static DataTable Rows(long lBill, string sType)
        {
            string sErr = "";
            return oTemp.GetKf_PonderationBillMainDetails_Temp(lBill, sType, " order by HItemID", ref sErr).Tables[0];
        }

        private static object[] Cells(DataSet ds, params string[] aCols)
        {
            return Cells(ds.Tables[0], aCols);
        }

        /// <summary>
        /// Flattens the table row by row into strings of the named columns. Decimals go through
        /// double first, so a stored 10.0000 reads "10". Two rows by three columns give six
        /// strings.
        /// </summary>
        private static object[] Cells(DataTable dt, params string[] aCols)
        {
            return dt.Rows.Cast<DataRow>().SelectMany(r => aCols.Select(c => (object)Convert.ToString(r[c] is decimal ? Convert.ToDouble(r[c]) : r[c])))
                .ToArray();
        }

        /// <summary>
        /// A ready-made line of quantity 2 in warehouse 900012, numbered "TMP-" plus the bill ID.
        /// </summary>
        private static Model.ClsKF_PonderationBillMain_Temp Row(long lBill, string sType, string sCode, long lMat, long lSrc = 0, long lEntry = 0)
        {
            return new Model.ClsKF_PonderationBillMain_Temp { HInterID = lBill, HBillNo = "TMP-" + lBill, HBillType = sType, HBarCode = sCode, HMaterID = lMat, HQty = 2,
                HWhID = 900012, HSourceInterID = lSrc, HSourceEntryID = lEntry };
        }

        private static void Add(params Model.ClsKF_PonderationBillMain_Temp[] aRows)
        {
            string sErr = "";
            Assert.All(aRows, o => Assert.True(oTemp.set_SavePonderationBillMain_Temp_Source(o, ref sErr)));
        }

        /// <summary>
        /// Registers source bill POOTMP001 of type 1102 on the bill; source-aware scans and barcode
        /// lookups read this registration.
        /// </summary>
        private static void Reg(long lBill, string sType)
        {
            string sErr = "";
            Assert.True(oTemp.set_SavePonderationBillMain_Temp_Source_Fast(lBill, "TMP-" + lBill, sType, "POOTMP001", "1102", "蓝字", ref sErr), sErr);
        }

        private static int Sources(long lBill)
        {
            return new SQLHelper.ClsCN().RunProcReturn("select * from KF_PonderationBillSource_Temp where HInterID=" + lBill, "t").Tables[0].Rows.Count;
        }

        /// <summary>
        /// The scan wrappers fix the bill number, the prefix and organisation 900041. Except for
        /// Out, they also fix warehouse 900011 and stock place 900021. Mul always scans into type
        /// 1202 from sources of type 3710.
        /// </summary>
        private static Model.ClsKf_ICStockBill_WMS In(string sCode, long lBill, string sType, double dQty, bool bSource, ref string sErr)
        {
            return oTemp.get_CheckTypeByBarCode(sCode, lBill, sType, "TMP-" + lBill, "TMP", 900011, 900021, dQty, false, bSource, "", "", 900041, ref sErr);
        }

        private static Model.ClsKf_ICStockBill_WMS Out(string sCode, long lBill, string sType, long lWh, long lSP, ref string sErr)
        {
            return oTemp.get_CheckTypeByBarCode_Out(sCode, lBill, sType, "TMP-" + lBill, "TMP", lWh, lSP, 0, false, false, "", "", 900041, ref sErr);
        }

        private static Model.ClsKf_ICStockBill_WMS All(string sCode, long lBill, string sType, bool bSource, string sExpress, ref string sErr)
        {
            return oTemp.get_CheckTypeByBarCode_All(sCode, lBill, sType, "TMP-" + lBill, "TMP", 900011, 900021, 0, false, bSource, "", "", 900041, sExpress, ref sErr);
        }

        private static Model.ClsKf_ICStockBill_WMS Mul(string sCode, long lBill, bool bXF, bool bJDP, ref string sErr)
        {
            return oTemp.get_CheckTypeByBarCode_MulSource(sCode, lBill, "1202", "TMP-" + lBill, "TMP", 900011, 900021, 0, false, "3710", 900041, bXF, bJDP, ref sErr);
        }

        [Fact]
        public void OneKeyScanTellsWarehouseStockPlaceDepartmentAndSourceBill()
        {
            string sErr = "";
            // One-key mode resolves a prefixed code to a warehouse, stock place or department by
            // the ID after the prefix. It resolves a source-bill number to that bill, with its
            // supplier and department.
            With("WMS_OneKeyMode", "Y", "N", delegate
            {
                Model.ClsKf_ICStockBill_WMS o = In("WHS900011", 900201, "1201", 0, false, ref sErr);
                Assert.Equal(new object[] { "仓库条码", 900011L, "原料仓TMP", true }, new object[] { o.HBarType, o.HWhID, o.HWhName, o.HSPFlag });
                o = Out("SPS900021", 900201, "1205", 0, 0, ref sErr);
                Assert.Equal(new object[] { "仓位条码", "一号位TMP", 900011L, "原料仓TMP" }, new object[] { o.HBarType, o.HSPName, o.HWhID, o.HWhName });
                o = All("DPT900031", 900201, "1202", false, "", ref sErr);
                Assert.Equal(new object[] { "部门条码", 900031L, "TMPD1" }, new object[] { o.HBarType, o.HDeptID, o.HDeptNumber });

                o = In("POOTMP001", 900201, "1201", 0, false, ref sErr);
                Assert.Equal(new object[] { "源单条码", "POOTMP001", "1102", 900051L, "仓储部TMP" }, new object[] { o.HBarType, o.HSourceBillNo, o.HSourceBillType, o.HSupID, o.HDeptName });
                Assert.Equal("RCVTMP001", In("RCVTMP001", 900202, "1201", 0, false, ref sErr).HSourceBillNo);
                Assert.Equal("SEOTMP001", Out("SEOTMP001", 900203, "1205", 0, 0, ref sErr).HSourceBillNo);
                Assert.Equal("ICMTMP001", All("ICMTMP001", 900204, "1202", false, "", ref sErr).HSourceBillNo);
                // With bSource set, the source-bill barcode is refused because bill 900201 already
                // holds scans from this test. The multi-source scan refuses it with its own
                // message.
                Assert.Null(In("POOTMP001", 900201, "1201", 0, true, ref sErr));
                Assert.Equal("明细信息列表已有扫码记录，不允许多次扫描源单条码！", sErr);
                Assert.Null(Mul("POOTMP001", 900201, false, false, ref sErr));
                Assert.Equal("多源单模块，无须扫描源单条码！", sErr);
            });
        }

        [Fact]
        public void MaterialScanTakesTheSourceLineAndTheBarcodeQuantity()
        {
            string sErr = "";
            // TMPU1 carries its own source link, so the scan fills in the source bill and its
            // supplier name.
            Model.ClsKf_ICStockBill_WMS o = In("TMPU1", 900301, "1201", 0, false, ref sErr);
            Assert.Equal(new object[] { "POOTMP001", "1102", "供应商TMP" }, new object[] { o.HSourceBillNo, o.HSourceBillType, o.HSupName });
            Assert.NotNull(In("TMPU2", 900301, "1201", 50, false, ref sErr));
            Assert.Equal(new object[] { "TMPU1", "10", "30", "1", "1102", "900011", "TMPU2", "10", "30", "1", "1102", "900011" },
                Cells(Rows(900301, "1201"), "HBarCode", "HQty", "HQtyMust", "HSourceEntryID", "HSourceBillType", "HWhID"));

            sErr = "";
            // With warehouse and stock place 0, Out finds TMPU3's stock. It saves the 8 held
            // rather than the barcode's 10, returns a non-null result with a message, and copies
            // that stock's warehouse and stock place.
            Assert.NotNull(Out("TMPU3", 900302, "1204", 0, 0, ref sErr));
            Assert.Equal("库存不足，已获取实际库存数量！", sErr);
            Assert.Equal(new object[] { "8", "900011", "900021" }, Cells(Rows(900302, "1204"), "HQty", "HWhID", "HStockPlaceID"));
        }

        [Fact]
        public void ScanRefusesUnknownRepeatedAndOutOfStockBarcodes()
        {
            string sErr = "";
            // Unknown, repeated and stockless barcodes all return null; across both bills, only
            // the first TMPU2 scan is saved.
            Assert.Null(In("TMPNONE", 900311, "1201", 0, false, ref sErr));
            Assert.Equal("扫描失败！无效条码", sErr);
            Assert.NotNull(In("TMPU2", 900311, "1201", 0, false, ref sErr));
            Assert.Null(In("TMPU2", 900311, "1201", 0, false, ref sErr));
            Assert.EndsWith("存在相同条码，请勿重复扫描！", sErr);
            Assert.Null(Out("TMPU4", 900312, "1204", 0, 0, ref sErr));
            Assert.Equal("扫描失败！无库存！", sErr);
            Assert.Equal(1, Rows(900311, "1201").Rows.Count + Rows(900312, "1204").Rows.Count);
        }

        [Fact]
        public void MultiSourceScanReadsBackTheSavedRow()
        {
            string sErr = "";
            // Everything from "#" on is dropped, so the saved code is TMPPU2. The owner and the
            // names come back read from the saved row.
            Model.ClsKf_ICStockBill_WMS o = Mul("TMPPU2#20240101", 900401, false, false, ref sErr);
            Assert.NotNull(o);
            Assert.Equal(new object[] { "本厂TMP", "原料仓TMP", "一号位TMP" }, new object[] { o.HOWNERNAME, o.HWhName, o.HSPName });
            // With bXF, the code is saved with "-XF" appended and warehouse 900012; with bJDP, the
            // warehouse comes from WMS_JDPWHID.
            Assert.Equal(900012, Mul("TMPPU3", 900401, true, false, ref sErr).HWhID);
            With("WMS_JDPWHID", "900012", "", () => Assert.Equal("成品仓TMP", Mul("TMPPU4", 900401, false, true, ref sErr).HWhName));
            Assert.Equal(new object[] { "TMPPU2", "ICMTMP001", "TMPPU3-XF", "ICMTMP001", "TMPPU4", "ICMTMP001" }, Cells(Rows(900401, "1202"), "HBarCode", "HSourceBillNo"));
            // TMPU1's source type is 1102, not the 3710 a multi-source scan requires.
            Assert.Null(Mul("TMPU1", 900401, false, false, ref sErr));
            Assert.Equal("扫描失败！条码源单信息错误，所扫条码源单类型必须为生产订单！", sErr);
        }

        [Fact]
        public void CompanySalesOutAndReturnScansGoThroughTheProcedures()
        {
            string sErr = "";
            // Both parameters stay set for the block and are restored in reverse order as the
            // nested With calls unwind.
            With("WMS_CampanyName", "altatia", "", () => With("Kf_SellOutBill_MulSourceBill", "Y", "N", delegate
            {
                Model.ClsKf_ICStockBill_WMS o = All("SEOTMP001", 900501, "1205", false, "", ref sErr);
                Assert.Equal(new object[] { "源单条码", "SEOTMP001", "1401" }, new object[] { o.HBarType, o.HSourceBillNo, o.HSourceBillType });
                Assert.NotNull(All("TMPS1", 900501, "1205", true, "", ref sErr));
                // TMPS2 is material 900002, which SEOTMP001 does not list.
                // set_SavePonderationBillMain_Temp_DifferentMater_RalnoTix then adds it under the
                // same source anyway.
                Assert.Null(All("TMPS2", 900501, "1205", true, "", ref sErr));
                Assert.Equal("！条码物料不在源单中！", sErr);
                Assert.True(oTemp.set_SavePonderationBillMain_Temp_DifferentMater_RalnoTix("TMPS2", 900501, "1205", "TMP-900501", "TMP", 900011, 900021, false, 900041, ref sErr));
                Assert.Equal(new object[] { "TMPS1", "SEOTMP001", "TMPS2", "SEOTMP001" }, Cells(Rows(900501, "1205"), "HBarCode", "HSourceBillNo"));

                // Type 1247 with express number EXP9 finds SOUTTMP001, the source line seeded with
                // that number.
                Assert.Equal("SOUTTMP001", All("TMPS1", 900502, "1247", false, "EXP9", ref sErr).HSourceBillNo);
                Assert.Equal(new object[] { "TMPS1", "900121" }, Cells(Rows(900502, "1247"), "HBarCode", "HSourceInterID"));
            }));
        }

        [Fact]
        public void PreparedAndTrayRowsAreAddedOnce()
        {
            string sErr = "";
            Assert.True(oTemp.set_SavePonderationBillMain_Temp(Row(900601, "1203", "TMPC1", 900001), ref sErr));
            Assert.False(oTemp.set_SavePonderationBillMain_Temp(Row(900601, "1203", "TMPC1", 900001), ref sErr));
            Assert.Equal("存在相同条码，请勿重复扫描！", sErr);
            // A tray scan saves its two children with their own 4 and 6 and no row for the tray,
            // and it refuses the tray a second time. The batch barcode takes the 7 passed in.
            Assert.True(oTemp.set_SavePonderationBillMain_Temp_Qty(Row(900601, "1203", "TMPT1", 0), 0, ref sErr));
            Assert.False(oTemp.set_SavePonderationBillMain_Temp_Qty(Row(900601, "1203", "TMPT1", 0), 0, ref sErr));
            Assert.True(oTemp.set_SavePonderationBillMain_Temp_Qty(Row(900601, "1203", "TMPB1", 900001), 7, ref sErr));
            Assert.Equal(new object[] { "TMPC1", "2", "TMPT1A", "4", "TMPT1B", "6", "TMPB1", "7" }, Cells(Rows(900601, "1203"), "HBarCode", "HQty"));
        }

        [Fact]
        public void SourceBillsAreRegisteredOnceAndFillRows()
        {
            string sErr = "";
            // Registering the same source twice still succeeds, while an unknown source number
            // fails.
            Reg(900701, "1201");
            Reg(900701, "1201");
            Assert.False(oTemp.set_SavePonderationBillMain_Temp_Source_Fast(900701, "TMP-900701", "1201", "POOTMP999", "1102", "蓝字", ref sErr));
            Assert.Equal("源单不存在！", sErr);
            // After PPBTMP001 is registered on bill 900702, TMPN1 reports an initial quantity of 6
            // for that bill.
            Assert.True(oTemp.set_SavePonderationBillMain_Temp_Source_MateOut(900702, "TMP-900702", "1204", "PPBTMP001", "3720", "蓝字", "TMP", 3, 1, ref sErr));
            bool b = false;
            Assert.Equal(6, new ClsGy_BarCodeBill_View().get_InfoByBarCode_Source("TMPN1", 900702, ref b, ref sErr).HinitQty);

            Assert.False(oTemp.set_SavePonderationBillMain_Temp_NoCode(900701, 900011, 900021, 0, 0, new[] { "900101,2" }, ref sErr));
            Assert.Equal("唯一条码不支持免扫码功能，批量生成失败，请扫码出库！", sErr);
            With("Kf_MateOutBill_AutoBarCode", "Y", "N",
                () => Assert.True(oTemp.set_SavePonderationBillMain_Temp_NoCode(900701, 900011, 900021, 0, 0, new[] { "900101,2", "" }, ref sErr)));
            Assert.Equal(new object[] { "TMPN1", "5", "TMPN2", "5" }, Cells(Rows(900701, "1201"), "HBarCode", "HQtyMust"));
            Assert.Equal(2, Sources(900701));

            // ChangeBox copies bill 900701's rows into bill 900704 with 900701 as their source ID.
            // Setting the relation ID then drops 900701 from the change-box list.
            Assert.True(oTemp.set_SavePonderationBillMain_Temp_Source_Fast_ChangeBox(900704, "TMP-900704", "1205", "TMP-900701", "1201", "蓝字", 900701, "TMP-900701", "TMP", ref sErr));
            Assert.Equal(new object[] { "TMPN1", "900701", "TMPN2", "900701" }, Cells(Rows(900704, "1205"), "HBarCode", "HSourceInterID"));
            Assert.True(oTemp.set_UpDatePonderationBillMain_Temp_HRelationInterID(900701, "1201", ref sErr));
            Assert.Equal(0, oTemp.GetKf_PonderationBillMain_TempList_ChangeBox("1201", " and HInterID=900701", ref sErr).Tables[0].Rows.Count);

            // A stock-check bill for warehouse 900013 fills from that warehouse's stock, giving
            // TMPK1 with a must quantity of 9.
            Assert.True(oTemp.set_SavePonderationBillMain_Temp_CheckStcok(900705, "TMP-900705", "1260", 900013, 0, ref sErr));
            Assert.Equal(new object[] { "TMPK1", "9" }, Cells(oTemp.GetKf_PonderationBillMain_Temp_CheckStcok(900705, "1260", "", ref sErr).Tables[0], "HBarCode", "HQtyMust"));
        }

        [Fact]
        public void RowsWithoutBarcodeAreSetOrAdded()
        {
            string sErr = "";
            Reg(900801, "1203");
            for (int i = 0; i < 2; i++)
            {
                Assert.True(oTemp.set_SavePonderationBillMain_Temp_ChangGui(900801, 900001, 0, "", 900011, 900021, 0, 0, "B9", 900101, 1, "", "1203", 2, ref sErr));
            }
            Assert.Equal(new object[] { "2", "POOTMP001", "30", "2", "POOTMP001", "30" }, Cells(Rows(900801, "1203"), "HQty", "HSourceBillNo", "HQtyMust"));
            Assert.True(oTemp.set_ClearPonderationBillMain_Temp_ChangGui(900801, 900001, 0, "", 900011, 900021, 0, 0, "B9", 900101, 1, "", "1203", 5, ref sErr));
            Assert.Equal(new object[] { "5" }, Cells(Rows(900801, "1203"), "HQty"));
        }

        [Fact]
        public void RowsAreDeletedByBarcodeSourceOrWholeBill()
        {
            string sErr = "";
            Add(Row(900901, "1203", "TMPE1", 900001, 900101, 1), Row(900901, "1203", "TMPE2", 900002, 900101, 2), Row(900901, "1203", "TMPE3", 900001, 900111, 1));
            // Rows are removed by barcode, then by material plus source line, then by source bill.
            // DeleteBillList also removes the registered sources.
            Assert.True(oTemp.set_DelPonderationBillMain_Temp_BarCode(900901, "TMPE1", "1203", ref sErr));
            Assert.Equal("删除成功！", sErr);
            Assert.True(oTemp.set_DelPonderationBillMain_Temp_InterIDAndSource(900901, 900002, 0, "", 900101, 2, "1203", ref sErr));
            Assert.Equal(new object[] { "TMPE3" }, Cells(Rows(900901, "1203"), "HBarCode"));
            Assert.True(oTemp.set_DelPonderationBillMain_Temp_SourceInterID(900901, 900111, "1203", ref sErr));
            Assert.Equal(0, Rows(900901, "1203").Rows.Count);
            Reg(900901, "1203");
            Add(Row(900901, "1203", "TMPE4", 900001));
            Assert.True(oTemp.DeleteBillList(900901, ref sErr));
            Assert.Equal(0, Rows(900901, "1203").Rows.Count + Sources(900901));
        }

        [Fact]
        public void RowsLinesAndSumsAreRead()
        {
            string sErr = "";
            Reg(901001, "1203");
            Add(Row(901001, "1203", "TMPG1", 900001, 900101, 1), Row(901001, "1203", "TMPG2", 900001, 900101, 1), Row(901001, "1203", "TMPG3", 900002, 900101, 2));
            DataTable dt = oTemp.GetKf_PonderationBillMain_Temp(901001, "1203", " order by HMaterID", ref sErr).Tables[0];
            // Rows are grouped by material. 900001 sums 2+2 over two barcodes, and 900002 has an
            // empty name because it has no Gy_Material row.
            Assert.Equal(new object[] { "900001", "4", "2", "钢板TMP", "900002", "2", "1", "" }, Cells(dt, "HMaterID", "HQty", "件数", "物料名称"));
            dt = oTemp.GetKf_PonderationBillMain_Temp_Sum(901001, "1203", " and HMaterID=900001", ref sErr).Tables[0];
            // The sum shows the line's must quantity of 30 once, even though two rows carry it.
            Assert.Equal(new object[] { "4", "30" }, Cells(dt, "HQty", "HQtyMust"));
            dt = oTemp.GetBarCode_Temp(901001, 900001, 0, "", 900012, 0, 0, 0, "", 900101, 1, "1203", " order by HBarCode", ref sErr).Tables[0];
            Assert.Equal(new object[] { "TMPG1", "成品仓TMP", "TMPG2", "成品仓TMP" }, Cells(dt, "HBarCode", "仓库"));
            Assert.Equal(3, oTemp.GetKf_PonderationBillMain_TempList("1203", " and HInterID=901001").Tables[0].Rows.Count);
        }

        [Fact]
        public void InventoryIsLookedUpByBarcodeAndMaterial()
        {
            string sErr = "";
            // Material 900003 totals 10 over two barcodes in warehouse 900011, split 4 and 6
            // across its stock places.
            Assert.Equal(new object[] { "4" }, Cells(oTemp.Get_ICInventoryByBarCodeList("TMPH1", 900011, 900021, ""), "HQty"));
            Assert.Equal(new object[] { "6", "原料仓TMP" }, Cells(oTemp.GetICInventoryByBarCode_View(" and HBarCode='TMPH2'", ref sErr), "HQty", "仓库"));
            Assert.Equal(new object[] { "10", "2" }, Cells(oTemp.GetMaterByBarCode_View(" and HMaterID=900003 and HWHID=900011", ref sErr), "HQty", "条码数"));
            Assert.Equal(new object[] { "4", "6" }, Cells(oTemp.GetMaterByBarCodeSP_View(" and HMaterID=900003 and HWHID=900011 order by HSPID", ref sErr), "HQty"));
            Assert.Equal(2, oTemp.Get_ICInventoryByMaterID(900003, 900011, "", ref sErr).Tables[0].Rows.Count);
        }

        [Fact]
        public void StockAndBillQuantitiesAreChecked()
        {
            string sErr = "";
            double dRel = 0;
            // Asking for 3 of TMPH1's 4 passes; asking for 5 fails and reports the 4 held in dRel.
            Assert.True(oTemp.Get_CheckQtyByBarCode("TMPH1", 900011, 900021, 0, "", "", 3, ref dRel));
            Assert.False(oTemp.Get_CheckQtyByBarCode("TMPH1", 900011, 900021, 0, "", "", 5, ref dRel, ref sErr));
            Assert.Equal(4, dRel);
            long lWh = 0, lSP = 0;
            // The barcode's warehouse and stock place come back through the refs, and asking for 7
            // against the 6 held fails.
            Assert.True(oTemp.Get_CheckQtyByBarCode_GetWhAndSP(901201, "1204", "TMPH2", ref lWh, ref lSP, 2, ref dRel));
            Assert.Equal(new long[] { 900011, 900022 }, new[] { lWh, lSP });
            Assert.False(oTemp.Get_CheckQtyByBarCode_GetWhAndSP(901201, "1204", "TMPH2", ref lWh, ref lSP, 7, ref dRel));
            Assert.Equal(6, dRel);

            Add(Row(901201, "1204", "TMPH2", 900003));
            // Checked against the bill, the quantity already saved for the barcode, 2, comes back
            // in dRel.
            Assert.True(oTemp.Get_CheckQtyByBarCodeBill(901201, "1204", "", "TMPH2", ref dRel));
            Assert.Equal(2, dRel);

            double dQty = 1;
            // Scanning a barcode that is already in stock into an inbound bill is refused. The
            // outbound call and the inbound call with the flag set both pass, and dQty ends at the
            // 4 in stock instead of 9.
            Assert.False(oTemp.Get_IsBarCodeQty("TMPH1", "1201", false, ref dQty, ref sErr));
            Assert.Equal("该条码已在库，不能重复入库！", sErr);
            dQty = 9;
            Assert.True(oTemp.Get_IsBarCodeQty("TMPH1", "1204", false, ref dQty, ref sErr) && oTemp.Get_IsBarCodeQty("TMPH1", "1201", true, ref dQty, ref sErr));
            Assert.Equal(4, dQty);
            Assert.False(oTemp.Get_IsBarCodeQty("TMPU4", "1205", false, ref dQty, ref sErr));
            Assert.Equal("无库存！", sErr);
        }

        [Fact]
        public void BarcodeResolvesToItsRecordAndSourceLine()
        {
            // sErr starts non-empty, so the hit is shown to clear it; a miss returns null with the
            // message.
            string sErr = "x";
            ClsGy_BarCodeBill_View oView = new ClsGy_BarCodeBill_View();
            Model.ClsGy_BarCodeBill_WMS_Model_View o = oView.get_InfoByBarCode("TMPU1", ref sErr);
            Assert.Equal(new object[] { "唯一条码", 900001L, 10.0, 900041L, "" }, new object[] { o.HBarCodeType, o.HMaterID, o.HQty, o.HOWNERID, sErr });
            Assert.Null(oView.get_InfoByBarCode("TMPNONE", ref sErr));
            Assert.Equal("无效条码", sErr);

            Reg(901101, "1201");
            bool b = false;
            o = oView.get_InfoByBarCode_Source("TMPU2", 901101, ref b, ref sErr);
            Assert.Equal(new object[] { true, "POOTMP001", 900101L, 1L, 30.0 }, new object[] { b, o.HSourceBillNo, o.HSourceInterID, o.HSourceEntryID, o.HinitQty });
            b = false;
            Assert.Equal("TMPU2", oView.get_InfoByBarCode_Source("TMPU2", 901102, ref b, ref sErr).HBarCode);
            Assert.False(b);
        }
    }
}

/*
 * Checks the assembly station. A product scan through CP opens or reuses an assembly bill, part
 * scans through PJ attach parts to that bill, Parts reads the bill's part list back, and a part
 * can be deleted. CP fills the instance fields sICMO, sCP, lMat, sName, sNo and lID, and PJ and
 * Parts read lID and sNo from them, so each test scans a product before scanning parts. The static
 * constructor seeds the barcodes and materials once.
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
    /// The assembly station (product scan, part scans, the bill's part list, deleting a part) through the real procedures of the SQL Server stand-in.
    /// </summary>
    public class ClsSc_AssemblyBillTests
    {
        /// <summary>
        /// Static and shared by every test, while the ref fields below belong to each test
        /// instance.
        /// </summary>
        static readonly ClsSc_AssemblyBill oBill = new ClsSc_AssemblyBill();
        string sICMO = "", sCP = "", sName = "", sNo = "", sErr = "";
        long lMat, lID;

        static ClsSc_AssemblyBillTests()
        {
            Insert("Gy_Material", 915001, "ASMM1", "整机ASM", "", 0, "", "");
            Insert("Gy_Material", 915002, "ASMM2", "电机ASM", "", 0, "", "");
            foreach (string s in new[] { "ASMCP1", "ASMCP2", "ASMCP3", "ASMCP4" })
            {
                Bar(s, 915001, "ICMASM");
            }
            foreach (string s in new[] { "ASMPJ1", "ASMPJ2", "ASMPJ3", "ASMPJ4" })
            {
                Bar(s, 915002, "");
            }
        }

        private static void Bar(string sCode, long lMat, string sICMO)
        {
            // Product barcodes carry their ICMO number and source type 3710; part barcodes carry
            // neither.
            Insert("Gy_BarCodeBill", sCode, "唯一条码", lMat, 0, 1, 1, "", "", 0, 0, sICMO, sICMO == "" ? "" : "3710", 0, 0, "");
        }

        private bool CP(string sCode)
        {
            return oBill.Get_Assembly_CPBarCode(sCode, "ASMT", ref sICMO, ref sCP, ref lMat, ref sName, ref sNo, ref lID, ref sErr);
        }

        private bool PJ(string sPart, string sProduct)
        {
            // The serial number passed is SN plus the part code, which is why Parts shows SNASMPJ2
            // and SNASMPJ3.
            return oBill.Get_Assembly_PJBarCode(sPart, sProduct, lID, sNo, "ASM", 915009, "SN" + sPart, ref sErr);
        }

        private object[] Parts()
        {
            DataSet ds = oBill.GetSc_AssemblyBill(lID, "ASMT", "", ref sErr);
            // A null dataset, which the call returns for a bill with no parts, becomes an empty
            // array; each row is read as barcode/material name/serial.
            return ds == null ? new object[0] : ds.Tables[0].Rows.Cast<DataRow>().Select(r => (object)(r["HBarCode"] + "/" + r["物料名称"] + "/" + r["HSNNumber"])).ToArray();
        }

        [Fact]
        public void ProductScanStartsANewBillUntilAPartIsInThenReusesIt()
        {
            Assert.True(CP("ASMCP1"), sErr);
            Assert.Equal(new object[] { "ICMASM", "ASMCP1", 915001L, "整机ASM" }, new object[] { sICMO, sCP, lMat, sName });
            long lFirst = lID;
            Assert.True(lFirst > 0 && sNo.StartsWith("ASMT"), sNo);
            // Scanning the same product again while its bill has no part yields a new bill id.
            Assert.True(CP("ASMCP1"));
            Assert.NotEqual(lFirst, lID);

            Assert.True(PJ("ASMPJ1", "ASMCP1"), sErr);
            long lBill = lID;
            string sBillNo = sNo;
            sNo = "";
            // Once a part is in, the same product scan returns that bill's id and number; sNo is
            // cleared first so the check proves CP refills it.
            Assert.True(CP("ASMCP1"));
            Assert.Equal(new object[] { lBill, sBillNo, "ICMASM", 915001L }, new object[] { lID, sNo, sICMO, lMat });
        }

        [Fact]
        public void PartsScannedIntoTheBillAreListedAndOneCanBeDeleted()
        {
            Assert.True(CP("ASMCP2"));
            Assert.Null(oBill.GetSc_AssemblyBill(lID, "ASMT", "", ref sErr));
            Assert.True(PJ("ASMPJ2", "ASMCP2"), sErr);
            Assert.True(PJ("ASMPJ3", "ASMCP2"), sErr);
            Assert.Equal(new object[] { "ASMPJ2/电机ASM/SNASMPJ2", "ASMPJ3/电机ASM/SNASMPJ3" }, Parts());

            Assert.True(oBill.set_DelSc_AssemblyBill(lID, "ASMPJ2", ref sErr));
            Assert.Equal(new object[] { "ASMPJ3/电机ASM/SNASMPJ3" }, Parts());
            // The deleted part ASMPJ2 is free again and can be scanned into another product's
            // bill.
            Assert.True(CP("ASMCP3"));
            Assert.True(PJ("ASMPJ2", "ASMCP3"), sErr);
        }

        [Fact]
        public void UnknownOwnAndUsedBarcodesAreRefused()
        {
            Assert.False(CP("ASMNONE"));
            Assert.Equal("无效条码", sErr);
            Assert.True(CP("ASMCP4"));
            Assert.False(PJ("ASMNONE", "ASMCP4"));
            Assert.Equal("无效条码", sErr);
            Assert.False(PJ("ASMCP4", "ASMCP4"));
            Assert.Equal("所扫描配件条码与成品条码不允许相同！", sErr);
            Assert.False(PJ("ASMPJ4", "ASMNONE"));
            Assert.Equal("成品条码无效！", sErr);

            Assert.True(PJ("ASMPJ4", "ASMCP4"), sErr);
            string sUsedIn = sNo;
            // A part that is already assembled is refused with the number of the bill it sits in,
            // and it cannot be scanned as a product either.
            Assert.False(PJ("ASMPJ4", "ASMCP4"));
            Assert.Equal("该配件条码已装配在单据 " + sUsedIn + " 中！", sErr);
            Assert.False(CP("ASMPJ4"));
            Assert.Equal("该条码已作为配件装配，不能作为成品扫描！", sErr);
        }
    }
}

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
        static readonly ClsSc_AssemblyBill oBill = new ClsSc_AssemblyBill();
        string sICMO = "", sCP = "", sName = "", sNo = "", sErr = "";
        long lMat, lID;

        static ClsSc_AssemblyBillTests()
        {
            Insert("Gy_Material", 915001, "A15M1", "整机A15", "", 0, "", "");
            Insert("Gy_Material", 915002, "A15M2", "电机A15", "", 0, "", "");
            foreach (string s in new[] { "A15CP1", "A15CP2", "A15CP3", "A15CP4" })
            {
                Bar(s, 915001, "ICMA15");
            }
            foreach (string s in new[] { "A15PJ1", "A15PJ2", "A15PJ3", "A15PJ4" })
            {
                Bar(s, 915002, "");
            }
        }

        private static void Bar(string sCode, long lMat, string sICMO)
        {
            Insert("Gy_BarCodeBill", sCode, "唯一条码", lMat, 0, 1, 1, "", "", 0, 0, sICMO, sICMO == "" ? "" : "3710", 0, 0, "");
        }

        private bool CP(string sCode)
        {
            return oBill.Get_Assembly_CPBarCode(sCode, "A15T", ref sICMO, ref sCP, ref lMat, ref sName, ref sNo, ref lID, ref sErr);
        }

        private bool PJ(string sPart, string sProduct)
        {
            return oBill.Get_Assembly_PJBarCode(sPart, sProduct, lID, sNo, "A15", 915009, "SN" + sPart, ref sErr);
        }

        private object[] Parts()
        {
            DataSet ds = oBill.GetSc_AssemblyBill(lID, "A15T", "", ref sErr);
            return ds == null ? new object[0] : ds.Tables[0].Rows.Cast<DataRow>().Select(r => (object)(r["HBarCode"] + "/" + r["物料名称"] + "/" + r["HSNNumber"])).ToArray();
        }

        [Fact]
        public void ProductScanStartsANewBillUntilAPartIsInThenReusesIt()
        {
            Assert.True(CP("A15CP1"), sErr);
            Assert.Equal(new object[] { "ICMA15", "A15CP1", 915001L, "整机A15" }, new object[] { sICMO, sCP, lMat, sName });
            long lFirst = lID;
            Assert.True(lFirst > 0 && sNo.StartsWith("A15T"), sNo);
            Assert.True(CP("A15CP1"));
            Assert.NotEqual(lFirst, lID);

            Assert.True(PJ("A15PJ1", "A15CP1"), sErr);
            long lBill = lID;
            string sBillNo = sNo;
            sNo = "";
            Assert.True(CP("A15CP1"));
            Assert.Equal(new object[] { lBill, sBillNo, "ICMA15", 915001L }, new object[] { lID, sNo, sICMO, lMat });
        }

        [Fact]
        public void PartsScannedIntoTheBillAreListedAndOneCanBeDeleted()
        {
            Assert.True(CP("A15CP2"));
            Assert.Null(oBill.GetSc_AssemblyBill(lID, "A15T", "", ref sErr));
            Assert.True(PJ("A15PJ2", "A15CP2"), sErr);
            Assert.True(PJ("A15PJ3", "A15CP2"), sErr);
            Assert.Equal(new object[] { "A15PJ2/电机A15/SNA15PJ2", "A15PJ3/电机A15/SNA15PJ3" }, Parts());

            Assert.True(oBill.set_DelSc_AssemblyBill(lID, "A15PJ2", ref sErr));
            Assert.Equal(new object[] { "A15PJ3/电机A15/SNA15PJ3" }, Parts());
            Assert.True(CP("A15CP3"));
            Assert.True(PJ("A15PJ2", "A15CP3"), sErr);
        }

        [Fact]
        public void UnknownOwnAndUsedBarcodesAreRefused()
        {
            Assert.False(CP("A15NONE"));
            Assert.Equal("无效条码", sErr);
            Assert.True(CP("A15CP4"));
            Assert.False(PJ("A15NONE", "A15CP4"));
            Assert.Equal("无效条码", sErr);
            Assert.False(PJ("A15CP4", "A15CP4"));
            Assert.Equal("所扫描配件条码与成品条码不允许相同！", sErr);
            Assert.False(PJ("A15PJ4", "A15NONE"));
            Assert.Equal("成品条码无效！", sErr);

            Assert.True(PJ("A15PJ4", "A15CP4"), sErr);
            string sUsedIn = sNo;
            Assert.False(PJ("A15PJ4", "A15CP4"));
            Assert.Equal("该配件条码已装配在单据 " + sUsedIn + " 中！", sErr);
            Assert.False(CP("A15PJ4"));
            Assert.Equal("该条码已作为配件装配，不能作为成品扫描！", sErr);
        }
    }
}

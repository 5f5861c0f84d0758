using System.Data;
using System.Linq;
using BLL;
using Xunit;
using static Tests.PickerDriver;

namespace Tests
{
    /// <summary>
    /// The ERP master-data readers (Class1.cs, ClsIF_*_View.cs) and the organisation lookups through the real DAL views
    /// and the SQL Server stand-in.
    /// </summary>
    public class ClsIF_ViewTests
    {
        static ClsIF_ViewTests()
        {
            Insert("IF_Employee", 96501, "I6RE1", "赵六I6", 96591);
            Insert("IF_Unit", 96511, "I6RU1", "套I6");
            Insert("IF_Material", 96521, "I6RM1", "齿轮I6", "Z20", 96511);
            Insert("IF_Source", 96531, "I6RS1", "本公司I6");
            Insert("IF_Warehouse", 96541, "I6RWH1", "半成品仓I6", true, 96701);
            Insert("IF_StockPlace", 96551, "I6RSP1", "C01I6", 96541, 0, 96701);
            Insert("IF_Customer", 96561, "I6RC1", "华北客户I6");
            Insert("IF_Group", 96571, "I6RG1", "早班组I6");
            Insert("IF_Process", 96581, "I6RP1", "磨削I6");
            Insert("IF_Supplier", 96591, "I6RSU1", "齿轮厂I6", 96701);
            Insert("Xt_ORGANIZATIONS", 96701, "I6ORG1", "华东事业部I6");
        }

        [Fact]
        public void ReadsListAndRecordByID()
        {
            string sErr = "";
            DataSet ds = new ClsIF_Employee_View().GetList(" and HGroupID=96591", ref sErr);
            Assert.Equal("I6RE1", ds.Tables[0].Rows[0]["HNumber"]);
            Assert.Equal("赵六I6", new ClsIF_Employee_View().GetInfoByID(96501, ref sErr).HName);

            Model.ClsGy_Material_Model oMater = new ClsIF_Material_View().GetInfoByID(96521, ref sErr);
            Assert.Equal(new object[] { "齿轮I6", "Z20", 96511L, "I6RU1", "套I6" }, new object[] { oMater.HName, oMater.HModel, oMater.HUnitID, oMater.HUnitNumber, oMater.HUnitName });

            ClsIF_Source_View oSource = new ClsIF_Source_View();
            Assert.Equal(96531, oSource.GetInfoByNumber("I6RS1", ref sErr).HItemID);
            Assert.Equal("I6RS1", oSource.GetInfoByName("本公司I6", ref sErr).HNumber);
            Assert.Equal("本公司I6", oSource.GetInfoByID(96531, ref sErr).HName);

            Assert.True(new ClsIF_Warehouse_View().GetInfoByID(96541, ref sErr).HIsStockMgr);
            ClsIF_StockPlace_View oSP = new ClsIF_StockPlace_View();
            Model.ClsGy_StockPlace_Model oPlace = oSP.GetInfoByID(96551, 96541, ref sErr);
            Assert.Equal(new object[] { "C01I6", 96541L, "I6RWH1", "半成品仓I6" }, new object[] { oPlace.HName, oPlace.HWHID, oPlace.HWhNumber, oPlace.HWhName });
            Assert.Equal("I6RSP1", oSP.GetInfoByID(96551, ref sErr).HNumber);
            Assert.Equal("C01I6", oSP.GetInfoByID(96551, 96541, 96701).Tables[0].Rows[0]["HName"]);

            Assert.Equal("华北客户I6", new ClsIF_Customer_View().GetInfoByID(96561, ref sErr).HName);
            Assert.Equal("早班组I6", new ClsIF_Group_View().GetInfoByID(96571, ref sErr).HName);
            Assert.Equal("磨削I6", new ClsIF_Process_View().GetInfoByID(96581, ref sErr).HName);
            Assert.Equal("齿轮厂I6", new ClsIF_Supplier_View().GetList(" and HUSEORGID=96701", ref sErr).Tables[0].Rows[0]["HName"]);
            Assert.Equal("", sErr);
        }

        [Fact]
        public void NotFoundGivesNullAndLeavesTheError()
        {
            string sErr = "";
            Assert.Null(new ClsIF_Customer_View().GetInfoByID(96999, ref sErr));
            Assert.Null(new ClsIF_Source_View().GetInfoByNumber("I6NONE", ref sErr));
            ClsIF_StockPlace_View oSP = new ClsIF_StockPlace_View();
            Assert.Null(oSP.GetInfoByID(96551, 96999, ref sErr));
            Assert.Null(oSP.GetInfoByID(96551, 96541, 96999));
            Assert.Equal("", sErr);
        }

        [Fact]
        public void FailingQueryGivesNullAndTheReason()
        {
            string sErr = "";
            Assert.Null(new ClsIF_Supplier_View().GetList(" and HNoSuchColumn=1", ref sErr));
            Assert.StartsWith(",", sErr);
            Assert.Contains("HNoSuchColumn", sErr);
        }

        [Fact]
        public void OrganisationLookupsByName()
        {
            string sErr = "";
            ClsIF_ORGANIZATIONS_View oOrg = new ClsIF_ORGANIZATIONS_View();
            Assert.Equal(96701, oOrg.get_ORGANIZATIONSIDByName("华东事业部I6", ref sErr));
            Assert.Equal("I6ORG1", oOrg.get_ORGANIZATIONSNOByName("华东事业部I6", ref sErr));
            Assert.Contains(oOrg.get_ORGANIZATIONSList(ref sErr).Tables[0].Rows.Cast<DataRow>(), dr => (string)dr["HNumber"] == "I6ORG1");
            Assert.Equal(-1, oOrg.get_ORGANIZATIONSIDByName("I6 no such centre", ref sErr));
            Assert.Equal("", oOrg.get_ORGANIZATIONSNOByName("I6 no such centre", ref sErr));
            Assert.Equal("", sErr);
        }
    }
}

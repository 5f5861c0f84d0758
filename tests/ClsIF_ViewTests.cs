/*
 * Reads ERP master data through the ClsIF_*_View readers and the organisation lookups, using rows
 * the static constructor seeds with IDs from 96501 to 96701. Readers take an SQL condition
 * starting with " and ", or an ID, number or name, and return a DataSet or a model object; errors
 * come back only through the ref sErr string. The tests check that a miss returns null and leaves
 * sErr alone, while a failing query returns null and gives the reason.
 */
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
        /// <summary>
        /// Warehouse, stock place and supplier all belong to organisation 96701, which is also
        /// seeded as an organisation so the three-argument stock-place lookup and the name lookups
        /// can find it.
        /// </summary>
        static ClsIF_ViewTests()
        {
            Insert("IF_Employee", 96501, "IFDRE1", "赵六IFD", 96591);
            Insert("IF_Unit", 96511, "IFDRU1", "套IFD");
            Insert("IF_Material", 96521, "IFDRM1", "齿轮IFD", "Z20", 96511);
            Insert("IF_Source", 96531, "IFDRS1", "本公司IFD");
            Insert("IF_Warehouse", 96541, "IFDRWH1", "半成品仓IFD", true, 96701);
            Insert("IF_StockPlace", 96551, "IFDRSP1", "C01IFD", 96541, 0, 96701);
            Insert("IF_Customer", 96561, "IFDRC1", "华北客户IFD");
            Insert("IF_Group", 96571, "IFDRG1", "早班组IFD");
            Insert("IF_Process", 96581, "IFDRP1", "磨削IFD");
            Insert("IF_Supplier", 96591, "IFDRSU1", "齿轮厂IFD", 96701);
            Insert("Xt_ORGANIZATIONS", 96701, "IFDORG1", "华东事业部IFD");
        }

        [Fact]
        public void ReadsListAndRecordByID()
        {
            string sErr = "";
            DataSet ds = new ClsIF_Employee_View().GetList(" and HGroupID=96591", ref sErr);
            Assert.Equal("IFDRE1", ds.Tables[0].Rows[0]["HNumber"]);
            Assert.Equal("赵六IFD", new ClsIF_Employee_View().GetInfoByID(96501, ref sErr).HName);

            Model.ClsGy_Material_Model oMater = new ClsIF_Material_View().GetInfoByID(96521, ref sErr);
            // The material model carries its unit's ID, number and name as well as its own fields.
            Assert.Equal(new object[] { "齿轮IFD", "Z20", 96511L, "IFDRU1", "套IFD" }, new object[] { oMater.HName, oMater.HModel, oMater.HUnitID, oMater.HUnitNumber, oMater.HUnitName });

            ClsIF_Source_View oSource = new ClsIF_Source_View();
            Assert.Equal(96531, oSource.GetInfoByNumber("IFDRS1", ref sErr).HItemID);
            Assert.Equal("IFDRS1", oSource.GetInfoByName("本公司IFD", ref sErr).HNumber);
            Assert.Equal("本公司IFD", oSource.GetInfoByID(96531, ref sErr).HName);

            Assert.True(new ClsIF_Warehouse_View().GetInfoByID(96541, ref sErr).HIsStockMgr);
            ClsIF_StockPlace_View oSP = new ClsIF_StockPlace_View();
            // When the warehouse is given, the stock-place model also carries the warehouse number
            // and name. The three-argument overload adds the organisation and returns a DataSet
            // instead of a model.
            Model.ClsGy_StockPlace_Model oPlace = oSP.GetInfoByID(96551, 96541, ref sErr);
            Assert.Equal(new object[] { "C01IFD", 96541L, "IFDRWH1", "半成品仓IFD" }, new object[] { oPlace.HName, oPlace.HWHID, oPlace.HWhNumber, oPlace.HWhName });
            Assert.Equal("IFDRSP1", oSP.GetInfoByID(96551, ref sErr).HNumber);
            Assert.Equal("C01IFD", oSP.GetInfoByID(96551, 96541, 96701).Tables[0].Rows[0]["HName"]);

            Assert.Equal("华北客户IFD", new ClsIF_Customer_View().GetInfoByID(96561, ref sErr).HName);
            Assert.Equal("早班组IFD", new ClsIF_Group_View().GetInfoByID(96571, ref sErr).HName);
            Assert.Equal("磨削IFD", new ClsIF_Process_View().GetInfoByID(96581, ref sErr).HName);
            Assert.Equal("齿轮厂IFD", new ClsIF_Supplier_View().GetList(" and HUSEORGID=96701", ref sErr).Tables[0].Rows[0]["HName"]);
            // Every successful read above leaves sErr as it was.
            Assert.Equal("", sErr);
        }

        [Fact]
        public void NotFoundGivesNullAndLeavesTheError()
        {
            string sErr = "";
            // A miss returns null and leaves sErr empty. The stock place is missed here first
            // through a wrong warehouse and then through a wrong organisation.
            Assert.Null(new ClsIF_Customer_View().GetInfoByID(96999, ref sErr));
            Assert.Null(new ClsIF_Source_View().GetInfoByNumber("IFDNONE", ref sErr));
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
            // The reason is appended after a leading comma and names the bad column.
            Assert.StartsWith(",", sErr);
            Assert.Contains("HNoSuchColumn", sErr);
        }

        [Fact]
        public void OrganisationLookupsByName()
        {
            string sErr = "";
            ClsIF_ORGANIZATIONS_View oOrg = new ClsIF_ORGANIZATIONS_View();
            Assert.Equal(96701, oOrg.get_ORGANIZATIONSIDByName("华东事业部IFD", ref sErr));
            Assert.Equal("IFDORG1", oOrg.get_ORGANIZATIONSNOByName("华东事业部IFD", ref sErr));
            Assert.Contains(oOrg.get_ORGANIZATIONSList(ref sErr).Tables[0].Rows.Cast<DataRow>(), dr => (string)dr["HNumber"] == "IFDORG1");
            // An unknown name gives -1 for the ID and an empty string for the number, with no
            // error.
            Assert.Equal(-1, oOrg.get_ORGANIZATIONSIDByName("IFD no such centre", ref sErr));
            Assert.Equal("", oOrg.get_ORGANIZATIONSNOByName("IFD no such centre", ref sErr));
            Assert.Equal("", sErr);
        }
    }
}

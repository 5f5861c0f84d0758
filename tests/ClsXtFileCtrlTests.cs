/*
 * Stores files as database attachments through ClsXt_FileCtrl and ClsFile, reads them back into
 * temp files, and compares the bytes. NewFile makes the inputs, and MaxID fetches the id a load
 * just created so the matching read and delete can target it. AddBill writes the attachment record
 * and sets HInterID. CompressFile then stores the bytes under that id, and CompressBackFile,
 * WriteFile, WriteFile2 or WriteFile3 read them back. ShowBill and the write calls return false
 * for ids with no record.
 */
using System;
using System.Data;
using System.IO;
using BLL;
using SQLHelper;
using Xunit;

namespace Tests
{
    public class ClsXtFileCtrlTests
    {
        /// <summary>
        /// One connection object per test instance, passed into every call that takes a connection.
        /// </summary>
        private readonly ClsCN oCn = new ClsCN();
        private readonly ClsXt_FileCtrl oCtrl = new ClsXt_FileCtrl();

        private static string NewFile(int iSize)
        {
            // Random is seeded with the size, so two files of the same size have the same content;
            // the bytes go to a fresh temp file whose path is returned.
            byte[] b = new byte[iSize];
            new Random(iSize).NextBytes(b);
            string sPath = Path.GetTempFileName();
            File.WriteAllBytes(sPath, b);
            return sPath;
        }

        private long MaxID(string sSQL)
        {
            // Reads the first cell of the first row; if the query returned NULL there,
            // Convert.ToInt64 would throw rather than give 0.
            return Convert.ToInt64(oCn.RunProcReturn(sSQL, "t").Tables[0].Rows[0][0]);
        }

        [Fact]
        public void AddBillThenShowBillByKeyAndByBillNo()
        {
            string sReturn = "";
            oCtrl.HFileName = "合同.pdf";
            oCtrl.HFileSize = 12;
            oCtrl.HBillNo = "FJ-ADD";
            oCtrl.HBillType = "1201";
            // Only name, size, bill number and type are set; AddBill assigns the new HInterID on
            // success.
            Assert.True(oCtrl.AddBill(ref sReturn, oCn), sReturn);
            Assert.Equal("保存附件成功！", sReturn);
            long HInterID = oCtrl.HInterID;
            Assert.True(HInterID > 0);

            ClsXt_FileCtrl oShow = new ClsXt_FileCtrl();
            Assert.True(oShow.ShowBill(HInterID, ref sReturn, oCn), sReturn);
            Assert.Equal("合同.pdf", oShow.HFileName);
            Assert.True(oShow.ShowBill("FJ-ADD", "1201", ref sReturn, oCn), sReturn);
            Assert.Equal("FJ-ADD", oShow.HBillNo);

            // Adding again with the same object produces a different id, so AddBill does not reuse
            // HInterID.
            Assert.True(oCtrl.AddBill(ref sReturn, oCn));
            Assert.NotEqual(HInterID, oCtrl.HInterID);
        }

        [Fact]
        public void MissingAttachmentGivesFalseAndReason()
        {
            string sReturn = "";
            Assert.False(oCtrl.ShowBill(-99, ref sReturn, oCn));
            Assert.Equal("附件未找到！", sReturn);
            Assert.False(oCtrl.ShowBill("FJ-NONE", "1201", ref sReturn, oCn));
            Assert.Equal("附件未找到！", sReturn);
            string sOut = Path.Combine(Path.GetTempPath(), "fj-none.bin");
            // The output file is deleted first, so the final check shows that neither WriteFile
            // overload created it for the unknown id.
            File.Delete(sOut);
            Assert.False(oCtrl.WriteFile("", "HFile", sOut, -99L, oCn));
            Assert.False(oCtrl.WriteFile("FFile", sOut, -99L, oCn));
            Assert.False(File.Exists(sOut));
            Assert.False(oCtrl.CompressFile("/no/such/file", "Xt_Accessories", "HFile", 1L, oCn));
        }

        [Fact]
        public void BillAttachmentRoundTripsOverALongerFile()
        {
            string sIn = NewFile(300000);
            // The output is prefilled with more bytes than the input, so the equality check also
            // proves the read replaces the file rather than writing over its start.
            string sOut = NewFile(400000);
            Assert.True(oCtrl.CompressFile(sIn, "Xt_Accessories", "HFile", 880001L, oCn));
            Assert.True(oCtrl.CompressBackFile(sOut, 880001L, oCn));
            Assert.Equal(File.ReadAllBytes(sIn), File.ReadAllBytes(sOut));

            string sNewer = NewFile(1000);
            Assert.True(oCtrl.CompressFile(sIn, "Xt_Accessories", "HFile", "FJ-RT", "1201", oCn));
            // A second store under the same bill number and type wins: reading back by bill number
            // gives the newer 1000-byte file.
            Assert.True(oCtrl.CompressFile(sNewer, "Xt_Accessories", "HFile", "FJ-RT", "1201", oCn));
            Assert.True(oCtrl.CompressBackFile(sOut, "FJ-RT", "1201", oCn));
            Assert.Equal(File.ReadAllBytes(sNewer), File.ReadAllBytes(sOut));
        }

        [Fact]
        public void OaTablesStoreReadBackAndDelete()
        {
            string sIn = NewFile(5000);
            string sOut = Path.GetTempFileName();
            string sReturn = "";

            // The new row is found afterwards as the largest FItemID for FFileID 770001.
            Assert.True(oCtrl.LoadUpFile(770001, 3, sIn, 5000, "a.bin", "张三"));
            long FItemID = MaxID("select max(FItemID) from OA_Accessories where FFileID=770001");
            Assert.True(oCtrl.WriteFile("FFile", sOut, FItemID, oCn));
            Assert.Equal(File.ReadAllBytes(sIn), File.ReadAllBytes(sOut));
            Assert.True(oCtrl.DeleteFile(FItemID, ref sReturn, oCn), sReturn);
            Assert.Equal("删除附件成功！", sReturn);
            // After the delete, the same item can no longer be written out.
            Assert.False(oCtrl.WriteFile("FFile", sOut, FItemID, oCn));

            Assert.True(oCtrl.LoadUpFile2(770002, sIn, 5000, "b.bin", "张三", "李四", "2026-12-18", 0));
            long ID = MaxID("select max(ID) from oa_PicBill where MainID=770002");
            Assert.True(oCtrl.WriteFile2("Pic", sOut, ID, oCn));
            Assert.Equal(File.ReadAllBytes(sIn), File.ReadAllBytes(sOut));
            // MaxID here just reads one value: the picture row is expected to have HBillStatus 1.
            Assert.Equal(1L, MaxID("select HBillStatus from oa_PicBill where ID=" + ID));

            Assert.True(oCtrl.LoadUpFile3(5000, "c.bin", "bin", sIn, "2026-12-18", "", 770003, "张三"));
            long YF_PictureID = MaxID("select max(YF_PictureID) from oa_picturebill where ParentID=770003");
            Assert.True(oCtrl.WriteFile3("FFile", sOut, YF_PictureID, oCn));
            Assert.Equal(File.ReadAllBytes(sIn), File.ReadAllBytes(sOut));
            Assert.True(oCtrl.DeleteFile3(YF_PictureID, ref sReturn, oCn), sReturn);
            Assert.False(oCtrl.WriteFile3("FFile", sOut, YF_PictureID, oCn));
        }

        [Fact]
        public void DeleteBillRemovesFileAndRecord()
        {
            string sReturn = "";
            string sOut = Path.GetTempFileName();
            oCtrl.HFileName = "del.bin";
            Assert.True(oCtrl.AddBill(ref sReturn, oCn), sReturn);
            // The bytes are stored under the id AddBill just gave, so DeleteBill has both a record
            // and a file to remove.
            Assert.True(oCtrl.CompressFile(NewFile(100), "Xt_Accessories", "HFile", oCtrl.HInterID, oCn));
            Assert.True(oCtrl.DeleteBill(oCtrl.HInterID, ref sReturn, oCn), sReturn);
            Assert.Equal("删除附件成功！", sReturn);
            Assert.False(oCtrl.ShowBill(oCtrl.HInterID, ref sReturn, oCn));
            Assert.False(oCtrl.WriteFile("", "HFile", sOut, oCtrl.HInterID, oCn));
        }

        [Fact]
        public void DeleteOnAFailedConnectionRollsBackWithReason()
        {
            string sReturn = "";
            ClsCN oBad = new ClsCN();
            // Port 1 on the local host with a two-second timeout makes the delete fail quickly;
            // the call must report false with a non-empty reason.
            oBad.sConnectionString = "Data Source=127.0.0.1,1;Initial Catalog=x;User ID=sa;Password=x;Connect Timeout=2";
            Assert.False(oCtrl.DeleteBill(1, ref sReturn, oBad));
            Assert.NotEqual("", sReturn);
        }

        [Fact]
        public void ClsFileStoresAndGetsFiles()
        {
            string sIn = NewFile(70000);
            string sOut = NewFile(90000);
            string sErr = "";
            // The server name comes from the K32Erp section of HXErp.ini in the application
            // folder.
            string sServer = DBUtility.ClsIni.ReadIni("K32Erp", "Server", Pub_Class.ClsPub.AppPath + "\\HXErp.ini");
            ClsFile oFile = new ClsFile(sServer, "HX_WMS", "sa", "sa");
            Assert.True(oCtrl.LoadUpImage(660001, "sop.pdf", sIn));
            // LoadUpImage writes to Gy_SOPFile in another database, so this read names that
            // database explicitly.
            oFile.Get_File("select HFile from HX_TELDERIXFile..Gy_SOPFile where HFileID=660001", "HFile", sOut);
            Assert.Equal(File.ReadAllBytes(sIn), File.ReadAllBytes(sOut));

            Assert.True(oFile.Insert_File("Gy_SOPFile", "HFileName,HFileID,HFile,HFileSize", "sop2.pdf", 660002, 70000, sIn, ref sErr), sErr);
            oFile.Get_File("select HFile from Gy_SOPFile where HFileID=660002", "HFile", sOut);
            Assert.Equal(File.ReadAllBytes(sIn), File.ReadAllBytes(sOut));

            Assert.True(oFile.Insert_File("Xt_Accessories", "HInterID,HBillType,HFile,HBillNo", 660003, 2, sIn, ref sErr), sErr);
            oFile.Get_File("select HFile from Xt_Accessories where HInterID=660003", "HFile", sOut);
            Assert.Equal(File.ReadAllBytes(sIn), File.ReadAllBytes(sOut));
            // No row under 660009 is inserted here; the expectation is that the output keeps the
            // bytes of the previous read.
            oFile.Get_File("select HFile from Xt_Accessories where HInterID=660009", "HFile", sOut);
            Assert.Equal(File.ReadAllBytes(sIn), File.ReadAllBytes(sOut));
            // A missing source path makes Insert_File return false with a message.
            Assert.False(oFile.Insert_File("Gy_SOPFile", "HFileName,HFileID,HFile,HFileSize", "x", 1, 1, "/no/such/file", ref sErr));
            Assert.NotEqual("", sErr);
        }
    }
}

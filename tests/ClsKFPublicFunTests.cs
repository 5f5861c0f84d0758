/*
 * Tests ClsKF_PublicFun for login, module rights and the next bill number and ID. xUnit builds a
 * new instance for each test, so each test gets its own code s. That code serves as operator code
 * and bill type and forms part of every name the test inserts, so the rows one test writes never
 * meet another's.
 */
using System;
using System.Data.SqlClient;
using BLL;
using Pub_Class;
using SQLHelper;
using Xunit;
using static Tests.PickerDriver;

namespace Tests
{
    /// <summary>
    /// The user functions of ClsKF_PublicFun (login check, module right, next bill ID and number) against the SQL Server stand-in.
    /// </summary>
    public class ClsKFPublicFunTests
    {
        private static int iSeq;
        /// <summary>
        /// Keeps the tick digits after the first ten and adds the shared counter, so two instances
        /// made within one tick still differ.
        /// </summary>
        private readonly string s = "F" + DateTime.Now.Ticks.ToString().Substring(10) + "_" + (++iSeq);
        private readonly ClsKF_PublicFun oFun = new ClsKF_PublicFun();
        private string sErr = "";

        /// <summary>
        /// Adds operator s, named "名"+s, with the password in the form ClsPub.StrToPsd gives and
        /// HK3UserID 0.
        /// </summary>
        private void User(string sCzmm)
        {
            new ClsCN().RunProc("insert into Gy_Czygl (Czybm,Czymc,Czmm,HK3UserID) values (@p0,@p1,@p2,0)", new SqlParameter("@p0", s),
                new SqlParameter("@p1", "名" + s), new SqlParameter("@p2", ClsPub.StrToPsd(sCzmm)));
        }

        private static void Run(string sSQL, params object[] a)
        {
            SqlParameter[] aPar = new SqlParameter[a.Length];
            // Parameters are named by position, so @p0 holds the first value.
            for (int j = 0; j < a.Length; j++) aPar[j] = new SqlParameter("@p" + j, a[j]);
            new ClsCN().RunProc(sSQL, aPar);
        }

        [Fact]
        public void GetUserChecksNameAndPassword()
        {
            User("密码1");
            Assert.Equal(s, oFun.get_User("名" + s, "密码1", ref sErr).Tables[0].Rows[0]["Czybm"]);
            Assert.Equal(0, oFun.get_User("名" + s, "密码2", ref sErr).Tables[0].Rows.Count);
            // Login is by name plus password. A wrong password, or the code given in place of the
            // name, yields an empty table rather than an error.
            Assert.Equal(0, oFun.get_User(s, "密码1", ref sErr).Tables[0].Rows.Count);
            Assert.Equal("", sErr);
        }

        [Fact]
        public void CheckModRightNeedsTheRightOfARoleAndInWiseAK3User()
        {
            int iGroup = 97900 + iSeq;
            User("pw");
            Insert("System_UserGroup", iGroup, "权限" + s);
            Insert("System_UserGroupModRight", iGroup, "模块" + s, 1);
            Assert.False(oFun.CheckModRight("模块" + s, "名" + s, ref sErr));
            Assert.Equal("您没有权限,请与管理员联系！", sErr);

            // Once the user is in the group, another module is still refused. The granted module
            // then fails on the next condition, because HK3UserID is still 0.
            Insert("System_UserGroupInfo", iGroup, s);
            Assert.False(oFun.CheckModRight("别的模块" + s, "名" + s, ref sErr));
            Assert.Equal("您没有权限,请与管理员联系！", sErr);
            Assert.False(oFun.CheckModRight("模块" + s, "名" + s, ref sErr));
            Assert.Equal("您的用户没有绑定金蝶账号,请与管理员联系！", sErr);
            try
            {
                // Changing the ERP-mode parameter lets the check pass without a linked account;
                // the finally block puts the value back for the rest of the test and the suite.
                Run("update Xt_SystemParameter set HValue='CLOUD' where HKey='Kf_MateOutBill_ERPMode'");
                sErr = "";
                Assert.True(oFun.CheckModRight("模块" + s, "名" + s, ref sErr));
            }
            finally
            {
                Run("update Xt_SystemParameter set HValue='WISE' where HKey='Kf_MateOutBill_ERPMode'");
            }
            // Linking the operator to an IF_User row meets the account condition in the restored
            // mode.
            Insert("IF_User", iGroup, "K" + s, "K3" + s);
            Run("update Gy_Czygl set HK3UserID=@p0 where Czybm=@p1", iGroup, s);
            Assert.True(oFun.CheckModRight("模块" + s, "名" + s, ref sErr));
            Assert.Equal("", sErr);
        }

        [Fact]
        public void MaxBillNoAndIDGivesFreshOnesAndRefusesTakenOnes()
        {
            string sNo = "";
            long lID = 0;
            Assert.True(oFun.get_MaxBillNoAndID(s, ref sNo, ref lID, ref sErr), sErr);
            Assert.Equal(s + "000001", sNo);
            long lFirst = lID;
            // another bill type numbers on its own but takes the next internal ID of the one sequence
            Assert.True(oFun.get_MaxBillNoAndID(s + "B", ref sNo, ref lID, ref sErr), sErr);
            Assert.Equal(s + "B000001", sNo);
            Assert.Equal(lFirst + 1, lID);

            // This occupies ID lFirst+2, the next one the sequence hands out, so the call fails.
            // That failed call still uses up number 000002 and ID lFirst+2.
            Run("insert into ICStockBill (FInterID,FBillNo,FTranType) values (@p0,@p1,1)", lFirst + 2, "x" + s);
            Assert.False(oFun.get_MaxBillNoAndID(s, ref sNo, ref lID, ref sErr));
            Assert.Equal("存在重复单据内码或单据号的单据，不允许新增，请退出后重新登录！", sErr);

            // Number 000003 is taken under a negative ID that cannot clash with the sequence, so
            // the call fails on the number while handing back ID lFirst+3.
            Run("insert into ICStockBill (FInterID,FBillNo,FTranType) values (@p0,@p1,1)", -lFirst, s + "000003");
            Assert.False(oFun.get_MaxBillNoAndID(s, ref sNo, ref lID, ref sErr));
            Assert.Equal(lFirst + 3, lID);

            sErr = "";
            // Both counters move past refused values, so the next call succeeds with 000004 and
            // lFirst+4.
            Assert.True(oFun.get_MaxBillNoAndID(s, ref sNo, ref lID, ref sErr), sErr);
            Assert.Equal(s + "000004", sNo);
            Assert.Equal(lFirst + 4, lID);
        }
    }
}

/*
 * Writes sales delivery bills into K3 WISE through ClsK3_ICStockBill.AddBill with 21 and 1. The
 * single-bill method passes the bill straight through. The multi-source method gets source rows
 * from GetSourceBills and builds a separate bill per row, stopping at the first failure.
 */
using System;
using System.Data;
using Model;
using Pub_Class;

namespace BLL
{
    public partial class ClsKf_SellOutBill
    {
        /// <summary>
        /// 销售出库单写入 K3 WISE(销售出库，蓝字)
        /// </summary>
        private bool SaveSellOutBill_K3(ClsKf_SellOutBillMain oMain, string sHSourceType, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return new DAL.ClsK3_ICStockBill().AddBill(oMain, 21, 1, ref sErrMsg);
        }

        /// <summary>
        /// 多源单的销售出库单写入 K3 WISE：每张源单一张销售出库单(内码、单号取自本单据类型的计数器，客户、部门取自源单)，
        /// 生成的单号以逗号连接放入 sHMulBillNo
        /// </summary>
        private bool SaveSellOutBill_MulSource_K3(ClsKf_SellOutBillMain oMain, string sHSourceType, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sHMulBillNo, ref string sErrMsg)
        {
            DAL.ClsK3_ICStockBill oK3 = new DAL.ClsK3_ICStockBill();
            DataSet ds = oK3.GetSourceBills(oMain, ref sErrMsg);
            // A null DataSet returns false and leaves sErrMsg as GetSourceBills left it.
            if (ds == null)
            {
                return false;
            }
            if (ds.Tables[0].Rows.Count == 0)
            {
                sErrMsg = "单据" + oMain.HBillNo + "没有扫码记录，不能保存！";
                return false;
            }
            // It is reset only after the checks, so a rejected bill leaves the caller's
            // sHMulBillNo untouched.
            sHMulBillNo = "";
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ClsKf_SellOutBillMain oBill = new ClsKf_SellOutBillMain { HBillType = oMain.HBillType, HDate = oMain.HDate, HSupID = ClsPub.isLong(dr["HSupID"]),
                    HDeptID = ClsPub.isLong(dr["HDeptID"]), HORGANIZATIONSNO = oMain.HORGANIZATIONSNO };
                // Each row draws its own id and number from the oMain.HBillType counters. An id of
                // 0 or an empty number fails the check below.
                oBill.HInterID = ClsPub.CreateBillID_Prod(oMain.HBillType, ref sErrMsg);
                oBill.HBillNo = ClsPub.CreateBillCode_Prod(oMain.HBillType, ref sErrMsg, true);
                if (oBill.HInterID == 0 || oBill.HBillNo == "" || !oK3.AddBill(oMain, oBill, ClsPub.isStrNull(dr["HSourceBillNo"]), 21, 1, ref sErrMsg))
                {
                    // When earlier rows succeeded, their numbers are appended. For example,
                    // sHMulBillNo "A1,A2" adds "(已生成：A1,A2)".
                    sErrMsg = "源单" + ClsPub.isStrNull(dr["HSourceBillNo"]) + "生成销售出库单失败！" + sErrMsg + (sHMulBillNo == "" ? "" : "(已生成：" + sHMulBillNo + ")");
                    return false;
                }
                sHMulBillNo = sHMulBillNo + (sHMulBillNo == "" ? "" : ",") + oBill.HBillNo;
            }
            return true;
        }
    }
}

/*
 * Writes an outsourced material return into K3 WISE through ClsK3_ICStockBill.AddBill with 28 and
 * -1, the sign-reversed counterpart of the issue bill's 28 and 1.
 */
using System;
using Model;

namespace BLL
{
    public partial class ClsKf_EntrustOutBackBill
    {
        /// <summary>
        /// 委外退料单写入 K3 WISE(委外加工出库，红字)
        /// </summary>
        private bool SaveEntrustOutBackBill_K3(Model.ClsKf_ICStockBillMain oMain, string sHSourceType, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return new DAL.ClsK3_ICStockBill().AddBill(oMain, 28, -1, ref sErrMsg);
        }
    }
}

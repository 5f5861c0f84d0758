/*
 * Writes an other-receipt bill into K3 WISE through ClsK3_ICStockBill.AddBill with 10 and 1.
 * sHSourceType and the system parameters go unused.
 */
using System;
using Model;

namespace BLL
{
    public partial class ClsKf_OtherInBill
    {
        /// <summary>
        /// 其他入库单写入 K3 WISE(其他入库，蓝字)
        /// </summary>
        private bool SaveOtherInBill_K3(ClsKf_OtherInBillMain oMain, string sHSourceType, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return new DAL.ClsK3_ICStockBill().AddBill(oMain, 10, 1, ref sErrMsg);
        }
    }
}

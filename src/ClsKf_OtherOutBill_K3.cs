/*
 * Writes an other-issue bill into K3 WISE through ClsK3_ICStockBill.AddBill with 29 and 1.
 * sHSourceType and the system parameters are not passed on.
 */
using System;
using Model;

namespace BLL
{
    public partial class ClsKf_OtherOutBill
    {
        /// <summary>
        /// 其他出库单写入 K3 WISE(其他出库，蓝字)
        /// </summary>
        private bool SaveOtherOutBill_K3(ClsKf_OtherOutBillMain oMain, string sHSourceType, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return new DAL.ClsK3_ICStockBill().AddBill(oMain, 29, 1, ref sErrMsg);
        }
    }
}

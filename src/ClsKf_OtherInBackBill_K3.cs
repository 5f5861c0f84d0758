/*
 * Writes a red other-receipt bill into K3 WISE through a new ClsK3_ICStockBill's AddBill with 10
 * and -1, mirroring the blue bill's 10 and 1.
 */
using System;
using Model;

namespace BLL
{
    public partial class ClsKf_OtherInBackBill
    {
        /// <summary>
        /// 其他入库单(红字)写入 K3 WISE(其他入库，红字)
        /// </summary>
        private bool SaveOtherInBackBill_K3(ClsKf_ICStockBillMain oMain, string sHSourceType, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return new DAL.ClsK3_ICStockBill().AddBill(oMain, 10, -1, ref sErrMsg);
        }
    }
}

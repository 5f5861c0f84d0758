/*
 * Writes a purchase return into K3 WISE through a new ClsK3_ICStockBill's AddBill with 1 and -1,
 * mirroring the purchase receipt's 1 and 1.
 */
using System;
using Model;

namespace BLL
{
    public partial class ClsKf_POStockInBackBill
    {
        /// <summary>
        /// 外购退料单写入 K3 WISE(外购入库，红字)
        /// </summary>
        private bool SavePOStockInBackBill_K3(ClsKf_ICStockBillMain oMain, string sHSourceType, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return new DAL.ClsK3_ICStockBill().AddBill(oMain, 1, -1, ref sErrMsg);
        }
    }
}

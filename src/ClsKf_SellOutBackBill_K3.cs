/*
 * Writes a sales return into K3 WISE through a new ClsK3_ICStockBill's AddBill with 21 and -1,
 * mirroring the delivery bill's 21 and 1.
 */
using System;
using Model;

namespace BLL
{
    public partial class ClsKf_SellOutBackBill
    {
        /// <summary>
        /// 销售退货单写入 K3 WISE(销售出库，红字)
        /// </summary>
        private bool SaveSellOutBackBill_K3(ClsKf_ICStockBillMain oMain, string sHSourceType, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return new DAL.ClsK3_ICStockBill().AddBill(oMain, 21, -1, ref sErrMsg);
        }
    }
}

/*
 * Sends a sales delivery bill to the cloud ERP as a SAL_OUTSTOCK document via
 * ClsKf_CLOUDBill.SaveBill_CLD, naming h_p_Kf_GetSellOutBill_CLD and the FEntity entry.
 */
using System;
using Model;

namespace BLL
{
    public partial class ClsKf_SellOutBill
    {
        /// <summary>
        /// 销售出库单经 CLOUD 接口生成销售出库单(各行关联的源单取自扫码行)
        /// </summary>
        private bool SaveSellOutBill_CLD(ClsKf_SellOutBillMain oMain, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return ClsKf_CLOUDBill.SaveBill_CLD("h_p_Kf_GetSellOutBill_CLD", "SAL_OUTSTOCK", "FEntity", oMain, "销售出库单", ref sErrMsg);
        }
    }
}

/*
 * Sends a sales return whose source is a return notice to the cloud ERP as a SAL_RETURNSTOCK
 * document. It clears sErrMsg first, so any text the caller passed in is not carried into the
 * call.
 */
using System;
using Model;

namespace BLL
{
    public partial class ClsKf_SellOutBackBill
    {
        /// <summary>
        /// 源单为退货通知单的销售退货单经 CLOUD 接口生成销售退货单；成功时 sErrMsg 为空(调用者把它接在成功提示之后)
        /// </summary>
        private bool SaveSellOutBackBill_SeOutStockBack_CLD(ClsKf_ICStockBillMain oMain, string sHSourceType, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            sErrMsg = "";
            return ClsKf_CLOUDBill.SaveBill_CLD("h_p_Kf_GetSellOutBackBill_CLD", "SAL_RETURNSTOCK", "FEntity", oMain, "销售退货单", ref sErrMsg);
        }
    }
}

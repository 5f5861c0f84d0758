/*
 * Sends transfer bills to the cloud ERP as STK_TransferDirect documents through
 * ClsKf_CLOUDBill.SaveBill_CLD. SaveMoveOut_CLD holds the only call. The material-list and
 * delivery-notice variants delegate to it with their arguments unchanged, so all three source
 * kinds share one procedure, form and entry. Any change to those arguments affects every variant.
 */
using System;
using Model;

namespace BLL
{
    public partial class ClsKf_MoveStockBill
    {
        /// <summary>
        /// 无源单的调拨单经 CLOUD 接口生成直接调拨单(各行关联的源单取自扫码行)
        /// </summary>
        private bool SaveMoveOut_CLD(ClsKf_MoveStockBillMain oMain, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return ClsKf_CLOUDBill.SaveBill_CLD("h_p_Kf_GetMoveStockBill_CLD", "STK_TransferDirect", "FBillEntry", oMain, "直接调拨单", ref sErrMsg);
        }

        /// <summary>
        /// 源单为生产用料清单的调拨单经 CLOUD 接口生成直接调拨单
        /// </summary>
        private bool SaveMoveMaterOut_CLD(ClsKf_MoveStockBillMain oMain, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return this.SaveMoveOut_CLD(oMain, oSystemParameterMain, ref sErrMsg);
        }

        /// <summary>
        /// 源单为发货通知单的调拨单经 CLOUD 接口生成直接调拨单
        /// </summary>
        private bool SaveMoveSellOut_CLD(ClsKf_MoveStockBillMain oMain, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return this.SaveMoveOut_CLD(oMain, oSystemParameterMain, ref sErrMsg);
        }
    }
}

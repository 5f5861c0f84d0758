/*
 * Sends an outsourced receipt to the cloud ERP through ClsKf_CLOUDBill.SaveBill_CLD. It uses the
 * same procedure, STK_InStock form and FInStockEntry entry as the purchase receipt, and only the
 * label differs.
 */
using System;
using Model;

namespace BLL
{
    public partial class ClsKf_EntrustInBill
    {
        /// <summary>
        /// 源单为收料通知单的委外入库单经 CLOUD 接口生成委外业务的采购入库单(各行关联的源单取自扫码行)
        /// </summary>
        private bool SaveEntrustInBill_CLD(ClsKf_EntrustInBillMain oMain, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return ClsKf_CLOUDBill.SaveBill_CLD("h_p_Kf_GetPOStockInBill_CLD", "STK_InStock", "FInStockEntry", oMain, "委外入库单", ref sErrMsg);
        }
    }
}

/*
 * Sends purchase receipts to the cloud ERP as STK_InStock documents through
 * ClsKf_CLOUDBill.SaveBill_CLD. Bills from receiving notices and from purchase orders follow the
 * same path, because the purchase-order variant calls SavePOStockInBill_CLD with its arguments
 * unchanged.
 */
using System;
using Model;

namespace BLL
{
    public partial class ClsKf_POStockInBill
    {
        /// <summary>
        /// 源单为收料通知单的外购入库单经 CLOUD 接口生成采购入库单(各行关联的源单取自扫码行)
        /// </summary>
        private bool SavePOStockInBill_CLD(Model.ClsKf_POStockInBillMain oMain, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return ClsKf_CLOUDBill.SaveBill_CLD("h_p_Kf_GetPOStockInBill_CLD", "STK_InStock", "FInStockEntry", oMain, "采购入库单", ref sErrMsg);
        }

        /// <summary>
        /// 源单为采购订单的外购入库单经 CLOUD 接口生成采购入库单
        /// </summary>
        private bool SavePOStockInBill_POOrder_CLD(Model.ClsKf_POStockInBillMain oMain, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return this.SavePOStockInBill_CLD(oMain, oSystemParameterMain, ref sErrMsg);
        }
    }
}

/*
 * Sends product receipts to the cloud ERP as PRD_INSTOCK documents through
 * ClsKf_CLOUDBill.SaveBill_CLD. Both methods use the same procedure, form and FEntity entry.
 */
using System;
using Model;

namespace BLL
{
    public partial class ClsKf_ProductInBill
    {
        /// <summary>
        /// 产品入库单经 CLOUD 接口生成生产入库单(各行关联的源单取自扫码行)
        /// </summary>
        private bool SaveProductInBill_CLD(ClsKf_ProductInBillMain oMain, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return ClsKf_CLOUDBill.SaveBill_CLD("h_p_Kf_GetProductInBill_CLD", "PRD_INSTOCK", "FEntity", oMain, "生产入库单", ref sErrMsg);
        }

        /// <summary>
        /// 多源单(各行来自不同生产订单)的产品入库单经 CLOUD 接口生成生产入库单，sHBillNo 返回 ERP 的单据号
        /// </summary>
        private bool SaveProductInBill_MulSource_CLD(ClsKf_ProductInBillMain oMain, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sHBillNo, ref string sErrMsg)
        {
            // Matches the single-source call argument for argument, but picks the SaveBill_CLD
            // overload that takes ref sHBillNo ahead of sErrMsg.
            return ClsKf_CLOUDBill.SaveBill_CLD("h_p_Kf_GetProductInBill_CLD", "PRD_INSTOCK", "FEntity", oMain, "生产入库单", ref sHBillNo, ref sErrMsg);
        }
    }
}

/*
 * Sends an other-receipt bill to the cloud ERP as an STK_MISCELLANEOUS document via
 * ClsKf_CLOUDBill.SaveBill_CLD. It adds the trailing true argument that the other-issue bill also
 * passes.
 */
using System;
using Model;

namespace BLL
{
    public partial class ClsKf_OtherInBill
    {
        /// <summary>
        /// 其他入库单经 CLOUD 接口生成其他入库单
        /// </summary>
        private bool SaveOtherInBill_CLD(ClsKf_OtherInBillMain oMain, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return ClsKf_CLOUDBill.SaveBill_CLD("h_p_Kf_GetOtherInBill_CLD", "STK_MISCELLANEOUS", "FEntity", oMain, "其他入库单", ref sErrMsg, true);
        }
    }
}

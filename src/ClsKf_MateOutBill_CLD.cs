/*
 * Sends a production material issue to the cloud ERP through ClsKf_CLOUDBill.SaveBill_CLD, naming
 * h_p_Kf_GetMateOutBill_CLD, the PRD_PickMtrl form and its FEntity entry.
 */
using System;
using Model;

namespace BLL
{
    public partial class ClsKf_MateOutBill
    {
        /// <summary>
        /// 生产领料单经 CLOUD 接口生成生产领料单(各行关联的用料清单取自扫码行)
        /// </summary>
        private bool SaveMateOutBill_CLD(Model.ClsKf_MateOutBillMain oMain, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return ClsKf_CLOUDBill.SaveBill_CLD("h_p_Kf_GetMateOutBill_CLD", "PRD_PickMtrl", "FEntity", oMain, "生产领料单", ref sErrMsg);
        }
    }
}

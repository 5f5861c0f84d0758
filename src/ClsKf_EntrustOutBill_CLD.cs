/*
 * Sends an outsourced material issue to the cloud ERP through ClsKf_CLOUDBill.SaveBill_CLD, naming
 * h_p_Kf_GetEntrustOutBill_CLD, the SUB_PickMtrl form and its FEntity entry.
 */
using System;
using Model;

namespace BLL
{
    public partial class ClsKf_EntrustOutBill
    {
        /// <summary>
        /// 委外发料单经 CLOUD 接口生成委外领料单(各行关联的委外用料清单取自扫码行)
        /// </summary>
        private bool SaveEntrustOutBill_CLD(Model.ClsKf_EntrustOutBillMain oMain, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return ClsKf_CLOUDBill.SaveBill_CLD("h_p_Kf_GetEntrustOutBill_CLD", "SUB_PickMtrl", "FEntity", oMain, "委外领料单", ref sErrMsg);
        }
    }
}

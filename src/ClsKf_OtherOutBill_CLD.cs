/*
 * Sends an other-issue bill to the cloud ERP as an STK_MisDelivery document via
 * ClsKf_CLOUDBill.SaveBill_CLD. It passes the same trailing true argument as the other-receipt
 * bill.
 */
using System;
using Model;

namespace BLL
{
    public partial class ClsKf_OtherOutBill
    {
        /// <summary>
        /// 其他出库单(源单为出库申请单或无源单)经 CLOUD 接口生成其他出库单(各行关联的源单取自扫码行，部门是表头所选的部门)
        /// </summary>
        private bool SaveOtherOutBill_CLD(ClsKf_OtherOutBillMain oMain, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return ClsKf_CLOUDBill.SaveBill_CLD("h_p_Kf_GetOtherOutBill_CLD", "STK_MisDelivery", "FEntity", oMain, "其他出库单", ref sErrMsg, true);
        }
    }
}

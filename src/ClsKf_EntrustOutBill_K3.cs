/*
 * Writes an outsourced material issue into K3 WISE through ClsK3_ICStockBill.AddBill with 28 and
 * 1. sHSourceType and the system parameters are not passed on.
 */
using System;
using Model;

namespace BLL
{
    public partial class ClsKf_EntrustOutBill
    {
        /// <summary>
        /// 委外发料单写入 K3 WISE(委外加工出库，蓝字)
        /// </summary>
        private bool SaveEntrustOutBill_K3(Model.ClsKf_EntrustOutBillMain oMain, string sHSourceType, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return new DAL.ClsK3_ICStockBill().AddBill(oMain, 28, 1, ref sErrMsg);
        }
    }
}

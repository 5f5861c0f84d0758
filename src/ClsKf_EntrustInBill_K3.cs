/*
 * Writes an outsourced-processing receipt into K3 WISE through a new ClsK3_ICStockBill's AddBill
 * with 5 and 1. The return bill differs only by -1.
 */
using System;
using Model;

namespace BLL
{
    public partial class ClsKf_EntrustInBill
    {
        /// <summary>
        /// 委外入库单写入 K3 WISE(委外加工入库，蓝字)
        /// </summary>
        private bool SaveEntrustInBill_K3(Model.ClsKf_EntrustInBillMain oMain, string sHSourceType, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return new DAL.ClsK3_ICStockBill().AddBill(oMain, 5, 1, ref sErrMsg);
        }
    }
}

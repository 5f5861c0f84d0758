/*
 * Writes an outsourced-processing return bill into K3 WISE by handing it to a new
 * ClsK3_ICStockBill's AddBill with 5 and -1.
 */
using System;
using Model;

namespace BLL
{
    public partial class ClsKf_EntrustInBackBill
    {
        /// <summary>
        /// 委外退库单写入 K3 WISE(委外加工入库，红字)
        /// </summary>
        private bool SaveEntrustInBackBill_K3(Model.ClsKf_ICStockBillMain oMain, string sHSourceType, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return new DAL.ClsK3_ICStockBill().AddBill(oMain, 5, -1, ref sErrMsg);
        }
    }
}

/*
 * Writes a purchase receipt into K3 WISE through ClsK3_ICStockBill.AddBill with 1 and 1.
 * sHSourceType and the system parameters are not passed on.
 */
using System;
using Model;

namespace BLL
{
    public partial class ClsKf_POStockInBill
    {
        /// <summary>
        /// 外购入库单写入 K3 WISE(外购入库，蓝字)
        /// </summary>
        private bool SavePOStockInBill_K3(Model.ClsKf_POStockInBillMain oMain, string sHSourceType, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return new DAL.ClsK3_ICStockBill().AddBill(oMain, 1, 1, ref sErrMsg);
        }
    }
}

/*
 * Writes a production material issue into K3 WISE through ClsK3_ICStockBill.AddBill with 24 and 1.
 * sHSourceType and the system parameters are not passed on.
 */
using System;
using Model;

namespace BLL
{
    public partial class ClsKf_MateOutBill
    {
        /// <summary>
        /// 生产领料单写入 K3 WISE(领料，蓝字)
        /// </summary>
        private bool SaveMateOutBill_K3(Model.ClsKf_MateOutBillMain oMain, string sHSourceType, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return new DAL.ClsK3_ICStockBill().AddBill(oMain, 24, 1, ref sErrMsg);
        }
    }
}

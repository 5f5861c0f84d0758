/*
 * Writes a production material return into K3 WISE through a new ClsK3_ICStockBill's AddBill with
 * 24 and -1, mirroring the issue bill's 24 and 1.
 */
using System;
using Model;

namespace BLL
{
    public partial class ClsKf_MateOutBackBill
    {
        /// <summary>
        /// 生产退料单写入 K3 WISE(领料，红字)
        /// </summary>
        private bool SaveMateOutBackBill_K3(Model.ClsKf_ICStockBillMain oMain, string sHSourceType, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return new DAL.ClsK3_ICStockBill().AddBill(oMain, 24, -1, ref sErrMsg);
        }
    }
}

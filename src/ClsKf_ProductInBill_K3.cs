/*
 * Writes a product receipt into K3 WISE through ClsK3_ICStockBill.AddBill with 2 and 1.
 * sHSourceType and the system parameters are not passed on.
 */
using System;
using Model;

namespace BLL
{
    public partial class ClsKf_ProductInBill
    {
        /// <summary>
        /// 产品入库单写入 K3 WISE(产品入库，蓝字)
        /// </summary>
        private bool SaveProductInBill_K3(ClsKf_ProductInBillMain oMain, string sHSourceType, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return new DAL.ClsK3_ICStockBill().AddBill(oMain, 2, 1, ref sErrMsg);
        }
    }
}

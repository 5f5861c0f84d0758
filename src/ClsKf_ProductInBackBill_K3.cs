/*
 * Writes a product return into K3 WISE through a new ClsK3_ICStockBill's AddBill with 2 and -1,
 * mirroring the product receipt's 2 and 1.
 */
using System;
using Model;

namespace BLL
{
    public partial class ClsKf_ProductInBackBill
    {
        /// <summary>
        /// 产品退库单写入 K3 WISE(产品入库，红字)
        /// </summary>
        private bool SaveProductInBackBill_K3(ClsKf_ICStockBillMain oMain, string sHSourceType, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return new DAL.ClsK3_ICStockBill().AddBill(oMain, 2, -1, ref sErrMsg);
        }
    }
}

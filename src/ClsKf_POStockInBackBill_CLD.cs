/*
 * Adapts a purchase return whose source is a purchase order to SavePOStockInBackBill_CLD. It
 * copies only the internal id, bill number, date and organization into a new
 * ClsKf_POStockInBackBillMain_CLD. The other header fields of oMain, sHSourceType and the
 * parameter object are not passed on.
 */
using System;
using Model;

namespace BLL
{
    public partial class ClsKf_POStockInBackBill
    {
        /// <summary>
        /// 源单为采购订单的外购退料单经 CLOUD 接口生成采购退料单(SavePOStockInBackBill_CLD)
        /// </summary>
        private bool SavePOStockInBackBill_POOrder_CLD(ClsKf_ICStockBillMain oMain, string sHSourceType, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            Model.ClsKf_POStockInBackBillMain_CLD oCLD = new Model.ClsKf_POStockInBackBillMain_CLD();
            oCLD.HInterID = oMain.HInterID;
            oCLD.HBillNo = oMain.HBillNo;
            oCLD.HDate = oMain.HDate;
            oCLD.HORGANIZATIONSNO = oMain.HORGANIZATIONSNO;
            return this.SavePOStockInBackBill_CLD(oCLD, ref sErrMsg);
        }
    }
}

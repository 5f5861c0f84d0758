/*
 * Reads source-bill lists for stock bills and saves a bill to an external ERP, chosen by a system
 * parameter. The three list methods each create a lite DAL class through the Cls_S_Xt_BaseBill
 * base type. They return its DisSourceBillList result, or null with the error appended to sErr.
 * set_SavePOStockInBackBill_New loads system parameters first, then sends the bill to a WISE save
 * or to set_SavePOStockInBackBill_CLD, which accepts only source type "1102".
 * SavePOStockInBackBill_CLD reads header and entry rows from a stored procedure and builds a JSON
 * request by string concatenation. It then logs in through the WebApi ApiClient and calls Save,
 * Submit and Audit on form PUR_MRB, in that order.
 */
using System;
using System.Linq;
using System.Data;
using Model;
using Kingdee.BOS.WebApi.Client;
using System.Windows.Forms;
namespace BLL
{
    public partial class ClsKf_POStockInBackBill
    {
        #region 新做法
        /// <summary>
        /// Returns the list built by Cls_S_IF_POStockInBill_Lite for the given filter. The object
        /// is held through its Cls_S_Xt_BaseBill base type, so DisSourceBillList runs that class's
        /// version.
        /// </summary>
        public DataSet GetKf_POStockInBillList(string sWhere, ref string sErr)
        {
            try
            {
                DAL.Cls_S_Xt_BaseBill osrc = new DAL.Cls_S_IF_POStockInBill_Lite();
                return osrc.DisSourceBillList(sWhere);
            }
            catch (Exception er)
            {
                // On any exception the message is appended after a comma and null is returned, so
                // callers must test for null. For example, a failure "X" with an empty sErr leaves
                // ",X".
                sErr = sErr + "," + er.Message;
                return null;
            }
        }
        /// <summary>
        /// Same pattern as the list above, backed by Cls_S_IF_POInStockBackBill_Lite.
        /// </summary>
        public DataSet GetCg_POInStockBackBillList(string sWhere, ref string sErr)
        {
            try
            {
                DAL.Cls_S_Xt_BaseBill osrc = new DAL.Cls_S_IF_POInStockBackBill_Lite();
                return osrc.DisSourceBillList(sWhere);
            }
            catch (Exception er)
            {
                sErr = sErr + "," + er.Message;
                return null;
            }
        }

        /// <summary>
        /// Same pattern, backed by Cls_S_IF_POOrderBackBill_Lite.
        /// </summary>
        public DataSet GetCg_POOrderBackBillList(string sWhere, ref string sErr)
        {
            try
            {
                DAL.Cls_S_Xt_BaseBill osrc = new DAL.Cls_S_IF_POOrderBackBill_Lite();
                return osrc.DisSourceBillList(sWhere);
            }
            catch (Exception er)
            {
                sErr = sErr + "," + er.Message;
                return null;
            }
        }
        /// <summary>
        /// Entry point for saving. It returns true only if the save path chosen by
        /// Kf_POStockInBackBill_ERPMode succeeds, and sErrMsg then holds either a success text or
        /// the failure text.
        /// </summary>
        public bool set_SavePOStockInBackBill_New(ClsKf_ICStockBillMain oMain, string sHSourceType, ref string sErrMsg)
        {
            //读取系统参数
            Pub_Class.ClsXt_SystemParameter oSystemParameter = new Pub_Class.ClsXt_SystemParameter();
            // Parameters must load before any routing, because the ERP mode is read from
            // oSystemParameter.omodel. On failure the loader's own message is kept behind a fixed
            // prefix.
            if (oSystemParameter.ShowBill(ref sErrMsg) == false)
            {
                sErrMsg = "获取系统参数失败！ " + sErrMsg;
                return false;
            }

            #region 金蝶，重新构造
            // ToUpper makes the test case-insensitive, so "wise" or "Wise" also select this
            // branch. The whole omodel is handed to the save method.
            if (oSystemParameter.omodel.Kf_POStockInBackBill_ERPMode.ToUpper() == "WISE")
            {
                if (this.SavePOStockInBackBill_K3(oMain, sHSourceType, oSystemParameter.omodel, ref sErrMsg) == true)
                {
                    // On success, sErrMsg is overwritten with a fixed text followed by
                    // oMain.HBillNo, so any earlier text in it is dropped.
                    sErrMsg = "保存成功！" + oMain.HBillNo;
                    return true;
                }
                else
                {
                    sErrMsg = sErrMsg;
                    return false;
                }
            }
            #endregion

            #region 云星空，重新构造
            if (oSystemParameter.omodel.Kf_POStockInBackBill_ERPMode.ToUpper() == "CLOUD")
            {
                #region 金蝶，模式十分，金蝶完成，重新构造

                // Unlike the WISE branch, no message is set here. set_SavePOStockInBackBill_CLD
                // writes both the success and the failure text itself.
                if (this.set_SavePOStockInBackBill_CLD(oMain, sHSourceType, oSystemParameter.omodel, ref sErrMsg) == true)
                {
                    return true;
                }
                else
                {
                    return false;
                }
                #endregion
            }
            #endregion
            // Reached only when the mode is neither WISE nor CLOUD, since both of those branches
            // return. Any text already in sErrMsg stays after the fixed prefix.
            sErrMsg = "保存外购退料单失败！" + sErrMsg;

            return false;
        }
        /// <summary>
        /// Routes a cloud save by source type with an exact, case-sensitive comparison. Only "1102"
        /// goes on to SavePOStockInBackBill_POOrder_CLD. Every other value, null included, fails
        /// with a fixed source-type message, and no save is tried.
        /// </summary>
        public bool set_SavePOStockInBackBill_CLD(ClsKf_ICStockBillMain oMain, string sHSourceType, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain,  ref string sErrMsg)
        {
            if (sHSourceType == "1102")
            {
                if (this.SavePOStockInBackBill_POOrder_CLD(oMain, sHSourceType, oSystemParameterMain, ref sErrMsg) == true)
                {
                    // The success text plus the bill number replaces whatever the save method left
                    // in sErrMsg.
                    sErrMsg = "保存成功！" + oMain.HBillNo;
                    return true;
                }
                else
                {
                    sErrMsg = sErrMsg;
                    return false;
                }
            }
            else
            {
                sErrMsg = "错误的源单类型";
                return false;
            }
        }

        /// <summary>
        /// Builds a save request for cloud form PUR_MRB from stored-procedure data, then saves,
        /// submits and audits the bill. It returns true only when none of the three responses
        /// contains the failure marker. Every exception becomes false with its message in sErrMsg.
        /// </summary>
        private bool SavePOStockInBackBill_CLD(Model.ClsKf_POStockInBackBillMain_CLD oMain, ref string sErrMsg)
        {
            SQLHelper.ClsCN oConn = new SQLHelper.ClsCN();
            try
            {
                // HInterID goes in as a bare number and HBillNo as a quoted literal with single
                // quotes doubled. For example, bill number A'1 is sent as 'A''1', and a null bill
                // number becomes ''.
                string sql = "exec h_p_Kf_GetPOStockInBackBill_CLD " + oMain.HInterID.ToString() + ",'" + (oMain.HBillNo ?? "").Replace("'", "''") + "'";
                System.Data.DataSet od = oConn.RunProcReturn(sql, "h_p_Kf_GetPOStockInBill_CLD");
                // The procedure must return at least two tables: table 0 holds the header in its
                // first row, and table 1 holds one row per entry. An empty table fails here. If a
                // table is missing altogether, the indexing throws and the catch block reports it.
                if (od == null || od.Tables[0].Rows.Count == 0 || od.Tables[1].Rows.Count == 0)
                {
                    sErrMsg = "获取子表信息失败！";
                    return false;
                }

                //构造表头部分
                string FDATA = "{\"Creator\":\"\",\"NeedUpDateFields\":[],\"NeedReturnFields\":[],\"IsDeleteEntry\":\"True\",\"SubSystemId\":\"\",\"IsVerifyBaseDataField\":\"false\", \"IsEntryBatchFill\":\"True\",\"Model\":{"
                      + "\"FID\":\"" + oMain.HInterID.ToString() + "\""
                      + ",\"FBillTypeID\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["HBillTypeID"]) + "\"}"
                      + ",\"FBillNo\":\"" + oMain.HBillNo + "\""
                      + ",\"FDate\":\"" + oMain.HDate.ToShortDateString() + "\""
                      + ", \"FMRTYPE\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FMRTYPE"]) + "\""
                      + ", \"FMRMODE\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FMRMODE"]) + "\""
                      + ", \"FMRDeptId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FMRDeptId"]) + "\"},\"FStockOrgId\":{\"FNumber\":\"" + oMain.HORGANIZATIONSNO.ToString() + "\"}"
                      + ",\"FStockDeptId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FStockDeptId"]) + "\"},\"FRequireOrgId\":{\"FNumber\":\"" + oMain.HORGANIZATIONSNO.ToString() + "\"}"
                      + ",\"FDESCRIPTION\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FDESCRIPTION"]) + "\"},\"FACCEPTORID\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FACCEPTORID"]) + "\"},\"FStockerGroupId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FStockerGroupId"]) + "\"},\"FStockerId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FStockerId"]) + "\"}"
                      + ", \"FMRREASON\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FMRREASON"]) + "\"}"
                      + ", \"FAcceptAddress\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FAcceptAddress"]) + "\"}"
                      + ", \"FDemandOrgId\":{\"FNumber\":\"" + oMain.HORGANIZATIONSNO.ToString() + "\"},\"FCorrespondOrgId\":{\"FNumber\":\"" + oMain.HORGANIZATIONSNO.ToString() + "\"},\"FPurchaseOrgId\":{\"FNumber\":\"" + oMain.HORGANIZATIONSNO.ToString() + "\"}"
                      + ",\"FPurchaseDeptId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FPurchaseDeptId"]) + "\"}"
                      + ", \"FPurchaserGroupId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FPurchaserGroupId"]) + "\"},\"FPurchaserId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FPurchaserId"]) + "\"},\"FSupplierId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FSupplierId"]) + "\"}"
                      + ",\"FSupplyId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FSupplyId"]) + "\"}"
                      + ", \"FSupplyAddress\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FSupplyAddress"]) + "\""
                      + ",\"FSettleId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FSettleId"]) + "\"}"
                      + ",\"FChargeId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FChargeId"]) + "\"}"
                      + ",\"FOwnerTypeIdHead\":\"" + oMain.HORGANIZATIONSNO.ToString() + "\", \"FOwnerIdHead\":{\"FNumber\":\"" + oMain.HORGANIZATIONSNO.ToString() + "\"}"
                      + ",\"FScanPoint\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FScanPoint"]) + "\"}"
                      + ",\"FConfirmerId\":{\"FUserID\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FConfirmerId"]) + "\"}"
                      + ",\"FConfirmDate\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FConfirmDate"]) + "\""
                      + ",\"FScanBox\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FScanBox"]) + "\""
                      + ",\"FCDateOffsetUnit\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FCDateOffsetUnit"]) + "\""
                      + ", \"FCDateOffsetValue\":" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FCDateOffsetValue"]) + ",\"FPURMRBFIN\":{\"FSettleOrgId\":" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FPURMRBFIN"]) + "},\"FAcceptorContactID\":" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FAcceptorContactID"])
                      + ",\"FProviderContactID\":{\"FCONTACTNUMBER\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FProviderContactID"]) + "\"},\"FInStockFin\":{\"FSettleOrgId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FSettleOrgId"]) + "\"}"
                      + ",\"FSettleTypeId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FSettleTypeId"]) + "\"}"
                      + ", \"FPayConditionId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FPayConditionId"]) + "\"}"
                      + ",\"FSettleCurrId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FSettleCurrId"]) + "\"}"
                      + ",\"FIsIncludedTax\":" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FIsIncludedTax"]) + ",\"FPriceTimePoint\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FPriceTimePoint"]) + "\""
                      + ",\"FPriceListId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FPriceListId"]) + "\"}"
                      + ",\"FDiscountListId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FDiscountListId"]) + "\"}"
                      + ",\"FLocalCurrId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FLocalCurrId"]) + "\"}"
                      + ",\"FExchangeTypeId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FExchangeTypeId"]) + "\"}"
                      + ",\"FExchangeRate\":" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FExchangeRate"]) + ",\"FISPRICEEXCLUDETAX\":" + Pub_Class.ClsPub.isStrNull(od.Tables[0].Rows[0]["FISPRICEEXCLUDETAX"])
                      + "  }, \"FPURMRBENTRY\": [  ";

                //循环子表信息，
                string FDATAZB = "";
                // Appends one JSON object per row of table 1. Fields written without quotes, such
                // as FRealQty, FPrice, FMtoNo or FNote, take the column text as it stands. The
                // procedure must therefore return each of them already as a valid JSON literal
                // (number, true/false, null or quoted string); an empty value leaves the request
                // malformed. The same holds for the header's unquoted fields, such as
                // FCDateOffsetValue, FIsIncludedTax and FExchangeRate.
                for (int i = 0; i < od.Tables[1].Rows.Count; i++)
                {
                    // The separator goes before every entry except the first. Three rows give {e1}
                    // , {e2} , {e3}, with no trailing comma.
                    if (FDATAZB != "")
                    {
                        FDATAZB = FDATAZB + " , ";
                    }
                    // Each entry takes FEntryID from its own row and ends with a one-element
                    // FInStockEntry_Link array built from that row's link columns (rule ID, source
                    // bill ID, source entry ID).
                    FDATAZB = FDATAZB + "{\"FEntryID\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FEntryID"])
                        + ",\"FRowType\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FRowType"]) + "\""
                        + ",\"FWWInType\":\" " + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FWWInType"]) + "\""
                        + ",\"FMaterialId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FMaterialId"]) + "\"}"
                        + ", \"FMaterialDesc\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FMaterialDesc"]) + "\"}"
                        + ", \"FUnitID\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FUnitID"]) + "\"},\"FParentMatId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FParentMatId"]) + "\"}"
                        + ",\"FRealQty\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FRealQty"])
                        + ",\"FPriceUnitID\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FPriceUnitID"]) + "\"}"
                        + ",\"FPrice\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FPrice"]) + ", \"FTaxCombination\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FTaxCombination"]) + "\"}"
                        + ",\"FLot\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FLot"]) + "\"}"
                        + ",\"FStockId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FStockId"]) + "\"},\"FDisPriceQty\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FDisPriceQty"])
                        + ", \"FSRCBILLTYPEID\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FSRCBILLTYPEID"]) + "\""
                        + ",\"FRECEIVESTOCKSTATUS\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FRECEIVESTOCKSTATUS"]) + "\"},\"fpoorderentryid\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["fpoorderentryid"]) + ", \"FSRCBILLNO\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FSRCBILLNO"]) + "\""
                        + ",\"FORDERNO\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FORDERNO"]) + "\"" + ",\"FPOORDERNO\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FPOORDERNO"]) + "\""
                        + ",  \"FStockStatusId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FStockStatusId"]) + "\"},\"FMtoNo\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FMtoNo"])
                        + ",\"FGiveAway\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FGiveAway"])
                        + ",\"FNote\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FNote"])
                        + ",\"FProduceDate\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FProduceDate"])
                        + ", \"FExtAuxUnitId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FExtAuxUnitId"]) + "\"},\"FExtAuxUnitQty\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FExtAuxUnitQty"])
                        + ",\"FCheckInComing\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FCheckInComing"])
                        + ",\"FProjectNo\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FProjectNo"])
                        + ",\"FSampleDamageQty\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FSampleDamageQty"])
                        + ",\"FSampleDamageBaseQty\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FSampleDamageBaseQty"])
                        + ", \"FIsReceiveUpdateStock\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FIsReceiveUpdateStock"])
                        + ",\"FInvoicedJoinQty\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FInvoicedJoinQty"])
                        + ",\"FPriceBaseQty\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FPriceBaseQty"])
                        + ",\"FSetPriceUnitID\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FSetPriceUnitID"]) + "\"}"
                        + ",\"FRemainInStockUnitId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FRemainInStockUnitId"]) + "\"}"
                        + ", \"FBILLINGCLOSE\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FBILLINGCLOSE"]) + ",\"FRemainInStockQty\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FRemainInStockQty"])
                        + ",\"FAPNotJoinQty\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FAPNotJoinQty"])
                        + ",\"FRemainInStockBaseQty\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FRemainInStockBaseQty"])
                        + ",\"FBASEUNITQTYOLD\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FBASEUNITQTYOLD"])
                        + ",\"FREMAININSTOCKBASEQTYOLD\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FREMAININSTOCKBASEQTYOLD"])
                        + ",\"FTaxPrice\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FTaxPrice"])
                        + ",\"FEntryTaxRate\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FEntryTaxRate"])
                        + ", \"FDiscountRate\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FDiscountRate"])
                        + ",\"FCostPrice\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FCostPrice"]) + ",\"FBOMId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FBOMId"]) + "\"}"
                        + ",\"FSupplierLot\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FSupplierLot"])
                        + ",\"FExpiryDate\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FExpiryDate"])
                        + ",\"FAuxUnitQty\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FAuxUnitQty"])
                        + ",\"FBASEREPLAYQTY\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FBASEREPLAYQTY"])
                        + ",\"FREPLENISHQTY\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FREPLENISHQTY"])
                        + ",\"FKEAPAMTQTY\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FKEAPAMTQTY"])
                        + ",\"FSTOCKID\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FSTOCKID"])
                        + ",\"FStockStatusId\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FStockStatusId"])
                        + ",\"FREQTRACENO\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FREQTRACENO"])
                        + ",\"FChargeProjectID\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FChargeProjectID"]) + ",\"FCarryUnitId\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FCarryUnitId"]) + ",\"FCarryQty\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FCarryQty"])
                        + ",\"FCarryBaseQty\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FCarryBaseQty"])
                        + ",\"FPriceListEntry\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FPriceListEntry"])
                        + ",\"FRMMUSTQTY\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FRMMUSTQTY"])
                        + ",\"FRMREALQTY\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FRMREALQTY"])
                        + ",\"FIsStock\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FIsStock"])
                        + ",\"FBeforeDisPriceQty\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FBeforeDisPriceQty"])
                        + ", \"FInStockEntry_Link\": [ {  \"FInStockEntry_Link_FRuleId\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FInStockEntry_Link_FRuleId"]) + "\" ,  \"FInStockEntry_Link_FRuleId\":\"" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FInStockEntry_Link_FRuleId"])
                        + "\" ,  \"FInStockEntry_Link_FSBillId\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FInStockEntry_Link_FSBillId"])
                        + " ,  \"FInStockEntry_Link_FSId\":" + Pub_Class.ClsPub.isStrNull(od.Tables[1].Rows[i]["FInStockEntry_Link_FSId"]) + "  } ] }  ";
                }

                // The header text ended by closing FInStockFin and opening the FPURMRBENTRY array
                // inside Model. This tail closes that array, then Model, then the root object, so
                // header, entries and tail together make one JSON document.
                string FDATA1 = "  ]  }}";
                string ForderData = FDATA + FDATAZB + FDATA1;

                //登录云星空系统，并且获取信息。
                if (Pub_Class.ClsPub.GetCLOUDLoginInfo(ref Pub_Class.ClsPub.sExeReturnInfo) == false)
                {
                    // GetCLOUDLoginInfo is called before the client exists. On failure, the text
                    // it left in the shared ClsPub.sExeReturnInfo field becomes the result.
                    sErrMsg = Pub_Class.ClsPub.sExeReturnInfo;
                    return false;
                }
                // The URL, account, user name and password used from here on are static ClsPub
                // fields. They are read only after GetCLOUDLoginInfo returned true, so that call
                // must stay first.
                Kingdee.BOS.WebApi.Client.ApiClient oSeesion = new ApiClient(Pub_Class.ClsPub.sCLOUDUrl);

                string laccId = Pub_Class.ClsPub.sCLOUDAcc;
                // All WebApi calls below run only after this login returns true. A false login
                // yields a fixed login-failure message.
                if (oSeesion.Login(laccId, Pub_Class.ClsPub.sCLOUDUseName, Pub_Class.ClsPub.sCLOUDPsd, 2052) == true)
                {
                    // Save is sent for form PUR_MRB with the concatenated JSON. Failure is found
                    // by searching the returned text for "IsSuccess":false. On a hit, the raw
                    // response is appended to the message, and submit and audit are skipped.
                    string sSaveRe = oSeesion.Execute<string>("Kingdee.BOS.WebApi.ServicesStub.DynamicFormService.Save", new object[] { "PUR_MRB", ForderData });
                    if (sSaveRe.Contains("\"IsSuccess\":false"))
                    {
                        sErrMsg = "生成采购退料单失败！" + sSaveRe;
                        return false;
                    }
                    #region 提交
                    // Submit and audit find the bill by oMain.HBillNo, which is the number the
                    // save request set in FBillNo. CreateOrgId is sent as 0.
                    string jsonData1 = "{\"CreateOrgId\":0,\"Numbers\":[\"" + oMain.HBillNo + "\"]}";

                    // The submit response is not tested on its own. It is checked only in the
                    // combined test after the audit call.
                    string sResult = oSeesion.Execute<string>("Kingdee.BOS.WebApi.ServicesStub.DynamicFormService.Submit", new object[] { "PUR_MRB", jsonData1 });
                    #endregion 提交

                    #region 审核
                    string jsonData = "{\"CreateOrgId\":0,\"Numbers\":[\"" + oMain.HBillNo + "\"]}";

                    // Audit runs even if submit reported a failure.
                    string sReSubmit1 = oSeesion.Execute<string>("Kingdee.BOS.WebApi.ServicesStub.DynamicFormService.Audit", new object[] { "PUR_MRB", jsonData });
                    #endregion 审核

                    // The three responses are joined with commas and searched once for the failure
                    // marker. A failed submit or audit therefore returns false with all three
                    // responses in sErrMsg. No call here undoes the save that already succeeded.
                    string sRe = sSaveRe.ToString() + "," + sResult.ToString() + "," + sReSubmit1.ToString();
                    if (sRe.Contains("\"IsSuccess\":false"))
                    {
                        sErrMsg = "生成采购退料单失败！" + sRe;
                        return false;
                    }
                    else { return true; }
                }
                else
                {
                    sErrMsg = "生成采购退料失败！登录失败！";
                    return false;
                }
            }
            catch (Exception err)
            {
                // Any exception ends here with its message behind a fixed prefix: from the
                // database read, from a missing column, or from the WebApi calls.
                sErrMsg = "生成采购退料失败！" + err.Message;
                return false;
            }
        }
        #endregion


    }
}

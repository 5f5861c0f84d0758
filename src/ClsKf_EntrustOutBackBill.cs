/*
 * Business-layer wrapper for the outsourced material return bill (委外退料单). Two list methods fetch
 * candidate source bills through DAL lite classes. The save entry reads system parameters and
 * hands WISE-mode saves to SaveEntrustOutBackBill_K3. A separate CLOUD path loads the saved bill's
 * header and entry rows through a stored procedure, builds a JSON save request by string
 * concatenation, logs in to the Kingdee Cloud Web API, and runs Save, Submit and Audit on
 * SUB_RETURNMTRL in that order. Failures come back through a ref string together with a false or
 * null return rather than as exceptions.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Pub_Class;
using DBUtility;
using DAL;

namespace BLL
{
    /// <summary>
    /// 委外退料单
    /// </summary>
    public partial class ClsKf_EntrustOutBackBill
    {
        /// <summary>
        /// 获取委外发料单列表
        /// </summary>
        /// <param name="sWhere">查询条件</param>
        /// <param name="sErr">错误信息</param>
        /// <returns></returns>
        public DataSet GetKf_EntrustOutBillList(string sWhere, ref string sErr)
        {
            // Any exception from creating or querying the lite class is caught here. A comma and
            // the message are appended to the existing sErr, so an empty sErr and a message
            // "timeout" give ",timeout". Null is returned, so callers must test the DataSet before
            // using it.
            try
            {
                // The lite class runs its source-bill query with the caller's sWhere filter, and
                // the DataSet it builds is returned as-is.
                Cls_S_IF_EntrustOutBill_Lite OKf_Kf_EntrustOutBill = new Cls_S_IF_EntrustOutBill_Lite();
                return OKf_Kf_EntrustOutBill.DisSourceBillList(sWhere);

            }
            catch (Exception ex)
            {
                sErr = sErr + "," + ex.Message;
                return null;
            }
        }

        /// <summary>
        /// 获取委外退料源单列表
        /// </summary>
        /// <param name="sWhere">查询条件</param>
        /// <param name="sErr">错误信息</param>
        /// <returns></returns>
        public DataSet GetWW_WWPPBomBackList(string sWhere, ref string sErr)
        {
            // Same error contract as the list method above: a comma and the exception message are
            // appended to sErr, and null is returned.
            try
            {
                // A different lite class is used here, so this list comes from the return-source
                // query rather than the issue-bill query.
                Cls_S_IF_WWPPBomBackBill_Lite OKf_PPBomList_K3 = new Cls_S_IF_WWPPBomBackBill_Lite();
                return OKf_PPBomList_K3.DisSourceBillList(sWhere);

            }
            catch (Exception ex)
            {
                sErr = sErr + "," + ex.Message;
                return null;
            }
        }

        /// <summary>
        /// 保存委外退料单
        /// </summary>
        /// <param name="oMain">单据主表信息</param>
        /// <param name="sHSourceType">来源单据类别</param>
        /// <param name="sErrMsg">返回信息</param>
        /// <returns></returns>
        public bool set_SaveEntrustOutBackBill_New(Model.ClsKf_ICStockBillMain oMain, string sHSourceType, ref string sErrMsg)
        {
            // ShowBill must succeed before OSysPar.omodel is read for the ERP mode. On failure,
            // the text ShowBill left in sErrMsg is kept after the "获取系统参数失败！" prefix.
            ClsXt_SystemParameter OSysPar = new ClsXt_SystemParameter();

            if (!OSysPar.ShowBill(ref sErrMsg))
            {
                sErrMsg = "获取系统参数失败！ " + sErrMsg;
                return false;
            }
            // ToUpper makes the mode match case-insensitive, so "wise" or "Wise" also take the K3
            // path. This method has no catch, so an exception while reading the mode goes straight
            // to the caller.
            if (OSysPar.omodel.Kf_EntrustOutBackBill_ERPMode.ToUpper() == "WISE")
            {


                // On success the message is replaced outright by the success text followed by
                // oMain.HBillNo.
                if (SaveEntrustOutBackBill_K3(oMain, sHSourceType, OSysPar.omodel, ref sErrMsg))
                {
                    sErrMsg = "保存成功！" + oMain.HBillNo;

                    return true;
                }
                else
                {

                    sErrMsg = sErrMsg;
                    // On failure the message written by SaveEntrustOutBackBill_K3 is returned with
                    // no extra prefix.
                    return false;
                }

            }
            else if (OSysPar.omodel.Kf_EntrustOutBackBill_ERPMode.ToUpper() == "CLOUD")
            {

            }


            // Reached whenever the WISE branch is not taken; the failure prefix is put in front of
            // whatever sErrMsg already holds.
            sErrMsg = "保存委外退料单失败！" + sErrMsg;
            return false;
        }
        /// <summary>
        /// 保存CLOUD委外退料单
        /// </summary>
        /// <param name="oMain">单据主表信息</param>
        /// <param name="sHSourceType">来源单据类别</param>
        /// <param name="sErrMsg">返回信息</param>
        /// <returns></returns>
        public bool set_SaveEntrustInBackBill_CLD(Model.ClsKf_EntrustInBackBillMain_CLD oMain, string sHSourceType, ref string sErrMsg)
        {

            // Delegates to the private CLOUD sync. On success, sErrMsg becomes the success text
            // plus oMain.HBillNo; otherwise it keeps the sync's own failure message.
            if (SaveEntrustInBackBill_CLD(oMain, ref sErrMsg))
            {
                sErrMsg = "保存成功！" + oMain.HBillNo;

                return true;
            }
            else
            {

                sErrMsg = sErrMsg;
                return false;
            }


        }
        /// <summary>
        /// 将委外退料单同步到CLOUD K/3
        /// </summary>
        /// <param name="oMain">委外退料单主表</param>
        /// <param name="sErrMsg">返回信息</param>
        /// <returns></returns>
        private bool SaveEntrustInBackBill_CLD(Model.ClsKf_EntrustInBackBillMain_CLD oMain, ref string sErrMsg)
        {
            // The steps run in a fixed order: load the bill from the database, build the JSON
            // payload, log in, then Save, Submit and Audit. Any exception along the way lands in
            // the catch at the end, including one from a DataSet with fewer than two tables.
            SQLHelper.ClsCN OClsCN = new SQLHelper.ClsCN();

            // The stored procedure gets HInterID as a bare number and HBillNo as a quoted string
            // with its single quotes doubled. A bill number A'1 is sent as 'A''1', and a null
            // HBillNo becomes ''.
            try
            {
                //根据单据号获取该单据信息


                DataSet DS = OClsCN.RunProcReturn("exec h_p_Kf_GetEntrustInBackBill_CLD " + oMain.HInterID.ToString() + ",'" + (oMain.HBillNo ?? "").Replace("'", "''") + "'", "h_p_Kf_GetEntrustInBackBill_CLD");

                // Table 0 must hold the header row and table 1 the entry rows. An empty result in
                // either stops the sync before any network call, and only the first header row is
                // ever used.
                if (DS == null || DS.Tables[0].Rows.Count == 0 || DS.Tables[1].Rows.Count == 0)
                {

                    sErrMsg = "获取子表信息失败！";
                    return false;
                }

                // Header JSON: every field comes from header row 0 through ClsPub.isStrNull,
                // except FStockOrgId, FRequireOrgId, FDemandOrgId, FCorrespondOrgId,
                // FPurchaseOrgId, FOwnerIdHead and FOwnerTypeIdHead. Those all take
                // oMain.HORGANIZATIONSNO. Some values are wrapped in quotes and some are inserted
                // bare, so the column text decides the JSON type. The string ends by opening the
                // FPURMRBENTRY array so the entry objects can follow directly.
                string sHead = "{" + "\"Creator\":\"\"," + "\"NeedUpDateFields\":[]," + "\"NeedReturnFields\":[]," + "\"IsDeleteEntry\":\"True\"," + "\"SubSystemId\":\"\"," + "\"IsVerifyBaseDataField\":\"false\"," + " \"IsEntryBatchFill\":\"True\"," + "\"Model\":{" + "\"FID\":\"" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FID"]) + "\"," + "\"FBillTypeID\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FBillTypeID"]) + "\"" + "}," + "\"FBillNo\":\"" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FBillNo"]) + "\"," + "\"FDate\":\"" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FDate"]) + "\"," + " \"FMRTYPE\":\"" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FMRTYPE"]) + "\"," + " \"FMRMODE\":\"" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FMRMODE"]) + "\"," + " \"FMRDeptId\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FMRDeptId"]) + "\"" + "}," + "\"FStockOrgId\":{" + "\"FNumber\":\"" + oMain.HORGANIZATIONSNO.ToString() + "\"" + "}," + "\"FStockDeptId\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FStockDeptId"]) + "\"" + "}," + "\"FRequireOrgId\":{" + "\"FNumber\":\"" + oMain.HORGANIZATIONSNO.ToString() + "\"" + "}," + "\"FDESCRIPTION\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FDESCRIPTION"]) + "\"" + "}," + "\"FACCEPTORID\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FACCEPTORID"]) + "\"" + "}," + "\"FStockerGroupId\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FStockerGroupId"]) + "\"" + "}," + "\"FStockerId\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FStockerId"]) + "\"" + "}," + " \"FMRREASON\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FMRREASON"]) + "\"" + "}," + " \"FAcceptAddress\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FAcceptAddress"]) + "\"" + "}," + " \"FDemandOrgId\":{" + "\"FNumber\":\"" + oMain.HORGANIZATIONSNO.ToString() + "\"" + "}," + "\"FCorrespondOrgId\":{" + "\"FNumber\":\"" + oMain.HORGANIZATIONSNO.ToString() + "\"" + "}," + "\"FPurchaseOrgId\":{" + "\"FNumber\":\"" + oMain.HORGANIZATIONSNO.ToString() + "\"" + "}," + "\"FPurchaseDeptId\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FPurchaseDeptId"]) + "\"" + "}," + " \"FPurchaserGroupId\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FPurchaserGroupId"]) + "\"" + "}," + "\"FPurchaserId\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FPurchaserId"]) + "\"" + "}," + "\"FSupplierId\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FSupplierId"]) + "\"" + "}," + "\"FSupplyId\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FSupplyId"]) + "\"" + "}," + " \"FSupplyAddress\":\"" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FSupplyAddress"]) + "\"," + "\"FSettleId\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FSettleId"]) + "\"" + "}," + "\"FChargeId\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FChargeId"]) + "\"" + "}," + "\"FOwnerTypeIdHead\":\"" + oMain.HORGANIZATIONSNO.ToString() + "\"," + " \"FOwnerIdHead\":{" + "\"FNumber\":\"" + oMain.HORGANIZATIONSNO.ToString() + "\"" + "}," + "\"FScanPoint\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FScanPoint"]) + "\"" + "}," + "\"FConfirmerId\":{" + "\"FUserID\":\"" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FConfirmerId"]) + "\"" + "}," + "\"FConfirmDate\":\"" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FConfirmDate"]) + "\"," + "\"FScanBox\":\"" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FScanBox"]) + "\"," + "\"FCDateOffsetUnit\":\"" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FCDateOffsetUnit"]) + "\"," + " \"FCDateOffsetValue\":" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FCDateOffsetValue"]) + "," + "\"FPURMRBFIN FSettleOrgId\":" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FPURMRBFIN FSettleOrgId"]) + "," + "\"FAcceptorContactID\":" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FAcceptorContactID"]) + "," + "\"FProviderContactID\":{" + "\"FCONTACTNUMBER\":\"" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FProviderContactID"]) + "\"" + "}," + "\"FInStockFin\":{" + "\"FSettleOrgId\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FSettleOrgId"]) + "\"" + "}," + "\"FSettleTypeId\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FSettleTypeId"]) + "\"" + "}," + " \"FPayConditionId\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FPayConditionId"]) + "\"" + "}," + "\"FSettleCurrId\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FSettleCurrId"]) + "\"" + "}," + "\"FIsIncludedTax\":" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FIsIncludedTax"]) + "," + "\"FPriceTimePoint\":\"" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FPriceTimePoint"]) + "\"," + "\"FPriceListId\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FPriceListId"]) + "\"" + "}," + "\"FDiscountListId\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FDiscountListId"]) + "\"" + "}," + "\"FLocalCurrId\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FLocalCurrId"]) + "\"" + "}," + "\"FExchangeTypeId\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FExchangeTypeId"]) + "\"" + "}," + "\"FExchangeRate\":" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FExchangeRate"]) + "," + "\"FISPRICEEXCLUDETAX\":" + ClsPub.isStrNull(DS.Tables[0].Rows[0]["FISPRICEEXCLUDETAX"]) + "" + "  }, " + "\"FPURMRBENTRY\": [ " + " " + "";

                string sEntry = "";
                for (int i = 0; i < DS.Tables[1].Rows.Count; i++)
                {
                    // The separator goes before every row except the first. With two entry rows
                    // the result is "{row0} , {row1} ", and with one row no separator appears.
                    if (sEntry != "")
                    {
                        sEntry += " , ";
                    }


                    // Each entry object is built from row i of table 1 using the same
                    // quoted-or-bare pattern as the header. It closes with an FInStockEntry_Link
                    // array holding one link object built from that row's link columns.
                    sEntry = sEntry + "{" + "\"FEntryID\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FEntryID"]) + "," + "\"FRowType\":\"" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FRowType"]) + "\"," + "\"FWWInType\":\" " + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FWWInType"]) + "\"," + "\"FMaterialId\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FMaterialId"]) + "\"" + "}, " + "\"FMaterialDesc\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FMaterialDesc"]) + "\"" + "}, " + "\"FUnitID\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FUnitID"]) + "\"" + "}," + "\"FParentMatId\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FParentMatId"]) + "\"" + "}," + "\"FRealQty\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FRealQty"]) + "," + "\"FPriceUnitID\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FPriceUnitID"]) + "\"" + "}," + "\"FPrice\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FPrice"]) + ", " + "\"FTaxCombination\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FTaxCombination"]) + "\"" + "}," + "\"FLot\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FLot"]) + "\"" + "}," + "\"FStockId\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FStockId"]) + "\"" + "}," + "\"FDisPriceQty\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FDisPriceQty"]) + ", " + "\"FSRCBILLTYPEID\":\"" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FSRCBILLTYPEID"]) + "\"," + "\"FRECEIVESTOCKSTATUS\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FRECEIVESTOCKSTATUS"]) + "\"" + "}," + "\"fpoorderentryid\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["fpoorderentryid"]) + ", " + "\"FSRCBILLNO\":\"" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FSRCBILLNO"]) + "\"," + "\"FORDERNO\":\"" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FORDERNO"]) + "\"," + "\"FPOORDERNO\":\"" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FPOORDERNO"]) + "\"," + "  \"FStockStatusId\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FStockStatusId"]) + "\"" + "}," + "\"FMtoNo\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FMtoNo"]) + "," + "\"FGiveAway\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FGiveAway"]) + "," + "\"FNote\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FNote"]) + "," + "\"FProduceDate\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FProduceDate"]) + ", " + "\"FExtAuxUnitId\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FExtAuxUnitId"]) + "\"" + "}," + "\"FExtAuxUnitQty\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FExtAuxUnitQty"]) + "," + "\"FCheckInComing\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FCheckInComing"]) + "," + "\"FProjectNo\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FProjectNo"]) + "," + "\"FSampleDamageQty\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FSampleDamageQty"]) + "," + "\"FSampleDamageBaseQty\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FSampleDamageBaseQty"]) + ", " + "\"FIsReceiveUpdateStock\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FIsReceiveUpdateStock"]) + "," + "\"FInvoicedJoinQty\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FInvoicedJoinQty"]) + "," + "\"FPriceBaseQty\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FPriceBaseQty"]) + "," + "\"FSetPriceUnitID\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FSetPriceUnitID"]) + "\"" + "}," + "\"FRemainInStockUnitId\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FRemainInStockUnitId"]) + "\"" + "}, " + "\"FBILLINGCLOSE\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FBILLINGCLOSE"]) + "," + "\"FRemainInStockQty\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FRemainInStockQty"]) + "," + "\"FAPNotJoinQty\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FAPNotJoinQty"]) + "," + "\"FRemainInStockBaseQty\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FRemainInStockBaseQty"]) + "," + "\"FBASEUNITQTYOLD\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FBASEUNITQTYOLD"]) + "," + "\"FREMAININSTOCKBASEQTYOLD\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FREMAININSTOCKBASEQTYOLD"]) + "," + "\"FTaxPrice\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FTaxPrice"]) + "," + "\"FEntryTaxRate\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FEntryTaxRate"]) + ", " + "\"FDiscountRate\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FDiscountRate"]) + "," + "\"FCostPrice\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FCostPrice"]) + "," + "\"FBOMId\":{" + "\"FNumber\":\"" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FBOMId"]) + "\"" + "}," + "\"FSupplierLot\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FSupplierLot"]) + "," + "\"FExpiryDate\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FExpiryDate"]) + "," + "\"FAuxUnitQty\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FAuxUnitQty"]) + "," + "\"FBASEREPLAYQTY\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FBASEREPLAYQTY"]) + "," + "\"FREPLENISHQTY\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FREPLENISHQTY"]) + "," + "\"FKEAPAMTQTY\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FKEAPAMTQTY"]) + "," + "\"FSTOCKID\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FSTOCKID"]) + "," + "\"FStockStatusId\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FStockStatusId"]) + "," + "\"FREQTRACENO\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FREQTRACENO"]) + "," + "\"FChargeProjectID\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FChargeProjectID"]) + "," + "\"FCarryUnitId\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FCarryUnitId"]) + "," + "\"FCarryQty\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FCarryQty"]) + "," + "\"FCarryBaseQty\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FCarryBaseQty"]) + "," + "\"FPriceListEntry\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FPriceListEntry"]) + "," + "\"FRMMUSTQTY\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FRMMUSTQTY"]) + "," + "\"FRMREALQTY\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FRMREALQTY"]) + "," + "\"FIsStock\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FIsStock"]) + "," + "\"FBeforeDisPriceQty\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FBeforeDisPriceQty"]) + ", " + "\"FInStockEntry_Link\": [ {  \"FInStockEntry_Link_FRuleId\":\"" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FInStockEntry_Link_FRuleId"]) + "\" ,  \"FInStockEntry_Link_FRuleId\":\"" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FInStockEntry_Link_FRuleId"]) + "\" ,  \"FInStockEntry_Link_FSBillId\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FInStockEntry_Link_FSBillId"]) + " ,  \"FInStockEntry_Link_FSId\":" + ClsPub.isStrNull(DS.Tables[1].Rows[i]["FInStockEntry_Link_FSId"]) + "  } ] } " + " ";
                }
                // Closes, in order, the FPURMRBENTRY array, the Model object and the root object
                // that sHead opened; sHead, sEntry and sTail only form one JSON document when
                // joined in this order.
                string sTail = "  ]" + "  }" + "}";

                string sPush = sHead + sEntry + sTail;



                // Called before ClsPub.sCLOUDUrl, sCLOUDAcc, sCLOUDUseName and sCLOUDPsd are read
                // below. On failure, its message stored in ClsPub.sExeReturnInfo becomes sErrMsg.
                if (!ClsPub.GetCLOUDLoginInfo(ref ClsPub.sExeReturnInfo))
                {
                    sErrMsg = ClsPub.sExeReturnInfo;
                    return false;
                }


                // A new API client is created on each call against the configured URL, then logs
                // in with the configured account, user name and password.
                Kingdee.BOS.WebApi.Client.ApiClient client = new Kingdee.BOS.WebApi.Client.ApiClient(ClsPub.sCLOUDUrl);
                string acctID = ClsPub.sCLOUDAcc;

                if (client.Login(acctID, ClsPub.sCLOUDUseName, ClsPub.sCLOUDPsd, 2052))
                {
                    // Save is checked on its own first. If its reply text contains
                    // "IsSuccess":false, the method returns before Submit or Audit is attempted.
                    // The check is a plain substring test on the reply.
                    string result1 = client.Execute<string>("Kingdee.BOS.WebApi.ServicesStub.DynamicFormService.Save",
                        new object[] { "SUB_RETURNMTRL", sPush });//保存
                    if (result1.Contains("\"IsSuccess\":false"))
                    {
                        sErrMsg = "生成采购退料单失败！" + result1;
                        return false;
                    }
                    // Submit and Audit identify the saved bill by oMain.HBillNo inside a Numbers
                    // array with CreateOrgId 0, so the bill number must match the FBillNo sent in
                    // the save payload.
                    string sPara = "{\"CreateOrgId\":0,\"Numbers\":[\"" + oMain.HBillNo + "\"]}";

                    string result2 = client.Execute<string>("Kingdee.BOS.WebApi.ServicesStub.DynamicFormService.Submit",
                       new object[] { "SUB_RETURNMTRL", sPara });//提交

                    string sPara1 = "{\"CreateOrgId\":0,\"Numbers\":[\"" + oMain.HBillNo + "\"]}";
                    string result3 = client.Execute<string>("Kingdee.BOS.WebApi.ServicesStub.DynamicFormService.Audit",
                    new object[] { "SUB_RETURNMTRL", sPara1 });//审核

                    // Submit and Audit are not checked one by one, and Audit runs even when Submit
                    // has failed. The three replies are joined with commas and searched once, so a
                    // failure in any of them fails the sync and all three replies appear in the
                    // message.
                    string sResult = result1.ToString() + "," + result2.ToString() + "," + result3.ToString();

                    if (sResult.Contains("\"IsSuccess\":false"))
                    {
                        sErrMsg = "生成采购退料单失败！" + sResult;
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    // A Login call that returns false is reported here; exceptions thrown during
                    // login or the later calls go to the catch instead.
                    sErrMsg = "生成采购入退料失败！登录失败！";
                    return false;

                }
            }
            catch (Exception e)
            {

                // Any exception ends here with its message after the failure prefix. A bill
                // already saved by an earlier call in this method is left as it is in the ERP.
                sErrMsg = "生成采购入退料失败！" + e.Message;
                return false;
            }
        }
    }
}

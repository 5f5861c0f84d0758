/*
 * Manages the rows of the KF_PonderationBillMain_Temp scan table. A barcode scanned against a bill
 * is validated, turned into a row model and inserted; other methods query, stock-check and delete
 * those rows. Most public methods create fresh DAL controller or view objects on each call and
 * pass back their bool or DataSet result, usually turning exceptions into text appended to the ref
 * sErrMsg argument. The scan entry points (get_CheckTypeByBarCode and its _Out, _MulSource and
 * _All variants) load system parameters first. They then either hand the code straight to a
 * set_SavePonderationBillMain_Temp_BarCode* save method or classify it by its first three
 * characters as a warehouse, stock place, department or source-bill code. Most item-barcode save
 * paths end in set_SavePonderationBillMain_Temp_Select_Qty, which repeats the barcode lookup and
 * duplicate checks before inserting. The only state shared between calls is the static
 * ClsPub.sExeReturnInfo passed to RunProc.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DAL;
using Pub_Class;
using Model;

namespace BLL
{
    /// <summary>
    /// Declares no fields, so every call builds its own SQLHelper.ClsCN and DAL objects and nothing
    /// carries over between calls. Results travel back through a bool or DataSet return plus ref
    /// parameters: sErrMsg, adjusted quantities, resolved warehouse and stock place ids, and
    /// source-bill details.
    /// </summary>
    public class ClsKF_PonderationBillMain_Temp

    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="sValue"></param>
        /// <returns></returns>
        private static string SqlStr(string sValue)
        {
            // Doubles each single quote so the value can sit inside a quoted T-SQL string literal;
            // null becomes an empty string instead of throwing. Example: O'Neil becomes O''Neil,
            // giving 'O''Neil' in the SQL text. Only string values go through it; numeric ids are
            // appended with ToString() and no quotes.
            return sValue == null ? "" : sValue.Replace("'", "''");
        }

        #region 出箱入箱换箱

        #region  判断是否还能添加商品（箱发出库-换箱）

        /// <summary>
         /// 按源单内码删除临时表记录
         /// </summary>
         /// <param name="HInterID"></param>
         /// <param name="HSourceInterID"></param>
         /// <param name="HBillType"></param>
         /// <param name="sErrMsg"></param>
         /// <returns></returns>
        public bool set_DelPonderationBillMain_Temp_SourceInterID(long HInterID, long HSourceInterID, string sHBillType, ref string sErrMsg)
        {
            // The connection helper is created outside the try, so an exception from its
            // constructor reaches the caller instead of being turned into sErrMsg.
            SQLHelper.ClsCN cn = new SQLHelper.ClsCN();
            try
            {
                // Removes only rows that match all three keys: this bill's interior ID, the given
                // bill type and the source bill's interior ID. Rows of another bill type that
                // share the same HInterID are kept. Only the bill type is quoted through SqlStr;
                // both ids are numeric.
                string sSql = "Delete from KF_PonderationBillMain_Temp where HInterID=" + HInterID.ToString() + " and HBillType='" + SqlStr(sHBillType) + "' and HSourceInterID=" + HSourceInterID.ToString();
                // RunProc's feedback goes into the shared static ClsPub.sExeReturnInfo and is not
                // inspected here. The method therefore returns true whenever no exception escapes,
                // including when no row matched.
                cn.RunProc(sSql, ref ClsPub.sExeReturnInfo);
                return true;
            }
            catch (Exception ex)
            {
                // The failure text replaces sErrMsg rather than appending to it, so any earlier
                // message from the caller is lost.
                sErrMsg = "删除失败！" + ex.Message;
                return false;
            }
        }

        #endregion

        #region 添加箱发出库单-换箱据

        /// <summary>
        /// 添加箱发出库单临时表
        /// </summary>
        /// <param name="oMain"></param>
        /// <param name="sErrMsg"></param>
        /// <returns></returns>
        public bool set_SavePonderationBillMain_Temp_Qty(Model.ClsKF_PonderationBillMain_Temp oMain, double sQty, ref string sErrMsg)
        {
            // item1 writes the scan row and item2 reads the barcode master record. The model is
            // attached to item1 before any check, so every duplicate check and AddNew* call below
            // works on oMain.
            DAL.ClsKF_PonderationBillMain_Temp_Ctl item1 = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
            DAL.ClsGy_BarCodeBill_View item2 = new DAL.ClsGy_BarCodeBill_View();
            item1.oModel = oMain;
            // The barcode must exist in the barcode view; a failed lookup stops here with nothing
            // written.
            if (!item2.GetInfoByNumber_View(oMain.HBarCode))
            {
                sErrMsg = "无效条码";
                return false;
            }
            // The barcode type from the master record chooses one of three paths. Pallet codes
            // ("托盘条码") get a pallet-level duplicate check and are inserted with AddNew_More, and
            // the method returns inside this branch, so sQty is ignored for pallets.
            if (item2.omodel_View.HBarCodeType == "托盘条码")
            {
                // A false result from IsBarCode_Pack is reported to the user as a repeated scan
                // and nothing is inserted.
                if (!item1.IsBarCode_Pack(oMain.HBarCode, oMain.HInterID,oMain.HBillType))
                {
                    sErrMsg = "存在相同条码，请勿重复扫描！";
                    return false;
                }
                if (item1.AddNew_More(ref sErrMsg))
                {
                    return true;
                }
                return false;
            }
            else if (item2.omodel_View.HBarCodeType == "唯一条码" && !item1.IsBarCode(oMain.HBarCode, oMain.HInterID, oMain.HErpClsID, oMain.HBillType))
            {
                sErrMsg = "存在相同条码，请勿重复扫描！";
                return false;
            }
            // Non-pallet rows are written with the caller's sQty through AddNew_sQty. The result
            // of that call is returned as is, with any message it placed in sErrMsg.
            if (item1.AddNew_sQty(sQty, ref sErrMsg))
            {
                return true;
            }
            return false;
        }

        #endregion

        #region 根据条码单号查询商品信息-箱发出库单-换箱据

        /// <summary>
        /// 根据条码单号查询商品信息
        /// </summary>
        /// <param name="sBarCode"></param>
        /// <param name="HWHID"></param>
        /// <param name="HSPID"></param>
        /// <param name="sWhere"></param>
        /// <returns></returns>
        public DataSet Get_ICInventoryByBarCodeList(string sBarCode, long HWHID, long HSPID, string sWhere)
        {
            // Returns the view's DataSet unchanged. There is no try/catch, so database errors
            // reach the caller as exceptions.
            return new DAL.ClsKF_PonderationBillMain_Temp_View().Get_ICInventoryByBarCodeList(sBarCode, HWHID, HSPID, sWhere);
        }

        #endregion


        #region 换箱据上推箱发出库单-预出库-生产领料-其他出库-其他入库

        /// <summary>
        /// 换箱据上推箱发出库
        /// </summary>
        /// <param name="sHInterID"></param>
        /// <param name="sErrMsg"></param>
        /// <returns></returns>
        public bool set_UpDatePonderationBillMain_Temp_HRelationInterID(long sHInterID, string sHBillType, ref string sErrMsg)
        {
            DAL.ClsKF_PonderationBillMain_Temp_Ctl item = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
            // The result of UpDateByRelationInterID is returned directly. sErrMsg is never
            // written, so a false return comes with no message.
            if (item.UpDateByRelationInterID(sHInterID, sHBillType))
            {
                return true;
            }
            return false;
        }
        #endregion

        #endregion

        #region 换箱据换箱条码

        #region 添加换箱据
        /// <summary>
        /// 添加换箱据临时表
        /// </summary>
        /// <param name="oMain"></param>
        /// <param name="sErrMsg"></param>
        /// <returns></returns>
        public bool set_SavePonderationBillMain_Temp(Model.ClsKF_PonderationBillMain_Temp oMain, ref string sErrMsg)
        {
            // Follows the same decision flow as set_SavePonderationBillMain_Temp_Qty: barcode
            // lookup, pallet path, unique-code duplicate check. The difference is that non-pallet
            // rows are saved through AddNew, which takes no separate quantity argument.
            DAL.ClsKF_PonderationBillMain_Temp_Ctl item1 = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
            DAL.ClsGy_BarCodeBill_View item2 = new DAL.ClsGy_BarCodeBill_View();
            item1.oModel = oMain;
            if (!item2.GetInfoByNumber_View(oMain.HBarCode))
            {
                sErrMsg = "无效条码";
                return false;
            }
            // The pallet branch returns on its own, so the AddNew call at the end only runs for
            // non-pallet codes.
            if (item2.omodel_View.HBarCodeType == "托盘条码")
            {
                if (!item1.IsBarCode_Pack(oMain.HBarCode, oMain.HInterID,oMain.HBillType))
                {
                    sErrMsg = "存在相同条码，请勿重复扫描！";
                    return false;
                }
                if (item1.AddNew_More(ref sErrMsg))
                {
                    return true;
                }
                return false;
            }
            else if (item2.omodel_View.HBarCodeType == "唯一条码" && !item1.IsBarCode(oMain.HBarCode, oMain.HInterID, oMain.HErpClsID, oMain.HBillType))
            {
                sErrMsg = "存在相同条码，请勿重复扫描！";
                return false;
            }
            if (item1.AddNew(ref sErrMsg))
            {
                return true;
            }
            return false;
        }

        #endregion


        #region 出箱入箱换箱-换箱据

        public DataSet GetKf_PonderationBillMain_Temp_CheckStcok(long HInterID, string sBillType, string sWhere, ref string sErrMsg)
        {
            // Pass-through to the view's stock-check query. sErrMsg is accepted but never written,
            // and exceptions are not caught here.
            return new DAL.ClsKF_PonderationBillMain_Temp_View().GetInfoByID_View_CheckStcok(HInterID, sBillType, sWhere);
        }

        public bool set_SavePonderationBillMain_Temp_CheckStcok(long HInterID, string HBillNo, string sBillType, long HWHID, long HSPID, ref string sErrMsg)
        {
            DAL.ClsKF_PonderationBillMain_Temp_Ctl item = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
            // The result of AddNew_CheckStock is returned as is; any message comes from that call
            // through the same sErrMsg reference.
            if (item.AddNew_CheckStock(HInterID, HBillNo, sBillType, HWHID, HSPID, ref sErrMsg))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 换箱据下推换箱条码
        /// </summary>
        /// <param name="sHInterID"></param>
        /// <param name="syErrMsg"></param>
        /// <returns></returns>
        public bool set_SavePonderationBillMain_Temp_NoCode(long HInterID, long HWHID, long HSPID, long HSCWHID, long HOutSPID, string[] sSourceID, ref string sErrMsg)
        {
            //条码档案中是否存在自动生成的条码，公共参数中检查是否是免扫码模式
            Pub_Class.ClsXt_SystemParameter item = new Pub_Class.ClsXt_SystemParameter();
            // System parameters are loaded before anything else. A load failure keeps the loader's
            // text and adds a prefix, and no rows are touched.
            if (!item.ShowBill(ref sErrMsg))
            {
                sErrMsg = "获取系统参数失败！ " + sErrMsg;
                return false;
            }
            // The batch path only runs when Kf_MateOutBill_AutoBarCode is "Y", compared
            // case-insensitively through ToUpper. Any other value ends in the else branch with a
            // refusal and no database change.
            if (item.omodel.Kf_MateOutBill_AutoBarCode.ToUpper()=="Y")
            {
                SQLHelper.ClsCN cn = new SQLHelper.ClsCN();
                bool bFlag = false;
                try
                {
                    // Every row of this bill with HQtyMust = 0 is deleted first, regardless of
                    // bill type. Nothing in this method restores them if a later entry fails or no
                    // entry is selected.
                    cn.RunProc("Delete from KF_PonderationBillMain_Temp where HQtyMust=0 and HInterID=" + HInterID.ToString(), ref ClsPub.sExeReturnInfo);

                    // Each array entry is expected in the form "sourceInterID,sourceEntryID";
                    // empty strings are skipped. bFlag records that at least one entry was
                    // processed. Example: "1050,3" calls the procedure with SourceInterID 1050 and
                    // SourceEntryID 3.
                    for (int i = 0; i < sSourceID.Length; i++)
                    {
                        if (sSourceID[i] != "")
                        {
                            bFlag = true;
                            string[] arr = sSourceID[i].Split(Convert.ToChar(","));
                            long SourceInterID = ClsPub.isLong(arr[0]);
                            long SourceEntryID = ClsPub.isLong(arr[1]);
                            //传人源单内码，根据源单内码自动生成条码
                            DataSet ds = cn.RunProcReturn("exec h_p_WMS_AutoPonderationBill  " + HInterID.ToString() + "," + HWHID.ToString() + "," + HSPID.ToString() + "," + SourceInterID.ToString() + "," + SourceEntryID.ToString(), "h_p_WMS_AutoPonderationBill");
                            if (ds == null || ds.Tables[0].Rows.Count == 0)
                            {
                                sErrMsg = "自动批量生成物料条码出入库记录，未知错误！";
                                return false;
                            }
                            else
                            {
                                // Status 1 and status 2 each stop the whole loop with their own
                                // message. Entries processed before the failing one stay written,
                                // because each procedure call stands alone.
                                if (ClsPub.isLong(ds.Tables[0].Rows[0][0]) == 1)
                                {
                                    sErrMsg = "仓库没有选择，请先选择仓库！";
                                    return false;
                                }
                                else if (ClsPub.isLong(ds.Tables[0].Rows[0][0]) == 2)
                                {
                                    sErrMsg = "条码档案中不存在自动生成的条码，批量生成物料条码出入库记录失败！";
                                    return false;
                                }
                                else
                                {
                                    // Any other status counts as success. sErrMsg is overwritten
                                    // with the success text on every such entry, so after a full
                                    // run it holds that text alongside the true return.
                                    sErrMsg = "生成物料条码出入库记录成功";
                                }
                            }
                        }
                    }
                    // If every entry was empty, or the array had no entries, the call fails here.
                    // By then the HQtyMust = 0 delete has already run.
                    if (bFlag == false)
                    {
                        sErrMsg = "没有选择任何一行物料，无须批量生成物料条码出入库记录！";
                        return false;
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    sErrMsg = "自动批量生成物料条码失败！" + ex.Message;
                    return false;
                }
            }
            else
            {
                // Reached when the parameter is not "Y"; nothing has been deleted or generated on
                // this path.
                sErrMsg = "唯一条码不支持免扫码功能，批量生成失败，请扫码出库！";
                return false;
            }
        }

        /// <summary>
        /// 换箱据下推换箱条码-添加源单关联临时表
        /// </summary>
        /// <param name="oMain"></param>
        /// <param name="sErrMsg"></param>
        /// <returns></returns>
        public bool set_SavePonderationBillMain_Temp_Source_MateOut(long sNewInterID, string sNewBillNo, string sNewBillType, string sSourceBillNo, string sSourceBillType, string sRedBlueflag, string sMaker, double sPPQty, long sPlanMode, ref string sErrMsg)
        {
            DAL.ClsKF_PonderationBillMain_Temp_Ctl item = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
            // The result of AddNew_Source_MateOut is returned directly; messages come only from
            // that call.
            if (item.AddNew_Source_MateOut(sNewInterID, sNewBillNo, sNewBillType, sSourceBillNo, sSourceBillType, sRedBlueflag, sMaker, sPPQty, sPlanMode, ref sErrMsg))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取换箱据临时表
        /// </summary>
        /// <param name="sHInterID"></param>
        /// <param name="sErrMsg"></param>
        /// <returns></returns>
        public DataSet GetKf_PonderationBillMain_TempList(string sHBillType, string sWhere)
        {
            // This overload has no sErrMsg and no try/catch, so database errors propagate. The
            // overload of the same name in the query region wraps the same call and returns null
            // instead.
            DAL.ClsKF_PonderationBillMain_Temp_View item = new DAL.ClsKF_PonderationBillMain_Temp_View();
            return item.GetKf_PonderationBillMain_TempList(sHBillType, sWhere);
        }
        /// <summary>
        /// 获取换箱据临时表-满箱
        /// </summary>
        /// <param name="sHInterID"></param>
        /// <param name="sErrMsg"></param>
        /// <returns></returns>
        public DataSet GetKf_PonderationBillMain_TempList_ChangeBox(string sHBillType, string sWhere)
        {
            
            // Same relationship as the list query above: this form lets exceptions escape, while
            // the ref-sErrMsg overload in the query region catches them and returns null.
            return new DAL.ClsKF_PonderationBillMain_Temp_View().GetKf_PonderationBillMain_TempList_ChangeBox(sHBillType, sWhere);
        }

        public bool DeleteBillList(long sHInterID, ref string sErrMsg)
        {
            try
            {
                // A clean result overwrites sErrMsg with a success or failure text. The catch
                // appends "," plus the exception message, so on an exception any earlier text in
                // sErrMsg is kept in front.
                if (new DAL.ClsKF_PonderationBillMain_Temp_Ctl().DeleteBillList(sHInterID))
                {
                    sErrMsg = "删除成功！";
                    return true;
                }
                else
                {
                    sErrMsg ="删除失败！";
                    return false;
                }
            }
            catch (Exception ex)
            {
                sErrMsg +=","+ ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Overload without sErrMsg: it returns the view's stock check as is and lets exceptions
        /// escape. sRelQty receives whatever quantity CheckQtyByBarCode writes back.
        /// </summary>
        public bool Get_CheckQtyByBarCode(string sBarcode,
            long HWHID,
            long HSPID,
            long HAuxPropID,
            string sBatchNo,
            string HMTONo, double sQty, ref double sRelQty)
        {
            DAL.ClsKF_PonderationBillMain_Temp_View item = new DAL.ClsKF_PonderationBillMain_Temp_View();
            if (item.CheckQtyByBarCode(sBarcode,
               HWHID,
               HSPID,
               HAuxPropID,
               sBatchNo,
               HMTONo, sQty, ref sRelQty))
            {
                return true;
            }
            return false;
        }

        public bool Get_CheckQtyByBarCode_GetWhAndSP(long InterID,
             string sBillType, string sBarcode,ref  long HWHID,ref  long HSPID,double sQty, ref double sRelQty)
        {
            DAL.ClsKF_PonderationBillMain_Temp_View item = new DAL.ClsKF_PonderationBillMain_Temp_View();
            // HWHID and HSPID are passed by ref, so any warehouse or stock place the view writes
            // comes back to the caller together with sRelQty. The scan methods below call this
            // same view overload with their own working variables.
            if (item.CheckQtyByBarCode(InterID, sBillType, sBarcode, ref  HWHID, ref  HSPID, sQty, ref  sRelQty))
            {
                return true;
            }
            return false;
        }

        public bool Get_CheckQtyByBarCodeBill(long InterID,
             string sBillType, string sBatchNo,
             string sBarCode, ref double sRelQty)
        {
            DAL.ClsKF_PonderationBillMain_Temp_View item = new DAL.ClsKF_PonderationBillMain_Temp_View();
            // Plain relay to CheckQtyByBarCodeBill; no exception handling, and a false return
            // carries no message.
            if (item.CheckQtyByBarCodeBill(InterID, sBillType, sBatchNo, sBarCode, ref sRelQty))
            {
                return true;
            }
            return false;
        }

        public bool Get_IsBarCodeQty(string sBarcode, string sBillType, Boolean sRedBlueFlag,ref double sQty, ref string sErrMsg)
        {
            DAL.ClsKF_PonderationBillMain_Temp_Ctl item = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
            // sQty goes in and comes back by ref. The scan-save methods below call this same
            // IsBarCode overload to confirm a scan and adjust its quantity before the row is
            // built.
            if (item.IsBarCode(sBarcode, sBillType, sRedBlueFlag,ref sQty, ref sErrMsg))
            {
                return true;
            }
            return false;
        }

        public DataSet GetICInventoryByBarCode_View(string sWhere, ref string sErr)
        {
            DAL.ClsKF_PonderationBillMain_Temp_View item = new DAL.ClsKF_PonderationBillMain_Temp_View();
            // sErr is never written. sWhere is passed to the view as given, so the caller supplies
            // the complete filter text.
            return item.GetICInventoryByBarCode_View(sWhere);
        }

        public DataSet GetMaterByBarCode_View(string sWhere, ref string sErr)
        {
            DAL.ClsKF_PonderationBillMain_Temp_View item = new DAL.ClsKF_PonderationBillMain_Temp_View();
            // Same shape as the inventory query above: raw filter in, view DataSet out, no
            // exception handling.
            return item.GetMaterByBarCode_View(sWhere);
        }

        public DataSet GetICInventoryByBarCodeSP_View(string sWhere, ref string sErr)
        {
            DAL.ClsKF_PonderationBillMain_Temp_View item = new DAL.ClsKF_PonderationBillMain_Temp_View();
            // Stock-place variant of the barcode inventory query; the filter is passed through
            // unchanged.
            return item.GetICInventoryByBarCodeSP_View(sWhere);
        }

        public DataSet GetMaterByBarCodeSP_View(string sWhere, ref string sErr)
        {
            DAL.ClsKF_PonderationBillMain_Temp_View item = new DAL.ClsKF_PonderationBillMain_Temp_View();
            // Stock-place variant of the material query; the filter is passed through unchanged
            // and exceptions propagate.
            return item.GetMaterByBarCodeSP_View(sWhere);
        }

        #endregion

        #region 临时表-箱发出库单-销售出库/调拨申请单-生产领料/简单领料单-换箱据、换箱条码

        public bool set_SavePonderationBillMain_Temp_Source(Model.ClsKF_PonderationBillMain_Temp oMain, ref string sErrMsg)
        {
            try
            {
                DAL.ClsKF_PonderationBillMain_Temp_Ctl item = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
                // The caller's model is attached to the controller, then saved with the
                // AddNew_Source overload that takes only sErrMsg. No barcode lookup or duplicate
                // check happens on this path.
                item.oModel = oMain;
                if (item.AddNew_Source(ref sErrMsg))
                {
                    return true;
                }
                return false;
            }
            catch(Exception ex)
            {
                // Exceptions are appended after a comma, so text already set by AddNew_Source or
                // the caller is kept in front of the exception message.
                sErrMsg += "," + ex.Message; 
                return false;
            }
        }

        /// <summary>
        /// 快速添加临时表-箱发出库单-销售出库/调拨申请单-生产领料/简单领料单-换箱据、换箱条码
        /// </summary>
        /// <param name="sErrMsg"></param>
        /// <returns></returns>
        public bool set_SavePonderationBillMain_Temp_Source_Fast(long sNewInterID, string sNewBillNo, string sNewBillType, string sSourceBillNo, string sSourceBillType, string sRedBlueflag, ref string sErrMsg)
        {
            try
            {
                DAL.ClsKF_PonderationBillMain_Temp_Ctl item = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
                // Uses the AddNew_Source overload that takes the new bill's and source bill's
                // identifiers. The scan methods call this same overload to register a source bill
                // header once it has been found.
                if (item.AddNew_Source(sNewInterID, sNewBillNo, sNewBillType, sSourceBillNo, sSourceBillType, sRedBlueflag, ref sErrMsg))
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                sErrMsg += "," + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 快速添加临时表-箱入箱出单-销售出库/调拨申请单-生产领料/简单领料单-换箱据、换箱条码
        /// </summary>
        /// <param name="sErrMsg"></param>
        /// <returns></returns>
        public bool set_SavePonderationBillMain_Temp_Source_Fast_ChangeBox(long sNewInterID, string sNewBillNo, string sNewBillType, string sSourceBillNo, string sSourceBillType, string sRedBlueflag,
            long sInterID, string sBillNo, string sMaker, ref string sErrMsg)
        {
            try
            {
                DAL.ClsKF_PonderationBillMain_Temp_Ctl item = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
                // Adds the second bill's interior ID, number and maker to the source-registration
                // call; the outcome is returned unchanged.
                if (item.AddNew_Source_ChangeBox(sNewInterID, sNewBillNo, sNewBillType, sSourceBillNo, sSourceBillType, sRedBlueflag,
                     sInterID, sBillNo, sMaker, ref sErrMsg))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                sErrMsg += "," + ex.Message;
                return false;
            }
        }
        #endregion

        #region 判断某个物料是否存在箱发出库临时据中

        public bool set_ClearPonderationBillMain_Temp_ChangGui(long HInterID, long HMaterID, long HAuxPropID, string HMTONo,
            long HWhID, long HSPID, long HSCWhID, long HSCSPID, string HBatchNo, long HSourceInterID, long HSourceEntryID,
            string sBarCode, string sBillType, double sQty, ref string sErrMsg)
        {
            try
            {
                DAL.ClsKF_PonderationBillMain_Temp_Ctl item = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
                // The target row is identified by bill, material, aux property, MTO number, both
                // warehouse/stock-place pairs, batch and source line, and sQty is passed along.
                // Failures surface only through the DAL's message or an appended exception.
                if (item.AddNew_Clear_ChangGui(HInterID, HMaterID, HAuxPropID, HMTONo, HWhID, HSPID, HSCWhID, HSCSPID, HBatchNo, HSourceInterID, HSourceEntryID, sBarCode, sBillType, sQty, ref sErrMsg))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                sErrMsg += "," + ex.Message;
                return false;
            }
        }

        public bool set_SavePonderationBillMain_Temp_ChangGui(long HInterID, long HMaterID, long HAuxPropID, string HMTONo,
            long HWhID, long HSPID, long HSCWhID, long HSCSPID, string HBatchNo, long HSourceInterID, long HSourceEntryID,
            string sBarCode, string sBillType, double sQty, ref string sErrMsg)
        {
            try
            {
                DAL.ClsKF_PonderationBillMain_Temp_Ctl item = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
                // Takes the same key set as the clear method above but calls AddNew_More_ChangGui;
                // the outcome is returned unchanged.
                if (item.AddNew_More_ChangGui(HInterID, HMaterID, HAuxPropID, HMTONo, HWhID, HSPID, HSCWhID, HSCSPID, HBatchNo, HSourceInterID, HSourceEntryID, sBarCode, sBillType, sQty, ref sErrMsg))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                sErrMsg += "," + ex.Message;
                return false;
            }
        }
        #endregion

        #region 删除

        public bool set_DelPonderationBillMain_Temp_BarCode(long HInterID, string sBarCode, string sHBillType, ref string sErrMsg)
        {
            try
            {
                // Success and failure texts overwrite sErrMsg; only the catch appends to it.
                if (new DAL.ClsKF_PonderationBillMain_Temp_Ctl().DeleteByBarCode(HInterID, sBarCode, sHBillType))
                {
                    sErrMsg = "删除成功！";
                    return true;
                }
                else
                {
                    sErrMsg = "删除失败！";
                    return false;
                }
            }
            catch (Exception ex)
            {
                sErrMsg += "," + ex.Message;
                return false;
            }
        }

        public bool set_DelPonderationBillMain_Temp_InterIDAndSource(long HInterID, long HMaterID, long HAuxPropID, string HMTONo, long HSourceInterID, long HSourceEntryID, string sHBillType, ref string sErrMsg)
        {
            try
            {
                // Deletion is scoped by bill, material, aux property, MTO number, source line and
                // bill type, so other rows of the same bill stay.
                if (new DAL.ClsKF_PonderationBillMain_Temp_Ctl().DeleteByInterIDAndSource(HInterID, HMaterID, HAuxPropID, HMTONo, HSourceInterID, HSourceEntryID, sHBillType))
                {
                    sErrMsg = "删除成功！";
                    return true;
                }
                else
                {
                    sErrMsg = "删除失败！";
                    return false;
                }
            }
            catch (Exception ex)
            {
                sErrMsg += "," + ex.Message;
                return false;
            }
        }


        #endregion


        #region  查询

        public DataSet GetKf_PonderationBillMain_Temp(long HInterID, string sBillType, string sWhere, ref string sErrMsg)
        {
            try
            {
                // Each query in this region returns null after appending the exception text, so
                // callers must test for null before reading Tables.
                return new DAL.ClsKF_PonderationBillMain_Temp_View().GetInfoByID_View(HInterID, sBillType, sWhere);
            }
            catch (Exception ex)
            {
                sErrMsg += "," + ex.Message;
                return null;
            }
        }

        /// <summary>
        /// 获取PonderationBillMain_TempDetail_View在序列化列表
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public DataSet GetKf_PonderationBillMainDetails_Temp(long HInterID, string sBillType, string sWhere, ref string sErrMsg)
        {
            try
            {
                // Same null-on-exception contract as the summary query above; sErrMsg grows with
                // each failure because text is appended.
                return new DAL.ClsKF_PonderationBillMain_Temp_View().GetInfoByIDDetails_View(HInterID, sBillType, sWhere);
            }
            catch (Exception ex)
            {
                sErrMsg += "," + ex.Message;
                return null;
            }
        }

        public DataSet GetKf_PonderationBillMain_Temp_Sum(long HInterID, string sBillType, string sWhere, ref string sErrMsg)
        {
            try
            {
                // Sum view of the same rows; it returns null on exception, with the message
                // appended to sErrMsg.
                return new DAL.ClsKF_PonderationBillMain_Temp_View().GetInfoByID_View_Sum(HInterID, sBillType, sWhere);
            }
            catch (Exception ex)
            {
                sErrMsg += "," + ex.Message;
                return null;
            }
        }

        public DataSet Get_ICInventoryByMaterID(long HMaterID, long HWhID, string sWhere, ref string sErrMsg)
        {
            try
            {
                // Inventory for one material in one warehouse, with sWhere added by the view; on
                // exception it returns null.
                return new DAL.ClsKF_PonderationBillMain_Temp_View().Get_ICInventoryByMaterID(HMaterID, HWhID, sWhere);
            }
            catch (Exception ex)
            {
                sErrMsg += "," + ex.Message;
                return null;
            }
        }

        public DataSet GetBarCode_Temp(long HInterID,
        long HMaterID,
       long HAuxPropID,
       string HMTONo,
       long HWhID,
       long HSPID,
       long HSCWhID,
       long HSCSPID,
       string HBatchNo,
       long HSourceInterID,
       long HSourceEntryID,
      string sBillType, string sWhere, ref string sErrMsg)
        {
            try
            {
                // The view takes sBillType second, right after HInterID, while this method takes
                // it near the end. Keep that mapping when the parameter lists change.
                DataSet MyDs = new DAL.ClsKF_PonderationBillMain_Temp_View().GetBarCodeByID_View(HInterID, sBillType, HMaterID, HAuxPropID, HMTONo, HWhID, HSPID, HSCWhID, HSCSPID, HBatchNo, HSourceInterID, HSourceEntryID, sWhere);
                return MyDs;
            }
            catch (Exception ex)
            {
                sErrMsg += "," + ex.Message;
                return null;
            }
        }

        public DataSet GetKf_PonderationBillMain_TempList(string sHBillType, string sWhere, ref string sErrMsg)
        {
            try
            {
                DAL.ClsKF_PonderationBillMain_Temp_View item = new DAL.ClsKF_PonderationBillMain_Temp_View();
                // Distinguished from the two-argument overload only by the ref sErrMsg; this form
                // catches exceptions and returns null.
                return item.GetKf_PonderationBillMain_TempList(sHBillType, sWhere);
            }
            catch (Exception ex)
            {
                sErrMsg += "," + ex.Message;
                return null;
            }
        }

        public DataSet GetKf_PonderationBillMain_TempList_ChangeBox(string sHBillType, string sWhere, ref string sErrMsg)
        {
            try
            {
                // Catching counterpart of the change-box list query above; on exception it returns
                // null with the message appended.
                return new DAL.ClsKF_PonderationBillMain_Temp_View().GetKf_PonderationBillMain_TempList_ChangeBox(sHBillType, sWhere);
            }
            catch (Exception ex)
            {
                sErrMsg += "," + ex.Message;
                return null;
            }
        }
        public bool Get_CheckQtyByBarCode(string sBarcode,
           long HWHID,
           long HSPID,
           long HAuxPropID,
           string sBatchNo,
           string HMTONo, double sQty, ref double sRelQty, ref string sErrMsg)
        {
            try
            {
                DAL.ClsKF_PonderationBillMain_Temp_View item = new DAL.ClsKF_PonderationBillMain_Temp_View();
                // Catching overload: an exception also yields false, the same as a failed check,
                // so only the text appended to sErrMsg tells the two apart.
                if (item.CheckQtyByBarCode(sBarcode,
                   HWHID,
                   HSPID,
                   HAuxPropID,
                   sBatchNo,
                   HMTONo, sQty, ref sRelQty))
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                sErrMsg += "," + ex.Message;
                return false;
            }
        }

        public bool Get_CheckQtyByBarCodeBill(long InterID,
             string sBillType, string sBatchNo,
             string sBarCode, ref double sRelQty, ref string sErrMsg)
        {
            try
            {
                DAL.ClsKF_PonderationBillMain_Temp_View item = new DAL.ClsKF_PonderationBillMain_Temp_View();
                // Same pattern: a false return means either a failed check or an exception, and
                // only an exception adds text to sErrMsg.
                if (item.CheckQtyByBarCodeBill(InterID, sBillType, sBatchNo, sBarCode, ref sRelQty))
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                sErrMsg += "," + ex.Message;
                return false;
            }
        }
        #endregion


        #region 扫码库存超过条码数量自动获取条码数量

        public bool set_SavePonderationBillMain_Temp_BarCode(string sBarCode, long HBillID, string HBillType, string HBillNo,
            string HMaker, long HWhID, long HSPID, double HQty, bool HRedBlueFlag, bool SourceFlag, string HSourceBillNo, 
            string HSourceBillType, long HOWNERID, 
            ref string sHSourceBillNo, ref string sHSourceBillType, ref long sHSupID, ref string sHSupName, ref long sHDeptID, ref string sHDeptName,ref string sErrMsg)
        {
            // The whole scan runs inside one try. Any exception, such as a column missing from a
            // procedure's result row, becomes a false return with the message appended to sErrMsg.
            try
            {
                SQLHelper.ClsCN cn = new SQLHelper.ClsCN();
                DAL.ClsKF_PonderationBillMain_Temp_Ctl item1 = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
                Model.ClsKF_PonderationBillMain_Temp kMain = new Model.ClsKF_PonderationBillMain_Temp();
                // sQty is the quantity finally written as HQty. It stays 0 for pallet codes,
                // because they skip the quantity block below.
                double sQty = 0;
                string sRedBlueFlag = "蓝字";

                // The text form of the flag feeds AddNew_Source: true gives "红字" and false gives
                // "蓝字".
                if (HRedBlueFlag)
                { sRedBlueFlag = "红字"; }
                else
                { sRedBlueFlag = "蓝字"; }

                #region 扫码解析
                if (sBarCode.CompareTo("#")>0)
                {
                    sBarCode = sBarCode.Split(Convert.ToChar("#"))[0];    //新码以#分隔，取第一段为条码
                }
                #endregion
                #region 源单扫码
                // The source-bill lookup only runs when the caller reports no existing source rows
                // (SourceFlag false).
                if (SourceFlag == false)   //主界面添加行后无需再扫描源单条码
                {
                    if (HBillType == "1201" || HBillType == "1202" || HBillType == "1210")//采购入库,生产入库,委外入库
                    {
                        // The procedure receives the bill interior ID, bill type and barcode.
                        // Column 0 of row 0 is a status: 0 returns source, supplier and department
                        // details, and anything else carries the reason in HRemark.
                        DataSet sDs = cn.RunProcReturn("exec h_p_WMS_BarCode_SourceBillType "
                                + HBillID.ToString() + ",'" + SqlStr(HBillType) + "','" + SqlStr(sBarCode) + "'", "h_p_WMS_BarCode_SourceBillType");
                        if (sDs == null || sDs.Tables[0].Rows.Count == 0)
                        {
                            sErrMsg = "扫描物料条码后判断条码源单信息，未知错误！";
                            return false;
                        }
                        else
                        {
                            if (ClsPub.isLong(sDs.Tables[0].Rows[0][0]) == 0)
                            {
                                sHSourceBillType = ClsPub.isStrNull(sDs.Tables[0].Rows[0]["HSourceBillType"]);
                                sHSourceBillNo = ClsPub.isStrNull(sDs.Tables[0].Rows[0]["HSourceBillNo"]);
                                sHSupID = ClsPub.isLong(sDs.Tables[0].Rows[0]["HSupID"]);
                                sHSupName = ClsPub.isStrNull(sDs.Tables[0].Rows[0]["HSupName"]);
                                sHDeptID = ClsPub.isLong(sDs.Tables[0].Rows[0]["HDeptID"]);
                                sHDeptName = ClsPub.isStrNull(sDs.Tables[0].Rows[0]["HDeptName"]);

                                // The local HSourceBillType is overwritten as well as the ref
                                // output, so the saved row carries the source type found for this
                                // barcode instead of the caller's value.
                                HSourceBillType = ClsPub.isStrNull(sDs.Tables[0].Rows[0]["HSourceBillType"]);
                                // An empty source bill number means the barcode has no source. The
                                // outputs are still filled, but nothing is registered with
                                // AddNew_Source.
                                if (sHSourceBillNo != "")
                                {
                                    if (!item1.AddNew_Source(HBillID, HBillNo, HBillType, sHSourceBillNo, sHSourceBillType, sRedBlueFlag, ref sErrMsg))
                                    {
                                        sErrMsg = "扫描物料条码后保存源单信息失败！" + sErrMsg;
                                        return false;
                                    }
                                }

                            }
                            else
                            {
                                sErrMsg = ClsPub.isStrNull(sDs.Tables[0].Rows[0]["HRemark"]);
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // Other bill types make no lookup. Type "1205" is refused outright when no
                        // source has been scanned, and every other type has its source type forced
                        // to "-1" for the saved row.
                        if (HBillType == "1205")
                        {
                            sErrMsg = "不允许无源单出库，请先扫描源单！";
                            return false;
                        }
                        else
                        {
                            HSourceBillType = "-1";
                        }
                    }
                }

                #endregion

                DAL.ClsGy_BarCodeBill_View sView_Bar = new DAL.ClsGy_BarCodeBill_View();
                #region 解析条码
                // The barcode must exist in the master view; its omodel_View is then filled with
                // source fields and later copied into kMain.
                if (sView_Bar.GetInfoByNumber_View(sBarCode))
                {
                    // This lookup runs even when SourceFlag is true. It matches the barcode to a
                    // source line of this bill and returns the source bill number, entry id,
                    // interior ID and HQtyMust, which become the row's source link and
                    // must-quantity.
                    DataSet sDs = cn.RunProcReturn("exec h_p_WMS_GetBarCodeSourceInterID "
                                + HBillID.ToString() + ",'" + SqlStr(sBarCode) + "' ", "h_p_WMS_GetBarCodeSourceInterID");
                    if (sDs == null || sDs.Tables[0].Rows.Count == 0)
                    {
                        sErrMsg = "扫描物料条码后有源单自动获取一行源单信息，未知错误！";
                        return false;
                    }
                    else
                    {
                        sView_Bar.omodel_View.HSourceBillNo = ClsPub.isStrNull(sDs.Tables[0].Rows[0]["HSourceBillNo"]);
                        sView_Bar.omodel_View.HSourceEntryID = ClsPub.isLong(sDs.Tables[0].Rows[0]["HSourceEntryID"]);
                        sView_Bar.omodel_View.HSourceInterID = ClsPub.isLong(sDs.Tables[0].Rows[0]["HSourceInterID"]);
                        sView_Bar.omodel_View.HinitQty = ClsPub.isDoule(sDs.Tables[0].Rows[0]["HQtyMust"]);

                        // A non-zero status only fails when the caller passed a source bill number
                        // and already has rows (SourceFlag true). Otherwise the returned fields
                        // are used as they are, even with a non-zero status.
                        if (ClsPub.isLong(sDs.Tables[0].Rows[0][0]) != 0)
                        {
                            if (HSourceBillNo != "")
                            {
                                if (SourceFlag)
                                {
                                    sErrMsg = "该物料并不存在于此明细信息中，请确认物料无误后重新扫描！";
                                    return false;
                                }
                            }
                        }
                    }
                }
                else
                {
                    sErrMsg = "无效条码";
                    return false;
                }
                #endregion

                #region 判断库存是否超过扫描条码
                // Pallet codes skip every quantity, warehouse and stock check in this block, so
                // their row is built with sQty 0 and the caller's warehouse ids.
                if (sView_Bar.omodel_View.HBarCodeType != "托盘条码")
                {
                    // A unique code asked for more than it carries is capped at its own quantity,
                    // any other positive entry is used as typed, and zero or negative input falls
                    // back to the barcode quantity. Example with a barcode quantity of 10: HQty 12
                    // gives 10, HQty 8 gives 8, HQty 0 gives 10.
                    if (sView_Bar.omodel_View.HBarCodeType == "唯一条码" && HQty > 0 && sView_Bar.omodel_View.HQty < HQty)
                    { sQty = sView_Bar.omodel_View.HQty; }//如果是唯一条码扫描显示应该读取条码数量
                    else if (HQty > 0)
                    { sQty = HQty; }    //否则读取用户输入的数量
                    else
                    { sQty = sView_Bar.omodel_View.HQty; }//如果没有输入数量重读条码数量

                    // Bill types in this list go through the warehouse and stock checks. All other
                    // types resolve warehouse and stock place through h_p_WMS_GetBillWHID and then
                    // run IsBarCode.
                    if (HBillType == "1204" || HBillType == "1205" || HBillType == "1206" || HBillType == "1211" || HBillType == "1239" || HBillType == "1245" || HBillType == "1248" || HBillType == "1246")
                    {
                        if (sView_Bar.omodel_View.HBarCodeType != "唯一条码")
                        {
                            // Non-unique codes need a chosen warehouse; 0 means none was picked.
                            if (HWhID == 0)
                            {
                                sErrMsg = "仓库没有选择！";
                                return false;
                            }
                            else
                            {
                                // One query per scan reads the warehouse's HSPFlag. No row means
                                // the id matches no warehouse.
                                DataSet HSPFlag = cn.RunProcReturn(" select HSPFlag from Gy_Warehouse where HItemID= " + HWhID.ToString(), "Gy_Warehouse");
                                if (HSPFlag == null || HSPFlag.Tables[0].Rows.Count == 0)
                                {
                                    sErrMsg = "仓库内码错误！";
                                    return false;
                                }
                                else if (HSPID == 0 && ClsPub.isBool(HSPFlag.Tables[0].Rows[0]["HSPFlag"]))
                                {
                                    sErrMsg = "仓位没有选择！";
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            DAL.ClsKF_PonderationBillMain_Temp_View item = new DAL.ClsKF_PonderationBillMain_Temp_View();
                            // Unique codes are checked against stock instead. sQty is passed both
                            // as the requested amount and as the ref result, so on a shortage it
                            // becomes whatever the view writes back. The view may also change
                            // HWhID and HSPID through ref.
                            if (!item.CheckQtyByBarCode(HBillID, HBillType, sBarCode, ref HWhID, ref HSPID, sQty, ref sQty))     //库存不足取当前库存
                            {
                                // A shortage with a returned quantity of 0 ends the scan. Any
                                // smaller positive quantity is kept, and the scan continues with a
                                // shortage notice in sErrMsg.
                                if (sQty == 0)
                                {
                                    sErrMsg = "无库存！";
                                    return false;
                                }
                                sErrMsg = "库存不足，已获取实际库存数量！";
                            }
                        }
                    }
                    else
                    {
                        #region 获取仓库，仓位
                        DataSet sDs1;

                        // The procedure receives the bill, bill type, barcode and the caller's
                        // current warehouse and stock place. On status 0 its HWHID and HSPID
                        // replace the inputs for the saved row; any other status returns HRemark
                        // as the error.
                        sDs1 = cn.RunProcReturn("exec h_p_WMS_GetBillWHID "
                                   + HBillID.ToString() + ",'" + SqlStr(HBillType) + "','" + SqlStr(sBarCode) + "'," + HWhID.ToString() + "," + HSPID.ToString(), "h_p_WMS_GetBillWHID");
                        if (sDs1 == null || sDs1.Tables[0].Rows.Count == 0)
                        {
                            sErrMsg = "判断并获取仓库仓位信息，未知错误！";
                            return false;
                        }
                        else
                        {
                            if (ClsPub.isLong(sDs1.Tables[0].Rows[0][0]) == 0)
                            {
                                HWhID = ClsPub.isLong(sDs1.Tables[0].Rows[0]["HWHID"]);
                                HSPID = ClsPub.isLong(sDs1.Tables[0].Rows[0]["HSPID"]);
                            }
                            else { sErrMsg = ClsPub.isStrNull(sDs1.Tables[0].Rows[0]["HRemark"]); return false; }
                        }
                        #endregion

                        // IsBarCode may change sQty through ref before the row is built. A false
                        // result ends the scan with whatever message IsBarCode wrote.
                        if (!item1.IsBarCode(sBarCode, HBillType, HRedBlueFlag,ref sQty, ref sErrMsg))
                        {
                            sErrMsg = sErrMsg;
                            return false;
                        }
                    }
                }
                #endregion
                #region 赋值
                // The row combines the caller's bill data with the barcode master. Material, aux
                // property, ERP class, batch, MTO number and the source link come from the
                // barcode; warehouse and stock place come from the resolution above.
                kMain.HInterID = HBillID;
                kMain.HBillNo = HBillNo;
                kMain.HBillType = HBillType;
                kMain.HMaker = HMaker;
                kMain.HMaterID = sView_Bar.omodel_View.HMaterID;
                kMain.HAuxPropID = sView_Bar.omodel_View.HAuxPropID;
                kMain.HErpClsID = sView_Bar.omodel_View.HErpClsID;
                kMain.HQty = sQty; //实扫数量
                // HQtyMust comes from the HQtyMust column returned by
                // h_p_WMS_GetBarCodeSourceInterID, stored earlier in HinitQty.
                kMain.HQtyMust = sView_Bar.omodel_View.HinitQty;   //应扫数量
                kMain.HBarCode = sView_Bar.omodel_View.HBarCode;
                kMain.HBatchNo = sView_Bar.omodel_View.HBatchNo;
                kMain.HMTONo = sView_Bar.omodel_View.HMTONo;
                kMain.HWhID = HWhID;
                kMain.HStockPlaceID = HSPID;
                kMain.HSourceInterID = sView_Bar.omodel_View.HSourceInterID;
                kMain.HSourceEntryID = sView_Bar.omodel_View.HSourceEntryID;
                kMain.HSourceBillNo = sView_Bar.omodel_View.HSourceBillNo;
                kMain.HSourceBillType = HSourceBillType;
                kMain.HRedBlueFlag = HRedBlueFlag;
                kMain.HPieceQty = 1;   //件数固定是1
                // Both the stock organization and the owner are set from the single HOWNERID
                // argument.
                kMain.HSTOCKORGID = HOWNERID;//库存
                kMain.HOWNERID = HOWNERID;//货主
                #endregion

                #region 验证仓库仓位是否正确
                DataSet sDs2;
                // This final check runs for every barcode type, pallets included, using the
                // resolved ids. Status 1 rejects the scan with HRemark; any other status passes.
                sDs2 = cn.RunProcReturn("exec h_p_WMS_CheckWHandSP "
                      + HWhID.ToString() + "," + HSPID.ToString(), "h_p_WMS_CheckWHandSP");
                if (sDs2 == null || sDs2.Tables[0].Rows.Count == 0)
                {
                    sErrMsg = "扫描物料条码存入临时表时判断仓库仓位是否正确,未知错误！";
                    return false;
                }
                else
                {
                    if (ClsPub.isLong(sDs2.Tables[0].Rows[0][0]) == 1)
                    {
                        sErrMsg = ClsPub.isStrNull(sDs2.Tables[0].Rows[0]["HRemark"]);
                        return false;
                    }
                }
                #endregion

                // The save method repeats the barcode master lookup and the duplicate checks
                // before inserting, so a second scan of the same unique code is refused there.
                if (!set_SavePonderationBillMain_Temp_Select_Qty(kMain, sQty, ref sErrMsg))
                {
                    sErrMsg = "扫描失败！" + sErrMsg;
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                sErrMsg += "," +ex.Message;
                return false;
            }
            
        }
        #endregion

        #region 更新临时表
        /// <summary>
        ///  添加一行物料到下团形态转换单临时表
        /// </summary>
        /// <param name="oMain"></param>
        /// <param name="sErrMsg"></param>
        /// <returns></returns>
        public bool set_SavePonderationBillMain_Temp_Select_Qty(Model.ClsKF_PonderationBillMain_Temp oMain, double sQty, ref string sErrMsg)
        {
            try
            {
                // Follows the same three-way dispatch on barcode type as the other save methods,
                // and is the common final step of most scan paths.
                DAL.ClsKF_PonderationBillMain_Temp_Ctl item1 = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
                DAL.ClsGy_BarCodeBill_View item2 = new DAL.ClsGy_BarCodeBill_View();
                item1.oModel = oMain;
                if (!item2.GetInfoByNumber_View(oMain.HBarCode))
                {
                    sErrMsg = "无效条码";
                    return false;
                }
                // Pallet codes are inserted with AddNew_More_Select after the pallet duplicate
                // check; sQty is not used for them.
                if (item2.omodel_View.HBarCodeType == "托盘条码")
                {
                    if (!item1.IsBarCode_Pack(oMain.HBarCode, oMain.HInterID, oMain.HBillType))
                    {
                        sErrMsg = "存在相同条码，请勿重复扫描！";
                        return false;
                    }
                    if (item1.AddNew_More_Select(ref sErrMsg))
                    {
                        return true;
                    }
                    return false;
                }
                else if (item2.omodel_View.HBarCodeType == "唯一条码" && !item1.IsBarCode(oMain.HBarCode, oMain.HInterID, oMain.HErpClsID,oMain.HBillType))
                {
                    sErrMsg = "存在相同条码，请勿重复扫描！";
                    return false;
                }
                // Non-pallet rows use the AddNew_Source overload that takes a quantity, so the
                // sQty chosen by the caller is the one written.
                if (item1.AddNew_Source(sQty, ref sErrMsg))
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                // The exception text is appended after a comma; callers then prefix their own
                // failure text.
                sErrMsg+=","+ex.Message;
                return false;
            }
            
        }
        #endregion

        #region 扫码条码

        /// <summary>
        /// 扫码库存超过条码数量自动获取条码数量(快速)
        /// </summary>
        /// <param name="sBarCode"></param>
        /// <param name="HBillID"></param>
        /// <param name="HBillType"></param>
        /// <param name="HBillNo"></param>
        /// <param name="HMaker"></param>
        /// <param name="HWhID"></param>
        /// <param name="HSPID"></param>
        /// <param name="HQty"></param>
        /// <param name="HRedBlueFlag"></param>
        /// <param name="SourceFlag"></param>
        /// <param name="HSourceBillNo"></param>
        /// <param name="HSourceBillType"></param>
        /// <param name="HOWNERID"></param>
        /// <param name="sHSourceBillNo"></param>
        /// <param name="sHSourceBillType"></param>
        /// <param name="sHSupID"></param>
        /// <param name="sHSupName"></param>
        /// <param name="sHDeptID"></param>
        /// <param name="sHDeptName"></param>
        /// <param name="sErrMsg"></param>
        /// <returns></returns>
        public bool set_SavePonderationBillMain_Temp_BarCode_Fast(string sBarCode, long HBillID, string HBillType,
             string HBillNo, string HMaker, long HWhID, long HSPID, double HQty,
             bool HRedBlueFlag, bool SourceFlag, string HSourceBillNo,
             string HSourceBillType, long HOWNERID,
            ref string sHSourceBillNo, ref string sHSourceBillType,
            ref long sHSupID, ref string sHSupName, ref long sHDeptID, ref string sHDeptName, ref string sErrMsg)
        {
            // Unlike set_SavePonderationBillMain_Temp_BarCode, this variant has no try/catch, so
            // exceptions reach the caller. It also skips the final h_p_WMS_CheckWHandSP
            // validation.
            SQLHelper.ClsCN cn = new SQLHelper.ClsCN();
            DAL.ClsKF_PonderationBillMain_Temp_Ctl item1 = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
            Model.ClsKF_PonderationBillMain_Temp kMain = new Model.ClsKF_PonderationBillMain_Temp();
            double sQty = 0;
            string sRedBlueFlag = "蓝字";

            if (HRedBlueFlag)
            { sRedBlueFlag = "红字"; }
            else
            { sRedBlueFlag = "蓝字"; }

            #region 扫码解析
            if (sBarCode.CompareTo("#") > 0)
            {
                sBarCode = sBarCode.Split(Convert.ToChar("#"))[0];    //新码以#分隔，取第一段为条码
            }
            #endregion


            #region 源单扫码
            // The source lookup runs for every bill type except "1203" while no source rows exist.
            // There is no "1205" refusal and no "-1" default here, so HSourceBillType keeps the
            // caller's value when no lookup runs.
            if (SourceFlag == false && HBillType != "1203")   //主界面添加行后无需再扫描源单条码
            {

                DataSet sDs = cn.RunProcReturn("exec h_p_WMS_BarCode_SourceBillType "
                        + HBillID.ToString() + ",'" + SqlStr(HBillType) + "','" + SqlStr(sBarCode) + "'", "h_p_WMS_BarCode_SourceBillType");
                if (sDs == null || sDs.Tables[0].Rows.Count == 0)
                {
                    sErrMsg = "扫描物料条码后判断条码源单信息，未知错误！";
                    return false;
                }
                else
                {
                    if (ClsPub.isLong(sDs.Tables[0].Rows[0][0]) == 0)
                    {
                        sHSourceBillType = ClsPub.isStrNull(sDs.Tables[0].Rows[0]["HSourceBillType"]);
                        sHSourceBillNo = ClsPub.isStrNull(sDs.Tables[0].Rows[0]["HSourceBillNo"]);
                        sHSupID = ClsPub.isLong(sDs.Tables[0].Rows[0]["HSupID"]);
                        sHSupName = ClsPub.isStrNull(sDs.Tables[0].Rows[0]["HSupName"]);
                        sHDeptID = ClsPub.isLong(sDs.Tables[0].Rows[0]["HDeptID"]);
                        sHDeptName = ClsPub.isStrNull(sDs.Tables[0].Rows[0]["HDeptName"]);

                        HSourceBillType = ClsPub.isStrNull(sDs.Tables[0].Rows[0]["HSourceBillType"]);
                        // An empty source bill number fills the outputs but registers nothing.
                        if (sHSourceBillNo != "")
                        {
                            if (!item1.AddNew_Source(HBillID, HBillNo, HBillType, sHSourceBillNo, sHSourceBillType, sRedBlueFlag, ref sErrMsg))
                            {
                                sErrMsg = "扫描物料条码后保存源单信息失败！" + sErrMsg;
                                return false;
                            }
                        }
                    }
                    else
                    {
                        sErrMsg = ClsPub.isStrNull(sDs.Tables[0].Rows[0]["HRemark"]);
                        return false;
                    }
                }
            }


            #endregion

            DAL.ClsGy_BarCodeBill_View sView_Bar = new DAL.ClsGy_BarCodeBill_View();
            #region 解析条码
            // Unknown barcodes stop here. A known barcode gets its source link and must-quantity
            // from the same procedure used by the non-fast variant.
            if (sView_Bar.GetInfoByNumber_View(sBarCode))
            {
                DataSet sDs = cn.RunProcReturn("exec h_p_WMS_GetBarCodeSourceInterID "
                            + HBillID.ToString() + ",'" + SqlStr(sBarCode) + "' ", "h_p_WMS_GetBarCodeSourceInterID");
                if (sDs == null || sDs.Tables[0].Rows.Count == 0)
                {
                    sErrMsg = "扫描物料条码后有源单自动获取一行源单信息，未知错误！";
                    return false;
                }
                else
                {
                    sView_Bar.omodel_View.HSourceBillNo = ClsPub.isStrNull(sDs.Tables[0].Rows[0]["HSourceBillNo"]);
                    sView_Bar.omodel_View.HSourceEntryID = ClsPub.isLong(sDs.Tables[0].Rows[0]["HSourceEntryID"]);
                    sView_Bar.omodel_View.HSourceInterID = ClsPub.isLong(sDs.Tables[0].Rows[0]["HSourceInterID"]);
                    sView_Bar.omodel_View.HinitQty = ClsPub.isDoule(sDs.Tables[0].Rows[0]["HQtyMust"]);

                    // A non-zero status only fails when a source bill number was passed and rows
                    // already exist.
                    if (ClsPub.isLong(sDs.Tables[0].Rows[0][0]) != 0)
                    {
                        if (HSourceBillNo != "")
                        {
                            if (SourceFlag)
                            {
                                sErrMsg = "该物料并不存在于此明细信息中，请确认物料无误后重新扫描！";
                                return false;
                            }
                        }
                    }
                }
            }
            else
            {
                sErrMsg = "无效条码";
                return false;
            }
            #endregion

            #region 获取仓库，仓位
            DataSet sDs1;

            // The warehouse and stock place are resolved for every barcode type, pallets included,
            // before the quantity block, so no warehouse or stock-place selection checks are made
            // in this variant.
            sDs1 = cn.RunProcReturn("exec h_p_WMS_GetBillWHID "
                       + HBillID.ToString() + ",'" + SqlStr(HBillType) + "','" + SqlStr(sBarCode) + "'," + HWhID.ToString() + "," + HSPID.ToString(), "h_p_WMS_GetBillWHID");
            if (sDs1 == null || sDs1.Tables[0].Rows.Count == 0)
            {
                sErrMsg = "判断并获取仓库仓位信息，未知错误！";
                return false;
            }
            else
            {
                if (ClsPub.isLong(sDs1.Tables[0].Rows[0][0]) == 0)
                {
                    HWhID = ClsPub.isLong(sDs1.Tables[0].Rows[0]["HWHID"]);
                    HSPID = ClsPub.isLong(sDs1.Tables[0].Rows[0]["HSPID"]);
                }
                else { sErrMsg = ClsPub.isStrNull(sDs1.Tables[0].Rows[0]["HRemark"]); return false; }
            }
            #endregion

            #region 判断库存是否超过扫描条码
            // Pallet codes keep sQty at 0 and skip the stock and IsBarCode checks.
            if (sView_Bar.omodel_View.HBarCodeType != "托盘条码")
            {
                // Same quantity rule as the non-fast variant: capped for unique codes, typed value
                // when positive, otherwise the barcode quantity.
                if (sView_Bar.omodel_View.HBarCodeType == "唯一条码" && HQty > 0 && sView_Bar.omodel_View.HQty < HQty)
                { sQty = sView_Bar.omodel_View.HQty; }//如果是唯一条码扫描显示应该读取条码数量
                else if (HQty > 0)
                { sQty = HQty; }    //否则读取用户输入的数量
                else
                { sQty = sView_Bar.omodel_View.HQty; }//如果没有输入数量重读条码数量

                // The branch depends on HRedBlueFlag rather than on bill type: true checks stock
                // through the view, false runs IsBarCode.
                if (HRedBlueFlag)
                {
                    DAL.ClsKF_PonderationBillMain_Temp_View item = new DAL.ClsKF_PonderationBillMain_Temp_View();
                    if (!item.CheckQtyByBarCode(HBillID, HBillType, sBarCode, ref HWhID, ref HSPID, sQty, ref sQty))     //库存不足取当前库存
                    {
                        // A zero result from the stock check ends the scan; a positive shortfall
                        // continues with a notice in sErrMsg.
                        if (sQty == 0)
                        {
                            sErrMsg = "无库存！";
                            return false;
                        }
                        sErrMsg = "库存不足，已获取实际库存数量！";
                    }
                }
                else
                {
                    if (!item1.IsBarCode(sBarCode, HBillType, HRedBlueFlag,ref sQty, ref sErrMsg))
                    {
                        sErrMsg = sErrMsg;
                        return false;
                    }
                }
            }
            #endregion
            #region 赋值
            // The row is assembled the same way as in the non-fast variant, with the warehouse ids
            // taken from h_p_WMS_GetBillWHID.
            kMain.HInterID = HBillID;
            kMain.HBillNo = HBillNo;
            kMain.HBillType = HBillType;
            kMain.HMaker = HMaker;
            kMain.HMaterID = sView_Bar.omodel_View.HMaterID;
            kMain.HAuxPropID = sView_Bar.omodel_View.HAuxPropID;
            kMain.HErpClsID = sView_Bar.omodel_View.HErpClsID;
            kMain.HQty = sQty; //实扫数量
            kMain.HQtyMust = sView_Bar.omodel_View.HinitQty;   //应扫数量
            kMain.HBarCode = sView_Bar.omodel_View.HBarCode;
            kMain.HBatchNo = sView_Bar.omodel_View.HBatchNo;
            kMain.HMTONo = sView_Bar.omodel_View.HMTONo;
            kMain.HWhID = HWhID;
            kMain.HStockPlaceID = HSPID;
            kMain.HSourceInterID = sView_Bar.omodel_View.HSourceInterID;
            kMain.HSourceEntryID = sView_Bar.omodel_View.HSourceEntryID;
            kMain.HSourceBillNo = sView_Bar.omodel_View.HSourceBillNo;
            kMain.HSourceBillType = HSourceBillType;
            kMain.HRedBlueFlag = HRedBlueFlag;
            kMain.HPieceQty = 1;   //件数固定是1
            kMain.HSTOCKORGID = HOWNERID;
            kMain.HOWNERID = HOWNERID;
            #endregion


            // The insert goes through the shared save method, which repeats the barcode and
            // duplicate checks.
            if (!set_SavePonderationBillMain_Temp_Select_Qty(kMain, sQty, ref sErrMsg))
            {
                sErrMsg = "扫描失败！" + sErrMsg;
                return false;
            }
            else
            {
                return true;
            }
           
        }

        /// <summary>
        /// 扫码获取扫码表数据
        /// </summary>
        /// <param name="sBarCode"></param>
        /// <param name="HBillID"></param>
        /// <param name="HBillType"></param>
        /// <param name="HBillNo"></param>
        /// <param name="HMaker"></param>
        /// <param name="HWhID"></param>
        /// <param name="HSPID"></param>
        /// <param name="HQty"></param>
        /// <param name="HRedBlueFlag"></param>
        /// <param name="SourceFlag"></param>
        /// <param name="HSourceBillNo"></param>
        /// <param name="HSourceBillType"></param>
        /// <param name="HOWNERID"></param>
        /// <param name="sErrMsg"></param>
        /// <returns></returns>
        public Model.ClsKf_ICStockBill_WMS get_CheckTypeByBarCode(string sBarCode, long HBillID, string HBillType, 
            string HBillNo, string HMaker, long HWhID, long HSPID, double HQty, 
            bool HRedBlueFlag, bool SourceFlag, string HSourceBillNo,
            string HSourceBillType, long HOWNERID, ref string sErrMsg)
        {
            SQLHelper.ClsCN cn = new SQLHelper.ClsCN();

            Model.ClsKf_ICStockBill_WMS oModel = new Model.ClsKf_ICStockBill_WMS();

            DAL.ClsKF_PonderationBillMain_Temp_Ctl item1 = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
            Model.ClsKF_PonderationBillMain_Temp kMain = new Model.ClsKF_PonderationBillMain_Temp();

            // These locals receive the source, supplier and department details from the save call
            // and are then copied into the returned model.
            string HSourceBillType1 = "";
            string sHSourceBillNo = "";
            long sHSupID = 0;
            string sHSupName = "";
            long sHDeptID = 0;
            string sHDeptName = "";

            Pub_Class.ClsXt_SystemParameter item = new Pub_Class.ClsXt_SystemParameter();
            // A failed parameter load returns null with the loader's message prefixed.
            if (!item.ShowBill(ref sErrMsg))
            {
                sErrMsg = "获取系统参数失败！ " + sErrMsg;
                return null;
            }

            #region 非出库

            // With WMS_OneKeyMode "N", matched case-insensitively, every code is treated as an
            // item barcode and saved through set_SavePonderationBillMain_Temp_BarCode_Fast, with
            // no prefix classification.
            if (item.omodel.WMS_OneKeyMode.ToUpper() == "N")
            {
                if (set_SavePonderationBillMain_Temp_BarCode_Fast(sBarCode, HBillID, HBillType, HBillNo, HMaker, HWhID, HSPID, HQty, HRedBlueFlag, SourceFlag, HSourceBillNo, HSourceBillType, HOWNERID,
                 ref sHSourceBillNo, ref HSourceBillType1, ref sHSupID, ref sHSupName, ref sHDeptID, ref sHDeptName, ref sErrMsg))
                {
                    // Only the source, supplier and department fields are filled on this path;
                    // HBarType is not assigned.
                    oModel.HSourceBillType = HSourceBillType1;
                    oModel.HSourceBillNo = sHSourceBillNo;
                    oModel.HSupID = sHSupID;
                    oModel.HSupName = sHSupName;
                    oModel.HDeptID = sHDeptID;
                    oModel.HDeptName = sHDeptName;
                }
                else
                {
                    sErrMsg = "扫描失败！" + sErrMsg;
                    return null;
                }
                return oModel;
            }

            #endregion

            string sRedBlueFlag = "蓝字";

            // The red/blue text is only used later when a source-bill code is registered.
            if (HRedBlueFlag)
            { sRedBlueFlag = "红字"; }
            else
            { sRedBlueFlag = "蓝字"; }

            #region 判断条码类型

            // The first three characters are looked up in Xt_BarCodeType. Substring(0, 3) throws
            // for codes shorter than three characters, and this method has no catch.
            DataSet sDs = cn.RunProcReturn(" select HSourceName,BarCodeType from Xt_BarCodeType where HSourceNumber= '" + SqlStr(sBarCode.Substring(0, 3)) + "'", "Xt_BarCodeType");
            // An unregistered prefix means the code is treated as an item barcode and goes through
            // the same fast save as one-key-off mode.
            if (sDs == null || sDs.Tables[0].Rows.Count == 0)
            {
                if (set_SavePonderationBillMain_Temp_BarCode_Fast(sBarCode, HBillID, HBillType, HBillNo, HMaker, HWhID, HSPID, HQty, HRedBlueFlag, SourceFlag, HSourceBillNo, HSourceBillType, HOWNERID,
                  ref sHSourceBillNo, ref HSourceBillType1, ref sHSupID, ref sHSupName, ref sHDeptID, ref sHDeptName, ref sErrMsg))
                {
                    oModel.HSourceBillType = HSourceBillType1;
                    oModel.HSourceBillNo = sHSourceBillNo;
                    oModel.HSupID = sHSupID;
                    oModel.HSupName = sHSupName;
                    oModel.HDeptID = sHDeptID;
                    oModel.HDeptName = sHDeptName;
                }
                else
                {
                    sErrMsg = "扫描失败！" + sErrMsg;
                    return null;
                }

                return oModel;
            }
            string HSourceName = ClsPub.isStrNull(sDs.Tables[0].Rows[0]["HSourceName"]);
            string BarCodeType = ClsPub.isStrNull(sDs.Tables[0].Rows[0]["BarCodeType"]);

            #endregion

            #region 基础资料条码

            // Master-data codes carry a numeric id after the three-character prefix. For example,
            // a tail of "25" loads the record with id 25. A non-numeric tail gives the "wrong
            // code" message, and an unknown id gives the "invalid code" message.
            if (BarCodeType == "基础资料条码")
            {
                if (HSourceName == "仓库")
                {
                    DAL.ClsIF_Warehouse_View part = new DAL.ClsIF_Warehouse_View();
                    int HWHID;
                    // int.TryParse rejects signs, letters and values above Int32 range, so such
                    // codes take the "wrong code" branch.
                    if (int.TryParse(sBarCode.Remove(0, 3), out HWHID))
                    {
                        if (part.GetInfoByID(HWHID))
                        {
                            oModel.HBarType = "仓库条码";
                            oModel.HWhID = part.omodel.HItemID;
                            oModel.HWhNumber = part.omodel.HNumber;
                            oModel.HWhName = part.omodel.HName;
                            oModel.HSPFlag = part.omodel.HIsStockMgr;
                        }
                        else { sErrMsg = "无效仓库条码！"; return null; }
                    }
                    else
                    {
                        sErrMsg = "错误的仓库条码！";
                        return null;
                    }
                }
                else if (HSourceName == "仓位")
                {
                    // A stock-place code fills both the stock place and its owning warehouse, so
                    // the caller can set both from one scan.
                    DAL.ClsIF_StockPlace_View part = new DAL.ClsIF_StockPlace_View();
                    int HStockPlaceID;
                    if (int.TryParse(sBarCode.Remove(0, 3), out HStockPlaceID))
                    {
                        if (part.GetInfoByID(HStockPlaceID))
                        {
                            oModel.HBarType = "仓位条码";
                            oModel.HSPID = part.omodel.HItemID;
                            oModel.HSPNumber = part.omodel.HNumber;
                            oModel.HSPName = part.omodel.HName;
                            oModel.HWhID = part.omodel.HWHID;
                            oModel.HWhNumber = part.omodel.HWhNumber;
                            oModel.HWhName = part.omodel.HWhName;
                        }
                        else { sErrMsg = "无效仓位条码！"; return null; }
                    }
                    else
                    {
                        sErrMsg = "错误的仓位条码！";
                        return null;
                    }
                }
                else if (HSourceName == "部门")
                {
                    // A department code fills only the department fields; nothing is saved to the
                    // scan table.
                    DAL.ClsIF_Department_View part = new DAL.ClsIF_Department_View();
                    int HDept;
                    if (int.TryParse(sBarCode.Remove(0, 3), out HDept))
                    {
                        if (part.GetInfoByID(HDept))
                        {
                            oModel.HBarType = "部门条码";
                            oModel.HDeptID = part.omodel.HItemID;
                            oModel.HDeptNumber = part.omodel.HNumber;
                            oModel.HDeptName = part.omodel.HName;
                        }
                        else { sErrMsg = "无效部门条码！"; return null; }
                    }
                    else
                    {
                        sErrMsg = "错误的部门条码！";
                        return null;
                    }
                }
                else
                {
                    sErrMsg = "无效基础资料条码！";
                    return null;
                }
            }

            #endregion

            #region 源单解析

            else if (BarCodeType == "源单条码")
            {
                // A second lookup ties the prefix to this bill type; no match means this kind of
                // source code is not accepted for the module.
                DataSet sDs2 = cn.RunProcReturn(" select HSourceName from Xt_BarCodeType where HSourceNumber= '" + SqlStr(sBarCode.Substring(0, 3)) + "' and HBillType= '" + SqlStr(HBillType) + "'", "Xt_BarCodeType");
                if (sDs2 == null || sDs2.Tables[0].Rows.Count == 0)
                {
                    sErrMsg = "所扫源单条码不属于此模块源单范围！";
                    return null;
                }
                HSourceName = ClsPub.isStrNull(sDs2.Tables[0].Rows[0]["HSourceName"]);

                #region 验证设置

                // A source code is only accepted before any detail rows exist (SourceFlag false).
                if (SourceFlag == true)
                {
                    sErrMsg = "明细信息列表已有扫码记录，不允许多次扫描源单条码！";
                    return null;
                }

                #endregion

                // Each allowed pairing of source name and bill type queries its own source-bill
                // list with LIKE '%code'. Any bill number ending in the scanned text matches, and
                // the first returned row is used.
                if (HSourceName == "生产任务单" && HBillType == "1202")
                {
                    DAL.Cls_S_IF_ICMOBill_Lite ms = new DAL.Cls_S_IF_ICMOBill_Lite();
                    DataSet ds;
                    string sWhere = " Where 单据号 like '%" + SqlStr(sBarCode) + "'";
                    ds = ms.DisSourceBillList(sWhere);

                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        oModel.HBarType = "源单条码";
                        oModel.HSourceBillNo = Convert.ToString(ds.Tables[0].Rows[0]["HBillNo"]);
                        oModel.HSourceBillType = Convert.ToString(ds.Tables[0].Rows[0]["HBillType"]);
                        // Convert.ToInt64 throws on a DBNull HSupID or HDeptID, and nothing in
                        // this method catches it.
                        oModel.HSupID = Convert.ToInt64(ds.Tables[0].Rows[0]["HSupID"]);
                        oModel.HSupName = Convert.ToString(ds.Tables[0].Rows[0]["HSupName"]);
                        oModel.HDeptID = Convert.ToInt64(ds.Tables[0].Rows[0]["HDeptID"]);
                        oModel.HDeptName = Convert.ToString(ds.Tables[0].Rows[0]["HDeptName"]);
                    }
                    else
                    {
                        sErrMsg = "没有返回任何记录！";
                        return null;
                    }
                }
                else if (HSourceName == "采购订单"
                    && HBillType == "1201")
                {
                    DAL.Cls_S_IF_POOrderBill_Lite ms = new DAL.Cls_S_IF_POOrderBill_Lite();
                    DataSet ds;
                    string sWhere = " Where 单据号 like '%" + SqlStr(sBarCode) + "'";
                    ds = ms.DisSourceBillList(sWhere);

                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        oModel.HBarType = "源单条码";
                        oModel.HSourceBillNo = Convert.ToString(ds.Tables[0].Rows[0]["HBillNo"]);
                        oModel.HSourceBillType = Convert.ToString(ds.Tables[0].Rows[0]["HBillType"]);
                        oModel.HSupID = Convert.ToInt64(ds.Tables[0].Rows[0]["HSupID"]);
                        oModel.HSupName = Convert.ToString(ds.Tables[0].Rows[0]["HSupName"]);
                        oModel.HDeptID = Convert.ToInt64(ds.Tables[0].Rows[0]["HDeptID"]);
                        oModel.HDeptName = Convert.ToString(ds.Tables[0].Rows[0]["HDeptName"]);
                    }
                    else
                    {
                        sErrMsg = "没有返回任何记录！";
                        return null;
                    }
                }

                else if (HSourceName == "收料通知单"
                    && HBillType == "1201")
                {
                    DAL.Cls_S_IF_POInStockBill_Lite ms = new DAL.Cls_S_IF_POInStockBill_Lite();
                    DataSet ds;
                    // Both receiving-notice branches query the same list and differ only in the
                    // HBillSubType value in the filter, 12510 here and 12511 in the outsourced
                    // branch.
                    string sWhere = " Where 单据号 like '%" + SqlStr(sBarCode) + "' and isnull(HBillSubType,0)=12510 ";
                    ds = ms.DisSourceBillList(sWhere);

                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        oModel.HBarType = "源单条码";
                        oModel.HSourceBillNo = Convert.ToString(ds.Tables[0].Rows[0]["HBillNo"]);
                        oModel.HSourceBillType = Convert.ToString(ds.Tables[0].Rows[0]["HBillType"]);
                        oModel.HSupID = Convert.ToInt64(ds.Tables[0].Rows[0]["HSupID"]);
                        oModel.HSupName = Convert.ToString(ds.Tables[0].Rows[0]["HSupName"]);
                        oModel.HDeptID = Convert.ToInt64(ds.Tables[0].Rows[0]["HDeptID"]);
                        oModel.HDeptName = Convert.ToString(ds.Tables[0].Rows[0]["HDeptName"]);
                    }
                    else
                    {
                        sErrMsg = "没有返回任何记录！";
                        return null;
                    }
                }

                else if (HSourceName == "委外订单" && HBillType == "1210")
                {
                    DAL.Cls_S_IF_WWOrderBill_Lite ms = new DAL.Cls_S_IF_WWOrderBill_Lite();
                    DataSet ds;
                    string sWhere = " Where 单据号 like '%" + SqlStr(sBarCode) + "'";
                    ds = ms.DisSourceBillList(sWhere);

                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        oModel.HBarType = "源单条码";
                        oModel.HSourceBillNo = Convert.ToString(ds.Tables[0].Rows[0]["HBillNo"]);
                        oModel.HSourceBillType = Convert.ToString(ds.Tables[0].Rows[0]["HBillType"]);
                        oModel.HSupID = Convert.ToInt64(ds.Tables[0].Rows[0]["HSupID"]);
                        oModel.HSupName = Convert.ToString(ds.Tables[0].Rows[0]["HSupName"]);
                        oModel.HDeptID = Convert.ToInt64(ds.Tables[0].Rows[0]["HDeptID"]);
                        oModel.HDeptName = Convert.ToString(ds.Tables[0].Rows[0]["HDeptName"]);
                    }
                    else
                    {
                        sErrMsg = "没有返回任何记录！";
                        return null;
                    }
                }

                else if (HSourceName == "收料通知单-委外" && HBillType == "1210")
                {
                    DAL.Cls_S_IF_POInStockBill_Lite ms = new DAL.Cls_S_IF_POInStockBill_Lite();
                    DataSet ds;
                    string sWhere = " Where 单据号 like '%" + SqlStr(sBarCode) + "' and isnull(HBillSubType,0)=12511 ";
                    ds = ms.DisSourceBillList(sWhere);

                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        oModel.HBarType = "源单条码";
                        oModel.HSourceBillNo = Convert.ToString(ds.Tables[0].Rows[0]["HBillNo"]);
                        oModel.HSourceBillType = Convert.ToString(ds.Tables[0].Rows[0]["HBillType"]);
                        oModel.HSupID = Convert.ToInt64(ds.Tables[0].Rows[0]["HSupID"]);
                        oModel.HSupName = Convert.ToString(ds.Tables[0].Rows[0]["HSupName"]);
                        oModel.HDeptID = Convert.ToInt64(ds.Tables[0].Rows[0]["HDeptID"]);
                        oModel.HDeptName = Convert.ToString(ds.Tables[0].Rows[0]["HDeptName"]);
                    }
                    else
                    {
                        sErrMsg = "没有返回任何记录！";
                        return null;
                    }
                }

                else
                {
                    // A source name registered for this bill type that has no branch here is
                    // reported as a setting error.
                    sErrMsg = "源单类型名称设置不正确！";
                    return null;
                }

                #region 保存源单

                // The found source bill header is registered for this bill before the model is
                // returned. If registration fails, the model is discarded and null is returned.
                if (item1.AddNew_Source(HBillID, HBillNo, HBillType, oModel.HSourceBillNo, oModel.HSourceBillType, sRedBlueFlag, ref sErrMsg))
                {
                    return oModel;
                }
                sErrMsg = "保存源单信息失败！" + sErrMsg;
                return null;

                #endregion

            }

            #endregion

            else
            {
                sErrMsg = "无效条码类型！";
                return null;
            }

            return oModel;
        }

        /// <summary>
        /// 扫码库存超过条码数量自动获取条码数量
        /// </summary>
        /// <param name="sBarCode"></param>
        /// <param name="HBillID"></param>
        /// <param name="HBillType"></param>
        /// <param name="HBillNo"></param>
        /// <param name="HMaker"></param>
        /// <param name="HWhID"></param>
        /// <param name="HSPID"></param>
        /// <param name="HQty"></param>
        /// <param name="HRedBlueFlag"></param>
        /// <param name="SourceFlag"></param>
        /// <param name="HSourceBillNo"></param>
        /// <param name="HSourceBillType"></param>
        /// <param name="HOWNERID"></param>
        /// <param name="sErrMsg"></param>
        /// <returns></returns>
        public bool set_SavePonderationBillMain_Temp_BarCode_OutFast(string sBarCode, long HBillID, string HBillType,
             string HBillNo, string HMaker, long HWhID, long HSPID, double HQty,
             bool HRedBlueFlag, bool SourceFlag, string HSourceBillNo,
             string HSourceBillType, long HOWNERID,ref string sErrMsg)
        {
            // Outbound counterpart of the fast save: no try/catch, no source-lookup procedure, and
            // the final warehouse/stock-place validation is kept.
            SQLHelper.ClsCN cn = new SQLHelper.ClsCN();
            DAL.ClsKF_PonderationBillMain_Temp_Ctl item1 = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
            Model.ClsKF_PonderationBillMain_Temp kMain = new Model.ClsKF_PonderationBillMain_Temp();
            double sQty = 0;

            #region 验证设置

            // Source rules are applied before parsing: with no source rows, "1205" is refused and
            // other types get source type "-1" for the saved row.
            if (SourceFlag == false)   //主界面添加行后无需再扫描源单条码
            {
                if (HBillType == "1205")
                {
                    sErrMsg = "不允许无源单出库，请先扫描源单！";
                    return false;
                }
                else
                {
                    HSourceBillType = "-1";
                }
            }

            #endregion

            #region 扫码解析
            if (sBarCode.CompareTo("#") > 0)
            {
                sBarCode = sBarCode.Split(Convert.ToChar("#"))[0];    //新码以#分隔，取第一段为条码
            }
            #endregion

            DAL.ClsGy_BarCodeBill_View sView_Bar = new DAL.ClsGy_BarCodeBill_View();
            #region 解析条码
            // Unknown barcodes stop here; known ones get their source link and must-quantity from
            // h_p_WMS_GetBarCodeSourceInterID.
            if (sView_Bar.GetInfoByNumber_View(sBarCode))
            {
                DataSet sDs = cn.RunProcReturn("exec h_p_WMS_GetBarCodeSourceInterID "
                            + HBillID.ToString() + ",'" + SqlStr(sBarCode) + "' ", "h_p_WMS_GetBarCodeSourceInterID");
                if (sDs == null || sDs.Tables[0].Rows.Count == 0)
                {
                    sErrMsg = "扫描物料条码后有源单自动获取一行源单信息，未知错误！";
                    return false;
                }
                else
                {
                    sView_Bar.omodel_View.HSourceBillNo = ClsPub.isStrNull(sDs.Tables[0].Rows[0]["HSourceBillNo"]);
                    sView_Bar.omodel_View.HSourceEntryID = ClsPub.isLong(sDs.Tables[0].Rows[0]["HSourceEntryID"]);
                    sView_Bar.omodel_View.HSourceInterID = ClsPub.isLong(sDs.Tables[0].Rows[0]["HSourceInterID"]);
                    sView_Bar.omodel_View.HinitQty = ClsPub.isDoule(sDs.Tables[0].Rows[0]["HQtyMust"]);

                    // Mismatch handling is the same as in the other variants: it is fatal only
                    // with a source bill number and existing rows.
                    if (ClsPub.isLong(sDs.Tables[0].Rows[0][0]) != 0)
                    {
                        if (HSourceBillNo != "")
                        {
                            if (SourceFlag)
                            {
                                sErrMsg = "该物料并不存在于此明细信息中，请确认物料无误后重新扫描！";
                                return false;
                            }
                        }
                    }
                }
            }
            else
            {
                sErrMsg = "无效条码";
                return false;
            }
            #endregion

            // Pallet codes skip the whole block and keep the caller's HWhID and HSPID with sQty 0.
            if (sView_Bar.omodel_View.HBarCodeType != "托盘条码")
            {
                #region 判断库存是否超过扫描条码
                if (sView_Bar.omodel_View.HBarCodeType == "唯一条码" && HQty > 0 && sView_Bar.omodel_View.HQty < HQty)
                { sQty = sView_Bar.omodel_View.HQty; }//如果是唯一条码扫描显示应该读取条码数量
                else if (HQty > 0)
                { sQty = HQty; }    //否则读取用户输入的数量
                else
                { sQty = sView_Bar.omodel_View.HQty; }//如果没有输入数量重读条码数量

                // Blue scans (flag false) apply the warehouse and stock-place requirements, or the
                // stock check for unique codes. Red scans resolve the warehouse through the
                // procedure and then run IsBarCode.
                if (!HRedBlueFlag)
                {
                    if (sView_Bar.omodel_View.HBarCodeType != "唯一条码")
                    {
                        if (HWhID == 0)
                        {
                            sErrMsg = "仓库没有选择！";
                            return false;
                        }
                        else
                        {
                            // Looked up the same way as in
                            // set_SavePonderationBillMain_Temp_BarCode: HSPFlag true makes a stock
                            // place mandatory.
                            DataSet HSPFlag = cn.RunProcReturn(" select HSPFlag from Gy_Warehouse where HItemID= " + HWhID.ToString(), "Gy_Warehouse");
                            if (HSPFlag == null || HSPFlag.Tables[0].Rows.Count == 0)
                            {
                                sErrMsg = "仓库内码错误！";
                                return false;
                            }
                            else if (HSPID == 0 && ClsPub.isBool(HSPFlag.Tables[0].Rows[0]["HSPFlag"]))
                            {
                                sErrMsg = "仓位没有选择！";
                                return false;
                            }
                        }
                    }
                    else
                    {
                        DAL.ClsKF_PonderationBillMain_Temp_View item = new DAL.ClsKF_PonderationBillMain_Temp_View();
                        // sQty is both the request and the ref result; the view may also rewrite
                        // HWhID and HSPID for the row.
                        if (!item.CheckQtyByBarCode(HBillID, HBillType, sBarCode, ref HWhID, ref HSPID, sQty, ref sQty))     //库存不足取当前库存
                        {
                            if (sQty == 0)
                            {
                                sErrMsg = "无库存！";
                                return false;
                            }
                            sErrMsg = "库存不足，已获取实际库存数量！";
                        }
                    }
                }
                else
                {
                    #region 红蓝字处理
                    DataSet sDs;
                    // Red scans let h_p_WMS_GetBillWHID decide the warehouse and stock place from
                    // the bill, barcode and current selection.
                    sDs = cn.RunProcReturn("exec h_p_WMS_GetBillWHID "
                       + HBillID.ToString() + ",'" + SqlStr(HBillType) + "','" + SqlStr(sBarCode) + "'," + HWhID.ToString() + "," + HSPID.ToString(), "h_p_WMS_GetBillWHID");
                    if (sDs == null || sDs.Tables[0].Rows.Count == 0)
                    {
                        sErrMsg = "判断并获取仓库仓位信息，未知错误！";
                        return false;
                    }
                    else
                    {
                        if (ClsPub.isLong(sDs.Tables[0].Rows[0][0]) == 0)
                        {
                            HWhID = ClsPub.isLong(sDs.Tables[0].Rows[0]["HWHID"]);
                            HSPID = ClsPub.isLong(sDs.Tables[0].Rows[0]["HSPID"]);
                        }
                        else { sErrMsg = ClsPub.isStrNull(sDs.Tables[0].Rows[0]["HRemark"]); return false; }
                    }

                    // IsBarCode can change sQty by ref before the row is assembled.
                    if (!item1.IsBarCode(sBarCode, HBillType, HRedBlueFlag,ref sQty, ref sErrMsg))
                    {
                        sErrMsg = sErrMsg;
                        return false;
                    }
                    #endregion
                }
                #endregion
            }
            #region 赋值
            kMain.HInterID = HBillID;
            kMain.HBillNo = HBillNo;
            kMain.HBillType = HBillType;
            kMain.HMaker = HMaker;
            kMain.HMaterID = sView_Bar.omodel_View.HMaterID;
            kMain.HAuxPropID = sView_Bar.omodel_View.HAuxPropID;
            kMain.HErpClsID = sView_Bar.omodel_View.HErpClsID;
            kMain.HQty = sQty; //实扫数量
            kMain.HQtyMust = sView_Bar.omodel_View.HinitQty;   //应扫数量
            kMain.HBarCode = sView_Bar.omodel_View.HBarCode;
            kMain.HBatchNo = sView_Bar.omodel_View.HBatchNo;
            kMain.HMTONo = sView_Bar.omodel_View.HMTONo;
            kMain.HWhID = HWhID;
            kMain.HStockPlaceID = HSPID;
            kMain.HSourceInterID = sView_Bar.omodel_View.HSourceInterID;
            kMain.HSourceEntryID = sView_Bar.omodel_View.HSourceEntryID;
            kMain.HSourceBillNo = sView_Bar.omodel_View.HSourceBillNo;
            kMain.HSourceBillType = HSourceBillType;
            kMain.HRedBlueFlag = HRedBlueFlag;
            kMain.HPieceQty = 1;   //件数固定是1
            kMain.HSTOCKORGID = HOWNERID;
            kMain.HOWNERID = HOWNERID;
            #endregion

            #region 验证仓库仓位是否正确

            DataSet sDs2;
            // Runs for every barcode type, pallets included; status 1 rejects the scan with
            // HRemark.
            sDs2 = cn.RunProcReturn("exec h_p_WMS_CheckWHandSP "
                    + HWhID.ToString() + "," + HSPID.ToString(), "h_p_WMS_CheckWHandSP");
            if (sDs2 == null || sDs2.Tables[0].Rows.Count == 0)
            {
                sErrMsg = "扫描物料条码存入临时表时判断仓库仓位是否正确,未知错误！";
                return false;
            }
            else
            {
                if (ClsPub.isLong(sDs2.Tables[0].Rows[0][0]) == 1)
                {
                    sErrMsg = ClsPub.isStrNull(sDs2.Tables[0].Rows[0]["HRemark"]);
                    return false;
                }
            }

            #endregion

            // The insert goes through the shared save method, which repeats the barcode lookup and
            // duplicate checks.
            if (!set_SavePonderationBillMain_Temp_Select_Qty(kMain, sQty, ref sErrMsg))
            {
                sErrMsg = "扫描失败！" + sErrMsg;
                return false;
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// 扫码获取扫码表数据
        /// </summary>
        /// <param name="sBarCode"></param>
        /// <param name="HBillID"></param>
        /// <param name="HBillType"></param>
        /// <param name="HBillNo"></param>
        /// <param name="HMaker"></param>
        /// <param name="HWhID"></param>
        /// <param name="HSPID"></param>
        /// <param name="HQty"></param>
        /// <param name="HRedBlueFlag"></param>
        /// <param name="SourceFlag"></param>
        /// <param name="HSourceBillNo"></param>
        /// <param name="HSourceBillType"></param>
        /// <param name="HOWNERID"></param>
        /// <param name="sErrMsg"></param>
        /// <returns></returns>
        public Model.ClsKf_ICStockBill_WMS get_CheckTypeByBarCode_Out(string sBarCode, long HBillID, string HBillType,
            string HBillNo, string HMaker, long HWhID, long HSPID, double HQty,
            bool HRedBlueFlag, bool SourceFlag, string HSourceBillNo,
            string HSourceBillType, long HOWNERID, ref string sErrMsg)
        {
            SQLHelper.ClsCN cn = new SQLHelper.ClsCN();

            Model.ClsKf_ICStockBill_WMS oModel = new Model.ClsKf_ICStockBill_WMS();

            DAL.ClsKF_PonderationBillMain_Temp_Ctl item1 = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
            Model.ClsKF_PonderationBillMain_Temp kMain = new Model.ClsKF_PonderationBillMain_Temp();

            Pub_Class.ClsXt_SystemParameter item = new Pub_Class.ClsXt_SystemParameter();
            // Parameter loading decides between direct saving and prefix classification.
            if (!item.ShowBill(ref sErrMsg))
            {
                sErrMsg = "获取系统参数失败！ " + sErrMsg;
                return null;
            }

            #region 非出库

            // In one-key-off mode the model is returned empty on success, because the outbound
            // fast save has no ref outputs for source details.
            if (item.omodel.WMS_OneKeyMode.ToUpper() == "N")
            {
                if (!set_SavePonderationBillMain_Temp_BarCode_OutFast(sBarCode, HBillID, HBillType, HBillNo, HMaker, HWhID, HSPID, HQty, HRedBlueFlag, SourceFlag, HSourceBillNo, HSourceBillType, HOWNERID, ref sErrMsg))
                {
                    sErrMsg = "扫描失败！" + sErrMsg;
                    return null;
                }
                return oModel;
            }

            #endregion

            #region 判断条码类型

            string sRedBlueFlag = "蓝字";
            if (HRedBlueFlag)
            { sRedBlueFlag = "红字"; }
            else
            { sRedBlueFlag = "蓝字"; }

            // Unregistered prefixes fall back to the outbound fast save; registered ones are
            // classified below.
            DataSet sDs = cn.RunProcReturn(" select HSourceName,BarCodeType from Xt_BarCodeType where HSourceNumber= '" + SqlStr(sBarCode.Substring(0, 3)) + "'", "Xt_BarCodeType");
            if (sDs == null || sDs.Tables[0].Rows.Count == 0)
            {
                if (!set_SavePonderationBillMain_Temp_BarCode_OutFast(sBarCode, HBillID, HBillType, HBillNo, HMaker, HWhID, HSPID, HQty, HRedBlueFlag, SourceFlag, HSourceBillNo, HSourceBillType, HOWNERID, ref sErrMsg))
                {
                    sErrMsg = "扫描失败！" + sErrMsg;
                    return null;
                }
                return oModel;
            }
            string HSourceName = ClsPub.isStrNull(sDs.Tables[0].Rows[0]["HSourceName"]);
            string BarCodeType = ClsPub.isStrNull(sDs.Tables[0].Rows[0]["BarCodeType"]);

            #endregion

            #region 基础资料条码

            // Warehouse, stock-place and department codes are handled the same way as in
            // get_CheckTypeByBarCode: numeric id after the prefix, then a lookup by id.
            if (BarCodeType == "基础资料条码")
            {
                if (HSourceName == "仓库")
                {
                    DAL.ClsIF_Warehouse_View part = new DAL.ClsIF_Warehouse_View();
                    int HWHID;
                    if (int.TryParse(sBarCode.Remove(0, 3), out HWHID))
                    {
                        if (part.GetInfoByID(HWHID))
                        {
                            oModel.HBarType = "仓库条码";
                            oModel.HWhID = part.omodel.HItemID;
                            oModel.HWhNumber = part.omodel.HNumber;
                            oModel.HWhName = part.omodel.HName;
                            oModel.HSPFlag = part.omodel.HIsStockMgr;
                        }
                        else { sErrMsg = "无效仓库条码！"; return null; }
                    }
                    else
                    {
                        sErrMsg = "错误的仓库条码！";
                        return null;
                    }
                }
                else if (HSourceName == "仓位")
                {
                    DAL.ClsIF_StockPlace_View part = new DAL.ClsIF_StockPlace_View();
                    int HStockPlaceID;
                    if (int.TryParse(sBarCode.Remove(0, 3), out HStockPlaceID))
                    {
                        if (part.GetInfoByID(HStockPlaceID))
                        {
                            oModel.HBarType = "仓位条码";
                            oModel.HSPID = part.omodel.HItemID;
                            oModel.HSPNumber = part.omodel.HNumber;
                            oModel.HSPName = part.omodel.HName;
                            oModel.HWhID = part.omodel.HWHID;
                            oModel.HWhNumber = part.omodel.HWhNumber;
                            oModel.HWhName = part.omodel.HWhName;
                        }
                        else { sErrMsg = "无效仓位条码！"; return null; }
                    }
                    else
                    {
                        sErrMsg = "错误的仓位条码！";
                        return null;
                    }
                }
                else if (HSourceName == "部门")
                {
                    DAL.ClsIF_Department_View part = new DAL.ClsIF_Department_View();
                    int HDept;
                    if (int.TryParse(sBarCode.Remove(0, 3), out HDept))
                    {
                        if (part.GetInfoByID(HDept))
                        {
                            oModel.HBarType = "部门条码";
                            oModel.HDeptID = part.omodel.HItemID;
                            oModel.HDeptNumber = part.omodel.HNumber;
                            oModel.HDeptName = part.omodel.HName;
                        }
                        else { sErrMsg = "无效部门条码！"; return null; }
                    }
                    else
                    {
                        sErrMsg = "错误的部门条码！";
                        return null;
                    }
                }
                else
                {
                    sErrMsg = "无效基础资料条码！";
                    return null;
                }
            }

            #endregion

            #region 源单解析

            else if (BarCodeType == "源单条码")
            {
                // The prefix must be registered for this bill type, or the source code is refused
                // for the module.
                DataSet sDs2 = cn.RunProcReturn(" select HSourceName from Xt_BarCodeType where HSourceNumber= '" + SqlStr(sBarCode.Substring(0, 3)) + "' and HBillType= '" + SqlStr(HBillType) + "'", "Xt_BarCodeType");
                if (sDs2 == null || sDs2.Tables[0].Rows.Count == 0)
                {
                    sErrMsg = "所扫源单条码不属于此模块源单范围！";
                    return null;
                }
                HSourceName = ClsPub.isStrNull(sDs2.Tables[0].Rows[0]["HSourceName"]);

                #region 验证设置

                // A source code cannot be scanned once detail rows exist.
                if (SourceFlag == true)
                {
                    sErrMsg = "明细信息列表已有扫码记录，不允许多次扫描源单条码！";
                    return null;
                }

                #endregion

                // This method accepts only the outbound pairings, each with its own source-bill
                // list and the same suffix LIKE match on the bill number.
                if (HSourceName == "生产任务单-投料" && HBillType == "1204")
                {
                    DAL.Cls_S_IF_PPBomBillList_Lite ms = new DAL.Cls_S_IF_PPBomBillList_Lite();
                    DataSet ds;
                    string sWhere = " Where 单据号 like '%" + SqlStr(sBarCode) + "'";
                    ds = ms.DisSourceBillList(sWhere);

                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        oModel.HBarType = "源单条码";
                        oModel.HSourceBillNo = Convert.ToString(ds.Tables[0].Rows[0]["HBillNo"]);
                        oModel.HSourceBillType = Convert.ToString(ds.Tables[0].Rows[0]["HBillType"]);
                        oModel.HSupID = Convert.ToInt64(ds.Tables[0].Rows[0]["HSupID"]);
                        oModel.HSupName = Convert.ToString(ds.Tables[0].Rows[0]["HSupName"]);
                        oModel.HDeptID = Convert.ToInt64(ds.Tables[0].Rows[0]["HDeptID"]);
                        oModel.HDeptName = Convert.ToString(ds.Tables[0].Rows[0]["HDeptName"]);
                    }
                    else
                    {
                        sErrMsg = "没有返回任何记录！";
                        return null;
                    }
                }
                else if (HSourceName == "销售订单" && HBillType == "1205")
                {
                    DAL.Cls_S_IF_SEOrderBill_Lite ms = new DAL.Cls_S_IF_SEOrderBill_Lite();
                    DataSet ds;
                    string sWhere = " Where 单据号 like '%" + SqlStr(sBarCode) + "'";
                    ds = ms.DisSourceBillList(sWhere);

                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        oModel.HBarType = "源单条码";
                        oModel.HSourceBillNo = Convert.ToString(ds.Tables[0].Rows[0]["HBillNo"]);
                        oModel.HSourceBillType = Convert.ToString(ds.Tables[0].Rows[0]["HBillType"]);
                        oModel.HSupID = Convert.ToInt64(ds.Tables[0].Rows[0]["HSupID"]);
                        oModel.HSupName = Convert.ToString(ds.Tables[0].Rows[0]["HSupName"]);
                        oModel.HDeptID = Convert.ToInt64(ds.Tables[0].Rows[0]["HDeptID"]);
                        oModel.HDeptName = Convert.ToString(ds.Tables[0].Rows[0]["HDeptName"]);
                    }
                    else
                    {
                        sErrMsg = "没有返回任何记录！";
                        return null;
                    }
                }

                else if (HSourceName == "发货通知单" && HBillType == "1205")
                {
                    DAL.Cls_S_IF_SeOutStockBill_Lite ms = new DAL.Cls_S_IF_SeOutStockBill_Lite();
                    DataSet ds;
                    string sWhere = " Where 单据号 like '%" + SqlStr(sBarCode) + "'";
                    ds = ms.DisSourceBillList(sWhere);

                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        oModel.HBarType = "源单条码";
                        oModel.HSourceBillNo = Convert.ToString(ds.Tables[0].Rows[0]["HBillNo"]);
                        oModel.HSourceBillType = Convert.ToString(ds.Tables[0].Rows[0]["HBillType"]);
                        oModel.HSupID = Convert.ToInt64(ds.Tables[0].Rows[0]["HSupID"]);
                        oModel.HSupName = Convert.ToString(ds.Tables[0].Rows[0]["HSupName"]);
                        oModel.HDeptID = Convert.ToInt64(ds.Tables[0].Rows[0]["HDeptID"]);
                        oModel.HDeptName = Convert.ToString(ds.Tables[0].Rows[0]["HDeptName"]);
                    }
                    else
                    {
                        sErrMsg = "没有返回任何记录！";
                        return null;
                    }
                }

                else if (HSourceName == "委外订单-投料" && HBillType == "1211")
                {
                    DAL.Cls_S_IF_WWPPBomBill_Lite ms = new DAL.Cls_S_IF_WWPPBomBill_Lite();
                    DataSet ds;
                    string sWhere = " Where 单据号 like '%" + SqlStr(sBarCode) + "'";
                    ds = ms.DisSourceBillList(sWhere);

                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        oModel.HBarType = "源单条码";
                        oModel.HSourceBillNo = Convert.ToString(ds.Tables[0].Rows[0]["HBillNo"]);
                        oModel.HSourceBillType = Convert.ToString(ds.Tables[0].Rows[0]["HBillType"]);
                        oModel.HSupID = Convert.ToInt64(ds.Tables[0].Rows[0]["HSupID"]);
                        oModel.HSupName = Convert.ToString(ds.Tables[0].Rows[0]["HSupName"]);
                        oModel.HDeptID = Convert.ToInt64(ds.Tables[0].Rows[0]["HDeptID"]);
                        oModel.HDeptName = Convert.ToString(ds.Tables[0].Rows[0]["HDeptName"]);
                    }
                    else
                    {
                        sErrMsg = "没有返回任何记录！";
                        return null;
                    }
                }

                else
                {
                    sErrMsg = "源单类型名称设置不正确！";
                    return null;
                }

                #region 保存源单

                // Registers the source bill header for this bill; a failure returns null with the
                // message prefixed.
                if (item1.AddNew_Source(HBillID, HBillNo, HBillType, oModel.HSourceBillNo, oModel.HSourceBillType, sRedBlueFlag, ref sErrMsg))
                {
                    return oModel;
                }
                sErrMsg = "保存源单信息失败！" + sErrMsg;
                return null;

                #endregion

            }

            #endregion

            else
            {
                sErrMsg = "无效条码类型！";
                return null;
            }

            return oModel;
        }

        /// <summary>
        /// 扫码获取扫码表数据(多源单)
        /// </summary>
        /// <param name="sBarCode"></param>
        /// <param name="HBillID"></param>
        /// <param name="HBillType"></param>
        /// <param name="HBillNo"></param>
        /// <param name="HMaker"></param>
        /// <param name="HWhID"></param>
        /// <param name="HSPID"></param>
        /// <param name="HQty"></param>
        /// <param name="HRedBlueFlag"></param>
        /// <param name="HSourceBillType"></param>
        /// <param name="HOWNERID"></param>
        /// <param name="sErrMsg"></param>
        /// <returns></returns>
        public Model.ClsKf_ICStockBill_WMS get_CheckTypeByBarCode_MulSource(string sBarCode, long HBillID, string HBillType,
            string HBillNo, string HMaker, long HWhID, long HSPID, double HQty,
            bool HRedBlueFlag, string HSourceBillType, long HOWNERID,Boolean sXFFlag,Boolean sJDPFlag, ref string sErrMsg)
        {
            SQLHelper.ClsCN cn = new SQLHelper.ClsCN();

            Model.ClsKf_ICStockBill_WMS oModel = new Model.ClsKf_ICStockBill_WMS();
            Pub_Class.ClsXt_SystemParameter item = new Pub_Class.ClsXt_SystemParameter();
            if (!item.ShowBill(ref sErrMsg))
            {
                sErrMsg = "获取系统参数失败！ " + sErrMsg;
                return null;
            }

            #region 非出库相关

            // One-key-off mode saves through the multi-source method and then reads the row's
            // owner, warehouse and stock place back from the scan table.
            if (item.omodel.WMS_OneKeyMode.ToUpper() == "N")
            {
                if (set_SavePonderationBillMain_Temp_BarCode_MulSource(sBarCode, HBillID, HBillType, HBillNo, HMaker, HWhID, HSPID, HQty, HRedBlueFlag, HSourceBillType, HOWNERID, sXFFlag,sJDPFlag, ref sErrMsg))
                {
                    
                    #region 货主仓库仓位获取
                    // The lookup key must match what the save stored: the segment before '#', plus
                    // "-XF" in case-scan mode. Example: "A100#7" becomes "A100", or "A100-XF" when
                    // sXFFlag is true.
                    sBarCode = sBarCode.Split(Convert.ToChar("#"))[0];    //临时表中存的是#前的一段
                    if (sXFFlag)    //扫描箱码场景
                    {
                        sBarCode += "-XF";
                    }
                    // The procedure reads the saved row by bill and barcode; no row returns null
                    // with a lookup failure message.
                    DataSet sDs2 = cn.RunProcReturn("exec h_p_Kf_GetOrgandWHSPByTemp_CLD " + HBillID.ToString() + ",'" + SqlStr(sBarCode) + "'", "h_p_Kf_GetOrgandWHSPByTemp_CLD");
                    if (sDs2 == null || sDs2.Tables[0].Rows.Count == 0)
                    {
                        sErrMsg = "获取所扫描条码入库仓库仓位信息失败！";
                        return null;
                    }
                    // Owner, warehouse and stock place come from the saved row, so the caller sees
                    // the values the save resolved rather than the ones it passed.
                    oModel.HOWNERID = ClsPub.isLong(sDs2.Tables[0].Rows[0]["HOWNERID"]);
                    oModel.HOWNERNAME = ClsPub.isStrNull(sDs2.Tables[0].Rows[0]["HOWNERNAME"]);
                    oModel.HWhID = ClsPub.isLong(sDs2.Tables[0].Rows[0]["HWhID"]);
                    oModel.HWhName = ClsPub.isStrNull(sDs2.Tables[0].Rows[0]["HWhName"]);
                    oModel.HSPID = ClsPub.isLong(sDs2.Tables[0].Rows[0]["HSPID"]);
                    oModel.HSPName = ClsPub.isStrNull(sDs2.Tables[0].Rows[0]["HSPName"]);
                    #endregion
                }
                else
                {
                    sErrMsg = "扫描失败！" + sErrMsg;
                    return null;
                }
                return oModel;
            }

            #endregion

            #region 判断条码类型

            // Registered prefixes are classified; unregistered ones are saved as item barcodes
            // with the same read-back as one-key-off mode.
            DataSet sDs = cn.RunProcReturn(" select HSourceName,BarCodeType from Xt_BarCodeType where HSourceNumber= '" + SqlStr(sBarCode.Substring(0, 3)) + "'", "Xt_BarCodeType");
            if (sDs == null || sDs.Tables[0].Rows.Count == 0)
            {
                if (set_SavePonderationBillMain_Temp_BarCode_MulSource(sBarCode, HBillID, HBillType, HBillNo, HMaker, HWhID, HSPID, HQty, HRedBlueFlag, HSourceBillType, HOWNERID,sXFFlag,sJDPFlag, ref sErrMsg))
                {
                    
                    #region 货主仓库仓位获取
                    sBarCode = sBarCode.Split(Convert.ToChar("#"))[0];    //临时表中存的是#前的一段
                    if (sXFFlag)    //扫描箱码场景
                    {
                        sBarCode += "-XF";
                    }
                    DataSet sDs2 = cn.RunProcReturn("exec h_p_Kf_GetOrgandWHSPByTemp_CLD " + HBillID.ToString() + ",'" + SqlStr(sBarCode) + "'", "h_p_Kf_GetOrgandWHSPByTemp_CLD");
                    if (sDs2 == null || sDs2.Tables[0].Rows.Count == 0)
                    {
                        sErrMsg = "获取所扫描条码入库仓库仓位信息失败！";
                        return null;
                    }
                    oModel.HOWNERID = ClsPub.isLong(sDs2.Tables[0].Rows[0]["HOWNERID"]);
                    oModel.HOWNERNAME = ClsPub.isStrNull(sDs2.Tables[0].Rows[0]["HOWNERNAME"]);
                    oModel.HWhID = ClsPub.isLong(sDs2.Tables[0].Rows[0]["HWhID"]);
                    oModel.HWhName = ClsPub.isStrNull(sDs2.Tables[0].Rows[0]["HWhName"]);
                    oModel.HSPID = ClsPub.isLong(sDs2.Tables[0].Rows[0]["HSPID"]);
                    oModel.HSPName = ClsPub.isStrNull(sDs2.Tables[0].Rows[0]["HSPName"]);
                    #endregion
                }
                else
                {
                    sErrMsg = "扫描失败！" + sErrMsg;
                    return null;
                }
                return oModel;
            }
            string HSourceName = ClsPub.isStrNull(sDs.Tables[0].Rows[0]["HSourceName"]);
            string BarCodeType = ClsPub.isStrNull(sDs.Tables[0].Rows[0]["BarCodeType"]);

            #endregion

            #region 基础资料条码

            // Master-data codes behave as in the other classifiers and do not touch the scan
            // table.
            if (BarCodeType == "基础资料条码")
            {
                if (HSourceName == "仓库")
                {
                    DAL.ClsIF_Warehouse_View part = new DAL.ClsIF_Warehouse_View();
                    int HWHID;
                    if (int.TryParse(sBarCode.Remove(0, 3), out HWHID))
                    {
                        if (part.GetInfoByID(HWHID))
                        {
                            oModel.HBarType = "仓库条码";
                            oModel.HWhID = part.omodel.HItemID;
                            oModel.HWhNumber = part.omodel.HNumber;
                            oModel.HWhName = part.omodel.HName;
                            oModel.HSPFlag = part.omodel.HIsStockMgr;
                        }
                        else { sErrMsg = "无效仓库条码！"; return null; }
                    }
                    else
                    {
                        sErrMsg = "错误的仓库条码！";
                        return null;
                    }
                }
                else if (HSourceName == "仓位")
                {
                    DAL.ClsIF_StockPlace_View part = new DAL.ClsIF_StockPlace_View();
                    int HStockPlaceID;
                    if (int.TryParse(sBarCode.Remove(0, 3), out HStockPlaceID))
                    {
                        if (part.GetInfoByID(HStockPlaceID))
                        {
                            oModel.HBarType = "仓位条码";
                            oModel.HSPID = part.omodel.HItemID;
                            oModel.HSPNumber = part.omodel.HNumber;
                            oModel.HSPName = part.omodel.HName;
                            oModel.HWhID = part.omodel.HWHID;
                            oModel.HWhNumber = part.omodel.HWhNumber;
                            oModel.HWhName = part.omodel.HWhName;
                        }
                        else { sErrMsg = "无效仓位条码！"; return null; }
                    }
                    else
                    {
                        sErrMsg = "错误的仓位条码！";
                        return null;
                    }
                }
                else if (HSourceName == "部门")
                {
                    DAL.ClsIF_Department_View part = new DAL.ClsIF_Department_View();
                    int HDept;
                    if (int.TryParse(sBarCode.Remove(0, 3), out HDept))
                    {
                        if (part.GetInfoByID(HDept))
                        {
                            oModel.HBarType = "部门条码";
                            oModel.HDeptID = part.omodel.HItemID;
                            oModel.HDeptNumber = part.omodel.HNumber;
                            oModel.HDeptName = part.omodel.HName;
                        }
                        else { sErrMsg = "无效部门条码！"; return null; }
                    }
                    else
                    {
                        sErrMsg = "错误的部门条码！";
                        return null;
                    }
                }
                else
                {
                    sErrMsg = "无效基础资料条码！";
                    return null;
                }
            }

            #endregion

            #region 源单解析

            else if (BarCodeType == "源单条码")
            {
                // Source codes are refused outright, because this module takes its source lines
                // from each item barcode.
                sErrMsg = "多源单模块，无须扫描源单条码！";
                return null;
            }

            #endregion

            else
            {
                sErrMsg = "无效条码类型！";
                return null;
            }

            return oModel;

        }

        /// <summary>
        /// 扫码获取扫码表数据
        /// </summary>
        /// <param name="sBarCode"></param>
        /// <param name="HBillID"></param>
        /// <param name="HBillType"></param>
        /// <param name="HBillNo"></param>
        /// <param name="HMaker"></param>
        /// <param name="HWhID"></param>
        /// <param name="HSPID"></param>
        /// <param name="HQty"></param>
        /// <param name="HRedBlueFlag"></param>
        /// <param name="SourceFlag"></param>
        /// <param name="HSourceBillNo"></param>
        /// <param name="HSourceBillType"></param>
        /// <param name="HOWNERID"></param>
        /// <param name="HExpressNumber"></param>
        /// <param name="sErrMsg"></param>
        /// <returns></returns>
        public Model.ClsKf_ICStockBill_WMS get_CheckTypeByBarCode_All(string sBarCode, long HBillID, string HBillType, 
            string HBillNo, string HMaker, long HWhID, long HSPID, double HQty, 
            bool HRedBlueFlag, bool SourceFlag, string HSourceBillNo,
            string HSourceBillType, long HOWNERID, 
           string HExpressNumber,ref string sErrMsg)
        {
            SQLHelper.ClsCN cn = new SQLHelper.ClsCN();

            Model.ClsKf_ICStockBill_WMS oModel = new Model.ClsKf_ICStockBill_WMS();

            DAL.ClsKF_PonderationBillMain_Temp_Ctl item1 = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
            Model.ClsKF_PonderationBillMain_Temp kMain = new Model.ClsKF_PonderationBillMain_Temp();

            string HSourceBillType1 = "";
            string sHSourceBillNo = "";
            long sHSupID = 0;
            string sHSupName = "";
            long sHDeptID = 0;
            string sHDeptName = "";
            string sHBarType = "";

            Pub_Class.ClsXt_SystemParameter item = new Pub_Class.ClsXt_SystemParameter();
            if (!item.ShowBill(ref sErrMsg))
            {
                sErrMsg = "获取系统参数失败！ " + sErrMsg;
                return null;
            }

            #region 销售出库退货专用流程

            // Bill types "1205" and "1247" are routed entirely to
            // set_SavePonderationBillMain_Temp_RalnoTix when WMS_CampanyName equals the fixed
            // value in the condition. That method also reports the barcode type, which is copied
            // into HBarType.
            if ((HBillType == "1205" || HBillType == "1247") && item.omodel.WMS_CampanyName == "altatia")
            {
                if (set_SavePonderationBillMain_Temp_RalnoTix(sBarCode, HBillID, HBillType, HBillNo, HMaker, HWhID, HSPID, HQty, HRedBlueFlag, SourceFlag, HSourceBillNo, HSourceBillType, HOWNERID,
                 HExpressNumber,ref sHSourceBillNo, ref HSourceBillType1, ref sHSupID, ref sHSupName, ref sHDeptID, ref sHDeptName, ref sHBarType, ref sErrMsg))
                {
                    oModel.HBarType = sHBarType;
                    oModel.HSourceBillType = HSourceBillType1;
                    oModel.HSourceBillNo = sHSourceBillNo;
                    oModel.HSupID = sHSupID;
                    oModel.HSupName = sHSupName;
                    oModel.HDeptID = sHDeptID;
                    oModel.HDeptName = sHDeptName;
                }
                else
                {
                    // On this path the failure text only gets a "！" prefix, not the "扫描失败！" prefix
                    // used elsewhere.
                    sErrMsg = "！" + sErrMsg;
                    return null;
                }
                return oModel;
            }

            #endregion

            #region 非出库

            // One-key-off mode uses the full set_SavePonderationBillMain_Temp_BarCode, with
            // try/catch and the warehouse and stock-place checks, rather than the fast variant.
            if (item.omodel.WMS_OneKeyMode.ToUpper() == "N")
            {
                if (set_SavePonderationBillMain_Temp_BarCode(sBarCode, HBillID, HBillType, HBillNo, HMaker, HWhID, HSPID, HQty, HRedBlueFlag, SourceFlag, HSourceBillNo, HSourceBillType, HOWNERID,
                 ref sHSourceBillNo, ref HSourceBillType1, ref sHSupID, ref sHSupName, ref sHDeptID, ref sHDeptName, ref sErrMsg))
                {
                    oModel.HSourceBillType = HSourceBillType1;
                    oModel.HSourceBillNo = sHSourceBillNo;
                    oModel.HSupID = sHSupID;
                    oModel.HSupName = sHSupName;
                    oModel.HDeptID = sHDeptID;
                    oModel.HDeptName = sHDeptName;
                }
                else
                {
                    sErrMsg = "扫描失败！" + sErrMsg;
                    return null;
                }
                return oModel;
            }
            string sRedBlueFlag = "蓝字";

            #endregion

            if (HRedBlueFlag)
            { sRedBlueFlag = "红字"; }
            else
            { sRedBlueFlag = "蓝字"; }

            #region 判断条码类型

            // Unregistered prefixes go through the same full save as one-key-off mode.
            DataSet sDs = cn.RunProcReturn(" select HSourceName,BarCodeType from Xt_BarCodeType where HSourceNumber= '" + SqlStr(sBarCode.Substring(0, 3)) + "'", "Xt_BarCodeType");
            if (sDs == null || sDs.Tables[0].Rows.Count == 0)
            {
                if (set_SavePonderationBillMain_Temp_BarCode(sBarCode, HBillID, HBillType, HBillNo, HMaker, HWhID, HSPID, HQty, HRedBlueFlag, SourceFlag, HSourceBillNo, HSourceBillType, HOWNERID,
                  ref sHSourceBillNo, ref HSourceBillType1, ref sHSupID, ref sHSupName, ref sHDeptID, ref sHDeptName, ref sErrMsg))
                {
                    oModel.HSourceBillType = HSourceBillType1;
                    oModel.HSourceBillNo = sHSourceBillNo;
                    oModel.HSupID = sHSupID;
                    oModel.HSupName = sHSupName;
                    oModel.HDeptID = sHDeptID;
                    oModel.HDeptName = sHDeptName;
                }
                else
                {
                    sErrMsg = "扫描失败！" + sErrMsg;
                    return null;
                }

                return oModel;
            }
            string HSourceName = ClsPub.isStrNull(sDs.Tables[0].Rows[0]["HSourceName"]);
            string BarCodeType = ClsPub.isStrNull(sDs.Tables[0].Rows[0]["BarCodeType"]);

            #endregion

            #region 基础资料条码

            // Master-data codes are handled the same way as in the other classifiers.
            if (BarCodeType == "基础资料条码")
            {
                if (HSourceName == "仓库")
                {
                    DAL.ClsIF_Warehouse_View part = new DAL.ClsIF_Warehouse_View();
                    int HWHID;
                    if (int.TryParse(sBarCode.Remove(0, 3), out HWHID))
                    {
                        if (part.GetInfoByID(HWHID))
                        {
                            oModel.HBarType = "仓库条码";
                            oModel.HWhID = part.omodel.HItemID;
                            oModel.HWhNumber = part.omodel.HNumber;
                            oModel.HWhName = part.omodel.HName;
                            oModel.HSPFlag = part.omodel.HIsStockMgr;
                        }
                        else { sErrMsg = "无效仓库条码！"; return null; }
                    }
                    else
                    {
                        sErrMsg = "错误的仓库条码！";
                        return null;
                    }
                }
                else if (HSourceName == "仓位")
                {
                    DAL.ClsIF_StockPlace_View part = new DAL.ClsIF_StockPlace_View();
                    int HStockPlaceID;
                    if (int.TryParse(sBarCode.Remove(0, 3), out HStockPlaceID))
                    {
                        if (part.GetInfoByID(HStockPlaceID))
                        {
                            oModel.HBarType = "仓位条码";
                            oModel.HSPID = part.omodel.HItemID;
                            oModel.HSPNumber = part.omodel.HNumber;
                            oModel.HSPName = part.omodel.HName;
                            oModel.HWhID = part.omodel.HWHID;
                            oModel.HWhNumber = part.omodel.HWhNumber;
                            oModel.HWhName = part.omodel.HWhName;
                        }
                        else { sErrMsg = "无效仓位条码！"; return null; }
                    }
                    else
                    {
                        sErrMsg = "错误的仓位条码！";
                        return null;
                    }
                }
                else if (HSourceName == "部门")
                {
                    DAL.ClsIF_Department_View part = new DAL.ClsIF_Department_View();
                    int HDept;
                    if (int.TryParse(sBarCode.Remove(0, 3), out HDept))
                    {
                        if (part.GetInfoByID(HDept))
                        {
                            oModel.HBarType = "部门条码";
                            oModel.HDeptID = part.omodel.HItemID;
                            oModel.HDeptNumber = part.omodel.HNumber;
                            oModel.HDeptName = part.omodel.HName;
                        }
                        else { sErrMsg = "无效部门条码！"; return null; }
                    }
                    else
                    {
                        sErrMsg = "错误的部门条码！";
                        return null;
                    }
                }
                else
                {
                    sErrMsg = "无效基础资料条码！";
                    return null;
                }
            }

            #endregion

            #region 源单解析

            else if (BarCodeType == "源单条码")
            {
                // The prefix must also be registered for this bill type, or the source code is
                // rejected.
                DataSet sDs2 = cn.RunProcReturn(" select HSourceName from Xt_BarCodeType where HSourceNumber= '" + SqlStr(sBarCode.Substring(0, 3)) + "' and HBillType= '" + SqlStr(HBillType) + "'", "Xt_BarCodeType");
                if (sDs2 == null || sDs2.Tables[0].Rows.Count == 0)
                {
                    sErrMsg = "所扫源单条码不属于此模块源单范围！";
                    return null;
                }
                HSourceName = ClsPub.isStrNull(sDs2.Tables[0].Rows[0]["HSourceName"]);

                #region 验证设置

                // A source code is only accepted before detail rows exist.
                if (SourceFlag == true)
                {
                    sErrMsg = "明细信息列表已有扫码记录，不允许多次扫描源单条码！";
                    return null;
                }

                #endregion

                // This classifier accepts both the inbound and the outbound source pairings, each
                // with its own source-bill list and suffix LIKE match.
                if (HSourceName == "生产任务单" && HBillType == "1202")
                {
                    DAL.Cls_S_IF_ICMOBill_Lite ms = new DAL.Cls_S_IF_ICMOBill_Lite();
                    DataSet ds;
                    string sWhere = " Where 单据号 like '%" + SqlStr(sBarCode) + "'";
                    ds = ms.DisSourceBillList(sWhere);

                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        oModel.HBarType = "源单条码";
                        oModel.HSourceBillNo = Convert.ToString(ds.Tables[0].Rows[0]["HBillNo"]);
                        oModel.HSourceBillType = Convert.ToString(ds.Tables[0].Rows[0]["HBillType"]);
                        oModel.HSupID = Convert.ToInt64(ds.Tables[0].Rows[0]["HSupID"]);
                        oModel.HSupName = Convert.ToString(ds.Tables[0].Rows[0]["HSupName"]);
                        oModel.HDeptID = Convert.ToInt64(ds.Tables[0].Rows[0]["HDeptID"]);
                        oModel.HDeptName = Convert.ToString(ds.Tables[0].Rows[0]["HDeptName"]);
                    }
                    else
                    {
                        sErrMsg = "没有返回任何记录！";
                        return null;
                    }
                }
                else if (HSourceName == "采购订单"
                    && HBillType == "1201")
                {
                    DAL.Cls_S_IF_POOrderBill_Lite ms = new DAL.Cls_S_IF_POOrderBill_Lite();
                    DataSet ds;
                    string sWhere = " Where 单据号 like '%" + SqlStr(sBarCode) + "'";
                    ds = ms.DisSourceBillList(sWhere);

                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        oModel.HBarType = "源单条码";
                        oModel.HSourceBillNo = Convert.ToString(ds.Tables[0].Rows[0]["HBillNo"]);
                        oModel.HSourceBillType = Convert.ToString(ds.Tables[0].Rows[0]["HBillType"]);
                        oModel.HSupID = Convert.ToInt64(ds.Tables[0].Rows[0]["HSupID"]);
                        oModel.HSupName = Convert.ToString(ds.Tables[0].Rows[0]["HSupName"]);
                        oModel.HDeptID = Convert.ToInt64(ds.Tables[0].Rows[0]["HDeptID"]);
                        oModel.HDeptName = Convert.ToString(ds.Tables[0].Rows[0]["HDeptName"]);
                    }
                    else
                    {
                        sErrMsg = "没有返回任何记录！";
                        return null;
                    }
                }

                else if (HSourceName == "收料通知单"
                    && HBillType == "1201")
                {
                    DAL.Cls_S_IF_POInStockBill_Lite ms = new DAL.Cls_S_IF_POInStockBill_Lite();
                    DataSet ds;
                    string sWhere = " Where 单据号 like '%" + SqlStr(sBarCode) + "' and isnull(HBillSubType,0)=12510 ";
                    ds = ms.DisSourceBillList(sWhere);

                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        oModel.HBarType = "源单条码";
                        oModel.HSourceBillNo = Convert.ToString(ds.Tables[0].Rows[0]["HBillNo"]);
                        oModel.HSourceBillType = Convert.ToString(ds.Tables[0].Rows[0]["HBillType"]);
                        oModel.HSupID = Convert.ToInt64(ds.Tables[0].Rows[0]["HSupID"]);
                        oModel.HSupName = Convert.ToString(ds.Tables[0].Rows[0]["HSupName"]);
                        oModel.HDeptID = Convert.ToInt64(ds.Tables[0].Rows[0]["HDeptID"]);
                        oModel.HDeptName = Convert.ToString(ds.Tables[0].Rows[0]["HDeptName"]);
                    }
                    else
                    {
                        sErrMsg = "没有返回任何记录！";
                        return null;
                    }
                }

                else if (HSourceName == "委外订单" && HBillType == "1210")
                {
                    DAL.Cls_S_IF_WWOrderBill_Lite ms = new DAL.Cls_S_IF_WWOrderBill_Lite();
                    DataSet ds;
                    string sWhere = " Where 单据号 like '%" + SqlStr(sBarCode) + "'";
                    ds = ms.DisSourceBillList(sWhere);

                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        oModel.HBarType = "源单条码";
                        oModel.HSourceBillNo = Convert.ToString(ds.Tables[0].Rows[0]["HBillNo"]);
                        oModel.HSourceBillType = Convert.ToString(ds.Tables[0].Rows[0]["HBillType"]);
                        oModel.HSupID = Convert.ToInt64(ds.Tables[0].Rows[0]["HSupID"]);
                        oModel.HSupName = Convert.ToString(ds.Tables[0].Rows[0]["HSupName"]);
                        oModel.HDeptID = Convert.ToInt64(ds.Tables[0].Rows[0]["HDeptID"]);
                        oModel.HDeptName = Convert.ToString(ds.Tables[0].Rows[0]["HDeptName"]);
                    }
                    else
                    {
                        sErrMsg = "没有返回任何记录！";
                        return null;
                    }
                }

                else if (HSourceName == "收料通知单-委外" && HBillType == "1210")
                {
                    DAL.Cls_S_IF_POInStockBill_Lite ms = new DAL.Cls_S_IF_POInStockBill_Lite();
                    DataSet ds;
                    string sWhere = " Where 单据号 like '%" + SqlStr(sBarCode) + "' and isnull(HBillSubType,0)=12511 ";
                    ds = ms.DisSourceBillList(sWhere);

                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        oModel.HBarType = "源单条码";
                        oModel.HSourceBillNo = Convert.ToString(ds.Tables[0].Rows[0]["HBillNo"]);
                        oModel.HSourceBillType = Convert.ToString(ds.Tables[0].Rows[0]["HBillType"]);
                        oModel.HSupID = Convert.ToInt64(ds.Tables[0].Rows[0]["HSupID"]);
                        oModel.HSupName = Convert.ToString(ds.Tables[0].Rows[0]["HSupName"]);
                        oModel.HDeptID = Convert.ToInt64(ds.Tables[0].Rows[0]["HDeptID"]);
                        oModel.HDeptName = Convert.ToString(ds.Tables[0].Rows[0]["HDeptName"]);
                    }
                    else
                    {
                        sErrMsg = "没有返回任何记录！";
                        return null;
                    }
                }

                else if (HSourceName == "生产任务单-投料" && HBillType == "1204")
                {
                    DAL.Cls_S_IF_PPBomBillList_Lite ms = new DAL.Cls_S_IF_PPBomBillList_Lite();
                    DataSet ds;
                    string sWhere = " Where 单据号 like '%" + SqlStr(sBarCode) + "'";
                    ds = ms.DisSourceBillList(sWhere);

                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        oModel.HBarType = "源单条码";
                        oModel.HSourceBillNo = Convert.ToString(ds.Tables[0].Rows[0]["HBillNo"]);
                        oModel.HSourceBillType = Convert.ToString(ds.Tables[0].Rows[0]["HBillType"]);
                        oModel.HSupID = Convert.ToInt64(ds.Tables[0].Rows[0]["HSupID"]);
                        oModel.HSupName = Convert.ToString(ds.Tables[0].Rows[0]["HSupName"]);
                        oModel.HDeptID = Convert.ToInt64(ds.Tables[0].Rows[0]["HDeptID"]);
                        oModel.HDeptName = Convert.ToString(ds.Tables[0].Rows[0]["HDeptName"]);
                    }
                    else
                    {
                        sErrMsg = "没有返回任何记录！";
                        return null;
                    }
                }

                else if (HSourceName == "销售订单" && HBillType == "1205")
                {
                    DAL.Cls_S_IF_SEOrderBill_Lite ms = new DAL.Cls_S_IF_SEOrderBill_Lite();
                    DataSet ds;
                    string sWhere = " Where 单据号 like '%" + SqlStr(sBarCode) + "'";
                    ds = ms.DisSourceBillList(sWhere);

                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        oModel.HBarType = "源单条码";
                        oModel.HSourceBillNo = Convert.ToString(ds.Tables[0].Rows[0]["HBillNo"]);
                        oModel.HSourceBillType = Convert.ToString(ds.Tables[0].Rows[0]["HBillType"]);
                        oModel.HSupID = Convert.ToInt64(ds.Tables[0].Rows[0]["HSupID"]);
                        oModel.HSupName = Convert.ToString(ds.Tables[0].Rows[0]["HSupName"]);
                        oModel.HDeptID = Convert.ToInt64(ds.Tables[0].Rows[0]["HDeptID"]);
                        oModel.HDeptName = Convert.ToString(ds.Tables[0].Rows[0]["HDeptName"]);
                    }
                    else
                    {
                        sErrMsg = "没有返回任何记录！";
                        return null;
                    }
                }

                else if (HSourceName == "发货通知单" && HBillType == "1205")
                {
                    DAL.Cls_S_IF_SeOutStockBill_Lite ms = new DAL.Cls_S_IF_SeOutStockBill_Lite();
                    DataSet ds;
                    string sWhere = " Where 单据号 like '%" + SqlStr(sBarCode) + "'";
                    ds = ms.DisSourceBillList(sWhere);

                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        oModel.HBarType = "源单条码";
                        oModel.HSourceBillNo = Convert.ToString(ds.Tables[0].Rows[0]["HBillNo"]);
                        oModel.HSourceBillType = Convert.ToString(ds.Tables[0].Rows[0]["HBillType"]);
                        oModel.HSupID = Convert.ToInt64(ds.Tables[0].Rows[0]["HSupID"]);
                        oModel.HSupName = Convert.ToString(ds.Tables[0].Rows[0]["HSupName"]);
                        oModel.HDeptID = Convert.ToInt64(ds.Tables[0].Rows[0]["HDeptID"]);
                        oModel.HDeptName = Convert.ToString(ds.Tables[0].Rows[0]["HDeptName"]);
                    }
                    else
                    {
                        sErrMsg = "没有返回任何记录！";
                        return null;
                    }
                }

                else if (HSourceName == "委外订单-投料" && HBillType == "1211")
                {
                    DAL.Cls_S_IF_WWPPBomBill_Lite ms = new DAL.Cls_S_IF_WWPPBomBill_Lite();
                    DataSet ds;
                    string sWhere = " Where 单据号 like '%" + SqlStr(sBarCode) + "'";
                    ds = ms.DisSourceBillList(sWhere);

                    if (ds != null && ds.Tables[0].Rows.Count > 0)
                    {
                        oModel.HBarType = "源单条码";
                        oModel.HSourceBillNo = Convert.ToString(ds.Tables[0].Rows[0]["HBillNo"]);
                        oModel.HSourceBillType = Convert.ToString(ds.Tables[0].Rows[0]["HBillType"]);
                        oModel.HSupID = Convert.ToInt64(ds.Tables[0].Rows[0]["HSupID"]);
                        oModel.HSupName = Convert.ToString(ds.Tables[0].Rows[0]["HSupName"]);
                        oModel.HDeptID = Convert.ToInt64(ds.Tables[0].Rows[0]["HDeptID"]);
                        oModel.HDeptName = Convert.ToString(ds.Tables[0].Rows[0]["HDeptName"]);
                    }
                    else
                    {
                        sErrMsg = "没有返回任何记录！";
                        return null;
                    }
                }

                else
                {
                    sErrMsg = "源单类型名称设置不正确！";
                    return null;
                }

                #region 保存源单

                // Registering the source header is the last step; on failure null is returned with
                // the message prefixed.
                if (item1.AddNew_Source(HBillID, HBillNo, HBillType, oModel.HSourceBillNo, oModel.HSourceBillType, sRedBlueFlag, ref sErrMsg))
                {
                    return oModel;
                }
                sErrMsg = "保存源单信息失败！" + sErrMsg;
                return null;

                #endregion

            }

            #endregion

            else
            {
                sErrMsg = "无效条码类型！";
                return null;
            }

            return oModel;
        }

        /// <summary>
        /// 扫码存入临时表(多源单)
        /// </summary>
        /// <param name="sBarCode"></param>
        /// <param name="HBillID"></param>
        /// <param name="HBillType"></param>
        /// <param name="HBillNo"></param>
        /// <param name="HMaker"></param>
        /// <param name="HWhID"></param>
        /// <param name="HSPID"></param>
        /// <param name="HQty"></param>
        /// <param name="HRedBlueFlag"></param>
        /// <param name="HSourceBillType"></param>
        /// <param name="HOWNERID"></param>
        /// <param name="sXFFlag"></param>
        /// <param name="sJDPFlag"></param>
        /// <param name="sErrMsg"></param>
        /// <returns></returns>
        public bool set_SavePonderationBillMain_Temp_BarCode_MulSource(string sBarCode, long HBillID, string HBillType,
             string HBillNo, string HMaker, long HWhID, long HSPID, double HQty,
             bool HRedBlueFlag, string HSourceBillType, long HOWNERID, Boolean sXFFlag, Boolean sJDPFlag, ref string sErrMsg)
        {
            // The multi-source save takes no source bill number. The source link comes from the
            // barcode master, or from the case procedure in case-scan mode.
            SQLHelper.ClsCN cn = new SQLHelper.ClsCN();
            DAL.ClsKF_PonderationBillMain_Temp_Ctl item1 = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
            Model.ClsKF_PonderationBillMain_Temp kMain = new Model.ClsKF_PonderationBillMain_Temp();
            double sQty = 0;

            #region 扫码解析
            if (sBarCode.CompareTo("#") > 0)
            {
                sBarCode = sBarCode.Split(Convert.ToChar("#"))[0];    //新码以#分隔，取第一段为条码
            }
            #endregion

            DAL.ClsGy_BarCodeBill_View sView_Bar = new DAL.ClsGy_BarCodeBill_View();
            #region 解析条码
            // Unknown barcodes fail with the plain invalid-code message.
            if (sView_Bar.GetInfoByNumber_View(sBarCode))
            {
                // Only unique codes pass: the barcode must appear in Gy_BarCodeBill as "唯一条码". Any
                // other type, or no row, is rejected as the wrong barcode type.
                DataSet sDs = cn.RunProcReturn(" select HSourceBillType from Gy_BarCodeBill where HBarCodeType='唯一条码' and HBarCode='" + SqlStr(sBarCode) + "'", "Gy_BarCodeBill");
                if (sDs == null || sDs.Tables[0].Rows.Count == 0)
                {
                    sErrMsg = "条码类型不正确！";
                    return false;
                }
                // The first column, HSourceBillType, must equal "3710"; any other value is refused
                // with the source-type message.
                if (ClsPub.isStrNull(sDs.Tables[0].Rows[0][0]) != "3710")
                {
                    sErrMsg = "条码源单信息错误，所扫条码源单类型必须为生产订单！";
                    return false;
                }
                // In case-scan mode the procedure must return exactly one row. Its source line,
                // material and warehouse replace the barcode's own, the stock place is set to 0,
                // and the stored barcode gets a "-XF" suffix.
                if (sXFFlag)    //扫描箱码场景
                {
                    DataSet sDsXF = cn.RunProcReturn("exec h_p_WMS_GetICMOBillandHMaterID_XF '" + SqlStr(sBarCode) + "' ", "h_p_WMS_GetICMOBillandHMaterID_XF");
                    if (sDsXF == null || sDsXF.Tables[0].Rows.Count == 0)
                    {
                        sErrMsg = "所扫描成品码无相关箱发生产订单，不允许箱发入库！";
                        return false;
                    }
                    if (sDsXF.Tables[0].Rows.Count != 1)
                    {
                        sErrMsg = "所扫描成品码相关箱发生产订单不唯一，不允许箱发入库！";
                        return false;
                    }
                    sView_Bar.omodel_View.HSourceInterID = ClsPub.isLong(sDsXF.Tables[0].Rows[0]["HInterID"]);
                    sView_Bar.omodel_View.HSourceEntryID = ClsPub.isLong(sDsXF.Tables[0].Rows[0]["HEntryID"]);
                    sView_Bar.omodel_View.HSourceBillNo = ClsPub.isStrNull(sDsXF.Tables[0].Rows[0]["HBillNo"]);
                    sView_Bar.omodel_View.HMaterID = ClsPub.isLong(sDsXF.Tables[0].Rows[0]["HMaterID"]);
                    sView_Bar.omodel_View.HBarCode = sBarCode + "-XF";
                    HWhID = ClsPub.isLong(sDsXF.Tables[0].Rows[0]["HWhID"]);
                    HSPID = 0;
                }
            }
            else
            {
                sErrMsg = "无效条码";
                return false;
            }
            #endregion

            #region 获取仓库，仓位
            // Warehouse resolution is skipped in case-scan mode, where HWhID already came from the
            // procedure. Downgraded-product scans (sJDPFlag) use h_p_WMS_GetBillWHID_JDP, which
            // has no status check; other scans use h_p_WMS_GetBillWHID with its status column.
            if (!sXFFlag)
            {
                if (sJDPFlag)    //降等品
                {
                    DataSet sDs1 = cn.RunProcReturn("exec h_p_WMS_GetBillWHID_JDP '" + SqlStr(sBarCode) + "'", "h_p_WMS_GetBillWHID_JDP");
                    if (sDs1 == null || sDs1.Tables[0].Rows.Count == 0)
                    {
                        sErrMsg = "判断并获取降等品仓库信息，未知错误！";
                        return false;
                    }
                    HWhID = ClsPub.isLong(sDs1.Tables[0].Rows[0]["HWHID"]);
                    HSPID = ClsPub.isLong(sDs1.Tables[0].Rows[0]["HSPID"]);
                }
                else
                {
                    DataSet sDs1 = cn.RunProcReturn("exec h_p_WMS_GetBillWHID "
                           + HBillID.ToString() + ",'" + SqlStr(HBillType) + "','" + SqlStr(sBarCode) + "'," + HWhID.ToString() + "," + HSPID.ToString(), "h_p_WMS_GetBillWHID");
                    if (sDs1 == null || sDs1.Tables[0].Rows.Count == 0)
                    {
                        sErrMsg = "判断并获取仓库仓位信息，未知错误！";
                        return false;
                    }
                    else
                    {
                        if (ClsPub.isLong(sDs1.Tables[0].Rows[0][0]) == 0)
                        {
                            HWhID = ClsPub.isLong(sDs1.Tables[0].Rows[0]["HWHID"]);
                            HSPID = ClsPub.isLong(sDs1.Tables[0].Rows[0]["HSPID"]);
                        }
                        else { sErrMsg = ClsPub.isStrNull(sDs1.Tables[0].Rows[0]["HRemark"]); return false; }
                    }
                }
            }
            #endregion

            #region 判断库存是否超过扫描条码
            // The quantity rule and the red/blue branching match the fast save: true checks stock
            // through the view, false runs IsBarCode.
            if (sView_Bar.omodel_View.HBarCodeType != "托盘条码")
            {
                if (sView_Bar.omodel_View.HBarCodeType == "唯一条码" && HQty > 0 && sView_Bar.omodel_View.HQty < HQty)
                { sQty = sView_Bar.omodel_View.HQty; }//如果是唯一条码扫描显示应该读取条码数量
                else if (HQty > 0)
                { sQty = HQty; }    //否则读取用户输入的数量
                else
                { sQty = sView_Bar.omodel_View.HQty; }//如果没有输入数量重读条码数量

                if (HRedBlueFlag)
                {
                    DAL.ClsKF_PonderationBillMain_Temp_View item = new DAL.ClsKF_PonderationBillMain_Temp_View();
                    // In case-scan mode the view receives the plain barcode, not the "-XF" form
                    // that is stored.
                    if (!item.CheckQtyByBarCode(HBillID, HBillType, sBarCode, ref HWhID, ref HSPID, sQty, ref sQty))     //库存不足取当前库存
                    {
                        if (sQty == 0)
                        {
                            sErrMsg = "无库存！";
                            return false;
                        }
                        sErrMsg = "库存不足，已获取实际库存数量！";
                    }
                }
                else
                {
                    if (!item1.IsBarCode(sBarCode, HBillType, HRedBlueFlag, ref sQty, ref sErrMsg))
                    {
                        sErrMsg = sErrMsg;
                        return false;
                    }
                }
            }
            #endregion

            #region 赋值
            kMain.HInterID = HBillID;
            kMain.HBillNo = HBillNo;
            kMain.HBillType = HBillType;
            kMain.HMaker = HMaker;
            kMain.HMaterID = sView_Bar.omodel_View.HMaterID;
            kMain.HAuxPropID = sView_Bar.omodel_View.HAuxPropID;
            kMain.HErpClsID = sView_Bar.omodel_View.HErpClsID;
            kMain.HQty = sQty; //实扫数量
            // No must-quantity is looked up on this path, so every row gets HQtyMust 0.
            kMain.HQtyMust = 0;   //应扫数量
            kMain.HBarCode = sView_Bar.omodel_View.HBarCode;
            kMain.HBatchNo = sView_Bar.omodel_View.HBatchNo;
            kMain.HMTONo = sView_Bar.omodel_View.HMTONo;
            kMain.HWhID = HWhID;
            kMain.HStockPlaceID = HSPID;
            kMain.HSourceInterID = sView_Bar.omodel_View.HSourceInterID;
            kMain.HSourceEntryID = sView_Bar.omodel_View.HSourceEntryID;
            kMain.HSourceBillNo = sView_Bar.omodel_View.HSourceBillNo;
            kMain.HSourceBillType = HSourceBillType;
            kMain.HRedBlueFlag = HRedBlueFlag;
            kMain.HPieceQty = 1;   //件数固定是1
            // The stock organization and owner come from the barcode master; the HOWNERID argument
            // is not used for the row.
            kMain.HSTOCKORGID = sView_Bar.omodel_View.HSTOCKORGID;
            kMain.HOWNERID = sView_Bar.omodel_View.HOWNERID;
            #endregion

            // Case-scan rows skip set_SavePonderationBillMain_Temp_Select_Qty, because that method
            // would re-read the barcode master by kMain.HBarCode, which here carries the "-XF"
            // suffix. Only the unique-code duplicate check runs, then AddNew_Source saves the
            // attached model.
            if (sXFFlag)    //扫描箱码场景
            {
                item1.oModel = kMain;
                if (sView_Bar.omodel_View.HBarCodeType == "唯一条码" && !item1.IsBarCode(kMain.HBarCode, kMain.HInterID, kMain.HErpClsID, kMain.HBillType))
                {
                    sErrMsg = "存在相同条码，请勿重复扫描！";
                    return false;
                }
                if (item1.AddNew_Source(ref sErrMsg))
                {
                    return true;
                }
                sErrMsg = "扫描失败！" + sErrMsg;
                return false;
            }

            // Plain scans finish through the shared save method with its own lookup and duplicate
            // checks.
            if (!set_SavePonderationBillMain_Temp_Select_Qty(kMain, sQty, ref sErrMsg))
            {
                sErrMsg = "扫描失败！" + sErrMsg;
                return false;
            }
            else
            {
                return true;
            }
        }

        #region 销售出库退货专用

        /// <summary>
        /// 扫码获取扫码表数据
        /// </summary>
        /// <param name="sBarCode"></param>
        /// <param name="HBillID"></param>
        /// <param name="HBillType"></param>
        /// <param name="HBillNo"></param>
        /// <param name="HMaker"></param>
        /// <param name="HWhID"></param>
        /// <param name="HSPID"></param>
        /// <param name="HQty"></param>
        /// <param name="HRedBlueFlag"></param>
        /// <param name="SourceFlag"></param>
        /// <param name="HSourceBillNo"></param>
        /// <param name="HSourceBillType"></param>
        /// <param name="HOWNERID"></param>
        /// <param name="HExpressNumber"></param>
        /// <param name="sHSourceBillNo"></param>
        /// <param name="sHSourceBillType"></param>
        /// <param name="sHSupID"></param>
        /// <param name="sHSupName"></param>
        /// <param name="sHDeptID"></param>
        /// <param name="sHDeptName"></param>
        /// <param name="sHBarType"></param>
        /// <param name="sErrMsg"></param>
        /// <returns></returns>
        public bool set_SavePonderationBillMain_Temp_RalnoTix(string sBarCode, long HBillID, string HBillType,
             string HBillNo, string HMaker, long HWhID, long HSPID, double HQty,
             bool HRedBlueFlag, bool SourceFlag, string HSourceBillNo,
             string HSourceBillType, long HOWNERID, string HExpressNumber,
            ref string sHSourceBillNo, ref string sHSourceBillType,
            ref long sHSupID, ref string sHSupName, ref long sHDeptID, ref string sHDeptName, ref string sHBarType, ref string sErrMsg)
        {
            SQLHelper.ClsCN cn = new SQLHelper.ClsCN();
            Pub_Class.ClsXt_SystemParameter item = new Pub_Class.ClsXt_SystemParameter();
            // Parameters are loaded to read Kf_SellOutBill_MulSourceBill further down; a load
            // failure returns false.
            if (!item.ShowBill(ref sErrMsg))
            {
                sErrMsg = "获取系统参数失败！ " + sErrMsg;
                return false;
            }
            string sRedBlueFlag = "蓝字";
            if (HRedBlueFlag)
            { sRedBlueFlag = "红字"; }
            else
            { sRedBlueFlag = "蓝字"; }

            #region 源单扫码


            // A scanned value found as HBillNo in the sales-order list is treated as a source-bill
            // scan. Anything else is handled as an item barcode for a return or an outbound scan.
            DataSet sDs = cn.RunProcReturn(" select 1 from h_v_IF_SEOrderBillList_Lite where HBillNo= '" + SqlStr(sBarCode) + "'", "h_v_IF_SEOrderBillList_Lite");   //销售订单从ERP取数
            if (sDs == null || sDs.Tables[0].Rows.Count == 0)
            {
                #region 销售退货
                // For "1247" the warehouse and stock place are resolved first, then
                // h_p_Kf_SellOutBackBill_AddTemp_RalnoTix writes the row and, on status 0, returns
                // source, supplier and department details.
                if (HBillType == "1247")
                {
                    #region 仓库仓位获取
                    DataSet sDs1;

                    sDs1 = cn.RunProcReturn("exec h_p_WMS_GetBillWHID " + HBillID.ToString() + ",'"
                        + SqlStr(HBillType) + "','" + SqlStr(sBarCode) + "'," + HWhID.ToString() + "," + HSPID.ToString(), "h_p_WMS_GetBillWHID");
                    if (sDs1 == null || sDs1.Tables[0].Rows.Count == 0)
                    {
                        sErrMsg = "判断并获取仓库仓位信息，未知错误！";
                        return false;
                    }
                    else
                    {
                        if (ClsPub.isLong(sDs1.Tables[0].Rows[0][0]) == 0)
                        {
                            HWhID = ClsPub.isLong(sDs1.Tables[0].Rows[0]["HWHID"]);
                            HSPID = ClsPub.isLong(sDs1.Tables[0].Rows[0]["HSPID"]);
                        }
                        else
                        {
                            sErrMsg = ClsPub.isStrNull(sDs1.Tables[0].Rows[0]["HRemark"]);
                            return false;
                        }
                    }
                    #endregion

                    // The call passes the bill, maker, barcode, quantity, resolved location, owner
                    // and HExpressNumber. HRedBlueFlag.ToString() sends 'True' or 'False' as
                    // quoted text.
                    DataSet sDs2 = cn.RunProcReturn("exec h_p_Kf_SellOutBackBill_AddTemp_RalnoTix "
                            + HBillID.ToString() + ",'" + SqlStr(HBillNo) + "','" + SqlStr(HBillType) + "','" + SqlStr(HMaker) + "','" + SqlStr(sBarCode) + "'," + HQty.ToString() + "," + HWhID.ToString() + "," + HSPID.ToString() + ",'"
                            + HRedBlueFlag.ToString() + "'," + HOWNERID.ToString() + ",'" + SqlStr(HExpressNumber) + "'"             
                        , "h_p_Kf_SellOutBackBill_AddTemp_RalnoTix");//登记条码出入库记录
                    if (sDs2 == null || sDs2.Tables[0].Rows.Count == 0)
                    {
                        sErrMsg = "销售退货扫描物料，未知错误！";
                        return false;
                    }
                    else
                    {
                        // Status 0 fills every ref output and sets the barcode type to source-bill
                        // code; any other status returns HRemark.
                        if (ClsPub.isLong(sDs2.Tables[0].Rows[0][0]) == 0)
                        {
                            sHBarType = "源单条码";
                            sHSourceBillNo = ClsPub.isStrNull(sDs2.Tables[0].Rows[0]["HSourceBillNo"]);
                            sHSourceBillType = ClsPub.isStrNull(sDs2.Tables[0].Rows[0]["HSourceBillType"]);
                            sHSupID = ClsPub.isLong(sDs2.Tables[0].Rows[0]["HSupID"]);
                            sHSupName = ClsPub.isStrNull(sDs2.Tables[0].Rows[0]["HSupName"]);
                            sHDeptID = ClsPub.isLong(sDs2.Tables[0].Rows[0]["HDeptID"]);
                            sHDeptName = ClsPub.isStrNull(sDs2.Tables[0].Rows[0]["HDeptName"]);
                        }
                        else
                        {
                            sErrMsg = ClsPub.isStrNull(sDs2.Tables[0].Rows[0]["HRemark"]);
                            return false;
                        }
                    }
                }
                #endregion
                else
                {
                    #region 出库

                    // Any bill type other than "1247" reaches this branch and must already have a
                    // source scanned.
                    if (SourceFlag == false)   //主界面添加行后无需再扫描源单条码
                    {
                        sErrMsg = "销售出库不允许无源单出库，请先扫描源单！";
                        return false;
                    }

                    #region 判断仓库仓位是否存在

                    DataSet sDs1;
                    // The caller's warehouse and stock place are validated as passed; no
                    // resolution procedure runs on this path.
                    sDs1 = cn.RunProcReturn("exec h_p_WMS_CheckWHandSP "
                          + HWhID.ToString() + "," + HSPID.ToString(), "h_p_WMS_CheckWHandSP");
                    if (sDs1 == null || sDs1.Tables[0].Rows.Count == 0)
                    {
                        sErrMsg = "扫描物料条码存入临时表时判断仓库仓位是否正确,未知错误！";
                        return false;
                    }
                    else
                    {
                        if (ClsPub.isLong(sDs1.Tables[0].Rows[0][0]) == 1)
                        {
                            sErrMsg = ClsPub.isStrNull(sDs1.Tables[0].Rows[0]["HRemark"]);
                            return false;
                        }
                    }

                    #endregion

                    // The outbound procedure writes the scan row itself. Only status 1 fails, and
                    // success sets no outputs, so sHBarType and the source fields keep the
                    // caller's values.
                    DataSet sDs2 = cn.RunProcReturn("exec h_p_Kf_SellOutBill_AddTemp_RalnoTix "
                            + HBillID.ToString() + ",'" + SqlStr(HBillNo) + "','" + SqlStr(HBillType) + "','" + SqlStr(HMaker) + "','" + SqlStr(sBarCode) + "'," + HWhID.ToString() + "," + HSPID.ToString() + ",'"
                            + HRedBlueFlag.ToString() + "'," + HOWNERID.ToString()
                        , "h_p_Kf_SellOutBill_AddTemp_RalnoTix");//登记条码出入库记录
                    if (sDs2 == null || sDs2.Tables[0].Rows.Count == 0)
                    {
                        sErrMsg = "销售出库扫描物料，未知错误！";
                        return false;
                    }
                    else
                    {
                        if (ClsPub.isLong(sDs2.Tables[0].Rows[0][0]) == 1)
                        {
                            sErrMsg = ClsPub.isStrNull(sDs2.Tables[0].Rows[0]["HRemark"]);
                            return false;
                        }
                    }

                    #endregion
                }
            }
            else
            {
                #region 入库

                // A fixed source bill type passed to the multi-source procedure for every
                // sales-order scan.
                string sBillType = "1401"; //固定值

                // Source-bill scans are accepted only for "1205" with Kf_SellOutBill_MulSourceBill
                // set to "Y". The procedure's answer is read from its second result table,
                // Tables[1].
                if (HBillType == "1205" && item.omodel.Kf_SellOutBill_MulSourceBill == "Y")   //启用销售出库多源单模块
                {
                    DataSet sDs2 = cn.RunProcReturn("exec h_p_IF_MulSourceBill_Add_SellOut "
                            + HBillID.ToString() + ",'" + SqlStr(HBillNo) + "','" + SqlStr(HBillType) + "','" + SqlStr(sBarCode) + "','" + sBillType + "','" + sRedBlueFlag + "'", "h_p_IF_MulSourceBill_Add_SellOut");
                    if (sDs2 == null || sDs2.Tables[1].Rows.Count == 0)
                    {
                        sErrMsg = "销售出库多源单模式扫描源单，未知错误！";
                        return false;
                    }
                    else
                    {
                        // Status 0 in the second table fills the source outputs; any other status
                        // returns its HRemark.
                        if (ClsPub.isLong(sDs2.Tables[1].Rows[0][0]) == 0)
                        {
                            sHBarType = "源单条码";
                            sHSourceBillNo = ClsPub.isStrNull(sDs2.Tables[1].Rows[0]["HSourceBillNo"]);
                            sHSourceBillType = ClsPub.isStrNull(sDs2.Tables[1].Rows[0]["HSourceBillType"]);
                            sHSupID = ClsPub.isLong(sDs2.Tables[1].Rows[0]["HSupID"]);
                            sHSupName = ClsPub.isStrNull(sDs2.Tables[1].Rows[0]["HSupName"]);
                            sHDeptID = ClsPub.isLong(sDs2.Tables[1].Rows[0]["HDeptID"]);
                            sHDeptName = ClsPub.isStrNull(sDs2.Tables[1].Rows[0]["HDeptName"]);
                        }
                        else
                        {
                            sErrMsg = ClsPub.isStrNull(sDs2.Tables[1].Rows[0]["HRemark"]);
                            return false;
                        }
                    }      
                }
                else
                {
                    //否则提示此模块源单不正确
                    sErrMsg = "所扫源单条码不属于此模块源单范围！";
                    return false;
                }


                #endregion

            }


            #endregion

            // Reached after a successful return scan, outbound scan or multi-source registration.
            return true;

        }


        /// <summary>
        /// 扫描条码对应物料与源单物料不一致添加条码出入库临时表
        /// </summary>
        /// <param name="sBarCode"></param>
        /// <param name="HBillID"></param>
        /// <param name="HBillType"></param>
        /// <param name="HBillNo"></param>
        /// <param name="HMaker"></param>
        /// <param name="HWhID"></param>
        /// <param name="HSPID"></param>
        /// <param name="HRedBlueFlag"></param>
        /// <param name="HOWNERID"></param>
        /// <param name="sErrMsg"></param>
        /// <returns></returns>
        public bool set_SavePonderationBillMain_Temp_DifferentMater_RalnoTix(string sBarCode, long HBillID, string HBillType,
             string HBillNo, string HMaker, long HWhID, long HSPID, bool HRedBlueFlag,long HOWNERID,ref string sErrMsg)
        {
            SQLHelper.ClsCN cn = new SQLHelper.ClsCN();
            try
            {
                // RunProc is called here without the sExeReturnInfo argument. Only an exception
                // marks failure, so any completed call returns true.
                cn.RunProc("EXEC h_p_Kf_SellOutBill_AddTemp_DifferentMater_RalnoTix "
                                    + HBillID.ToString() + ",'" + SqlStr(HBillNo) + "','" + SqlStr(HBillType) + "','" + SqlStr(HMaker) + "','" + SqlStr(sBarCode) + "'," + HWhID.ToString() + "," + HSPID.ToString() + ",'"
                                       + HRedBlueFlag.ToString() + "'," + HOWNERID.ToString());
                return true;
            }
            catch (Exception ex)
            {
                // The failure text replaces sErrMsg and ends with the exception message.
                sErrMsg = "物料条码对应物料与源单物料不一致时，写入条码出入库临时表失败！" + ex.Message;
                return false;
            }
        }

        #endregion


        #endregion

        #endregion

    }
}

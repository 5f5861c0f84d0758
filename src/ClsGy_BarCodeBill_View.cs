/*
 * Resolves a scanned barcode to its barcode record through the data layer. One method returns the
 * record alone. The other also runs a stored procedure that links the barcode to a source order's
 * internal ID and, on success, copies the source bill number, entry, internal ID and required
 * quantity into the returned record. An unknown barcode gives null and an error text.
 */
using System;
using DAL;
using Model;
using DBUtility;
using System.Windows.Forms;
using Pub_Class;
using Pub_Control;
using SQLHelper;


namespace BLL
{
    /// <summary>
    /// 条码单
    /// </summary>
    public class ClsGy_BarCodeBill_View
    {
        /// <summary>
        /// 通过BarCode及来源单ID取条码主表信息ID
        /// </summary>
        public Model.ClsGy_BarCodeBill_WMS_Model_View get_InfoByBarCode_Source(string sBarCode, long sInterID, ref bool sBool, ref string sErrMsg)
        {
            SQLHelper.ClsCN CN = new SQLHelper.ClsCN();
            DAL.ClsGy_BarCodeBill_View ClsDO = new DAL.ClsGy_BarCodeBill_View();
            // The barcode must be found first. Only then is the source check run, and its results
            // are written into omodel_View on this same data object.
            if (ClsDO.GetInfoByNumber_View(sBarCode))
            {
                sErrMsg = "";
                // The internal ID is sent as a number and the barcode as a quoted string with its
                // single quotes doubled. A null barcode is sent as an empty string.
                System.Data.DataSet sds = CN.RunProcReturn("exec h_p_WMS_GetBarCodeSourceInterID " + sInterID.ToString() + ",'" + (sBarCode ?? "").Replace("'", "''") + "' ", "h_p_WMS_GetBarCodeSourceInterID");

                //判断是否存在,必须有HLinkId,如是返回条码信息实体,如否则返回错误信息
                if (sds != null && sds.Tables[0].Rows.Count > 0)
                {
                    // A first column of 0 is the only case that copies source fields and sets
                    // sBool. Any other value, or no row at all, returns the record without source
                    // data, leaves sBool unchanged, and still leaves sErrMsg empty.
                    if (Pub_Class.ClsPub.isLong(sds.Tables[0].Rows[0][0]) == 0)
                    {
                        ClsDO.omodel_View.HSourceBillNo = Pub_Class.ClsPub.isStrNull(sds.Tables[0].Rows[0]["HSourceBillNo"]);
                        ClsDO.omodel_View.HSourceEntryID = Pub_Class.ClsPub.isLong(sds.Tables[0].Rows[0]["HSourceEntryID"]);
                        ClsDO.omodel_View.HSourceInterID = Pub_Class.ClsPub.isLong(sds.Tables[0].Rows[0]["HSourceInterID"]);
                        // The model's HinitQty takes the procedure's HQtyMust column.
                        ClsDO.omodel_View.HinitQty = Pub_Class.ClsPub.isDoule(sds.Tables[0].Rows[0]["HQtyMust"]);
                        sBool = true;
                    }
                }
                // A valid barcode always returns the record, so callers must read sBool to know
                // whether the source link held.
                return ClsDO.omodel_View;
            }
            else
            {
                // The same error text is used by both methods, so callers can treat an unknown
                // barcode alike in either path.
                sErrMsg = "无效条码";
                return null;
            }
        }
        /// <summary>
        /// 通过BarCode取条码单WMS高级版取值
        /// </summary>
        public Model.ClsGy_BarCodeBill_WMS_Model_View get_InfoByBarCode(string sBarCode, ref string sErrMsg)
        {
            DAL.ClsGy_BarCodeBill_View ClsDO = new DAL.ClsGy_BarCodeBill_View();
            if (ClsDO.GetInfoByNumber_View(sBarCode))
            {
                sErrMsg = "";
                return ClsDO.omodel_View;
            }
            else
            {
                sErrMsg = "无效条码";
                return null;
            }
        }
    }
}

/*
 * Looks up one row in Gy_BarCodeBill by exact HBarCode and copies a fixed set of its columns into
 * omodel_View, which callers read after a true result.
 */
using System.Data;
using System.Data.SqlClient;
using Model;
using Pub_Class;

namespace DAL
{
    /// <summary>
    /// 条码档案(Gy_BarCodeBill)：按条码读出一条到 omodel_View
    /// </summary>
    public class ClsGy_BarCodeBill_View
    {
        public ClsGy_BarCodeBill_WMS_Model_View omodel_View = new ClsGy_BarCodeBill_WMS_Model_View();

        /// <summary>
        /// 按条码读出条码档案填入 omodel_View；没有该条码(或查询失败，原因在 ClsPub.sExeReturnInfo)时返回 false
        /// </summary>
        public bool GetInfoByNumber_View(string sBarCode)
        {
            // A null barcode is searched as an empty string.
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn("select * from Gy_BarCodeBill where HBarCode=@HBarCode", "Gy_BarCodeBill",
                ref ClsPub.sExeReturnInfo, new SqlParameter("@HBarCode", sBarCode ?? ""));
            // On a failed query or no match, omodel_View keeps whatever the last successful call
            // left in it.
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                return false;
            }
            // The query has no ORDER BY, so if a barcode occurs more than once, which row is used
            // is not fixed.
            DataRow dr = ds.Tables[0].Rows[0];
            // A new object is built before copying, so fields not set below are not carried over
            // from an earlier barcode.
            omodel_View = new ClsGy_BarCodeBill_WMS_Model_View();
            omodel_View.HBarCode = ClsPub.isStrNull(dr["HBarCode"]);
            omodel_View.HBarCodeType = ClsPub.isStrNull(dr["HBarCodeType"]);
            omodel_View.HMaterID = ClsPub.isLong(dr["HMaterID"]);
            omodel_View.HAuxPropID = ClsPub.isLong(dr["HAuxPropID"]);
            omodel_View.HErpClsID = ClsPub.isLong(dr["HErpClsID"]);
            omodel_View.HQty = ClsPub.isDoule(dr["HQty"]);
            omodel_View.HBatchNo = ClsPub.isStrNull(dr["HBatchNo"]);
            omodel_View.HMTONo = ClsPub.isStrNull(dr["HMTONo"]);
            omodel_View.HSourceInterID = ClsPub.isLong(dr["HSourceInterID"]);
            omodel_View.HSourceEntryID = ClsPub.isLong(dr["HSourceEntryID"]);
            omodel_View.HSourceBillNo = ClsPub.isStrNull(dr["HSourceBillNo"]);
            omodel_View.HSTOCKORGID = ClsPub.isLong(dr["HSTOCKORGID"]);
            omodel_View.HOWNERID = ClsPub.isLong(dr["HOWNERID"]);
            return true;
        }
    }
}

/*
 * Reads a bill's scan temp rows and the related stock. ByBill is the common path: it puts
 * @HInterID and @HBillType in front of the caller's parameters, selects from a view and appends
 * the caller's sWhere text unchanged. sWhere must therefore be empty or start with and. The stock
 * lookups query inventory views or Kf_ICInventory directly. The CheckQty methods weigh stock
 * against what the current bill already holds and report through a bool, with quantities or
 * messages passed back by ref.
 */
using System.Data;
using System.Data.SqlClient;
using Pub_Class;

namespace DAL
{
    /// <summary>
    /// 条码出入库临时表的读取(单据的条码行、明细行、合计)与条码库存(Kf_ICInventory)的查询和核对；
    /// sWhere 是接在条件后的 " and ..."；查询失败时抛出异常
    /// </summary>
    public class ClsKF_PonderationBillMain_Temp_View
    {
        /// <summary>
        /// Shared with the write class, so null values become '' in the same way.
        /// </summary>
        private static SqlParameter P(string sName, object oValue)
        {
            return ClsKF_PonderationBillMain_Temp_Ctl.P(sName, oValue);
        }

        private static DataSet ByBill(string sView, long HInterID, string sBillType, string sWhere, params SqlParameter[] oParams)
        {
            // The two bill keys take slots 0 and 1, and the caller's parameters are copied in from
            // index 2. With no extra parameters the array holds only the two keys.
            SqlParameter[] aParams = new SqlParameter[oParams.Length + 2];
            oParams.CopyTo(aParams, 2);
            aParams[0] = P("@HInterID", HInterID);
            aParams[1] = P("@HBillType", sBillType);
            // sWhere follows a space, so '' leaves only the bill filter.
            return Cls_S_Xt_BaseBill.Query("select * from " + sView + " where HInterID=@HInterID and HBillType=@HBillType " + sWhere, aParams);
        }

        /// <summary>
        /// 单据的明细行(按物料、仓库仓位、批次、源单行汇总)
        /// </summary>
        public DataSet GetInfoByID_View(long HInterID, string sBillType, string sWhere)
        {
            return ByBill("h_v_KF_PonderationBillMain_Temp", HInterID, sBillType, sWhere);
        }

        /// <summary>
        /// 单据扫入的每个条码
        /// </summary>
        public DataSet GetInfoByIDDetails_View(long HInterID, string sBillType, string sWhere)
        {
            return ByBill("h_v_KF_PonderationBillMain_TempDetail", HInterID, sBillType, sWhere);
        }

        /// <summary>
        /// 单据按物料的合计(实扫数量、件数、应扫数量)
        /// </summary>
        public DataSet GetInfoByID_View_Sum(long HInterID, string sBillType, string sWhere)
        {
            return ByBill("h_v_KF_PonderationBillMain_TempSum", HInterID, sBillType, sWhere);
        }

        /// <summary>
        /// 盘点单的条码行(应扫数量为库存数量)
        /// </summary>
        public DataSet GetInfoByID_View_CheckStcok(long HInterID, string sBillType, string sWhere)
        {
            // Same view and filter as GetInfoByIDDetails_View, so both return the same data for
            // the same arguments.
            return ByBill("h_v_KF_PonderationBillMain_TempDetail", HInterID, sBillType, sWhere);
        }

        /// <summary>
        /// 一条明细行的条码
        /// </summary>
        public DataSet GetBarCodeByID_View(long HInterID, string sBillType, long HMaterID, long HAuxPropID, string HMTONo, long HWhID, long HSPID, long HSCWhID,
            long HSCSPID, string HBatchNo, long HSourceInterID, long HSourceEntryID, string sWhere)
        {
            // Adds the full line key (the same columns as the no-barcode key in the write class,
            // but without the barcode) ahead of the caller's sWhere. The result is every barcode
            // row of one detail line.
            return ByBill("h_v_KF_PonderationBillMain_TempDetail", HInterID, sBillType, " and HMaterID=@HMaterID and HAuxPropID=@HAuxPropID and HMTONo=@HMTONo"
                + " and HWhID=@HWhID and HStockPlaceID=@HSPID and HSCWhID=@HSCWhID and HSCSPID=@HSCSPID and HBatchNo=@HBatchNo and HSourceInterID=@HSourceInterID"
                + " and HSourceEntryID=@HSourceEntryID " + sWhere, P("@HMaterID", HMaterID), P("@HAuxPropID", HAuxPropID), P("@HMTONo", HMTONo), P("@HWhID", HWhID),
                P("@HSPID", HSPID), P("@HSCWhID", HSCWhID), P("@HSCSPID", HSCSPID), P("@HBatchNo", HBatchNo), P("@HSourceInterID", HSourceInterID),
                P("@HSourceEntryID", HSourceEntryID));
        }

        /// <summary>
        /// 某单据类型的全部条码行
        /// </summary>
        public DataSet GetKf_PonderationBillMain_TempList(string sHBillType, string sWhere)
        {
            // Not limited to one bill: it returns the rows of every bill of this type.
            return Cls_S_Xt_BaseBill.Query("select * from h_v_KF_PonderationBillMain_TempDetail where HBillType=@HBillType " + sWhere, P("@HBillType", sHBillType));
        }

        /// <summary>
        /// 某单据类型还没有上推的条码行(换箱据的满箱)
        /// </summary>
        public DataSet GetKf_PonderationBillMain_TempList_ChangeBox(string sHBillType, string sWhere)
        {
            // Rows marked by UpDateByRelationInterID are left out; the HRelationInterID=0 filter
            // goes ahead of the caller's sWhere.
            return GetKf_PonderationBillMain_TempList(sHBillType, " and HRelationInterID=0 " + sWhere);
        }

        /// <summary>
        /// 条码在仓库仓位的库存
        /// </summary>
        public DataSet Get_ICInventoryByBarCodeList(string sBarCode, long HWHID, long HSPID, string sWhere)
        {
            // All three keys must match exactly, so HSPID 0 matches only rows stored with location
            // 0.
            return Cls_S_Xt_BaseBill.Query("select * from h_v_KF_ICInventoryByBarCodeSP where HBarCode=@HBarCode and HWHID=@HWHID and HSPID=@HSPID " + sWhere,
                P("@HBarCode", sBarCode), P("@HWHID", HWHID), P("@HSPID", HSPID));
        }

        /// <summary>
        /// 物料在仓库的库存
        /// </summary>
        public DataSet Get_ICInventoryByMaterID(long HMaterID, long HWhID, string sWhere)
        {
            return Cls_S_Xt_BaseBill.Query("select * from h_v_KF_ICInventoryList where HMaterID=@HMaterID and HWHID=@HWHID " + sWhere, P("@HMaterID", HMaterID),
                P("@HWHID", HWhID));
        }

        /// <summary>
        /// 条码按仓库的库存
        /// </summary>
        public DataSet GetICInventoryByBarCode_View(string sWhere)
        {
            // where 1=1 lets every sWhere begin with and; an empty sWhere returns the whole view.
            return Cls_S_Xt_BaseBill.Query("select * from h_v_KF_ICInventoryByBarCode where 1=1 " + sWhere);
        }

        /// <summary>
        /// 物料按仓库的库存(条码库存之和)
        /// </summary>
        public DataSet GetMaterByBarCode_View(string sWhere)
        {
            return Cls_S_Xt_BaseBill.Query("select * from h_v_KF_MaterByBarCode where 1=1 " + sWhere);
        }

        /// <summary>
        /// 条码按仓库仓位的库存
        /// </summary>
        public DataSet GetICInventoryByBarCodeSP_View(string sWhere)
        {
            return Cls_S_Xt_BaseBill.Query("select * from h_v_KF_ICInventoryByBarCodeSP where 1=1 " + sWhere);
        }

        /// <summary>
        /// 物料按仓库仓位的库存(条码库存之和)
        /// </summary>
        public DataSet GetMaterByBarCodeSP_View(string sWhere)
        {
            return Cls_S_Xt_BaseBill.Query("select * from h_v_KF_MaterByBarCodeSP where 1=1 " + sWhere);
        }

        /// <summary>
        /// 条码在仓库、仓位、辅助属性、批次、计划跟踪号上的库存 sRelQty 是否够 sQty
        /// </summary>
        public bool CheckQtyByBarCode(string sBarcode, long HWHID, long HSPID, long HAuxPropID, string sBatchNo, string HMTONo, double sQty, ref double sRelQty)
        {
            // Sums stock over an exact match on all six keys; no match gives 0 through isnull.
            // sRelQty is always set, and the result is true when it covers sQty, so stock 8
            // against sQty 8 is true.
            sRelQty = ClsPub.isDoule(Cls_S_Xt_BaseBill.Query("select isnull(sum(HQty),0) from Kf_ICInventory where HBarCode=@HBarCode and HWHID=@HWHID"
                + " and HSPID=@HSPID and HAuxPropID=@HAuxPropID and HBatchNo=@HBatchNo and HMTONo=@HMTONo", P("@HBarCode", sBarcode), P("@HWHID", HWHID),
                P("@HSPID", HSPID), P("@HAuxPropID", HAuxPropID), P("@HBatchNo", sBatchNo), P("@HMTONo", HMTONo)).Tables[0].Rows[0][0]);
            return sRelQty >= sQty;
        }

        /// <summary>
        /// 条码在哪个仓库仓位有库存(HWHID、HSPID 非 0 时只看该处，取库存最多的一处写回)，扣去本单已扫的数量后是否够 sQty；
        /// 不够时 sRelQty 为可用数量(没有库存为 0)
        /// </summary>
        public bool CheckQtyByBarCode(long InterID, string sBillType, string sBarcode, ref long HWHID, ref long HSPID, double sQty, ref double sRelQty)
        {
            // Among rows with positive stock, optionally limited to HWHID or HSPID (0 means any),
            // it picks the one with the largest raw stock. From that stock it subtracts what this
            // bill has already scanned for the same barcode at that warehouse and location. The
            // ordering uses stock before the subtraction.
            DataTable dt = Cls_S_Xt_BaseBill.Query("select top 1 i.HWHID, i.HSPID, i.HQty - (select isnull(sum(t.HQty),0) from KF_PonderationBillMain_Temp t"
                + " where t.HInterID=@HInterID and t.HBillType=@HBillType and t.HBarCode=i.HBarCode and t.HWhID=i.HWHID and t.HStockPlaceID=i.HSPID) as HQty"
                + " from Kf_ICInventory i where i.HBarCode=@HBarCode and i.HQty>0 and (@HWHID=0 or i.HWHID=@HWHID) and (@HSPID=0 or i.HSPID=@HSPID)"
                + " order by i.HQty desc", P("@HInterID", InterID), P("@HBillType", sBillType), P("@HBarCode", sBarcode), P("@HWHID", HWHID),
                P("@HSPID", HSPID)).Tables[0];
            if (dt.Rows.Count == 0)
            {
                sRelQty = 0;
                return false;
            }
            // The chosen warehouse and location are written back even if the check then fails, so
            // a caller that passes 0 learns where the barcode is held.
            HWHID = ClsPub.isLong(dt.Rows[0]["HWHID"]);
            HSPID = ClsPub.isLong(dt.Rows[0]["HSPID"]);
            double dQty = ClsPub.isDoule(dt.Rows[0]["HQty"]);
            // Example: stock 10 with 4 already scanned here leaves 6 available. sQty 5 is true and
            // leaves sRelQty at its incoming value; sQty 7 is false with sRelQty 6.
            if (dQty >= sQty)
            {
                return true;
            }
            // A negative remainder, where more has been scanned than is stocked, is reported as 0.
            sRelQty = dQty > 0 ? dQty : 0;
            return false;
        }

        /// <summary>
        /// 本单已扫的该条码(该批次)数量 sRelQty；本单没有时返回 false
        /// </summary>
        public bool CheckQtyByBarCodeBill(long InterID, string sBillType, string sBatchNo, string sBarCode, ref double sRelQty)
        {
            // An aggregate without group by always yields one row, so Rows[0] exists; with no
            // match HCount is 0 and HQty is 0.
            DataRow dr = Cls_S_Xt_BaseBill.Query("select count(*) as HCount, isnull(sum(HQty),0) as HQty from KF_PonderationBillMain_Temp where HInterID=@HInterID"
                + " and HBillType=@HBillType and HBatchNo=@HBatchNo and HBarCode=@HBarCode", P("@HInterID", InterID), P("@HBillType", sBillType),
                P("@HBatchNo", sBatchNo), P("@HBarCode", sBarCode)).Tables[0].Rows[0];
            sRelQty = ClsPub.isDoule(dr["HQty"]);
            return ClsPub.isLong(dr["HCount"]) > 0;
        }

        /// <summary>
        /// 本单扫入的数量按物料、调出仓库仓位(HSCWhID、HSCSPID)、批次是否都有库存(Kf_ICInventory)；有不够的时返回 false，
        /// sErrMsg 为第一处不够的物料批次及其库存、扫入数量
        /// </summary>
        public bool CheckICInventory_FIFO_Tmp(long HInterID, string HBillType, ref string sErrMsg)
        {
            // Groups the bill's detail rows by material, source warehouse and location
            // (HSCWhID/HSCSPID) and batch. Each group's scanned HQty is compared with the matching
            // Kf_ICInventory total. top 1 without order by returns just one shortfall, and which
            // one is not fixed.
            DataTable dt = Cls_S_Xt_BaseBill.Query("select top 1 * from (select t.物料代码, t.HBatchNo, sum(t.HQty) as HQty, (select isnull(sum(i.HQty),0)"
                + " from Kf_ICInventory i where i.HMaterID=t.HMaterID and i.HWHID=t.HSCWhID and i.HSPID=t.HSCSPID and i.HBatchNo=t.HBatchNo) as HStockQty"
                + " from h_v_KF_PonderationBillMain_TempDetail t where t.HInterID=@HInterID and t.HBillType=@HBillType"
                + " group by t.HMaterID, t.物料代码, t.HSCWhID, t.HSCSPID, t.HBatchNo) s where s.HQty>s.HStockQty", P("@HInterID", HInterID),
                P("@HBillType", HBillType)).Tables[0];
            if (dt.Rows.Count == 0)
            {
                return true;
            }
            // Example: a batch with 5 in stock and 8 scanned yields a message showing stock 5 and
            // scanned 8.
            sErrMsg = "物料[" + ClsPub.isStrNull(dt.Rows[0]["物料代码"]) + "]批次[" + ClsPub.isStrNull(dt.Rows[0]["HBatchNo"]) + "]库存不足！库存数量"
                + ClsPub.isDoule(dt.Rows[0]["HStockQty"]) + "，扫码数量" + ClsPub.isDoule(dt.Rows[0]["HQty"]);
            return false;
        }
    }
}

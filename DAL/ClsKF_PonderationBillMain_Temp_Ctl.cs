/*
 * Writes and deletes rows of the scan temp table KF_PonderationBillMain_Temp for one bill, which
 * is keyed by HInterID and HBillType. A caller fills the shared oModel field and then calls an
 * AddNew variant. Each variant ends in Insert, which writes one row from oModel, or InsertTray,
 * which writes one row per barcode whose HTrayBarCode is oModel.HBarCode. Both go through Run,
 * which turns an exception into false plus sErrMsg. Lines without barcodes go through
 * InsertChangGui, which takes the bill number, source number, source type and must quantity from
 * the row registered in KF_PonderationBillSource_Temp. The IsBarCode methods check for duplicates
 * and stock before a scan, and the delete and update methods call the SQL helper directly without
 * Run's try/catch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Model;

namespace DAL
{
    /// <summary>
    /// 条码出入库临时表(KF_PonderationBillMain_Temp)的写入：扫入的条码行(oModel)、托盘拆成的条码行、无条码的行，
    /// 登记源单(源单关联临时表 KF_PonderationBillSource_Temp)，按条码、源单行或整单删除
    /// </summary>
    public class ClsKF_PonderationBillMain_Temp_Ctl
    {
        /// <summary>
        /// Shared row buffer. Every oModel-based insert reads its current field values at call
        /// time, so the fields must be set before calling AddNew, AddNew_sQty, AddNew_Source(ref
        /// sErrMsg) or AddNew_More. The values persist between calls until the caller changes them.
        /// </summary>
        public ClsKF_PonderationBillMain_Temp oModel = new ClsKF_PonderationBillMain_Temp();

        private const string sCols = "HInterID, HBillNo, HBillType, HMaker, HMaterID, HAuxPropID, HErpClsID, HQty, HQtyMust, HBarCode, HBatchNo, HMTONo, "
            + "HWhID, HStockPlaceID, HSourceInterID, HSourceEntryID, HSourceBillNo, HSourceBillType, HRedBlueFlag, HPieceQty, HSTOCKORGID, HOWNERID";

        /// <summary>
        /// 出库的单据类型(其余为入库)：红字单据方向相反
        /// </summary>
        private static readonly string[] aOutBillType = { "1204", "1205", "1206", "1211", "1239", "1245", "1248", "1246" };

        /// <summary>
        /// A null value is sent as an empty string, so a null string field is stored as ''. The
        /// method is internal so that the View class reuses the same conversion.
        /// </summary>
        internal static SqlParameter P(string sName, object oValue)
        {
            return new SqlParameter(sName, oValue ?? "");
        }

        /// <summary>
        /// 执行语句；失败时返回 false，原因在 sErrMsg
        /// </summary>
        private static bool Run(string sSQL, ref string sErrMsg, params SqlParameter[] oParams)
        {
            // Any exception from the SQL helper is caught here, so callers see only false and the
            // message; sErrMsg is left untouched on success.
            try
            {
                new SQLHelper.ClsCN().RunProc(sSQL, oParams);
                return true;
            }
            catch (Exception e)
            {
                sErrMsg = e.Message;
                return false;
            }
        }

        /// <summary>
        /// oModel 各列的参数(数量取 sQty)
        /// </summary>
        private SqlParameter[] ModelParams(double sQty)
        {
            // The quantity comes from sQty rather than o.HQty, so one parameter set serves both
            // AddNew_sQty and InsertTray. InsertTray passes 0 because its select reads HQty from
            // each barcode. HRedBlueFlag is sent as 1 for red and 0 for blue.
            ClsKF_PonderationBillMain_Temp o = oModel;
            return new SqlParameter[] { P("@HInterID", o.HInterID), P("@HBillNo", o.HBillNo), P("@HBillType", o.HBillType), P("@HMaker", o.HMaker),
                P("@HMaterID", o.HMaterID), P("@HAuxPropID", o.HAuxPropID), P("@HErpClsID", o.HErpClsID), P("@HQty", sQty), P("@HQtyMust", o.HQtyMust),
                P("@HBarCode", o.HBarCode), P("@HBatchNo", o.HBatchNo), P("@HMTONo", o.HMTONo), P("@HWhID", o.HWhID), P("@HStockPlaceID", o.HStockPlaceID),
                P("@HSourceInterID", o.HSourceInterID), P("@HSourceEntryID", o.HSourceEntryID), P("@HSourceBillNo", o.HSourceBillNo),
                P("@HSourceBillType", o.HSourceBillType), P("@HRedBlueFlag", o.HRedBlueFlag ? 1 : 0), P("@HPieceQty", o.HPieceQty),
                P("@HSTOCKORGID", o.HSTOCKORGID), P("@HOWNERID", o.HOWNERID) };
        }

        /// <summary>
        /// 写入 oModel 一行，数量为 sQty
        /// </summary>
        private bool Insert(double sQty, ref string sErrMsg)
        {
            // Produces "insert ... (HInterID, ...) values (@HInterID, ...)" and writes one row per
            // call. No duplicate check is made here, so the same barcode can land twice unless it
            // is tested beforehand, for example with IsBarCode.
            return Run("insert into KF_PonderationBillMain_Temp (" + sCols + ") values (@" + sCols.Replace(", ", ", @") + ")", ref sErrMsg, ModelParams(sQty));
        }

        /// <summary>
        /// 托盘条码 oModel.HBarCode：托盘上的每个条码写入一行(物料、批次、数量取自条码)，其余各列取自 oModel
        /// </summary>
        private bool InsertTray(ref string sErrMsg)
        {
            // Selects from Gy_BarCodeBill the rows whose HTrayBarCode equals oModel.HBarCode.
            // Material, aux property, ERP class, quantity, barcode, batch and MTO number come from
            // each child barcode, HPieceQty is fixed at 1, and the other columns come from oModel.
            // The tray barcode itself gets no row, and a tray with no children inserts nothing and
            // still returns true.
            return Run("insert into KF_PonderationBillMain_Temp (" + sCols + ") select @HInterID, @HBillNo, @HBillType, @HMaker, b.HMaterID, b.HAuxPropID,"
                + " b.HErpClsID, b.HQty, @HQtyMust, b.HBarCode, b.HBatchNo, b.HMTONo, @HWhID, @HStockPlaceID, @HSourceInterID, @HSourceEntryID, @HSourceBillNo,"
                + " @HSourceBillType, @HRedBlueFlag, 1, @HSTOCKORGID, @HOWNERID from Gy_BarCodeBill b where b.HTrayBarCode=@HBarCode", ref sErrMsg, ModelParams(0));
        }

        /// <summary>
        /// 本单没有托盘条码 HBarCode，也没有它上面的任何条码时返回 true
        /// </summary>
        public bool IsBarCode_Pack(string HBarCode, long HInterID, string HBillType)
        {
            // The check covers the tray barcode and every barcode Gy_BarCodeBill lists under it. A
            // tray is therefore refused if any one of its boxes was already scanned on its own.
            return Cls_S_Xt_BaseBill.Query("select 1 from KF_PonderationBillMain_Temp where HInterID=@HInterID and HBillType=@HBillType"
                + " and (HBarCode=@HBarCode or HBarCode in (select HBarCode from Gy_BarCodeBill where HTrayBarCode=@HBarCode))",
                P("@HInterID", HInterID), P("@HBillType", HBillType), P("@HBarCode", HBarCode)).Tables[0].Rows.Count == 0;
        }

        /// <summary>
        /// 本单还没有扫入条码 HBarCode 时返回 true
        /// </summary>
        public bool IsBarCode(string HBarCode, long HInterID, long HErpClsID, string HBillType)
        {
            // Uses the same bill key as the rest of the class; any existing row with this barcode
            // on the bill makes the result false.
            return Cls_S_Xt_BaseBill.Query("select 1 from KF_PonderationBillMain_Temp where HInterID=@HInterID and HBillType=@HBillType and HBarCode=@HBarCode",
                P("@HInterID", HInterID), P("@HBillType", HBillType), P("@HBarCode", HBarCode)).Tables[0].Rows.Count == 0;
        }

        /// <summary>
        /// 条码能否按单据方向出入库：入库(入库单蓝字、出库单红字)时唯一条码不能已在库；出库时须有库存，数量 sQty 不超过库存
        /// </summary>
        public bool IsBarCode(string sBarCode, string sBillType, bool bRedBlueFlag, ref double sQty, ref string sErrMsg)
        {
            // A single query returns the barcode type and the total stock of that barcode across
            // all warehouses in Kf_ICInventory, which is 0 when it has no stock rows.
            DataTable dt = Cls_S_Xt_BaseBill.Query("select HBarCodeType, (select isnull(sum(HQty),0) from Kf_ICInventory where HBarCode=@HBarCode) as HStockQty"
                + " from Gy_BarCodeBill where HBarCode=@HBarCode", P("@HBarCode", sBarCode)).Tables[0];
            // An unknown barcode fails whichever direction the bill has.
            if (dt.Rows.Count == 0)
            {
                sErrMsg = "无效条码";
                return false;
            }
            double dStock = Pub_Class.ClsPub.isDoule(dt.Rows[0]["HStockQty"]);
            // A bill counts as inbound when its type is outside aOutBillType and blue, or inside
            // it and red. Example: type 1204 with red gives (false) != true, so it takes the
            // inbound branch.
            if ((Array.IndexOf(aOutBillType, sBillType) < 0) != bRedBlueFlag)
            {
                // Only unique barcodes are blocked from re-entry; other barcode types may come in
                // even while they have stock.
                if (Pub_Class.ClsPub.isStrNull(dt.Rows[0]["HBarCodeType"]) == "唯一条码" && dStock > 0)
                {
                    sErrMsg = "该条码已在库，不能重复入库！";
                    return false;
                }
                return true;
            }
            if (dStock <= 0)
            {
                sErrMsg = "无库存！";
                return false;
            }
            // Outbound quantity is capped at stock and handed back through ref. Example: asking
            // for 10 with 6 in stock returns true with sQty = 6.
            sQty = Math.Min(sQty, dStock);
            return true;
        }

        /// <summary>
        /// Inserts oModel with its own HQty; AddNew_Source(ref sErrMsg) does exactly the same.
        /// </summary>
        public bool AddNew(ref string sErrMsg)
        {
            return Insert(oModel.HQty, ref sErrMsg);
        }

        /// <summary>
        /// Inserts oModel with sQty in place of oModel.HQty, which itself is left unchanged.
        /// </summary>
        public bool AddNew_sQty(double sQty, ref string sErrMsg)
        {
            return Insert(sQty, ref sErrMsg);
        }

        public bool AddNew_Source(ref string sErrMsg)
        {
            return Insert(oModel.HQty, ref sErrMsg);
        }

        public bool AddNew_Source(double sQty, ref string sErrMsg)
        {
            return Insert(sQty, ref sErrMsg);
        }

        /// <summary>
        /// AddNew_More and AddNew_More_Select both expand the tray in oModel.HBarCode through
        /// InsertTray.
        /// </summary>
        public bool AddNew_More(ref string sErrMsg)
        {
            return InsertTray(ref sErrMsg);
        }

        public bool AddNew_More_Select(ref string sErrMsg)
        {
            return InsertTray(ref sErrMsg);
        }

        /// <summary>
        /// 登记源单：源单 sSourceBillNo 的各行加入本单的源单关联临时表(已登记的不再加入)；sRedBlueFlag 为 红字/蓝字
        /// </summary>
        public bool AddNew_Source(long HInterID, string HBillNo, string HBillType, string sSourceBillNo, string sSourceBillType, string sRedBlueFlag, ref string sErrMsg)
        {
            // Calls the same stored procedure with an empty maker, sPPQty 0 and sPlanMode 0.
            return AddNew_Source_MateOut(HInterID, HBillNo, HBillType, sSourceBillNo, sSourceBillType, sRedBlueFlag, "", 0, 0, ref sErrMsg);
        }

        /// <summary>
        /// 登记生产领料的源单：sPlanMode 为 1(按套数)时各行应扫数量为单位用量×sPPQty，否则为源单数量
        /// </summary>
        public bool AddNew_Source_MateOut(long HInterID, string HBillNo, string HBillType, string sSourceBillNo, string sSourceBillType, string sRedBlueflag,
            string sMaker, double sPPQty, long sPlanMode, ref string sErrMsg)
        {
            // The stored procedure performs the registration. A null DataSet is taken as failure,
            // leaving whatever message the helper put in sErrMsg.
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn("exec h_p_IF_MulSourceBill_Add_SellOut @HInterID,@HBillNo,@HBillType,@HSourceBillNo,@HSourceBillType,"
                + "@HRedBlueFlag,@HMaker,@HPPQty,@HPlanMode", "h_p_IF_MulSourceBill_Add_SellOut", ref sErrMsg, P("@HInterID", HInterID), P("@HBillNo", HBillNo),
                P("@HBillType", HBillType), P("@HSourceBillNo", sSourceBillNo), P("@HSourceBillType", sSourceBillType), P("@HRedBlueFlag", sRedBlueflag),
                P("@HMaker", sMaker), P("@HPPQty", sPPQty), P("@HPlanMode", sPlanMode));
            if (ds == null)
            {
                return false;
            }
            // Reads the first row of the procedure's second result table: HStatus 0 means success,
            // and any other value returns HRemark as the error. The procedure must therefore
            // return at least two tables, with a row in the second.
            if (Pub_Class.ClsPub.isLong(ds.Tables[1].Rows[0]["HStatus"]) != 0)
            {
                sErrMsg = Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[0]["HRemark"]);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 换箱据下推：换箱据 sInterID/sBillNo 扫入的条码写入本单(源单为该换箱据，本单已有的条码不再写入)
        /// </summary>
        public bool AddNew_Source_ChangeBox(long HInterID, string HBillNo, string HBillType, string sSourceBillNo, string sSourceBillType, string sRedBlueflag,
            long sInterID, string sBillNo, string sMaker, ref string sErrMsg)
        {
            // Copies the change-box bill's rows (matched by HInterID and HBillNo) out of this same
            // temp table. The source InterID becomes sInterID, the source entry becomes the row's
            // HItemID, and HQty fills both HQty and HQtyMust. The not exists clause skips barcodes
            // already on this bill, so a repeated push adds nothing. The red flag is 1 only for
            // the exact string 红字.
            return Run("insert into KF_PonderationBillMain_Temp (" + sCols + ") select @HInterID, @HBillNo, @HBillType, @HMaker, HMaterID, HAuxPropID, HErpClsID,"
                + " HQty, HQty, HBarCode, HBatchNo, HMTONo, HWhID, HStockPlaceID, @sInterID, HItemID, @HSourceBillNo, @HSourceBillType, @HRedBlueFlag, HPieceQty,"
                + " HSTOCKORGID, HOWNERID from KF_PonderationBillMain_Temp c where c.HInterID=@sInterID and c.HBillNo=@sBillNo and not exists (select 1"
                + " from KF_PonderationBillMain_Temp t where t.HInterID=@HInterID and t.HBillType=@HBillType and t.HBarCode=c.HBarCode)", ref sErrMsg,
                P("@HInterID", HInterID), P("@HBillNo", HBillNo), P("@HBillType", HBillType), P("@HMaker", sMaker), P("@sInterID", sInterID),
                P("@sBillNo", sBillNo), P("@HSourceBillNo", sSourceBillNo), P("@HSourceBillType", sSourceBillType), P("@HRedBlueFlag", sRedBlueflag == "红字" ? 1 : 0));
        }

        /// <summary>
        /// 盘点：仓库 HWHID(HSPID 非 0 时只取该仓位)在库的条码写入本单，应扫数量为库存数量(本单已有的条码不再写入)
        /// </summary>
        public bool AddNew_CheckStock(long HInterID, string HBillNo, string sBillType, long HWHID, long HSPID, ref string sErrMsg)
        {
            // Takes only inventory rows with positive stock and a non-empty barcode; HSPID 0 means
            // every location in the warehouse. HQty is not set here, while HQtyMust holds the
            // stock quantity. Running it again adds only barcodes not yet on the bill.
            return Run("insert into KF_PonderationBillMain_Temp (HInterID, HBillNo, HBillType, HMaterID, HAuxPropID, HQtyMust, HBarCode, HBatchNo, HMTONo, HWhID,"
                + " HStockPlaceID, HPieceQty) select @HInterID, @HBillNo, @HBillType, i.HMaterID, i.HAuxPropID, i.HQty, i.HBarCode, i.HBatchNo, i.HMTONo, i.HWHID,"
                + " i.HSPID, 1 from Kf_ICInventory i where i.HWHID=@HWHID and (@HSPID=0 or i.HSPID=@HSPID) and i.HQty>0 and i.HBarCode<>'' and not exists (select 1"
                + " from KF_PonderationBillMain_Temp t where t.HInterID=@HInterID and t.HBillType=@HBillType and t.HBarCode=i.HBarCode)", ref sErrMsg,
                P("@HInterID", HInterID), P("@HBillNo", HBillNo), P("@HBillType", sBillType), P("@HWHID", HWHID), P("@HSPID", HSPID));
        }

        /// <summary>
        /// Row identity for no-barcode lines: bill, material, aux property, MTO number, in and out
        /// warehouse and location, batch, source row and barcode. The leading space lets it follow
        /// "where" directly. AddNew_Clear_ChangGui deletes by this key before inserting.
        /// </summary>
        private const string sChangGuiKey = " HInterID=@HInterID and HBillType=@HBillType and HMaterID=@HMaterID and HAuxPropID=@HAuxPropID and HMTONo=@HMTONo"
            + " and HWhID=@HWhID and HStockPlaceID=@HSPID and HSCWhID=@HSCWhID and HSCSPID=@HSCSPID and HBatchNo=@HBatchNo and HSourceInterID=@HSourceInterID"
            + " and HSourceEntryID=@HSourceEntryID and HBarCode=@HBarCode";

        /// <summary>
        /// 写入一行无条码(常规)的物料，数量 sQty；源单号、源单类型与应扫数量取自本单登记的该源单行
        /// </summary>
        private bool InsertChangGui(string sBefore, SqlParameter[] oParams, ref string sErrMsg)
        {
            // sBefore runs in the same batch, ahead of the insert. The one-row derived table o,
            // left-joined to KF_PonderationBillSource_Temp, makes sure exactly one row is inserted
            // even when the source row was never registered. In that case HBillNo, source number
            // and source type are '' and HQtyMust is 0. top 1 keeps it to a single row if several
            // registrations match.
            return Run(sBefore + "insert into KF_PonderationBillMain_Temp (HInterID, HBillNo, HBillType, HMaterID, HAuxPropID, HMTONo, HWhID, HStockPlaceID, HSCWhID,"
                + " HSCSPID, HBatchNo, HSourceInterID, HSourceEntryID, HSourceBillNo, HSourceBillType, HQtyMust, HBarCode, HQty, HPieceQty)"
                + " select top 1 @HInterID, isnull(s.HBillNo,''), @HBillType, @HMaterID, @HAuxPropID, @HMTONo, @HWhID, @HSPID, @HSCWhID, @HSCSPID, @HBatchNo,"
                + " @HSourceInterID, @HSourceEntryID, isnull(s.HSourceBillNo,''), isnull(s.HSourceBillType,''), isnull(s.HQtyMust,0), @HBarCode, @HQty, 1"
                + " from (select 1 as HOne) o left join KF_PonderationBillSource_Temp s on s.HInterID=@HInterID and s.HBillType=@HBillType"
                + " and s.HSourceInterID=@HSourceInterID and s.HSourceEntryID=@HSourceEntryID", ref sErrMsg, oParams);
        }

        /// <summary>
        /// The parameter names match sChangGuiKey and the insert in InsertChangGui. HBillNo is not
        /// a parameter because the insert reads it from the registered source row.
        /// </summary>
        private static SqlParameter[] ChangGuiParams(long HInterID, long HMaterID, long HAuxPropID, string HMTONo, long HWhID, long HSPID, long HSCWhID, long HSCSPID,
            string HBatchNo, long HSourceInterID, long HSourceEntryID, string sBarCode, string sBillType, double sQty)
        {
            return new SqlParameter[] { P("@HInterID", HInterID), P("@HMaterID", HMaterID), P("@HAuxPropID", HAuxPropID), P("@HMTONo", HMTONo),
                P("@HWhID", HWhID), P("@HSPID", HSPID), P("@HSCWhID", HSCWhID), P("@HSCSPID", HSCSPID), P("@HBatchNo", HBatchNo),
                P("@HSourceInterID", HSourceInterID), P("@HSourceEntryID", HSourceEntryID), P("@HBarCode", sBarCode), P("@HBillType", sBillType), P("@HQty", sQty) };
        }

        /// <summary>
        /// 无条码的物料：删去同一行(物料、仓库仓位、批次、源单行、条码都相同)已有的数量，改为 sQty
        /// </summary>
        public bool AddNew_Clear_ChangGui(long HInterID, long HMaterID, long HAuxPropID, string HMTONo, long HWhID, long HSPID, long HSCWhID, long HSCSPID,
            string HBatchNo, long HSourceInterID, long HSourceEntryID, string sBarCode, string sBillType, double sQty, ref string sErrMsg)
        {
            // Delete-then-insert replaces the line's quantity. Example: a line holding rows of 3
            // and 4 becomes a single row of sQty. Both statements go to the server as one batch
            // through Run.
            return InsertChangGui("delete from KF_PonderationBillMain_Temp where" + sChangGuiKey + ";", ChangGuiParams(HInterID, HMaterID, HAuxPropID, HMTONo,
                HWhID, HSPID, HSCWhID, HSCSPID, HBatchNo, HSourceInterID, HSourceEntryID, sBarCode, sBillType, sQty), ref sErrMsg);
        }

        /// <summary>
        /// 无条码的物料：再加一行，数量 sQty
        /// </summary>
        public bool AddNew_More_ChangGui(long HInterID, long HMaterID, long HAuxPropID, string HMTONo, long HWhID, long HSPID, long HSCWhID, long HSCSPID,
            string HBatchNo, long HSourceInterID, long HSourceEntryID, string sBarCode, string sBillType, double sQty, ref string sErrMsg)
        {
            // No delete, so existing rows stay and the line's rows sum to the previous total plus
            // sQty.
            return InsertChangGui("", ChangGuiParams(HInterID, HMaterID, HAuxPropID, HMTONo, HWhID, HSPID, HSCWhID, HSCSPID, HBatchNo, HSourceInterID,
                HSourceEntryID, sBarCode, sBillType, sQty), ref sErrMsg);
        }

        /// <summary>
        /// 单据已上推：本单各行记下 HRelationInterID(不再出现在换箱据的待推列表中)
        /// </summary>
        public bool UpDateByRelationInterID(long sHInterID, string sHBillType)
        {
            // HRelationInterID is set to the bill's own HInterID. As long as HInterID is not 0,
            // the rows then drop out of the HRelationInterID=0 filter used for the change-box
            // list.
            return new SQLHelper.ClsCN().RunProc("update KF_PonderationBillMain_Temp set HRelationInterID=@HInterID where HInterID=@HInterID and HBillType=@HBillType",
                P("@HInterID", sHInterID), P("@HBillType", sHBillType));
        }

        /// <summary>
        /// 删除整单的临时表行与登记的源单
        /// </summary>
        public bool DeleteBillList(long sHInterID)
        {
            // Matches on HInterID only, so rows of every bill type with this ID are removed from
            // both temp tables. A database exception is not caught here.
            return new SQLHelper.ClsCN().RunProc("delete from KF_PonderationBillMain_Temp where HInterID=@HInterID;"
                + " delete from KF_PonderationBillSource_Temp where HInterID=@HInterID", P("@HInterID", sHInterID));
        }

        public bool DeleteByBarCode(long HInterID, string sBarCode, string sHBillType)
        {
            // Deletes exact barcode matches only; giving a tray barcode does not remove its child
            // barcodes.
            return new SQLHelper.ClsCN().RunProc("delete from KF_PonderationBillMain_Temp where HInterID=@HInterID and HBillType=@HBillType and HBarCode=@HBarCode",
                P("@HInterID", HInterID), P("@HBillType", sHBillType), P("@HBarCode", sBarCode));
        }

        public bool DeleteByInterIDAndSource(long HInterID, long HMaterID, long HAuxPropID, string HMTONo, long HSourceInterID, long HSourceEntryID, string sHBillType)
        {
            // Removes every row of this source line for the material, whatever the warehouse,
            // batch or barcode. All scanned barcodes and no-barcode rows of that line therefore go
            // together.
            return new SQLHelper.ClsCN().RunProc("delete from KF_PonderationBillMain_Temp where HInterID=@HInterID and HBillType=@HBillType and HMaterID=@HMaterID"
                + " and HAuxPropID=@HAuxPropID and HMTONo=@HMTONo and HSourceInterID=@HSourceInterID and HSourceEntryID=@HSourceEntryID",
                P("@HInterID", HInterID), P("@HBillType", sHBillType), P("@HMaterID", HMaterID), P("@HAuxPropID", HAuxPropID), P("@HMTONo", HMTONo),
                P("@HSourceInterID", HSourceInterID), P("@HSourceEntryID", HSourceEntryID));
        }
    }
}

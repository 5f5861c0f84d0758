/*
 * Lists source bills from a database view, with one small subclass per source bill kind that only
 * fixes which view to read. A caller builds the subclass for the bill kind it needs and passes a
 * ready-made condition clause to DisSourceBillList. That call turns the view name and the clause
 * into one SELECT and hands it to the static Query helper. Query runs the text through
 * SQLHelper.ClsCN and converts a null result into an exception.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DAL
{
    /// <summary>
    /// 源单列表：子类给出它的视图(h_v_*_Lite，每种源单一个，列 单据号、HBillNo、HBillType、HSupID、HSupName、HDeptID、HDeptName…)
    /// </summary>
    public class Cls_S_Xt_BaseBill
    {
        /// <summary>
        /// Public and writable, so it can be changed after construction; its text goes straight
        /// into the FROM clause of every query built by DisSourceBillList.
        /// </summary>
        public string ViewName;

        /// <summary>
        /// Each subclass passes a fixed view name here; nothing checks that the view exists until
        /// the first query runs.
        /// </summary>
        public Cls_S_Xt_BaseBill(string sViewName)
        {
            ViewName = sViewName;
        }

        /// <summary>
        /// 视图中满足条件的源单行(sWhere 是整段条件，如 " Where 单据号 like '%X'"，可为空)；查询失败时抛出异常
        /// </summary>
        public DataSet DisSourceBillList(string sWhere)
        {
            // sWhere is pasted in as is, so it must be empty or start with its own keyword.
            // Example: the purchase-order subclass with an empty sWhere yields "select * from
            // h_v_IF_POOrderBillList_Lite " and returns every row of the view.
            return Query("select * from " + ViewName + " " + sWhere);
        }

        /// <summary>
        /// 执行查询(可带参数)返回数据集；失败时抛出异常
        /// </summary>
        internal static DataSet Query(string sSQL, params SqlParameter[] oParams)
        {
            // A local error buffer keeps this path from writing to the shared
            // ClsPub.sExeReturnInfo that ClsUser uses.
            string sErr = "";
            // The result table is always named "Table", whatever view or statement produced it.
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn(sSQL, "Table", ref sErr, oParams);
            // Turns the helper's null-on-failure result into an exception, so callers never
            // receive null from this class.
            if (ds == null)
            {
                throw new Exception(sErr);
            }
            return ds;
        }
    }

    /// <summary>
    /// Each subclass adds only its constructor; the trailing comment names the bill kind that its
    /// view lists.
    /// </summary>
    public class Cls_S_IF_POOrderBill_Lite : Cls_S_Xt_BaseBill
    {
        public Cls_S_IF_POOrderBill_Lite() : base("h_v_IF_POOrderBillList_Lite") { }    // 采购订单
    }

    public class Cls_S_IF_POOrderBackBill_Lite : Cls_S_Xt_BaseBill
    {
        public Cls_S_IF_POOrderBackBill_Lite() : base("h_v_IF_POOrderBackBillList_Lite") { }    // 采购订单(退料)
    }

    public class Cls_S_IF_POInStockBill_Lite : Cls_S_Xt_BaseBill
    {
        public Cls_S_IF_POInStockBill_Lite() : base("h_v_IF_POInStockBillList_Lite") { }    // 收料通知单
    }

    public class Cls_S_IF_POInStockBackBill_Lite : Cls_S_Xt_BaseBill
    {
        public Cls_S_IF_POInStockBackBill_Lite() : base("h_v_IF_POInStockBackBillList_Lite") { }    // 退料通知单
    }

    public class Cls_S_IF_POStockInBill_Lite : Cls_S_Xt_BaseBill
    {
        public Cls_S_IF_POStockInBill_Lite() : base("h_v_IF_POStockInBillList_Lite") { }    // 外购入库单
    }

    public class Cls_S_IF_WWOrderBill_Lite : Cls_S_Xt_BaseBill
    {
        public Cls_S_IF_WWOrderBill_Lite() : base("h_v_IF_WWOrderBillList_Lite") { }    // 委外订单
    }

    public class Cls_S_IF_WWOrderBackBill_Lite : Cls_S_Xt_BaseBill
    {
        public Cls_S_IF_WWOrderBackBill_Lite() : base("h_v_IF_WWOrderBackBillList_Lite") { }    // 委外订单(退库)
    }

    public class Cls_S_IF_EntrustInBill_Lite : Cls_S_Xt_BaseBill
    {
        public Cls_S_IF_EntrustInBill_Lite() : base("h_v_IF_EntrustInBillList_Lite") { }    // 委外入库单
    }

    public class Cls_S_IF_EntrustOutBill_Lite : Cls_S_Xt_BaseBill
    {
        public Cls_S_IF_EntrustOutBill_Lite() : base("h_v_IF_EntrustOutBillList_Lite") { }    // 委外发料单
    }

    public class Cls_S_IF_WWPPBomBill_Lite : Cls_S_Xt_BaseBill
    {
        public Cls_S_IF_WWPPBomBill_Lite() : base("h_v_IF_WWPPBomBillList_Lite") { }    // 委外用料清单
    }

    public class Cls_S_IF_WWPPBomBackBill_Lite : Cls_S_Xt_BaseBill
    {
        public Cls_S_IF_WWPPBomBackBill_Lite() : base("h_v_IF_WWPPBomBackBillList_Lite") { }    // 委外用料清单(退料)
    }

    public class Cls_S_IF_PPBomBillList_Lite : Cls_S_Xt_BaseBill
    {
        public Cls_S_IF_PPBomBillList_Lite() : base("h_v_IF_PPBomBillList_Lite") { }    // 生产用料清单
    }

    public class Cls_S_IF_PPBomBackList_Lite : Cls_S_Xt_BaseBill
    {
        public Cls_S_IF_PPBomBackList_Lite() : base("h_v_IF_PPBomBackList_Lite") { }    // 生产用料清单(退料)
    }

    public class Cls_S_IF_MateOutBill_Lite : Cls_S_Xt_BaseBill
    {
        public Cls_S_IF_MateOutBill_Lite() : base("h_v_IF_MateOutBillList_Lite") { }    // 生产领料单
    }

    public class Cls_S_IF_MoveStockRequestBill_Lite : Cls_S_Xt_BaseBill
    {
        public Cls_S_IF_MoveStockRequestBill_Lite() : base("h_v_IF_MoveStockRequestBillList_Lite") { }    // 调拨申请单
    }

    public class Cls_S_IF_StockOutRequestBill_Lite : Cls_S_Xt_BaseBill
    {
        public Cls_S_IF_StockOutRequestBill_Lite() : base("h_v_IF_StockOutRequestBillList_Lite") { }    // 出库申请单
    }

    public class Cls_S_IF_ICMOBill_Lite : Cls_S_Xt_BaseBill
    {
        public Cls_S_IF_ICMOBill_Lite() : base("h_v_IF_ICMOBillList_Lite") { }    // 生产订单
    }

    public class Cls_S_IF_ICMOBackBill_Lite : Cls_S_Xt_BaseBill
    {
        public Cls_S_IF_ICMOBackBill_Lite() : base("h_v_IF_ICMOBackBillList_Lite") { }    // 生产订单(退库)
    }

    public class Cls_S_IF_ICMOReportBill_Lite : Cls_S_Xt_BaseBill
    {
        public Cls_S_IF_ICMOReportBill_Lite() : base("h_v_IF_ICMOReportBillList_Lite") { }    // 生产汇报单
    }

    public class Cls_S_IF_ProductInBill_Lite : Cls_S_Xt_BaseBill
    {
        public Cls_S_IF_ProductInBill_Lite() : base("h_v_IF_ProductInBillList_Lite") { }    // 产品入库单
    }

    public class Cls_S_IF_SEOrderBill_Lite : Cls_S_Xt_BaseBill
    {
        public Cls_S_IF_SEOrderBill_Lite() : base("h_v_IF_SEOrderBillList_Lite") { }    // 销售订单
    }

    public class Cls_S_IF_SeOutStockBill_Lite : Cls_S_Xt_BaseBill
    {
        public Cls_S_IF_SeOutStockBill_Lite() : base("h_v_IF_SeOutStockBillList_Lite") { }    // 发货通知单
    }

    public class Cls_S_IF_SeOutStockBackBill_Lite : Cls_S_Xt_BaseBill
    {
        public Cls_S_IF_SeOutStockBackBill_Lite() : base("h_v_IF_SeOutStockBackBillList_Lite") { }    // 退货通知单
    }

    public class Cls_S_Xs_SeDownStockBill_Lite : Cls_S_Xt_BaseBill
    {
        public Cls_S_Xs_SeDownStockBill_Lite() : base("h_v_Xs_SeDownStockBillList_Lite") { }    // 拣货单
    }

    public class Cls_S_IF_SellOutBill_Lite : Cls_S_Xt_BaseBill
    {
        public Cls_S_IF_SellOutBill_Lite() : base("h_v_IF_SellOutBillList_Lite") { }    // 销售出库单
    }

    public class Cls_S_KF_ChangeBoxBill_Lite : Cls_S_Xt_BaseBill
    {
        public Cls_S_KF_ChangeBoxBill_Lite() : base("h_v_KF_ChangeBoxBillList_Lite") { }    // 器皿周转单
    }
}

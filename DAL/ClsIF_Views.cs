/*
 * Declares ClsIF_Base_View, which turns ClsBase_View's null-on-failure reads into exceptions by
 * overriding Read and hiding GetList(string), plus one subclass per interface table or view.
 * GetInfo and the GetInfoBy* methods therefore throw on a failed query but still return false when
 * no row matches. The selection windows go through the base GetList, so they return false on
 * failure. Material, Source and StockPlace add filtered or keyed lookups.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Model;
using Pub_Class;

namespace DAL
{
    // 从 ERP 取来的基础资料视图：每个类给出它的表(或视图)与选择窗口的标题。选择窗口、下拉与按内码读取都在 ClsBase_View 中；
    // 作为资料读取时(GetList(sWhere)、GetInfoBy*)查询失败抛出异常，BLL 的读取类把异常信息记入 sErr

    public class ClsIF_Base_View<T> : ClsBase_View<T> where T : ClsGy_Base_Model, new()
    {
        public ClsIF_Base_View(string sViewName, string sReportTitle) : base(sViewName, sReportTitle) { }

        /// <summary>
        /// 视图中满足条件(sWhere 以 and 开头)的行；查询失败时抛出异常
        /// </summary>
        public new DataSet GetList(string sWhere)
        {
            // This hides the base method rather than overriding it: a call through a
            // ClsBase_View<T> reference, and the calls inside RefreshView and RefreshViewDownMenu,
            // reach the base GetList and get null on failure.
            return Read(sWhere);
        }

        protected override DataSet Read(string sWhere, params SqlParameter[] oParams)
        {
            DataSet ds = base.Read(sWhere, oParams);
            if (ds == null)
            {
                // Because of this, GetInfo's null check only ever sees a successful DataSet; the
                // message is whatever the last query left in the shared ClsPub.sExeReturnInfo.
                throw new Exception(ClsPub.sExeReturnInfo);
            }
            return ds;
        }

        /// <summary>
        /// 按内码读出使用组织 HUSEORGID 的记录填入 omodel；没有时返回 false
        /// </summary>
        public bool GetInfoByIDandOrgID(long lID, long lOrgID)
        {
            // Both the key and HUSEORGID must match, so the table needs an HUSEORGID column; if
            // several rows match, the first in number order is used.
            return GetInfo(" and " + sKeyCol + "=@HItemID and HUSEORGID=@HUSEORGID", new SqlParameter("@HItemID", lID), new SqlParameter("@HUSEORGID", lOrgID));
        }
    }

    public class ClsIF_Area_View : ClsIF_Base_View<ClsGy_Base_Model>
    {
        public ClsIF_Area_View() : base("IF_Area", "货区") { }
    }

    public class ClsIF_Currency_View : ClsIF_Base_View<ClsGy_Currency_Model>
    {
        public ClsIF_Currency_View() : base("IF_Currency", "币别") { }
    }

    public class ClsIF_Customer_View : ClsIF_Base_View<ClsGy_Customer_Model>
    {
        public ClsIF_Customer_View() : base("IF_Customer", "客户") { }
    }

    public class ClsIF_Department_View : ClsIF_Base_View<ClsGy_Base_Model>
    {
        public ClsIF_Department_View() : base("IF_Department", "部门") { }
    }

    public class ClsIF_Employee_View : ClsIF_Base_View<ClsGy_Employee_Model>
    {
        public ClsIF_Employee_View() : base("IF_Employee", "职员") { }
    }

    public class ClsIF_Group_View : ClsIF_Base_View<ClsGy_Group_Model>
    {
        public ClsIF_Group_View() : base("IF_Group", "班组") { }
    }

    public class ClsIF_Material_View : ClsIF_Base_View<ClsGy_Material_Model>
    {
        public ClsIF_Material_View() : base("h_v_IF_Material", "物料") { }

        /// <summary>
        /// 物料很多时用：只列出满足条件(sWhere 以 and 开头)的物料
        /// </summary>
        public bool RefreshViewForBig(string sWhere)
        {
            // Behaves like RefreshView(sWhere), so an empty sWhere lists every material and a
            // failed query returns false rather than throwing.
            return RefreshView(sWhere);
        }
    }

    public class ClsIF_Mould_View : ClsIF_Base_View<ClsGy_Base_Model>
    {
        public ClsIF_Mould_View() : base("IF_Mould", "模具") { }
    }

    public class ClsIF_ORGANIZATIONS_View : ClsIF_Base_View<ClsGy_Base_Model>
    {
        /// <summary>
        /// h_v_CLD_ORGANIZATIONSList is used as the table name, so it must expose HItemID, HNumber
        /// and HName like the others.
        /// </summary>
        public ClsIF_ORGANIZATIONS_View() : base("h_v_CLD_ORGANIZATIONSList", "组织") { }
    }

    public class ClsIF_PoStockStyle_View : ClsIF_Base_View<ClsGy_Base_Model>
    {
        public ClsIF_PoStockStyle_View() : base("IF_PoStockStyle", "采购方式") { }
    }

    public class ClsIF_Process_View : ClsIF_Base_View<ClsGy_Process_Model>
    {
        public ClsIF_Process_View() : base("IF_Process", "工序") { }
    }

    public class ClsIF_Property_View : ClsIF_Base_View<ClsGy_Base_Model>
    {
        public ClsIF_Property_View() : base("IF_Property", "特性") { }
    }

    public class ClsIF_SettleStyle_View : ClsIF_Base_View<ClsGy_Base_Model>
    {
        public ClsIF_SettleStyle_View() : base("IF_SettleStyle", "结算方式") { }
    }

    public class ClsIF_Source_View : ClsIF_Base_View<ClsGy_Source_Model>
    {
        public ClsIF_Source_View() : base("IF_Source", "货主") { }

        /// <summary>
        /// 按编码读出记录填入 omodel；没有时返回 false
        /// </summary>
        public bool GetInfoByNumber(string sNumber)
        {
            // Exact number match through GetInfo: a failed query throws, and a missing number
            // returns false.
            return GetInfo(" and " + sNumberCol + "=@HNumber", new SqlParameter("@HNumber", sNumber));
        }

        /// <summary>
        /// 按名称读出记录填入 omodel；没有时返回 false
        /// </summary>
        public bool GetInfoByName(string sName)
        {
            return GetInfo(" and " + sNameCol + "=@HName", new SqlParameter("@HName", sName));
        }
    }

    public class ClsIF_StockPlace_View : ClsIF_Base_View<ClsGy_StockPlace_Model>
    {
        public ClsIF_StockPlace_View() : base("h_v_IF_StockPlace", "仓位") { }

        /// <summary>
        /// 在选择窗口中列出一个仓库的仓位
        /// </summary>
        public bool RefreshViewByWh(long HWhID)
        {
            // Only the base overload takes parameters; on a failed query ShowList gets null and
            // this returns false, not an exception.
            return ShowList(base.GetList(" and HWHID=@HWHID", new SqlParameter("@HWHID", HWhID)));
        }

        /// <summary>
        /// 按仓位内码与仓库内码读出记录填入 omodel；没有时返回 false
        /// </summary>
        public bool GetInfoByID(long HSPID, long HWHID)
        {
            // An overload beside the inherited one-argument GetInfoByID: the row must match both
            // the place key and the warehouse, so the same place ID under another warehouse is not
            // returned.
            return GetInfo(" and " + sKeyCol + "=@HItemID and HWHID=@HWHID", new SqlParameter("@HItemID", HSPID), new SqlParameter("@HWHID", HWHID));
        }
    }

    public class ClsIF_StockPlaceGroup_View : ClsIF_Base_View<ClsGy_Base_Model>
    {
        public ClsIF_StockPlaceGroup_View() : base("IF_StockPlaceGroup", "仓位组") { }
    }

    public class ClsIF_Supplier_View : ClsIF_Base_View<ClsGy_Supplier_Model>
    {
        public ClsIF_Supplier_View() : base("IF_Supplier", "供应商") { }
    }

    public class ClsIF_Unit_View : ClsIF_Base_View<ClsGy_Base_Model>
    {
        public ClsIF_Unit_View() : base("IF_Unit", "计量单位") { }
    }

    public class ClsIF_User_View : ClsIF_Base_View<ClsGy_Base_Model>
    {
        public ClsIF_User_View() : base("IF_User", "用户") { }
    }

    public class ClsIF_Warehouse_View : ClsIF_Base_View<ClsGy_Warehouse_Model>
    {
        public ClsIF_Warehouse_View() : base("IF_Warehouse", "仓库") { }
    }

    public class ClsIF_WorkCenter_View : ClsIF_Base_View<ClsGy_Base_Model>
    {
        public ClsIF_WorkCenter_View() : base("IF_WorkCenter", "生产组") { }
    }
}

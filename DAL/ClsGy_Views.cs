/*
 * Declares one ClsBase_View subclass per local master-data table; each names its table, which is
 * pasted into the SQL text, and the title for the selection window. All inherit the default
 * HItemID, HNumber and HName columns, so every table listed must have them. Most use
 * ClsGy_Base_Model as the record type, while Currency, Material and StockPlace use their own
 * models so Fill can also set their extra fields. A failed query here gives null or false rather
 * than an exception, and Organizations and StockPlace add filtered lookups.
 */
using System.Data.SqlClient;
using Model;

namespace DAL
{
    // 本系统的基础资料视图：每个类给出它的表(或视图)与选择窗口的标题，列表、下拉、按内码读取都在 ClsBase_View 中

    public class ClsGy_ArchivesArk_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_ArchivesArk_View() : base("Gy_ArchivesArk", "档案柜") { }
    }

    public class ClsGy_ArchivesFloor_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_ArchivesFloor_View() : base("Gy_ArchivesFloor", "档案层") { }
    }

    /// <summary>
    /// Reads Gy_AreaSet; ClsIF_Area_View reads IF_Area under another title and throws on a failed
    /// read.
    /// </summary>
    public class ClsGy_AreaSet_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_AreaSet_View() : base("Gy_AreaSet", "区域") { }
    }

    public class ClsGy_BadReason_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_BadReason_View() : base("Gy_BadReason", "不良原因") { }
    }

    public class ClsGy_Bank_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_Bank_View() : base("Gy_Bank", "开户行") { }
    }

    public class ClsGy_Building_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_Building_View() : base("Gy_Building", "楼栋") { }
    }

    public class ClsGy_Car_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_Car_View() : base("Gy_Car", "车辆") { }
    }

    public class ClsGy_CheckToolsFileMain_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_CheckToolsFileMain_View() : base("Gy_CheckToolsFileMain", "检具") { }
    }

    /// <summary>
    /// Plan and plan group use separate classes with the base model, so any columns of theirs
    /// without a matching public field in ClsGy_Base_Model are dropped by Fill.
    /// </summary>
    public class ClsGy_ClassTimePrj_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_ClassTimePrj_View() : base("Gy_ClassTimePrj", "班次时间方案") { }
    }

    public class ClsGy_ClassTimePrjGroup_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_ClassTimePrjGroup_View() : base("Gy_ClassTimePrjGroup", "班次时间方案组") { }
    }

    public class ClsGy_Collect_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_Collect_View() : base("Gy_Collect", "汇总项目") { }
    }

    public class ClsGy_ComKind_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_ComKind_View() : base("Gy_ComKind", "公司性质") { }
    }

    public class ClsGy_ComScope_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_ComScope_View() : base("Gy_ComScope", "公司规模") { }
    }

    public class ClsGy_ComSort_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_ComSort_View() : base("Gy_ComSort", "公司类别") { }
    }

    public class ClsGy_ComType_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_ComType_View() : base("Gy_ComType", "公司类型") { }
    }

    public class ClsGy_ConkReason_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_ConkReason_View() : base("Gy_ConkReason", "停机原因") { }
    }

    public class ClsGy_ConkType_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_ConkType_View() : base("Gy_ConkType", "停机类型") { }
    }

    public class ClsGy_ConveyComp_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_ConveyComp_View() : base("Gy_ConveyComp", "运输公司") { }
    }

    public class ClsGy_ConveyType_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_ConveyType_View() : base("Gy_ConveyType", "物流途径") { }
    }

    public class ClsGy_CostCenter_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_CostCenter_View() : base("Gy_CostCenter", "成本中心") { }
    }

    /// <summary>
    /// With ClsGy_Currency_Model as T, Fill also sets any public field of that model whose name
    /// matches a Gy_Currency column; oModel still gets only the base fields.
    /// </summary>
    public class ClsGy_Currency_View : ClsBase_View<ClsGy_Currency_Model>
    {
        public ClsGy_Currency_View() : base("Gy_Currency", "币别") { }
    }

    public class ClsGy_CusType_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_CusType_View() : base("Gy_CusType", "客户类型") { }
    }

    /// <summary>
    /// Customer records here carry only the base model's fields, whereas ClsIF_Customer_View reads
    /// IF_Customer into ClsGy_Customer_Model and throws on a failed read instead of returning
    /// false.
    /// </summary>
    public class ClsGy_Customer_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_Customer_View() : base("Gy_Customer", "客户") { }
    }

    /// <summary>
    /// This class and ClsIF_Department_View can both be held as
    /// ClsBase_View&lt;ClsGy_Base_Model&gt;, but GetList(string) called through that type reaches
    /// the base method and returns null on failure even for the IF one.
    /// </summary>
    public class ClsGy_Department_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_Department_View() : base("Gy_Department", "部门") { }
    }

    public class ClsGy_Dorm_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_Dorm_View() : base("Gy_Dorm", "宿舍") { }
    }

    public class ClsGy_DotCheck_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_DotCheck_View() : base("Gy_DotCheck", "点检项目") { }
    }

    public class ClsGy_DuSubsidyItem_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_DuSubsidyItem_View() : base("Gy_DuSubsidyItem", "津贴项目") { }
    }

    public class ClsGy_Duty_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_Duty_View() : base("Gy_Duty", "职务") { }
    }

    /// <summary>
    /// The record type is the base model here; the IF_Employee counterpart uses
    /// ClsGy_Employee_Model.
    /// </summary>
    public class ClsGy_Employee_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_Employee_View() : base("Gy_Employee", "职员") { }
    }

    public class ClsGy_Energy_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_Energy_View() : base("Gy_Energy", "能源") { }
    }

    public class ClsGy_EquipMent_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_EquipMent_View() : base("Gy_EquipMent", "设备") { }
    }

    public class ClsGy_ErrType_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_ErrType_View() : base("Gy_ErrType", "异常类型") { }
    }

    public class ClsGy_ErrWorkPrice_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_ErrWorkPrice_View() : base("Gy_ErrWorkPrice", "异常工价") { }
    }

    public class ClsGy_EvaluateStatus_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_EvaluateStatus_View() : base("Gy_EvaluateStatus", "评估状态") { }
    }

    public class ClsGy_ExpenseStatus_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_ExpenseStatus_View() : base("Gy_ExpenseStatus", "费用状态") { }
    }

    public class ClsGy_Factory_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_Factory_View() : base("Gy_Factory", "工厂") { }
    }

    /// <summary>
    /// The record type is the base model here; the IF_Group counterpart uses ClsGy_Group_Model.
    /// </summary>
    public class ClsGy_Group_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_Group_View() : base("Gy_Group", "班组") { }
    }

    public class ClsGy_Holiday_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_Holiday_View() : base("Gy_Holiday", "假日") { }
    }

    public class ClsGy_HouseType_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_HouseType_View() : base("Gy_HouseType", "房型") { }
    }

    public class ClsGy_ICBomGroup_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_ICBomGroup_View() : base("Gy_ICBomGroup", "替代方案") { }
    }

    public class ClsGy_Leave_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_Leave_View() : base("Gy_Leave", "请假性质") { }
    }

    public class ClsGy_Maintain_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_Maintain_View() : base("Gy_Maintain", "保养项目") { }
    }

    public class ClsGy_MateNumRelation_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_MateNumRelation_View() : base("Gy_MateNumRelation", "物料编码对照") { }
    }

    public class ClsGy_MaterTrait_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_MaterTrait_View() : base("Gy_MaterTrait", "物料特性") { }
    }

    public class ClsGy_MaterType_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_MaterType_View() : base("Gy_MaterType", "物料类型") { }
    }

    /// <summary>
    /// T is ClsGy_Material_Model, so omodel also carries matching Gy_Material columns;
    /// RefreshView(sWhere) still takes a filter to shorten the list.
    /// </summary>
    public class ClsGy_Material_View : ClsBase_View<ClsGy_Material_Model>
    {
        public ClsGy_Material_View() : base("Gy_Material", "物料") { }
    }

    public class ClsGy_Model_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_Model_View() : base("Gy_Model", "型号") { }
    }

    /// <summary>
    /// ClsIF_Mould_View also uses the base model, so the two differ only in table and in throwing
    /// on a failed read.
    /// </summary>
    public class ClsGy_MouldFileMain_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_MouldFileMain_View() : base("Gy_MouldFileMain", "模具") { }
    }

    public class ClsGy_MouldType_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_MouldType_View() : base("Gy_MouldType", "模具类型") { }
    }

    public class ClsGy_OrderLev_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_OrderLev_View() : base("Gy_OrderLev", "订单等级") { }
    }

    /// <summary>
    /// Reads Xt_ORGANIZATIONS rather than a Gy_ table, with the same default key, number and name
    /// columns.
    /// </summary>
    public class ClsGy_ORGANIZATIONS_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_ORGANIZATIONS_View() : base("Xt_ORGANIZATIONS", "组织") { }

        /// <summary>
        /// 全部组织；失败时返回 null
        /// </summary>
        public System.Data.DataSet GetList()
        {
            // An empty filter returns every organization, ordered by HNumber; the result is null
            // if the query fails.
            return GetList("");
        }

        /// <summary>
        /// 按名称读出组织填入 omodel；没有时返回 false
        /// </summary>
        public bool GetInfoByName(string sName)
        {
            // Exact name match. If several organizations share a name, the one first in HNumber
            // order is used, because GetInfo takes the first row. Only omodel is filled; oModel
            // keeps the last picked row.
            return GetInfo(" and " + sNameCol + "=@HName", new SqlParameter("@HName", sName));
        }
    }

    public class ClsGy_PaperSort_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_PaperSort_View() : base("Gy_PaperSort", "纸张类别") { }
    }

    public class ClsGy_PoStockStyle_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_PoStockStyle_View() : base("Gy_PoStockStyle", "采购方式") { }
    }

    public class ClsGy_Port_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_Port_View() : base("Gy_Port", "港口") { }
    }

    public class ClsGy_Post_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_Post_View() : base("Gy_Post", "岗位") { }
    }

    public class ClsGy_ProcComm_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_ProcComm_View() : base("Gy_ProcComm", "工序通用") { }
    }

    public class ClsGy_ProcMul_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_ProcMul_View() : base("Gy_ProcMul", "工序组合") { }
    }

    public class ClsGy_ProcPriceRela_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_ProcPriceRela_View() : base("Gy_ProcPriceRela", "工序工价关系") { }
    }

    public class ClsGy_ProcPriceRelaGroup_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_ProcPriceRelaGroup_View() : base("Gy_ProcPriceRelaGroup", "工序工价关系组") { }
    }

    /// <summary>
    /// The record type is the base model here; the IF_Process counterpart uses ClsGy_Process_Model.
    /// </summary>
    public class ClsGy_Process_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_Process_View() : base("Gy_Process", "工序") { }
    }

    public class ClsGy_ProdType_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_ProdType_View() : base("Gy_ProdType", "产品类型") { }
    }

    public class ClsGy_ProductSpec_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_ProductSpec_View() : base("Gy_ProductSpec", "产品规格") { }
    }

    public class ClsGy_Project_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_Project_View() : base("Gy_Project", "项目") { }
    }

    public class ClsGy_Property_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_Property_View() : base("Gy_Property", "特性") { }
    }

    public class ClsGy_PropertyType_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_PropertyType_View() : base("Gy_PropertyType", "特性类型") { }
    }

    public class ClsGy_QCCheckClass_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_QCCheckClass_View() : base("Gy_QCCheckClass", "检验类别") { }
    }

    public class ClsGy_QCCheckItem_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_QCCheckItem_View() : base("Gy_QCCheckItem", "检验项目") { }
    }

    public class ClsGy_Repair_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_Repair_View() : base("Gy_Repair", "维修") { }
    }

    public class ClsGy_RepairCheck_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_RepairCheck_View() : base("Gy_RepairCheck", "维修检查") { }
    }

    public class ClsGy_RepairType_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_RepairType_View() : base("Gy_RepairType", "维修性质") { }
    }

    public class ClsGy_Room_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_Room_View() : base("Gy_Room", "房间") { }
    }

    public class ClsGy_RoutingGroup_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_RoutingGroup_View() : base("Gy_RoutingGroup", "工艺路线组") { }
    }

    public class ClsGy_Safety_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_Safety_View() : base("Gy_Safety", "安全项目") { }
    }

    public class ClsGy_ScrapReason_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_ScrapReason_View() : base("Gy_ScrapReason", "报废原因") { }
    }

    public class ClsGy_SecType_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_SecType_View() : base("Gy_SecType", "密级") { }
    }

    public class ClsGy_SellStyle_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_SellStyle_View() : base("Gy_SellStyle", "销售方式") { }
    }

    /// <summary>
    /// Like PoStockStyle and Property, this has an IF_ counterpart with the same base model; use
    /// this one when a failed query should give false rather than an exception.
    /// </summary>
    public class ClsGy_SettleStyle_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_SettleStyle_View() : base("Gy_SettleStyle", "结算方式") { }
    }

    public class ClsGy_Shifts_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_Shifts_View() : base("Gy_Shifts", "班次") { }
    }

    /// <summary>
    /// Titled 来源 here, while ClsIF_Source_View titles IF_Source 货主 and adds lookups by number and
    /// name, which this class does not have.
    /// </summary>
    public class ClsGy_Source_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_Source_View() : base("Gy_Source", "来源") { }
    }

    public class ClsGy_StockInStyle_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_StockInStyle_View() : base("Gy_StockInStyle", "入库方式") { }
    }

    public class ClsGy_StockOutStyle_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_StockOutStyle_View() : base("Gy_StockOutStyle", "出库方式") { }
    }

    /// <summary>
    /// T is ClsGy_StockPlace_Model, so a pick or GetInfoByID also fills that model's matching extra
    /// fields.
    /// </summary>
    public class ClsGy_StockPlace_View : ClsBase_View<ClsGy_StockPlace_Model>
    {
        public ClsGy_StockPlace_View() : base("Gy_StockPlace", "货位") { }

        /// <summary>
        /// 在选择窗口中列出一个仓库的货位
        /// </summary>
        public bool RefreshViewByWh(long HWhID)
        {
            // Gy_StockPlace must have an HWHID column. A failed query returns false, but a
            // warehouse with no places still opens an empty window, because ShowList checks only
            // for null.
            return ShowList(GetList(" and HWHID=@HWHID", new SqlParameter("@HWHID", HWhID)));
        }
    }

    public class ClsGy_StockPlaceGroup_View : ClsBase_View<ClsGy_Base_Model>
    {
        /// <summary>
        /// Titled 货位分组, while ClsIF_StockPlaceGroup_View shows IF_StockPlaceGroup as 仓位组.
        /// </summary>
        public ClsGy_StockPlaceGroup_View() : base("Gy_StockPlaceGroup", "货位分组") { }
    }

    public class ClsGy_SupSort_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_SupSort_View() : base("Gy_SupSort", "供应商类别") { }
    }

    public class ClsGy_SupStatus_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_SupStatus_View() : base("Gy_SupStatus", "供应商状态") { }
    }

    public class ClsGy_SupTarget_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_SupTarget_View() : base("Gy_SupTarget", "供应商指标") { }
    }

    public class ClsGy_SupType_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_SupType_View() : base("Gy_SupType", "供应商类型") { }
    }

    /// <summary>
    /// The record type is the base model here; the IF_Supplier counterpart uses
    /// ClsGy_Supplier_Model.
    /// </summary>
    public class ClsGy_Supplier_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_Supplier_View() : base("Gy_Supplier", "供应商") { }
    }

    public class ClsGy_TechnologyParameter_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_TechnologyParameter_View() : base("Gy_TechnologyParameter", "工艺参数") { }
    }

    public class ClsGy_TechnologyParameterUnit_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_TechnologyParameterUnit_View() : base("Gy_TechnologyParameterUnit", "工艺参数单位") { }
    }

    public class ClsGy_Trade_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_Trade_View() : base("Gy_Trade", "行业") { }
    }

    public class ClsGy_Unit_View : ClsBase_View<ClsGy_Base_Model>
    {
        /// <summary>
        /// The IF_Unit counterpart uses the same base model and differs only in its table and in
        /// throwing on a failed read.
        /// </summary>
        public ClsGy_Unit_View() : base("Gy_Unit", "计量单位") { }
    }

    public class ClsGy_UnitGroup_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_UnitGroup_View() : base("Gy_UnitGroup", "计量单位组") { }
    }

    public class ClsGy_VirtualStockClass_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_VirtualStockClass_View() : base("Gy_VirtualStockClass", "虚拟仓类别") { }
    }

    public class ClsGy_VirtualStockPlace_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_VirtualStockPlace_View() : base("Gy_VirtualStockPlace", "虚拟货位") { }
    }

    public class ClsGy_VirtualWarehouse_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_VirtualWarehouse_View() : base("Gy_VirtualWarehouse", "虚拟仓") { }
    }

    /// <summary>
    /// The record type is the base model here; the IF_Warehouse counterpart uses
    /// ClsGy_Warehouse_Model.
    /// </summary>
    public class ClsGy_Warehouse_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_Warehouse_View() : base("Gy_Warehouse", "仓库") { }
    }

    /// <summary>
    /// This class uses the title 工作中心, while ClsIF_WorkCenter_View shows IF_WorkCenter as 生产组.
    /// </summary>
    public class ClsGy_WorkCenter_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_WorkCenter_View() : base("Gy_WorkCenter", "工作中心") { }
    }

    public class ClsGy_WorkStation_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_WorkStation_View() : base("Gy_WorkStation", "工位") { }
    }

    public class ClsGy_WorkPayType_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_WorkPayType_View() : base("Gy_WorkPayType", "工资类型") { }
    }

    public class ClsGy_WorkType_View : ClsBase_View<ClsGy_Base_Model>
    {
        public ClsGy_WorkType_View() : base("Gy_WorkType", "工种") { }
    }
}

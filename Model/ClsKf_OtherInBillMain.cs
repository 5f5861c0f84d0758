namespace Model
{
    /// <summary>
    /// 其他入库单表头(CLOUD 模式须选部门 HDeptID)
    /// </summary>
    public class ClsKf_OtherInBillMain : ClsKf_ICStockBillMain
    {
    }
}

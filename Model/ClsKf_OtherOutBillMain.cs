namespace Model
{
    /// <summary>
    /// 其他出库单表头(CLOUD 模式须选部门 HDeptID)
    /// </summary>
    public class ClsKf_OtherOutBillMain : ClsKf_ICStockBillMain
    {
    }
}

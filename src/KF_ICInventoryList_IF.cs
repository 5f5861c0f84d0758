namespace BLL
{
    /// <summary>
    /// 即时库存列表(接口)：列出 h_v_KF_ICInventoryList_IF 的行
    /// </summary>
    public class KF_ICInventoryList_IF : KF_ICInventoryList
    {
        public KF_ICInventoryList_IF() : base("h_v_KF_ICInventoryList_IF")
        {
        }
    }
}

namespace BLL
{
    /// <summary>
    /// 即时库存列表(ERP)：列出 h_v_KF_ICInventoryList_K3 的行
    /// </summary>
    public class KF_ICInventoryList_K3 : KF_ICInventoryList
    {
        public KF_ICInventoryList_K3() : base("h_v_KF_ICInventoryList_K3")
        {
        }
    }
}

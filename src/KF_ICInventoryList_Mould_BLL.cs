/*
 * Inventory list variant that passes the h_v_KF_ICInventoryList_Mould view to the base dialog's
 * protected constructor.
 */
namespace BLL
{
    /// <summary>
    /// 即时库存列表(模具)：列出 h_v_KF_ICInventoryList_Mould 的行
    /// </summary>
    public class KF_ICInventoryList_Mould_BLL : KF_ICInventoryList
    {
        public KF_ICInventoryList_Mould_BLL() : base("h_v_KF_ICInventoryList_Mould")
        {
        }
    }
}

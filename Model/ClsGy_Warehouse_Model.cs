/*
 * A warehouse record; HIsStockMgr stays false until it is set.
 */
namespace Model
{
    /// <summary>
    /// 仓库
    /// </summary>
    public class ClsGy_Warehouse_Model : ClsGy_Base_Model
    {
        public bool HIsStockMgr;
    }
}

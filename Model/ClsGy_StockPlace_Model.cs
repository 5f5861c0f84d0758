/*
 * A storage location record that also carries its group id and the id, number and name of its
 * warehouse.
 */
namespace Model
{
    /// <summary>
    /// 货位
    /// </summary>
    public class ClsGy_StockPlace_Model : ClsGy_Base_Model
    {
        public long HSPGroupID;
        public long HWHID;
        public string HWhNumber = "";
        public string HWhName = "";
    }
}

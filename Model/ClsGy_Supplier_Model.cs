namespace Model
{
    /// <summary>
    /// 供应商
    /// </summary>
    public class ClsGy_Supplier_Model : ClsGy_Base_Model
    {
    }
}

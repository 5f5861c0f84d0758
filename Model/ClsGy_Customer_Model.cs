namespace Model
{
    /// <summary>
    /// 客户
    /// </summary>
    public class ClsGy_Customer_Model : ClsGy_Base_Model
    {
    }
}

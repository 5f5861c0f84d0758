namespace Model
{
    /// <summary>
    /// 货主
    /// </summary>
    public class ClsGy_Source_Model : ClsGy_Base_Model
    {
    }
}

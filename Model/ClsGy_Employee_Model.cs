namespace Model
{
    /// <summary>
    /// 职员
    /// </summary>
    public class ClsGy_Employee_Model : ClsGy_Base_Model
    {
    }
}

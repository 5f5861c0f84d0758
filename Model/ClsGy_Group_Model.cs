namespace Model
{
    /// <summary>
    /// 班组
    /// </summary>
    public class ClsGy_Group_Model : ClsGy_Base_Model
    {
    }
}

namespace Model
{
    /// <summary>
    /// 工序
    /// </summary>
    public class ClsGy_Process_Model : ClsGy_Base_Model
    {
    }
}

/*
 * Shared base of the Gy record models; its strings start as "".
 */
namespace Model
{
    /// <summary>
    /// 基础资料记录：内码、编码、名称(各基础资料视图共有的列)
    /// </summary>
    public class ClsGy_Base_Model
    {
        public long HItemID;
        public string HNumber = "";
        public string HName = "";
    }
}

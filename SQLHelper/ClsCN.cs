namespace SQLHelper
{
    /// <summary>
    /// 本系统数据库的连接(HXErp.ini [K32Erp])
    /// </summary>
    public class ClsCN : Pub_Class.ClsSqlHelper
    {
    }
}

/*
 * Holds one chosen row's fields with no logic. Its strings start as "" rather than null, and its
 * numbers start at 0.
 */
namespace BLL
{
    /// <summary>
    /// 选择窗口选中的一行：库存列表中 BillMainID 为物料、BillSubID 为仓库、SPID 为货位、BillNo 为计划跟踪号
    /// </summary>
    public class BillSelect
    {
        public long BillMainID;
        public long BillSubID;
        public long SPID;
        public long HAuxPropID;
        public string BatchNo = "";
        public string BillNo = "";
        public string HProduceDate = "";
        public string HExpiryDate = "";
        public string BillTitle = "";
        public string BillType = "";
    }
}

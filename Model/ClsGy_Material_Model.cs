/*
 * Extends the base record with a model text, a unit id with its number and name, and two more text
 * fields.
 */
namespace Model
{
    /// <summary>
    /// 物料
    /// </summary>
    public class ClsGy_Material_Model : ClsGy_Base_Model
    {
        public string HModel = "";
        public long HUnitID;
        public string HSubjoin = "";
        public string HColor = "";
        public string HUnitNumber = "";
        public string HUnitName = "";
    }
}

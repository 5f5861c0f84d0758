/*
 * Adds an exchange rate, default 0, to the shared base fields.
 */
namespace Model
{
    /// <summary>
    /// 币别
    /// </summary>
    public class ClsGy_Currency_Model : ClsGy_Base_Model
    {
        public double HExchangeRate;
    }
}

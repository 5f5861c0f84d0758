using System;

namespace Model
{
    /// <summary>
    /// 委外退料单表头(CLOUD 委外退料单)
    /// </summary>
    public class ClsKf_EntrustInBackBillMain_CLD : ClsKf_ICStockBillMain
    {
    }
}

using System;

namespace Model
{
    /// <summary>
    /// 委外发料单表头
    /// </summary>
    public class ClsKf_EntrustOutBillMain : ClsKf_ICStockBillMain
    {
    }
}

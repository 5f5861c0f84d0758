using System;

namespace Model
{
    /// <summary>
    /// 委外入库单表头
    /// </summary>
    public class ClsKf_EntrustInBillMain : ClsKf_ICStockBillMain
    {
    }
}

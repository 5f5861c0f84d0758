using System;

namespace Model
{
    /// <summary>
    /// 生产领料单表头
    /// </summary>
    public class ClsKf_MateOutBillMain : ClsKf_ICStockBillMain
    {
    }
}

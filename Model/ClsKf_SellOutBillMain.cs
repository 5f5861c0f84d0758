using System;

namespace Model
{
    /// <summary>
    /// 销售出库单表头(HSupID 为客户)
    /// </summary>
    public class ClsKf_SellOutBillMain : ClsKf_ICStockBillMain
    {
    }
}

using System;

namespace Model
{
    /// <summary>
    /// 产品入库单表头
    /// </summary>
    public class ClsKf_ProductInBillMain : ClsKf_ICStockBillMain
    {
    }
}

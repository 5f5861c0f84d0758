using System;
using Model;

namespace DAL
{
    /// <summary>
    /// 调拨单写入 K3 WISE(FTranType 41)：表头取自 omodel，表体是临时表中本单扫入的各行(调出仓库仓位 HSCWhID/HSCSPID，调入 HWhID/HStockPlaceID)，
    /// 各行关联的源单(生产用料清单、发货通知单、调拨申请单)随扫码行写入
    /// </summary>
    public class ClsKf_MoveStockBill
    {
        public ClsKf_MoveStockBillMain omodel = new ClsKf_MoveStockBillMain();

        /// <summary>
        /// 无源单或源单为生产用料清单的调拨单
        /// </summary>
        public bool AddBill_PDA(ref string sErrMsg)
        {
            return new ClsK3_ICStockBill().AddBill(omodel, 41, 1, ref sErrMsg);
        }

        /// <summary>
        /// 源单为发货通知单的调拨单
        /// </summary>
        public bool AddBill_PDA_SeOutStock(ref string sErrMsg)
        {
            return AddBill_PDA(ref sErrMsg);
        }

        /// <summary>
        /// 源单为调拨申请单的调拨单
        /// </summary>
        public bool AddBill_PDA_MoveStockRequest(ref string sErrMsg)
        {
            return AddBill_PDA(ref sErrMsg);
        }
    }
}

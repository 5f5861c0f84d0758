/*
 * Passes packing split bills from handheld scanners to the data layer. Staged lines can be read
 * back by internal ID, a single staged line can be saved, or the whole bill can be submitted
 * through its main record. Each call creates its own data object, so nothing carries over between
 * calls.
 */
using System.Windows.Forms;
using Model;
using DAL;
using DBUtility;
namespace BLL
{
    /// <summary>
    /// 包装单据-拆包-拆包出库单
    /// </summary>
    public class ClsSc_PackSplitBill
    {
        #region 查询-基类方法

        /// <summary>
        /// 包装单据-拆包-暂存数-ID查询
        /// </summary>
        public System.Data.DataSet GetSc_PackSplitBillSub_Temp(long HInterID, string sWhere)
        {
            DAL.ClsSc_PackSplitBill ClsBO = new DAL.ClsSc_PackSplitBill();
            // The ID and the sWhere condition both go to the data layer, and the DataSet it
            // returns is passed through without checks.
            return (ClsBO.GetInfoByID_View(HInterID, sWhere));
        }
        #endregion
        #region PDA暂存数
        /// <summary>
        /// 包装单据-拆包-暂存数实体-保存
        /// </summary> 
        public bool set_SavePackSplitBill_Temp(Model.ClsSc_PackSplitBillSub oEntry, ref string sErrMsg)   //PDA暂存
        {
            DAL.ClsSc_PackSplitBill ClsDO = new DAL.ClsSc_PackSplitBill();
            return ClsDO.AddBill_PDA(oEntry, ref sErrMsg);
        }
        #endregion

        #region  PDA提交至单据

        public bool set_SavePackSplitBill(Model.ClsSc_PackSplitBillMain oMain, ref string sErrMsg)   //PDA单据
        {
            DAL.ClsSc_PackSplitBill ClsDO = new DAL.ClsSc_PackSplitBill();
            return ClsDO.AddBill_PDA(oMain, ref sErrMsg);
        }
        #endregion
    }
}

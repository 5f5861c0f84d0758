/*
 * Passes packing merge bills from handheld scanners to the data layer. One call saves a single
 * staged line, one submits the whole bill through its main record, and one reads staged lines back
 * by internal ID. Each call builds a new data object, so calls share no state.
 */
using System.Windows.Forms;
using Model;
using DAL;
using DBUtility;

namespace BLL
{
    /// <summary>
    /// 包装单据-合包-包装合包入库单
    /// </summary>
    public class ClsSc_PackUnionBill
    {
        #region PDA暂存数
        /// <summary>
        /// 包装单据-合包-暂存数实体-保存
        /// </summary> 
        public bool set_SavePackUnionBill_Temp(Model.ClsSc_PackUnionBillSub oEntry, ref string sErrMsg)   //PDA暂存
        {
            DAL.ClsSc_PackUnionBill ClsDO = new DAL.ClsSc_PackUnionBill();
            // The data layer's result is returned unchanged, and any failure text comes back
            // through sErrMsg.
            return ClsDO.AddBill_PDA(oEntry, ref sErrMsg);
        }
        #endregion

        #region  PDA提交至单据

        public bool set_SavePackUnionBill(Model.ClsSc_PackUnionBillMain oMain, ref string sErrMsg)   //PDA单据
        {
            DAL.ClsSc_PackUnionBill ClsDO = new DAL.ClsSc_PackUnionBill();
            return ClsDO.AddBill_PDA(oMain, ref sErrMsg);
        }
        #endregion

        #region 查询-基类方法

        /// <summary>
        /// 包装单据-暂存数-ID查询
        /// </summary>
        public System.Data.DataSet GetSc_PackUnionBillSub_Temp(long HInterID, string sWhere)
        {
            DAL.ClsSc_PackUnionBill ClsBO = new DAL.ClsSc_PackUnionBill();
            return (ClsBO.GetInfoByID_View(HInterID, sWhere));
        }
        #endregion
    }
}

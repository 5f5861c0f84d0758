/*
 * Passes packing double-layer bills from handheld scanners to the data layer. A staged line can be
 * saved on its own, the whole bill can be submitted through its main record, and staged lines can
 * be read back by internal ID. Every call uses a fresh data object.
 */
using System.Windows.Forms;
using Model;
using DAL;
using DBUtility;
using SQLHelper;

namespace BLL
{
    /// <summary>
    /// 包装单据-双层-包装双层入库单
    /// </summary>
    public class ClsSc_PackDoubleBill
    {
        #region PDA暂存数
        /// <summary>
        /// 包装单据-双层-暂存数实体-保存
        /// </summary> 
        public bool set_SavePackDoubleBill_Temp(Model.ClsSc_PackDoubleBillSub oEntry, ref string sErrMsg)   //PDA暂存
        {
            DAL.ClsSc_PackDoubleBill ClsDO = new DAL.ClsSc_PackDoubleBill();
            return ClsDO.AddBill_PDA(oEntry, ref sErrMsg);
        }
        #endregion

        #region  PDA提交至单据

        public bool set_SavePackDoubleBill(Model.ClsSc_PackDoubleBillMain oMain, ref string sErrMsg)   //PDA单据
        {
            DAL.ClsSc_PackDoubleBill ClsDO = new DAL.ClsSc_PackDoubleBill();
            // This calls the same data method name as the staged save. The main-record argument
            // type picks the overload, and its result is returned as is.
            return ClsDO.AddBill_PDA(oMain, ref sErrMsg);
        }
        #endregion

        #region 查询-基类方法

        /// <summary>
        /// 包装单据-暂存数-ID查询
        /// </summary>
        public System.Data.DataSet GetSc_PackDoubleBillSub_Temp(long HInterID, string sWhere)
        {
            DAL.ClsSc_PackDoubleBill ClsBO = new DAL.ClsSc_PackDoubleBill();
            return (ClsBO.GetInfoByID_View(HInterID, sWhere));
        }
        #endregion
    }
}

using System.Windows.Forms;
using System.Data.SqlClient;
using Pub_Class;

namespace BLL
{
    public class ClsCheckGridView
    {
        /// <summary>
        /// 检查数量
        /// </summary>
        /// <param name="grd"></param>
        /// <param name="HQtyCol"></param>
        /// <param name="i"></param>
        /// <returns></returns>
        public static bool Fun_CheckQty(DataGridView grd,int HQtyCol, int i)
        {
            if (ClsPub.isDoule(grd.Rows[i].Cells[HQtyCol].Value) <= 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 检查仓库
        /// </summary>
        /// <param name="grd"></param>
        /// <param name="HWhIDCol"></param>
        /// <param name="i"></param>
        /// <returns></returns>
        public static bool Fun_CheckWareHouse(DataGridView grd, int HWhIDCol, int i)
        {
            if (ClsPub.isLong(grd.Rows[i].Cells[HWhIDCol].Value) == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查库位
        /// </summary>
        /// <param name="grd"></param>
        /// <param name="HSPIDCol"></param>
        /// <param name="i"></param>
        /// <returns></returns>
        public static bool Fun_CheckStockPlace(DataGridView grd, int HSPIDCol, int i)
        {
            if (ClsPub.isLong(grd.Rows[i].Cells[HSPIDCol].Value) == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查单位
        /// </summary>
        /// <param name="grd"></param>
        /// <param name="HUnitIDCol"></param>
        /// <param name="i"></param>
        /// <returns></returns>
        public static bool Fun_CheckUnit(DataGridView grd, int HUnitIDCol, int i)
        {
            if (ClsPub.isLong(grd.Rows[i].Cells[HUnitIDCol].Value) == 0)
            {
                return false;
            }
            return true;
        }

        }
}

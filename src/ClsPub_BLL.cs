/*
 * Shared UI helper: a text box whose text is blank or only spaces gets its Tag set to "0".
 * Otherwise its Tag is left unchanged.
 */
using System.Windows.Forms;

namespace BLL
{
    /// <summary>
    /// 界面公用函数
    /// </summary>
    public class ClsPub_BLL
    {
        /// <summary>
        /// 选择框的文本清空时，其内码(Tag)归 "0"
        /// </summary>
        public static void Sub_ClearText(TextBox txt)
        {
            if (txt.Text.Trim() == "")
            {
                txt.Tag = "0";
            }
        }
    }
}

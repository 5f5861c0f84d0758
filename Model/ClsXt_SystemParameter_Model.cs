/*
 * One parameter row as plain fields; HValue is held as text, so readers convert it themselves, and
 * HReadonly starts as false.
 */
using System;

namespace Model
{
    /// <summary>
    /// 系统参数(Xt_SystemParameter)的一行
    /// </summary>
    public class ClsXt_SystemParameter_Model
    {
        public Int64 HItemID;
        public string HModClass = "";
        public string HKey = "";
        public string HCaption = "";
        public string HValue = "";
        public bool HReadonly;
        public string HExplanation = "";
        public string HFarmat = "";
    }
}

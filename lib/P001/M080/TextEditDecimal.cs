/*
 * A stand-alone numeric text box that works like the grid item. The DecimalType, Dot and MaskType
 * setters each store their value and call ApplyMask. ApplyMask takes the place count from
 * DecimalFormat.GetPlaces and rewrites Properties.Mask unless the count is -1.
 */
using System;

namespace P001.M080
{
    /// <summary>
    /// 数值编辑框:按 DecimalType(系统选项的小数位数)或 Dot 设定数值掩码与显示格式(如 f2)
    /// </summary>
    public class TextEditDecimal : DevExpress.XtraEditors.TextEdit
    {
        private string decimalType = "";
        /// <summary>
        /// -1 defers to DecimalType; a value of 0 or more fixes the place count.
        /// </summary>
        private int dot = -1;
        private string maskType = "f";

        public TextEditDecimal()
        {
            Rounding = "A";
            Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            // The default two-place mask applies until a setter produces a place count.
            Properties.Mask.EditMask = "f2";
            Properties.Mask.UseMaskAsDisplayFormat = true;
        }

        ///<summary>小数位数的系统选项编号(1001 数量、1002 单价、1003 金额、1004 折扣)</summary>
        public string DecimalType
        {
            get { return decimalType; }
            set
            {
                decimalType = value ?? "";
                ApplyMask();
            }
        }

        ///<summary>固定的小数位数;-1 表示按 DecimalType</summary>
        public int Dot
        {
            get { return dot; }
            set
            {
                // For example, Dot = 0 gives mask "f0". Setting Dot back to -1 while DecimalType
                // is blank leaves "f0" in place, because ApplyMask returns early.
                dot = value;
                ApplyMask();
            }
        }

        ///<summary>格式字母(f)</summary>
        public string MaskType
        {
            get { return maskType; }
            set
            {
                // Null becomes empty, which GetEditMask turns into the letter "f".
                maskType = value ?? "";
                ApplyMask();
            }
        }

        ///<summary>舍入方式(A)</summary>
        public string Rounding { get; set; }

        ///<summary>按小数位数重设数值掩码</summary>
        private void ApplyMask()
        {
            int places = DecimalFormat.GetPlaces(decimalType, dot);
            if (places < 0)
            {
                return;
            }
            Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            Properties.Mask.EditMask = DecimalFormat.GetEditMask(maskType, places);
            Properties.Mask.UseMaskAsDisplayFormat = true;
        }
    }
}

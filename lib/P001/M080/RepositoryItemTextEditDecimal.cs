/*
 * Holds grid-cell numeric editor settings whose mask follows a decimal-places setting. The
 * DecimalType, Dot and MaskType setters each store their value and call ApplyMask. ApplyMask asks
 * DecimalFormat.GetPlaces for the place count and, unless that is -1, rewrites the numeric mask
 * and raises OnPropertiesChanged. Assign copies the three fields and Rounding straight from
 * another instance of this type.
 */
using System;
using DevExpress.XtraEditors.Repository;

namespace P001.M080
{
    /// <summary>
    /// 表格中的数值栏:按 DecimalType(系统选项的小数位数)或 Dot 设定数值掩码与显示格式(如 f2)
    /// </summary>
    public class RepositoryItemTextEditDecimal : RepositoryItemTextEdit
    {
        private string decimalType = "";
        /// <summary>
        /// -1 means there is no fixed place count, so GetPlaces falls back to DecimalType.
        /// </summary>
        private int dot = -1;
        private string maskType = "f";

        public RepositoryItemTextEditDecimal()
        {
            Rounding = "A";
            Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            // This two-place mask stays until a setter produces a non-negative place count.
            Mask.EditMask = "f2";
            Mask.UseMaskAsDisplayFormat = true;
        }

        ///<summary>小数位数的系统选项编号(1001 数量、1002 单价、1003 金额、1004 折扣)</summary>
        public string DecimalType
        {
            get { return decimalType; }
            set
            {
                // Null is stored as empty; with Dot at -1 that makes ApplyMask leave the mask
                // unchanged.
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
                maskType = value ?? "";
                ApplyMask();
            }
        }

        ///<summary>舍入方式(A)</summary>
        public string Rounding { get; set; }

        ///<summary>按小数位数重设数值掩码并通知编辑器</summary>
        private void ApplyMask()
        {
            int places = DecimalFormat.GetPlaces(decimalType, dot);
            // GetPlaces returns -1 only for a blank DecimalType with a negative Dot, and in that
            // case the existing mask is kept.
            if (places < 0)
            {
                return;
            }
            Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            Mask.EditMask = DecimalFormat.GetEditMask(maskType, places);
            Mask.UseMaskAsDisplayFormat = true;
            // Notifies editors bound to this item that its properties changed.
            OnPropertiesChanged();
        }

        ///<summary>复制设置</summary>
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            RepositoryItemTextEditDecimal source = item as RepositoryItemTextEditDecimal;
            if (source != null)
            {
                // The fields are assigned directly rather than through the setters, so ApplyMask
                // does not run here and the mask is not recomputed from them.
                decimalType = source.DecimalType;
                dot = source.Dot;
                maskType = source.MaskType;
                Rounding = source.Rounding;
            }
        }
    }
}

// Stand-in for DevExpress.Utils, DevExpress.Data and DevExpress.XtraEditors.Mask (DevExpress WinForms):
// appearance, format and mask settings that the forms set; stored, and read by the grid and editors where they show values.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    ///<summary>水平对齐</summary>
    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }

    ///<summary>垂直对齐</summary>
    public enum VertAlignment
    {
        Default,
        Top,
        Center,
        Bottom
    }

    ///<summary>显示格式类型</summary>
    public enum FormatType
    {
        None,
        Numeric,
        DateTime,
        Custom
    }

    ///<summary>快捷键（保存，不处理）</summary>
    public class KeyShortcut
    {
        ///<summary>构造</summary>
        public KeyShortcut(Keys key)
        {
            Key = key;
        }

        ///<summary>快捷键</summary>
        public Keys Key { get; private set; }
    }

    ///<summary>文字对齐选项</summary>
    public class TextOptions
    {
        ///<summary>水平对齐</summary>
        public HorzAlignment HAlignment { get; set; }

        ///<summary>垂直对齐</summary>
        public VertAlignment VAlignment { get; set; }
    }

    ///<summary>外观使用开关</summary>
    public class AppearanceOptions
    {
        ///<summary>使用字体</summary>
        public bool UseFont { get; set; }

        ///<summary>使用前景色</summary>
        public bool UseForeColor { get; set; }

        ///<summary>使用文字选项</summary>
        public bool UseTextOptions { get; set; }

        ///<summary>使用背景色</summary>
        public bool UseBackColor { get; set; }

        ///<summary>使用边框色</summary>
        public bool UseBorderColor { get; set; }
    }

    ///<summary>外观（颜色、字体、对齐）</summary>
    public class AppearanceObject
    {
        ///<summary>构造</summary>
        public AppearanceObject()
        {
            TextOptions = new TextOptions();
            // Setting ForeColor, BackColor, BorderColor or Font here leaves these switches
            // unchanged. In DevExpress, assigning such a value also turns on its matching Use
            // flag.
            Options = new AppearanceOptions();
        }

        ///<summary>前景色</summary>
        public Color ForeColor { get; set; }

        ///<summary>背景色</summary>
        public Color BackColor { get; set; }

        ///<summary>渐变背景色</summary>
        public Color BackColor2 { get; set; }

        ///<summary>边框色</summary>
        public Color BorderColor { get; set; }

        ///<summary>字体</summary>
        public Font Font { get; set; }

        ///<summary>文字选项</summary>
        public TextOptions TextOptions { get; set; }

        ///<summary>使用开关</summary>
        public AppearanceOptions Options { get; set; }
    }

    ///<summary>显示格式</summary>
    public class FormatInfo
    {
        ///<summary>格式类型</summary>
        public FormatType FormatType { get; set; }

        ///<summary>格式串："{0:N2}" 形式或 "yyyy-MM-dd" 形式</summary>
        public string FormatString { get; set; }

        ///<summary>按格式生成显示文字；无格式时返回 null</summary>
        public string Format(object value)
        {
            return FormatValue(FormatType == FormatType.None ? null : FormatString, value);
        }

        ///<summary>按格式串（复合格式或单一格式）格式化值；格式串为空返回 null</summary>
        public static string FormatValue(string format, object value)
        {
            if (string.IsNullOrEmpty(format) || value == null || value is DBNull)
            {
                return null;
            }
            try
            {
                if (format.IndexOf("{0", StringComparison.Ordinal) >= 0)
                {
                    return string.Format(CultureInfo.CurrentCulture, format, value);
                }
                IFormattable formattable = value as IFormattable;
                if (formattable != null)
                {
                    return formattable.ToString(format, CultureInfo.CurrentCulture);
                }
            }
            catch (FormatException)
            {
            }
            return null;
        }
    }
}

namespace DevExpress.Data
{
    ///<summary>汇总类型</summary>
    public enum SummaryItemType
    {
        Sum,
        Min,
        Max,
        Count,
        Average,
        Custom,
        None
    }
}

namespace DevExpress.XtraEditors.Mask
{
    ///<summary>掩码类型</summary>
    public enum MaskType
    {
        None,
        DateTime,
        DateTimeAdvancingCaret,
        Numeric,
        RegEx,
        Regular,
        Simple,
        Custom
    }

    ///<summary>输入掩码</summary>
    public class MaskProperties
    {
        ///<summary>构造</summary>
        public MaskProperties()
        {
            EditMask = "";
        }

        ///<summary>掩码，如 "f2"</summary>
        public string EditMask { get; set; }

        ///<summary>掩码类型</summary>
        public MaskType MaskType { get; set; }

        ///<summary>以掩码作显示格式</summary>
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

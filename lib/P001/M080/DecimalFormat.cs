/*
 * Turns a decimal-places setting into a numeric edit mask for the two numeric edit controls.
 * GetPlaces picks the place count: a non-negative Dot wins, a blank option number yields -1 to
 * mean "leave the mask alone", and otherwise the system option's value is parsed. GetEditMask then
 * puts the format letter in front of the count.
 */
using System;
using System.Globalization;

namespace P001.M080
{
    /// <summary>
    /// 小数位数设置:DecimalType 为系统选项编号(1001 数量、1002 单价、1003 金额、1004 折扣/使用数量),
    /// 选项值为小数位数;Dot 大于等于0时为固定位数
    /// </summary>
    internal static class DecimalFormat
    {
        ///<summary>选项没有设定时的小数位数</summary>
        public const int DefaultPlaces = 2;

        ///<summary>求小数位数;DecimalType 为空且 Dot 小于0时返回-1(不改变掩码)</summary>
        public static int GetPlaces(string decimalType, int dot)
        {
            // A Dot of 0 or more wins even when DecimalType is set; for example, Dot 3 with
            // DecimalType "1003" gives 3.
            if (dot >= 0)
            {
                return dot;
            }
            if (string.IsNullOrEmpty(decimalType) || decimalType.Trim() == "")
            {
                // Callers treat -1 as an instruction to keep the current mask.
                return -1;
            }
            string value = ClientUtility.SysOptionManage.GetStringOption(decimalType.Trim()).Trim();
            int places;
            // The option is parsed with the invariant culture. A non-numeric or negative value
            // such as "abc" or "-1" falls through to DefaultPlaces (2).
            if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out places) && places >= 0)
            {
                return places;
            }
            return DefaultPlaces;
        }

        ///<summary>数值掩码,如 "f2";maskType 为格式字母(缺省 f)</summary>
        public static string GetEditMask(string maskType, int places)
        {
            // A blank letter falls back to "f"; for example, letter "n" with 4 places gives "n4".
            string letter = string.IsNullOrEmpty(maskType) || maskType.Trim() == "" ? "f" : maskType.Trim();
            return letter + places.ToString(CultureInfo.InvariantCulture);
        }
    }
}

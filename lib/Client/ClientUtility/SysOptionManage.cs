/*
 * Reads an option value from SYS_Option through the remoting proxy on every call, passing the
 * option code as a parameter. GetSumFormat turns a decimal-places option into a composite format
 * string for total columns. It relies on GetStringOption returning an empty string, not null, when
 * no row or a null value is found.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using ClientSys;

namespace ClientUtility
{
    /// <summary>
    /// 系统选项(表 SYS_Option,每次从数据库读);小数位数设置(1001 数量、1002 单价、1003 金额、1004 折扣)也在其中
    /// </summary>
    public static class SysOptionManage
    {
        ///<summary>选项值,无此选项时为空串(从不返回 null)</summary>
        public static string GetStringOption(string optionCode)
        {
            Hashtable parameters = new Hashtable();
            // A null code is sent as an empty string, so the parameter value is never null.
            parameters["@OptionCode"] = optionCode ?? "";
            DataTable dt = User.RemotingFactory.CreatePDataAccess().DataSetLoad(User.HostName, "SYS_Option",
                "select OptionValue from SYS_Option where OptionCode = @OptionCode", parameters).Tables[0];
            if (dt.Rows.Count == 0 || dt.Rows[0].IsNull(0))
                return "";
            return dt.Rows[0][0].ToString();
        }

        ///<summary>合计栏的显示格式,如 "{0:N2}";该小数设置不存在时为 null</summary>
        public static string GetSumFormat(string decimalCode)
        {
            int places;
            // Empty, non-numeric or negative values give null. For example, an option value of " 3
            // " trims to 3 and yields "{0:N3}", and "-1" yields null.
            if (!int.TryParse(GetStringOption(decimalCode).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out places) || places < 0)
                return null;
            return "{0:N" + places.ToString(CultureInfo.InvariantCulture) + "}";
        }
    }
}

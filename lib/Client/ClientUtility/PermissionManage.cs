using System;
using ClientSys;

namespace ClientUtility
{
    /// <summary>
    /// 权限:登录用户是否持有某权限码(表 SYS_UserRight,每次从数据库读)
    /// </summary>
    public static class PermissionManage
    {
        ///<summary>登录用户是否持有权限 rightCode(单据类型+三位操作号);第二个参数各处都是 false,不用</summary>
        public static bool Permission(string rightCode, bool showMessage)
        {
            if (string.IsNullOrEmpty(User.UserID) || User.RemotingFactory == null)
                return false;
            string sql = "select count(*) from SYS_UserRight where UserID = " + SheetTypeInfo.SqlInt(User.UserID)
                + " and RightCode = '" + (rightCode ?? "").Replace("'", "''") + "'";
            object count = User.RemotingFactory.CreatePDataAccess().GetFieldValue(User.HostName, sql);
            return count != null && count != DBNull.Value && Convert.ToInt64(count) > 0;
        }
    }
}

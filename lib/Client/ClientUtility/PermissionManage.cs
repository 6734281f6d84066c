/*
 * Checks whether the logged-in user holds a right code by counting matching SYS_UserRight rows
 * through the app server with a parameterized query.
 */
using System;
using System.Collections;
using System.Data;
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
            // Before login there is no user or factory, so every right is denied.
            if (string.IsNullOrEmpty(User.UserID) || User.RemotingFactory == null)
                return false;
            Hashtable parameters = new Hashtable();
            parameters["@UserID"] = Convert.ToInt32(User.UserID);
            parameters["@RightCode"] = rightCode ?? "";
            DataTable dt = User.RemotingFactory.CreatePDataAccess().DataSetLoad(User.HostName, "SYS_UserRight",
                "select count(*) from SYS_UserRight where UserID = @UserID and RightCode = @RightCode", parameters).Tables[0];
            // An empty or null count result also denies the right.
            return dt.Rows.Count > 0 && !dt.Rows[0].IsNull(0) && Convert.ToInt64(dt.Rows[0][0]) > 0;
        }
    }
}

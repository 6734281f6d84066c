/*
 * Hands out remoting proxies for direct access to the local database and to the head-office
 * database, and decides whether this database takes part in the chain. Each URL comes from its
 * appSettings key when that is set. Otherwise it is the URL of User.RemotingFactory with its last
 * path segment swapped, so the fallback needs a completed login.
 */
using System;
using System.Configuration;
using ClientSys;
using DBUtil;

namespace ClientUtility
{
    /// <summary>
    /// 连锁(总部/分店)数据库帮助:本地库与总部库的直接访问,经应用服务器的 Remoting 地址取得
    /// </summary>
    public static class DBHelper
    {
        ///<summary>本地库访问对象的地址:设置 DbAccessUrl,否则由数据访问地址推得(…/DbAccess.rem)</summary>
        static string LocalUrl
        {
            get { return Setting("DbAccessUrl") ?? SiblingUrl("DbAccess.rem"); }
        }

        ///<summary>总部库访问对象的地址:设置 TopDbAccessUrl,否则由数据访问地址推得(…/TopDbAccess.rem)</summary>
        static string TopUrl
        {
            get { return Setting("TopDbAccessUrl") ?? SiblingUrl("TopDbAccess.rem"); }
        }

        ///<summary>本库是否参与连锁:设置 IsParticipate 不为 false,且选项 1022 为 y</summary>
        public static bool IsParticipate()
        {
            string setting = Setting("IsParticipate");
            // An absent setting passes on to the option check; a set value other than "true" (any
            // case) or "1", such as "no" or "0", returns false.
            if (setting != null && setting.Trim().ToLower() != "true" && setting.Trim() != "1")
                return false;
            return SysOptionManage.GetStringOption("1022").Trim().ToLower() == "y";
        }

        ///<summary>本地库的直接访问(参数为 null 或省略时即本库)</summary>
        public static IDbAccess GetIDb(object x = null)
        {
            // Activator.GetObject only builds a proxy; nothing reaches the server until a member
            // of the returned IDbAccess is called.
            return (IDbAccess)Activator.GetObject(typeof(IDbAccess), LocalUrl);
        }

        ///<summary>总部库的直接访问</summary>
        public static IDbAccess GetTopIDb()
        {
            return (IDbAccess)Activator.GetObject(typeof(IDbAccess), TopUrl);
        }

        ///<summary>读 appSettings,空值当作没有</summary>
        static string Setting(string key)
        {
            string v = ConfigurationManager.AppSettings[key];
            return string.IsNullOrWhiteSpace(v) ? null : v.Trim();
        }

        ///<summary>把数据访问地址的对象名换成 name</summary>
        static string SiblingUrl(string name)
        {
            string url = User.RemotingFactory.Url;
            // For example, ".../DataAccess.rem" becomes ".../DbAccess.rem". A URL without '/'
            // gives LastIndexOf -1, so the result is the bare name.
            return url.Substring(0, url.LastIndexOf('/') + 1) + name;
        }
    }
}

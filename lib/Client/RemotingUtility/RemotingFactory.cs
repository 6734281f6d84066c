/*
 * Holds the application server URL and creates the IRDataAccess remoting proxy on first use. Later
 * calls return the same cached proxy.
 */
using System;
using System.Runtime.Remoting;

namespace RemotingUtility
{
    /// <summary>
    /// 取得应用服务器数据访问代理的工厂,地址取自设置
    /// </summary>
    [Serializable]
    public class RemotingFactory
    {
        ///<summary>应用服务器上数据访问对象的地址,如 tcp://127.0.0.1:端口/DataAccess.rem</summary>
        public string Url { get; set; }

        ///<summary>缓存的代理</summary>
        [NonSerialized]
        IRDataAccess access;

        public RemotingFactory(string url)
        {
            Url = url;
        }

        ///<summary>取得数据访问代理</summary>
        public IRDataAccess CreatePDataAccess()
        {
            // Activator.GetObject only builds a proxy; the server is first reached on a call
            // through it. The cached proxy is not serialized, so a deserialized factory creates a
            // new one. Changing Url after the first call does not replace the cached proxy.
            if (access == null)
                access = (IRDataAccess)Activator.GetObject(typeof(IRDataAccess), Url);
            return access;
        }
    }
}

using System;
using System.Data;
using System.Windows.Forms;
using RemotingUtility;

namespace ClientSys
{
    /// <summary>
    /// 当前登录用户与会话,由登录时填写
    /// </summary>
    public static class User
    {
        ///<summary>用户ID(数字文本)</summary>
        public static string UserID { get; set; }
        ///<summary>用户名称</summary>
        public static string UserName { get; set; }
        ///<summary>所属地点ID</summary>
        public static string LocationID { get; set; }
        ///<summary>主机名,传给应用服务器</summary>
        public static string HostName { get; set; }
        ///<summary>营业日期</summary>
        public static DateTime DDate { get; set; }
        ///<summary>MDI主窗体</summary>
        public static Form ParentForm { get; set; }
        ///<summary>报表样板与导入栏位对照(Tables[1]: ID/ENName/CHName)</summary>
        public static DataSet DSReportTemplate { get; set; }
        ///<summary>默认库房ID</summary>
        public static string StorageID { get; set; }
        ///<summary>默认库房名称</summary>
        public static string StorageName { get; set; }
        ///<summary>默认库房编码</summary>
        public static string StorageCode { get; set; }
        ///<summary>数据访问代理工厂</summary>
        public static RemotingFactory RemotingFactory { get; set; }
    }
}

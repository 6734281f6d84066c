/*
 * Starts the client: it builds the main window, signs in the user named in appSettings, fills the
 * User session, builds the sheet menu and runs the window. Login must run before LoadMenu, because
 * the menu query uses the factory and host name that Login stores. The window exists first because
 * Login records it as User.ParentForm and sets its title. Any exception in these steps shows a
 * login-failure message and ends the program without showing the window.
 */
using System;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using ClientSys;
using RemotingUtility;

namespace App
{
    /// <summary>
    /// 程序入口:按设置登录,打开主窗体
    /// </summary>
    public static class Program
    {
        ///<summary>程序入口</summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            MainForm main;
            try
            {
                main = new MainForm();
                Login(ConfigurationManager.AppSettings["AppServerUrl"], ConfigurationManager.AppSettings["LoginUserID"], main);
                main.LoadMenu();
            }
            catch (Exception ex)
            {
                MessageBox.Show("登录失败:" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Application.Run(main);
        }

        ///<summary>按用户ID从数据库读出用户、地点、库房与报表样板,填入 User</summary>
        public static void Login(string url, string userID, Form parentForm)
        {
            User.HostName = Environment.MachineName;
            User.RemotingFactory = new RemotingFactory(url);
            IRDataAccess da = User.RemotingFactory.CreatePDataAccess();
            // A missing LoginUserID converts to 0, and a non-numeric one throws, which Main
            // reports as a failed login. Only the first returned row is used.
            DataTable dt = da.ExecuteSPByOutput(User.HostName, "App_UserLogin", "@UserID", Convert.ToInt32(userID)).Tables[0];
            if (dt.Rows.Count == 0)
                throw new Exception("用户" + userID + "不存在");
            DataRow dr = dt.Rows[0];
            User.UserID = dr["UserID"].ToString();
            User.UserName = dr["UserName"].ToString();
            User.LocationID = dr["LocationID"].ToString();
            User.StorageID = dr["StorageID"].ToString();
            User.StorageName = dr["StorageName"].ToString();
            User.StorageCode = dr["StorageCode"].ToString();
            // A null DDate throws here, which also fails the login.
            User.DDate = Convert.ToDateTime(dr["DDate"]);
            DataSet dsTemplate = new DataSet();
            // The templates are merged first and the import-field mapping second; readers of
            // User.DSReportTemplate take the mapping from Tables[1].
            dsTemplate.Merge(da.DataSetLoad(User.HostName, "ReportTemplate", "select * from SYS_ReportTemplate").Tables[0]);
            dsTemplate.Merge(da.DataSetLoad(User.HostName, "ImportField", "select ID, ENName, CHName from SYS_ImportField").Tables[0]);
            User.DSReportTemplate = dsTemplate;
            User.ParentForm = parentForm;
            parentForm.Text = "采购管理 - " + User.UserName;
        }
    }
}

/*
 * Starts the application server as a mono child process on a test port, waits until its output
 * reports "listening", then logs in, loads the menu and shows the main form. xUnit creates one
 * instance for the "Server" collection and disposes it after the collection, closing the form and
 * killing the server if it still runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 启动应用服务器(替身)并以设置中的用户登录,所有测试共用
    /// </summary>
    public class ServerFixture : IDisposable
    {
        ///<summary>测试用的服务器端口(环境变量 P040_TEST_PORT,默认18091)</summary>
        public static readonly string Port = Environment.GetEnvironmentVariable("P040_TEST_PORT") ?? "18091";
        ///<summary>测试用的服务器地址</summary>
        public static readonly string Url = "tcp://127.0.0.1:" + Port + "/DataAccess.rem";
        ///<summary>主窗体</summary>
        public App.MainForm Main { get; private set; }

        Process server;

        public ServerFixture()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Extra server arguments come raw from P040_TEST_SERVER_ARGS. When the variable is
            // unset, the concatenation adds an empty string.
            server = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "AppServer.exe") + "\" --port " + Port + " " + Environment.GetEnvironmentVariable("P040_TEST_SERVER_ARGS"))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            string line;
            // This loop blocks until a line contains "listening" or the output ends. If the server
            // exits early, it stops on null and login still proceeds.
            while ((line = server.StandardOutput.ReadLine()) != null && !line.Contains("listening"))
            {
            }
            Main = new App.MainForm();
            App.Program.Login(Url, "1", Main);
            Main.LoadMenu();
            Main.Show();
        }

        public void Dispose()
        {
            Main.Dispose();
            // The server is killed only if it has not already exited.
            if (!server.HasExited)
                server.Kill();
        }
    }

    ///<summary>共用服务器的测试集合</summary>
    [CollectionDefinition("Server")]
    public class ServerCollection : ICollectionFixture<ServerFixture>
    {
    }
}

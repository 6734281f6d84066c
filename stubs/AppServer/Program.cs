// AppServer: stand-in for the application server and SQL Server behind the P040 client.
// A console program that registers a .NET Remoting TcpChannel bound to 127.0.0.1 and publishes
//   DataAccess.rem    RemotingUtility.IRDataAccess over the local PostgreSQL database (forms' data access),
//   DbAccess.rem      DBUtil.IDbAccess over the local database (ClientUtility.DBHelper.GetIDb),
//   TopDbAccess.rem   DBUtil.IDbAccess over the head-office database (ClientUtility.DBHelper.GetTopIDb).
// Every statement passes through TsqlAdapter before PostgreSQL (Npgsql 8.0.9).
// Settings: AppServer.exe.config appSettings Port, ConnectionString, TopConnectionString, SchemaFile,
// or the command line: --port N --conn "..." --topconn "..." --schema path.
using System;
using System.Collections;
using System.Configuration;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Threading;
using DBUtil;
using RemotingUtility;

namespace AppServer
{
    /// <summary>
    /// 应用服务器替身的入口
    /// </summary>
    public static class Program
    {
        ///<summary>默认端口</summary>
        public const int DefaultPort = 18090;
        ///<summary>默认本地库连接串</summary>
        public const string DefaultConnectionString = "Host=127.0.0.1;Port=5432;Database=p040;Username=p040;Password=p040";
        ///<summary>默认总部库连接串</summary>
        public const string DefaultTopConnectionString = "Host=127.0.0.1;Port=5432;Database=p040top;Username=p040;Password=p040";

        ///<summary>程序入口</summary>
        public static int Main(string[] args)
        {
            int port = DefaultPort;
            string conn = Setting("ConnectionString", DefaultConnectionString);
            string topConn = Setting("TopConnectionString", DefaultTopConnectionString);
            string schema = Setting("SchemaFile", null);
            int.TryParse(Setting("Port", DefaultPort.ToString()), out port);
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--conn": conn = args[i + 1]; break;
                    case "--topconn": topConn = args[i + 1]; break;
                    case "--schema": schema = args[i + 1]; break;
                    default:
                        Console.Error.WriteLine("用法: AppServer.exe [--port N] [--conn 连接串] [--topconn 连接串] [--schema schema.sql]");
                        return 2;
                }
            }
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            NameCase.SchemaFile = schema != null ? Path.GetFullPath(Path.Combine(baseDir, schema)) : (NameCase.FindSchemaFile(baseDir) ?? Path.Combine(baseDir, "..", "db", "schema.sql"));

            Hashtable props = new Hashtable();
            props["name"] = "tcp";
            props["port"] = port;
            props["bindTo"] = "127.0.0.1";
            BinaryServerFormatterSinkProvider serverProvider = new BinaryServerFormatterSinkProvider();
            serverProvider.TypeFilterLevel = TypeFilterLevel.Full;
            ChannelServices.RegisterChannel(new TcpChannel(props, new BinaryClientFormatterSinkProvider(), serverProvider), false);

            RemotingServices.Marshal(new DataAccess(new PgDatabase(conn)), "DataAccess.rem", typeof(IRDataAccess));
            RemotingServices.Marshal(new DbAccess(new PgDatabase(conn)), "DbAccess.rem", typeof(IDbAccess));
            RemotingServices.Marshal(new DbAccess(new PgDatabase(topConn)), "TopDbAccess.rem", typeof(IDbAccess));

            Console.WriteLine("AppServer listening on tcp://127.0.0.1:" + port + "/DataAccess.rem (DbAccess.rem, TopDbAccess.rem)");
            Console.Out.Flush();
            new ManualResetEvent(false).WaitOne();
            return 0;
        }

        ///<summary>读 appSettings,没有时用默认值</summary>
        static string Setting(string key, string defaultValue)
        {
            string v = ConfigurationManager.AppSettings[key];
            return string.IsNullOrEmpty(v) ? defaultValue : v;
        }
    }
}

/*
 * Exports one sheet to an XML file for third-party logistics and then moves its logistics status
 * from 1 to 2. The header row is copied into a table named Sheet. If the main table maps to a
 * known sheet type, the lines are loaded through DevPrint.LoadLines into a table named Detail. The
 * DataSet is written without schema into the output folder. The status is changed only after the
 * file is written: the sheet's key and status are read again and only the changed row is saved.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.IO;
using ClientSys;
using RemotingUtility;

namespace ClientUtility
{
    /// <summary>
    /// 第三方物流(3PL):为单据生成物流XML文件,物流状态由 1(通知物流收/发货)改为 2(物流XML文件已生成)
    /// </summary>
    public static class XML3PL
    {
        ///<summary>物流XML文件夹:设置 Logistics3PLFolder,默认程序旁的 3pl</summary>
        static string OutputFolder
        {
            get
            {
                string folder = ConfigurationManager.AppSettings["Logistics3PLFolder"];
                // A blank or missing setting falls back to 3pl. A relative path is resolved
                // against the application base directory, not the current working directory.
                if (string.IsNullOrWhiteSpace(folder))
                    folder = "3pl";
                if (!Path.IsPathRooted(folder))
                    folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
                return folder;
            }
        }

        ///<summary>把单据(表头 sheetHeader 与其表身)写成名为 name 的物流XML文件,并把单据的物流状态 1 改为 2;返回写出的数据</summary>
        public static DataSet Add3PLXMLSheet_DataSet(IRDataAccess da, DataRowView sheetHeader, string name)
        {
            string mainTable = sheetHeader.Row.Table.TableName;
            int sheetID = Convert.ToInt32(sheetHeader["SheetID"]);
            SheetTypeInfo info = SheetTypeInfo.ByMainTable(mainTable);

            DataSet xml = new DataSet(name);
            // Clone copies the schema without rows. Expressions are cleared before ImportRow so
            // that computed columns become plain columns and their values are written to the file
            // as data.
            DataTable header = sheetHeader.Row.Table.Clone();
            header.TableName = "Sheet";
            foreach (DataColumn column in header.Columns)
                column.Expression = "";
            header.ImportRow(sheetHeader.Row);
            xml.Tables.Add(header);
            if (info != null)
            {
                DataTable lines = DevReport.DevPrint.LoadLines(da, info, sheetID);
                lines.TableName = "Detail";
                // LoadLines returns a table that may still belong to the DataSet it was loaded
                // into. A DataTable can belong to only one DataSet, so it is removed there before
                // being added here.
                lines.DataSet?.Tables.Remove(lines);
                xml.Tables.Add(lines);
            }

            string folder = OutputFolder;
            Directory.CreateDirectory(folder);
            // The file name is name + "_" + SheetCode + ".xml"; for example, name "SO" and code
            // "A001" give SO_A001.xml.
            string file = Path.Combine(folder, name + "_" + sheetHeader["SheetCode"] + ".xml");
            xml.WriteXml(file, XmlWriteMode.IgnoreSchema);

            // Logistics status 1 -> 2 (XML generated), written by key through SaveDataSet.
            Hashtable parameters = new Hashtable();
            parameters["@SheetID"] = sheetID;
            DataSet status = da.DataSetLoad(User.HostName, mainTable,
                "select SheetID, LogisticsStatusID from " + mainTable + " where SheetID = @SheetID", parameters);
            DataTable st = status.Tables[0];
            // The table is renamed to the main table because SaveDataSet writes each table back to
            // the database table of the same name. The key column identifies the row to update.
            st.TableName = mainTable;
            st.PrimaryKey = new DataColumn[] { st.Columns["SheetID"] };
            // Only rows at status 1 change. A sheet already at 2, or at any other status, produces
            // no changes; GetChanges then returns null and nothing is saved.
            foreach (DataRow dr in st.Rows)
                if (Convert.ToString(dr["LogisticsStatusID"]) == "1")
                    dr["LogisticsStatusID"] = 2;
            DataSet changes = status.GetChanges();
            if (changes != null)
                da.SaveDataSet(User.HostName, changes);
            return xml;
        }
    }
}

// Part of the AppServer stand-in (application server + SQL Server): PostgreSQL folds unquoted names to lower
// case, SQL Server keeps them as written. This restores the spelling of result column names from the words of
// the statement and of db/schema.sql.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace AppServer
{
    /// <summary>
    /// 结果栏位名的大小写还原
    /// </summary>
    public static class NameCase
    {
        static readonly Regex WordRegex = new Regex(@"[A-Za-z_][A-Za-z0-9_]*", RegexOptions.Compiled);
        static readonly object locker = new object();
        static Dictionary<string, string> schemaWords = new Dictionary<string, string>();
        static DateTime schemaTime = DateTime.MinValue;

        ///<summary>db/schema.sql 的路径</summary>
        public static string SchemaFile { get; set; }

        ///<summary>从一段文字中取出含大写字母的词,小写 -> 原拼写(先出现者优先)</summary>
        public static Dictionary<string, string> Words(string text)
        {
            Dictionary<string, string> map = new Dictionary<string, string>();
            if (text == null)
                return map;
            foreach (Match m in WordRegex.Matches(text))
            {
                string w = m.Value;
                string lower = w.ToLowerInvariant();
                // The first capitalised spelling in the text wins, so a batch spelling one alias
                // two ways gets one case for both; SQL Server returns each alias as written.
                if (w != lower && !map.ContainsKey(lower))
                    map[lower] = w;
            }
            return map;
        }

        ///<summary>schema.sql 的词表(文件改动后重新读取)</summary>
        static Dictionary<string, string> SchemaWords()
        {
            lock (locker)
            {
                if (SchemaFile != null && File.Exists(SchemaFile))
                {
                    DateTime t = File.GetLastWriteTimeUtc(SchemaFile);
                    if (t != schemaTime)
                    {
                        schemaWords = Words(File.ReadAllText(SchemaFile));
                        schemaTime = t;
                    }
                }
                return schemaWords;
            }
        }

        ///<summary>还原一个栏位名:语句中的拼写优先,其次 schema.sql</summary>
        public static string Restore(string name, Dictionary<string, string> statementWords)
        {
            if (string.IsNullOrEmpty(name) || name != name.ToLowerInvariant())
                return name;
            string spelled;
            if (statementWords != null && statementWords.TryGetValue(name, out spelled))
                return spelled;
            if (SchemaWords().TryGetValue(name, out spelled))
                return spelled;
            return name;
        }

        ///<summary>从程序目录向上寻找 db/schema.sql</summary>
        public static string FindSchemaFile(string startDir)
        {
            DirectoryInfo dir = new DirectoryInfo(startDir);
            while (dir != null)
            {
                string f = Path.Combine(dir.FullName, "db", "schema.sql");
                if (File.Exists(f))
                    return f;
                dir = dir.Parent;
            }
            return null;
        }
    }
}

// Stand-in for SQL Server's dialect: a small T-SQL -> PostgreSQL rewriter used by the AppServer stand-in.
// It rewrites only the T-SQL syntax that the forms' SQL (src/) uses and PostgreSQL cannot parse:
//   top N -> limit N, [name] -> name, exec proc "a","b" -> select * from proc('a','b'),
//   "> =" / "< =" -> ">=" / "<=", "alias = expr" and "expr 'alias'" in select lists,
//   STUFF((select ... FOR XML PATH('')),1,1,'') -> overlay((select string_agg(...)) placing '' from 1 for 1),
//   several statements in one batch without ';'.
// Everything else (isnull, text +, boolean = integer) is defined in db/schema.sql.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace AppServer
{
    /// <summary>
    /// T-SQL 到 PostgreSQL 的语句改写(只改写 src 中用到的写法)
    /// </summary>
    public static class TsqlAdapter
    {
        ///<summary>记号种类</summary>
        enum Kind
        {
            Word,
            Number,
            Str,
            Quoted,
            Symbol,
            Paren
        }

        ///<summary>记号;括号组的子节点放在 Children</summary>
        class Node
        {
            public Kind Kind;
            public string Text;
            public bool Space;
            public List<Node> Children;

            public Node(Kind kind, string text, bool space)
            {
                Kind = kind;
                Text = text;
                Space = space;
            }

            public bool IsWord(string w)
            {
                return Kind == Kind.Word && string.Equals(Text, w, StringComparison.OrdinalIgnoreCase);
            }

            public bool IsSymbol(string s)
            {
                return Kind == Kind.Symbol && Text == s;
            }
        }

        static readonly string[] StatementStarts = { "delete", "update", "insert", "exec", "execute" };

        static readonly string[] ClauseEnds = { "from", "into", "where", "group", "having", "order", "union", "except", "intersect", "for", "limit" };

        ///<summary>把一个 T-SQL 批改写为若干条 PostgreSQL 语句</summary>
        public static List<string> Translate(string tsql)
        {
            List<Node> tokens = Tokenize(tsql ?? "");
            List<Node> tree = BuildTree(tokens, 0, out int end);
            List<string> result = new List<string>();
            foreach (List<Node> statement in SplitStatements(tree))
            {
                List<Node> converted = ConvertStatement(statement);
                string text = Serialize(converted).Trim();
                if (text.Length > 0)
                    result.Add(text);
            }
            return result;
        }

        ///<summary>分解为记号</summary>
        static List<Node> Tokenize(string s)
        {
            List<Node> list = new List<Node>();
            int i = 0;
            bool space = false;
            while (i < s.Length)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c))
                {
                    space = true;
                    i++;
                    continue;
                }
                if (c == '-' && i + 1 < s.Length && s[i + 1] == '-')
                {
                    while (i < s.Length && s[i] != '\n')
                        i++;
                    space = true;
                    continue;
                }
                if (c == '/' && i + 1 < s.Length && s[i + 1] == '*')
                {
                    int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = e < 0 ? s.Length : e + 2;
                    space = true;
                    continue;
                }
                int start = i;
                Node node;
                if (c == '\'')
                {
                    i++;
                    while (i < s.Length)
                    {
                        if (s[i] == '\'')
                        {
                            if (i + 1 < s.Length && s[i + 1] == '\'')
                            {
                                i += 2;
                                continue;
                            }
                            break;
                        }
                        i++;
                    }
                    i = Math.Min(i + 1, s.Length);
                    node = new Node(Kind.Str, s.Substring(start, i - start), space);
                    // N'...' : 去掉 N 前缀
                    if (list.Count > 0 && !space && list[list.Count - 1].IsWord("N"))
                    {
                        node.Space = list[list.Count - 1].Space;
                        list.RemoveAt(list.Count - 1);
                    }
                }
                else if (c == '"')
                {
                    int e = s.IndexOf('"', i + 1);
                    i = e < 0 ? s.Length : e + 1;
                    node = new Node(Kind.Quoted, s.Substring(start, i - start), space);
                }
                else if (c == '[')
                {
                    // A bracketed name ends at the first ], so SQL Server's ]] escape for a
                    // literal ] inside the brackets is not read as one character. The name is
                    // emitted without any quoting.
                    int e = s.IndexOf(']', i + 1);
                    i = e < 0 ? s.Length : e + 1;
                    string name = s.Substring(start + 1, Math.Max(0, i - start - 2));
                    node = new Node(Kind.Word, name, space);
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < s.Length && char.IsDigit(s[i + 1]) && (list.Count == 0 || list[list.Count - 1].Kind != Kind.Word || space)))
                {
                    while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.'))
                        i++;
                    node = new Node(Kind.Number, s.Substring(start, i - start), space);
                }
                else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
                {
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$'))
                        i++;
                    node = new Node(Kind.Word, s.Substring(start, i - start), space);
                }
                else
                {
                    string two = i + 1 < s.Length ? s.Substring(i, 2) : "";
                    if (two == ">=" || two == "<=" || two == "<>" || two == "!=" || two == "||" || two == "::")
                        i += 2;
                    else
                        i++;
                    node = new Node(Kind.Symbol, s.Substring(start, i - start), space);
                    // "> =", "< =": 中间有空格的比较运算符
                    if (node.Text == "=" && list.Count > 0)
                    {
                        Node prev = list[list.Count - 1];
                        if (prev.Kind == Kind.Symbol && (prev.Text == ">" || prev.Text == "<" || prev.Text == "!"))
                        {
                            prev.Text += "=";
                            space = false;
                            continue;
                        }
                    }
                }
                list.Add(node);
                space = false;
            }
            return list;
        }

        ///<summary>按括号建成树</summary>
        static List<Node> BuildTree(List<Node> tokens, int start, out int end)
        {
            List<Node> seq = new List<Node>();
            int i = start;
            while (i < tokens.Count)
            {
                Node t = tokens[i];
                if (t.IsSymbol("("))
                {
                    Node p = new Node(Kind.Paren, "()", t.Space);
                    p.Children = BuildTree(tokens, i + 1, out int e);
                    seq.Add(p);
                    i = e + 1;
                    continue;
                }
                if (t.IsSymbol(")"))
                {
                    end = i;
                    return seq;
                }
                seq.Add(t);
                i++;
            }
            end = tokens.Count;
            return seq;
        }

        ///<summary>把一个批拆成单条语句(分号,或顶层的 delete/update/insert/exec 开头)</summary>
        static List<List<Node>> SplitStatements(List<Node> tree)
        {
            List<List<Node>> list = new List<List<Node>>();
            List<Node> current = new List<Node>();
            foreach (Node n in tree)
            {
                if (n.IsSymbol(";"))
                {
                    list.Add(current);
                    current = new List<Node>();
                    continue;
                }
                if (current.Count > 0 && n.Kind == Kind.Word)
                {
                    bool start = StatementStarts.Any(n.IsWord);
                    // delete/update/exec 之后顶层出现的 select 是下一条语句
                    if (!start && n.IsWord("select") && (current[0].IsWord("delete") || current[0].IsWord("update") || current[0].IsWord("exec") || current[0].IsWord("execute")))
                        start = true;
                    // "insert into t (..) exec p" 之类未用到;delete 之后紧跟的 from 不是新语句
                    if (start)
                    {
                        list.Add(current);
                        current = new List<Node>();
                    }
                }
                current.Add(n);
            }
            list.Add(current);
            return list.Where(l => l.Count > 0).ToList();
        }

        ///<summary>改写一条语句</summary>
        static List<Node> ConvertStatement(List<Node> statement)
        {
            if (statement[0].IsWord("exec") || statement[0].IsWord("execute"))
                return ConvertExec(statement);
            return ConvertSequence(statement);
        }

        ///<summary>exec proc "a","b" -> select * from proc('a','b')</summary>
        static List<Node> ConvertExec(List<Node> statement)
        {
            List<Node> result = new List<Node>();
            int i = 1;
            string name = i < statement.Count ? statement[i].Text : "";
            i++;
            // dbo.proc
            while (i + 1 < statement.Count && statement[i].IsSymbol(".") && statement[i + 1].Kind == Kind.Word)
            {
                // Only the last part of a dotted name is kept, so a schema prefix such as dbo is
                // dropped. SQL Server resolves the procedure inside that named schema instead.
                name = statement[i + 1].Text;
                i += 2;
            }
            result.Add(new Node(Kind.Word, "select", false));
            result.Add(new Node(Kind.Symbol, "*", true));
            result.Add(new Node(Kind.Word, "from", true));
            result.Add(new Node(Kind.Word, ProcName(name), true));
            Node args = new Node(Kind.Paren, "()", false) { Children = new List<Node>() };
            List<Node> rest = statement.Skip(i).ToList();
            foreach (List<Node> arg in SplitByComma(rest))
            {
                List<Node> a = arg;
                // @name = value : 只取值,按位置传
                if (a.Count >= 3 && a[0].Kind == Kind.Word && a[0].Text.StartsWith("@") && a[1].IsSymbol("="))
                    a = a.Skip(2).ToList();
                if (a.Count == 0)
                    continue;
                if (args.Children.Count > 0)
                    args.Children.Add(new Node(Kind.Symbol, ",", false));
                foreach (Node n in a)
                {
                    if (n.Kind == Kind.Quoted)
                        args.Children.Add(new Node(Kind.Str, "'" + n.Text.Substring(1, n.Text.Length - 2).Replace("'", "''") + "'", n.Space));
                    else
                        args.Children.Add(n);
                }
            }
            result.Add(args);
            return result;
        }

        ///<summary>存储过程名:去掉方括号、所有者前缀与空白</summary>
        public static string ProcName(string name)
        {
            string n = (name ?? "").Trim().Replace("[", "").Replace("]", "");
            int dot = n.LastIndexOf('.');
            if (dot >= 0)
                n = n.Substring(dot + 1);
            return n;
        }

        ///<summary>改写一个记号序列(语句或括号内部),先改写内层括号</summary>
        static List<Node> ConvertSequence(List<Node> seq)
        {
            foreach (Node n in seq)
            {
                if (n.Kind == Kind.Paren)
                    n.Children = ConvertSequence(n.Children);
            }
            seq = ConvertStuff(seq);
            int sel = seq.FindIndex(n => n.IsWord("select"));
            if (sel < 0)
                return seq;
            List<Node> head = seq.Take(sel).ToList();
            List<Node> body = seq.Skip(sel).ToList();
            // 在 union 等处分段,逐段改写选择列表
            List<Node> output = new List<Node>(head);
            List<Node> part = new List<Node>();
            string limit = null;
            foreach (Node n in body)
            {
                if (part.Count > 0 && (n.IsWord("union") || n.IsWord("except") || n.IsWord("intersect")))
                {
                    output.AddRange(ConvertSelect(part, ref limit));
                    part = new List<Node>();
                }
                part.Add(n);
            }
            output.AddRange(ConvertSelect(part, ref limit));
            if (limit != null)
            {
                // The row count from top is emitted once, after the last union, except or
                // intersect branch, so it limits the whole combined result. In SQL Server a TOP
                // inside one branch limits only that branch.
                output.Add(new Node(Kind.Word, "limit", true));
                output.Add(new Node(Kind.Number, limit, true));
            }
            return output;
        }

        ///<summary>改写一段 select:top N、选择列表中的别名、FOR XML PATH('')</summary>
        static List<Node> ConvertSelect(List<Node> part, ref string limit)
        {
            int sel = part.FindIndex(n => n.IsWord("select"));
            if (sel < 0)
                return part;
            List<Node> output = part.Take(sel + 1).ToList();
            int i = sel + 1;
            if (i < part.Count && (part[i].IsWord("distinct") || part[i].IsWord("all")))
                output.Add(part[i++]);
            if (i + 1 < part.Count && part[i].IsWord("top"))
            {
                Node n = part[i + 1];
                if (n.Kind == Kind.Paren && n.Children.Count == 1)
                    n = n.Children[0];
                limit = n.Text;
                i += 2;
            }
            int listEnd = i;
            while (listEnd < part.Count && !(part[listEnd].Kind == Kind.Word && ClauseEnds.Any(part[listEnd].IsWord)))
                listEnd++;
            List<List<Node>> items = SplitByComma(part.Skip(i).Take(listEnd - i).ToList());
            List<Node> rest = part.Skip(listEnd).ToList();
            // FOR XML PATH('') : 把唯一一列串接成一个字符串
            int forIdx = rest.FindIndex(n => n.IsWord("for"));
            bool forXml = forIdx >= 0 && forIdx + 2 < rest.Count && rest[forIdx + 1].IsWord("xml") && rest[forIdx + 2].IsWord("path");
            List<Node> order = null;
            if (forXml)
            {
                List<Node> beforeFor = rest.Take(forIdx).ToList();
                int ord = beforeFor.FindIndex(n => n.IsWord("order"));
                if (ord >= 0)
                {
                    order = beforeFor.Skip(ord).ToList();
                    beforeFor = beforeFor.Take(ord).ToList();
                }
                rest = beforeFor;
            }
            bool first = true;
            foreach (List<Node> item in items)
            {
                List<Node> it = ConvertItem(item);
                if (!first)
                    output.Add(new Node(Kind.Symbol, ",", false));
                if (forXml)
                {
                    Node agg = new Node(Kind.Word, "string_agg", true);
                    Node args = new Node(Kind.Paren, "()", false) { Children = new List<Node>() };
                    Node expr = new Node(Kind.Paren, "()", false) { Children = it };
                    args.Children.Add(expr);
                    args.Children.Add(new Node(Kind.Symbol, ",", false));
                    args.Children.Add(new Node(Kind.Str, "''", true));
                    if (order != null)
                        args.Children.AddRange(order);
                    output.Add(agg);
                    output.Add(args);
                }
                else
                {
                    output.AddRange(it);
                }
                first = false;
            }
            output.AddRange(rest);
            return output;
        }

        ///<summary>选择列表的一项:alias = expr -> expr as alias;expr 'alias' -> expr as "alias"</summary>
        static List<Node> ConvertItem(List<Node> item)
        {
            if (item.Count >= 3 && item[0].Kind == Kind.Word && item[1].IsSymbol("="))
            {
                List<Node> r = item.Skip(2).ToList();
                r[0].Space = item[0].Space;
                r.Add(new Node(Kind.Word, "as", true));
                r.Add(Alias(item[0].Text));
                return r;
            }
            if (item.Count >= 2 && item[item.Count - 1].Kind == Kind.Str)
            {
                Node prev = item[item.Count - 2];
                if (prev.Kind == Kind.Number || prev.Kind == Kind.Paren || prev.Kind == Kind.Str || prev.Kind == Kind.Quoted || (prev.Kind == Kind.Word && !IsOperatorWord(prev.Text)))
                {
                    List<Node> r = item.Take(item.Count - 1).ToList();
                    string alias = item[item.Count - 1].Text;
                    alias = alias.Substring(1, alias.Length - 2).Replace("''", "'");
                    r.Add(new Node(Kind.Word, "as", true));
                    r.Add(Alias(alias));
                    return r;
                }
            }
            return item;
        }

        ///<summary>别名记号:普通名称不加引号(与其它未加引号的引用一致),其它加双引号</summary>
        static Node Alias(string name)
        {
            if (System.Text.RegularExpressions.Regex.IsMatch(name, "^[A-Za-z_][A-Za-z0-9_]*$"))
                return new Node(Kind.Word, name, true);
            return new Node(Kind.Quoted, "\"" + name.Replace("\"", "\"\"") + "\"", true);
        }

        ///<summary>后面可以跟字符串字面量的关键字(不是别名的情形)</summary>
        static bool IsOperatorWord(string w)
        {
            switch (w.ToLowerInvariant())
            {
                case "then":
                case "else":
                case "when":
                case "like":
                case "and":
                case "or":
                case "not":
                case "in":
                case "is":
                case "select":
                case "distinct":
                case "case":
                case "between":
                case "escape":
                    return true;
                default:
                    return false;
            }
        }

        ///<summary>STUFF(s, start, len, repl) -> overlay(s placing repl from start for len)</summary>
        static List<Node> ConvertStuff(List<Node> seq)
        {
            List<Node> output = new List<Node>();
            for (int i = 0; i < seq.Count; i++)
            {
                Node n = seq[i];
                if (n.IsWord("stuff") && i + 1 < seq.Count && seq[i + 1].Kind == Kind.Paren)
                {
                    List<List<Node>> args = SplitByComma(seq[i + 1].Children);
                    if (args.Count == 4)
                    {
                        Node p = new Node(Kind.Paren, "()", seq[i + 1].Space) { Children = new List<Node>() };
                        p.Children.AddRange(args[0]);
                        p.Children.Add(new Node(Kind.Word, "placing", true));
                        p.Children.AddRange(args[3]);
                        p.Children.Add(new Node(Kind.Word, "from", true));
                        p.Children.AddRange(args[1]);
                        p.Children.Add(new Node(Kind.Word, "for", true));
                        p.Children.AddRange(args[2]);
                        output.Add(new Node(Kind.Word, "overlay", n.Space));
                        output.Add(p);
                        i++;
                        continue;
                    }
                }
                output.Add(n);
            }
            return output;
        }

        ///<summary>按顶层逗号切分</summary>
        static List<List<Node>> SplitByComma(List<Node> seq)
        {
            List<List<Node>> list = new List<List<Node>>();
            List<Node> current = new List<Node>();
            foreach (Node n in seq)
            {
                if (n.IsSymbol(","))
                {
                    list.Add(current);
                    current = new List<Node>();
                    continue;
                }
                current.Add(n);
            }
            if (current.Count > 0 || list.Count > 0)
                list.Add(current);
            return list;
        }

        ///<summary>还原为文本</summary>
        static string Serialize(List<Node> seq)
        {
            StringBuilder sb = new StringBuilder();
            Append(sb, seq);
            return sb.ToString();
        }

        static void Append(StringBuilder sb, List<Node> seq)
        {
            foreach (Node n in seq)
            {
                if (n.Space && sb.Length > 0)
                    sb.Append(' ');
                if (n.Kind == Kind.Paren)
                {
                    sb.Append('(');
                    Append(sb, n.Children);
                    sb.Append(')');
                }
                else
                {
                    sb.Append(n.Text);
                }
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// 测试用:像用户一样从主窗体菜单打开单据窗体,以反射取私有栏位、调用私有事件处理,
    /// 处理事件循环,并由 WinForms 计时器应答动作中弹出的模式对话框
    /// </summary>
    public static class FormDriver
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        ///<summary>点主窗体"采购管理"菜单中单据类型 code 的菜单项,返回新开的子窗体</summary>
        public static Form OpenFromMenu(ServerFixture fx, string code)
        {
            Form[] before = fx.Main.MdiChildren;
            ToolStripItem item = fx.Main.SheetMenu.DropDownItems.Cast<ToolStripItem>().First(i => (string)i.Tag == code);
            Modal(item.PerformClick);
            return fx.Main.MdiChildren.Except(before).Single();
        }

        ///<summary>处理排队中的窗体消息</summary>
        public static void Pump()
        {
            for (int i = 0; i < 3; i++)
                Application.DoEvents();
        }

        ///<summary>取物件(含基类)的栏位或属性值</summary>
        public static T Get<T>(object obj, string name)
        {
            for (Type t = obj.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All | BindingFlags.DeclaredOnly);
                if (f != null)
                    return (T)f.GetValue(obj);
                PropertyInfo p = t.GetProperty(name, All | BindingFlags.DeclaredOnly);
                if (p != null)
                    return (T)p.GetValue(obj, null);
            }
            throw new MissingMemberException(obj.GetType().Name, name);
        }

        ///<summary>调用物件(含基类)的方法(按名称与参数个数),如私有的按钮事件处理</summary>
        public static object Call(object obj, string name, params object[] args)
        {
            for (Type t = obj.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(All | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
                if (m != null)
                {
                    try
                    {
                        return m.Invoke(obj, args);
                    }
                    catch (TargetInvocationException ex)
                    {
                        throw ex.InnerException;
                    }
                }
            }
            throw new MissingMethodException(obj.GetType().Name, name);
        }

        ///<summary>按下窗体(含基类)私有栏位中的按钮,如 btn_OK</summary>
        public static void Click(object form, string button, params Func<Form, bool>[] answers)
        {
            Control c = Get<Control>(form, button);
            if (!c.Enabled)
                throw new InvalidOperationException(button + " 不可用");
            Modal(() => Call(c, "OnClick", EventArgs.Empty), answers);
        }

        ///<summary>按下窗体工具栏的按钮(Save、Refresh、Print...)</summary>
        public static void Tool(Form form, string name, params Func<Form, bool>[] answers)
        {
            ToolStrip bar = (ToolStrip)form.Controls.Find("toolBar", false).Single();
            Modal(() => bar.Items["tsb_" + name].PerformClick(), answers);
        }

        ///<summary>弹出的每个系统消息框的内容,按出现先后</summary>
        public static readonly List<string> Messages = new List<string>();

        ///<summary>
        /// 执行 action;其间每出现一个模式窗体(消息框、对话框)就交给下一个应答(返回true表示已处理完),
        /// 应答用完后再出现的消息框按确定/是关闭。Messages 收到所有消息框的内容。
        ///</summary>
        public static void Modal(Action action, params Func<Form, bool>[] answers)
        {
            Queue<Func<Form, bool>> queue = new Queue<Func<Form, bool>>(answers);
            HashSet<Form> seen = new HashSet<Form>();
            Form current = null;
            Func<Form, bool> answer = null;
            Messages.Clear();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                if (current != null && !current.IsDisposed && current.Visible)
                {
                    if (answer(current))
                        current = null;
                    return;
                }
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !seen.Contains(f));
                if (modal == null)
                    return;
                seen.Add(modal);
                string text = MessageText(modal);
                if (text != null)
                    Messages.Add(text);
                current = modal;
                answer = queue.Count > 0 ? queue.Dequeue() : Press(DialogResult.OK);
                if (answer(current))
                    current = null;
            };
            timer.Start();
            try
            {
                action();
                Pump();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        ///<summary>应答:以此结果关闭消息框(消息框没有该按钮时取"是")</summary>
        public static Func<Form, bool> Press(DialogResult result)
        {
            return f =>
            {
                f.DialogResult = result == DialogResult.OK && MessageText(f) != null && !HasButton(f, DialogResult.OK) ? DialogResult.Yes : result;
                return true;
            };
        }

        ///<summary>系统消息框的内容;不是消息框时为null</summary>
        public static string MessageText(Form f)
        {
            FieldInfo fi = f.GetType().GetField("msgbox_text", All);
            return fi == null ? null : (string)fi.GetValue(f);
        }

        static bool HasButton(Form f, DialogResult result)
        {
            // Mono的消息框按钮只在点击时设定结果(按钮本身没有DialogResult),按消息框的按钮组判断
            MessageBoxButtons kind = (MessageBoxButtons)f.GetType().GetField("msgbox_buttons", All).GetValue(f);
            return result != DialogResult.OK || (kind != MessageBoxButtons.YesNo && kind != MessageBoxButtons.YesNoCancel);
        }
    }
}

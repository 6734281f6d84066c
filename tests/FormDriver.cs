/*
 * Drives the client's WinForms screens from tests the way a user would: it opens sheet forms from
 * the main form's menu, reads and sets private members through reflection, clicks buttons and
 * toolbar items, and queries the store and head-office databases through the logged-in user's
 * remote data access. Every user action goes through Modal. Modal runs a 50 ms WinForms timer
 * whose Tick still fires while a modal dialog blocks the UI thread in its own message loop. Each
 * tick finds the newest unseen dialog, records its text in the static Messages list and hands the
 * dialog to the next queued answer. Once the answers are used up, it presses OK, or Yes where the
 * box has no OK button. Messages is cleared at the start of each Modal call, so an assertion on it
 * sees only the boxes raised by the latest action.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClientSys;
using RemotingUtility;

namespace Tests
{
    /// <summary>
    /// 测试用:像用户一样从主窗体菜单打开单据窗体,以反射取私有栏位、调用私有事件处理,
    /// 处理事件循环,并由 WinForms 计时器应答动作中弹出的模式对话框
    /// </summary>
    public static class FormDriver
    {
        /// <summary>
        /// Get and Call add DeclaredOnly and walk the base types themselves. A private member
        /// declared on a base class is not returned by GetField or GetMethods on the derived type.
        /// </summary>
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        ///<summary>点主窗体"采购管理"菜单中单据类型 code 的菜单项,返回新开的子窗体</summary>
        public static Form OpenFromMenu(ServerFixture fx, string code)
        {
            // The children are taken before the click so that the new form can be found by set
            // difference. Single throws if the click opened no child or more than one.
            Form[] before = fx.Main.MdiChildren;
            // Menu items are matched by a Tag equal to the sheet type code. First throws when no
            // item carries that code.
            ToolStripItem item = fx.Main.SheetMenu.DropDownItems.Cast<ToolStripItem>().First(i => (string)i.Tag == code);
            // The click runs inside Modal so that a dialog shown while the sheet opens is answered
            // instead of blocking the test.
            Modal(item.PerformClick);
            return fx.Main.MdiChildren.Except(before).Single();
        }

        ///<summary>处理排队中的窗体消息</summary>
        public static void Pump()
        {
            // A fixed three rounds lets messages posted while the earlier ones are handled run
            // too. Anything posted deeper stays queued.
            for (int i = 0; i < 3; i++)
                Application.DoEvents();
        }

        ///<summary>取物件(含基类)的栏位或属性值</summary>
        public static T Get<T>(object obj, string name)
        {
            // At each level, starting with the actual type, a field is tried before a property, so
            // a field shadows a property of the same name on a base class. The cast to T throws if
            // the member holds another type.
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
                // The method is matched on name and parameter count only, not on parameter types.
                // The first overload with that count wins.
                MethodInfo m = t.GetMethods(All | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
                if (m != null)
                {
                    try
                    {
                        return m.Invoke(obj, args);
                    }
                    catch (TargetInvocationException ex)
                    {
                        // Unwrapping lets the test see the handler's own exception type.
                        // Rethrowing the inner exception this way resets its stack trace.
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
            // A disabled control throws here, since a user could not click it. OnClick is invoked
            // directly, which raises Click without checking visibility or focus.
            if (!c.Enabled)
                throw new InvalidOperationException(button + " 不可用");
            Modal(() => Call(c, "OnClick", EventArgs.Empty), answers);
        }

        ///<summary>按下窗体工具栏的按钮(Save、Refresh、Print...)</summary>
        public static void Tool(Form form, string name, params Func<Form, bool>[] answers)
        {
            // The toolbar must be a direct child named toolBar, and its items are keyed as "tsb_"
            // plus the given name, e.g. "tsb_Save".
            ToolStrip bar = (ToolStrip)form.Controls.Find("toolBar", false).Single();
            Modal(() => bar.Items["tsb_" + name].PerformClick(), answers);
        }

        ///<summary>服务器的数据访问(以登录的用户)</summary>
        public static IRDataAccess Da
        {
            // A new data access object is created on every use of this property.
            get { return User.RemotingFactory.CreatePDataAccess(); }
        }

        ///<summary>在门店库查询</summary>
        public static DataTable Q(string sql)
        {
            return Da.DataSetLoad(User.HostName, "T", sql).Tables[0];
        }

        ///<summary>查询结果第一行第一栏(没有行时出错)</summary>
        public static object One(string sql)
        {
            return Q(sql).Rows[0][0];
        }

        ///<summary>在门店库执行</summary>
        public static void X(string sql)
        {
            Da.ExecuteSQL(User.HostName, sql);
        }

        ///<summary>在总部库查询(通知、总部的单据)</summary>
        public static DataTable TopQ(string sql)
        {
            return ClientUtility.DBHelper.GetTopIDb().GetDataTable(sql);
        }

        ///<summary>设定物件(含基类)的栏位值</summary>
        public static void SetField(object obj, string name, object value)
        {
            for (Type t = obj.GetType(); t != null; t = t.BaseType)
            {
                // Only instance fields are searched here, unlike Get, which also finds properties
                // and static members.
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null)
                {
                    f.SetValue(obj, value);
                    return;
                }
            }
            throw new MissingFieldException(name);
        }

        ///<summary>单据窗体的当前表头行(bsMain)</summary>
        public static DataRowView Head(Form f)
        {
            return (DataRowView)Get<BindingSource>(f, "bsMain").Current;
        }

        ///<summary>单据窗体的明细(bsDetail)</summary>
        public static BindingSource Detail(Form f)
        {
            return Get<BindingSource>(f, "bsDetail");
        }

        ///<summary>在表头查询控件中输入编码并离开(如供应商、仓库编码)</summary>
        public static void Pick(Form f, string editor, string code)
        {
            Control c = Get<Control>(f, editor);
            c.Text = code;
            Call(c, "OnLeave", EventArgs.Empty);
        }

        ///<summary>在明细输入商品编码与数量:当前行的编码为空时用它,否则先按工具栏"新增"</summary>
        public static DataRowView Line(Form f, string code, decimal qty)
        {
            BindingSource bs = Detail(f);
            // A current row is reused only while its GCodeCode is empty. Otherwise the Add tool
            // appends a row, and MoveLast assumes the new row sits at the end of the binding
            // source.
            if (bs.Current == null || ((DataRowView)bs.Current)["GCodeCode"].ToString() != "")
            {
                Tool(f, "Add");
                bs.MoveLast();
            }
            DataRowView l = (DataRowView)bs.Current;
            l["GCodeCode"] = code;
            l["Quantity"] = qty;
            // EndEdit commits the pending edit to the underlying row before the row is returned.
            bs.EndEdit();
            return l;
        }

        ///<summary>关闭窗体;问是否保存时答"否"</summary>
        public static void Shut(Form f)
        {
            // If the form asks whether to save, the answer No discards the changes. If it does not
            // ask, the answer is never used.
            Modal(() => f.Close(), Press(DialogResult.No));
        }

        ///<summary>应答:在对话框 f 中找到名为 name 的按钮并按下</summary>
        public static void Push(Form f, string name)
        {
            ((Button)f.Controls.Find(name, true).Single()).PerformClick();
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
            // The seen set makes each dialog count as new only once, so a dialog still open after
            // its answer is not picked up again as a fresh one.
            HashSet<Form> seen = new HashSet<Form>();
            Form current = null;
            Func<Form, bool> answer = null;
            Messages.Clear();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // While the current dialog is still open, each tick calls the same answer again
                // until it returns true. This lets one answer act over several ticks.
                if (current != null && !current.IsDisposed && current.Visible)
                {
                    if (answer(current))
                        current = null;
                    return;
                }
                // LastOrDefault takes the most recently opened unseen modal form in the OpenForms
                // order.
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !seen.Contains(f));
                if (modal == null)
                    return;
                seen.Add(modal);
                string text = MessageText(modal);
                if (text != null)
                    Messages.Add(text);
                current = modal;
                // With the queue empty, the default answer is Press(DialogResult.OK).
                answer = queue.Count > 0 ? queue.Dequeue() : Press(DialogResult.OK);
                if (answer(current))
                    current = null;
            };
            timer.Start();
            try
            {
                // The action runs synchronously. Any dialog it shows blocks here until a timer
                // tick closes it, and Pump then lets messages posted after the close run while the
                // timer is still live.
                action();
                Pump();
            }
            finally
            {
                // The timer is stopped even when the action throws, so later code gets no stray
                // answers.
                timer.Stop();
                timer.Dispose();
            }
        }

        ///<summary>应答:以此结果关闭消息框(消息框没有该按钮时取"是")</summary>
        public static Func<Form, bool> Press(DialogResult result)
        {
            return f =>
            {
                // Setting DialogResult closes a modal form. OK on a message box whose buttons are
                // YesNo or YesNoCancel becomes Yes, so the default answer to a yes/no save
                // question is Yes.
                f.DialogResult = result == DialogResult.OK && MessageText(f) != null && !HasButton(f, DialogResult.OK) ? DialogResult.Yes : result;
                return true;
            };
        }

        ///<summary>系统消息框的内容;不是消息框时为null</summary>
        public static string MessageText(Form f)
        {
            // Only message box forms carry the private msgbox_text field, so for any other dialog
            // this returns null and nothing is added to Messages.
            FieldInfo fi = f.GetType().GetField("msgbox_text", All);
            return fi == null ? null : (string)fi.GetValue(f);
        }

        static bool HasButton(Form f, DialogResult result)
        {
            // Mono的消息框按钮只在点击时设定结果(按钮本身没有DialogResult),按消息框的按钮组判断
            MessageBoxButtons kind = (MessageBoxButtons)f.GetType().GetField("msgbox_buttons", All).GetValue(f);
            // Only OK is checked. For any other result this returns true and Press keeps the
            // result unchanged. HasButton is reached only after MessageText found a message box,
            // so msgbox_buttons exists.
            return result != DialogResult.OK || (kind != MessageBoxButtons.YesNo && kind != MessageBoxButtons.YesNoCancel);
        }
    }
}

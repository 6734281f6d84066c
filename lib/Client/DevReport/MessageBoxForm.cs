/*
 * A fixed dialog with print, preview, export, design and cancel buttons. It records the chosen
 * MyDialogResult and calls the PrintEvents delegate before the form closes. Every button goes
 * through Choose, which callers can also use to pick an option in code. Closing the window any
 * other way leaves _DialogResult at Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevReport
{
    /// <summary>
    /// 打印选择窗口:打印、预览、导出、设计、取消;选择后记入 _DialogResult 并调用 PrintEvents
    /// </summary>
    public class MessageBoxForm : Form
    {
        ///<summary>选择后调用的委托</summary>
        public delegate void PrintEvent();

        ///<summary>选择后调用(公开字段:调用方以 Delegate.Combine 或 += 加入)</summary>
        public PrintEvent PrintEvents;

        ///<summary>所选操作;未选(关闭窗口)时为取消</summary>
        public MyDialogResult _DialogResult = MyDialogResult.Cancel;

        ///<summary>按钮所在的面板</summary>
        protected FlowLayoutPanel ButtonPanel { get; private set; }

        ///<summary>打印选择窗口</summary>
        public MessageBoxForm()
        {
            Text = "打印";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(460, 60);
            // The panel is docked at the bottom, leaving the upper area free for controls that a
            // subclass docks at the top.
            ButtonPanel = new FlowLayoutPanel();
            ButtonPanel.Dock = DockStyle.Bottom;
            ButtonPanel.Height = 44;
            ButtonPanel.Padding = new Padding(6);
            Controls.Add(ButtonPanel);
            AddButton("btn_Print", "打印(&P)", MyDialogResult.Print);
            AddButton("btn_Preview", "预览(&V)", MyDialogResult.Preview);
            AddButton("btn_Export", "导出(&E)", MyDialogResult.Export);
            AddButton("btn_Design", "设计(&D)", MyDialogResult.Design);
            // The cancel button is also the form's CancelButton, so pressing Esc clicks it, goes
            // through Choose(Cancel) and raises PrintEvents like the other buttons.
            Button cancel = AddButton("btn_Cancel", "取消(&C)", MyDialogResult.Cancel);
            CancelButton = cancel;
        }

        Button AddButton(string name, string text, MyDialogResult result)
        {
            Button btn = new Button();
            btn.Name = name;
            btn.Text = text;
            btn.Width = 80;
            // The lambda captures this call's result parameter, so each button reports its own
            // choice.
            btn.Click += (s, e) => Choose(result);
            ButtonPanel.Controls.Add(btn);
            return btn;
        }

        ///<summary>选择一项操作(同按下对应的按钮):记入 _DialogResult,调用 PrintEvents,然后关闭窗口</summary>
        public void Choose(MyDialogResult result)
        {
            // The result is stored before PrintEvents runs, so handlers can read _DialogResult.
            // The IsDisposed check lets a handler dispose the form itself without the following
            // Close throwing.
            _DialogResult = result;
            if (PrintEvents != null)
                PrintEvents();
            if (!IsDisposed)
                Close();
        }
    }
}

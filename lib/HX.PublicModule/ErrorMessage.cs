/*
 * Writes the location and message to trace output first, then shows the message in a modal error
 * box.
 */
using System;
using System.Windows.Forms;

namespace HX.PublicModule
{
    ///<summary>窗体的错误提示:显示错误信息并写入跟踪输出</summary>
    public class ErrorMessage
    {
        ///<summary>显示错误信息,form与method标明出错的位置</summary>
        public void ShowErrorMessage(string msg, string form, string method)
        {
            System.Diagnostics.Trace.WriteLine(form + " " + method + ": " + msg);
            MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}

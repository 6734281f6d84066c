/*
 * Creates forms by reflection from DLLs in the program folder and opens sheet forms or sheet lists
 * as MDI children. Open checks list codes first and builds a SheetListForm directly. Any other
 * code is looked up as a sheet type, and its form type is built through Create, which reuses an
 * already loaded assembly. CreateInstance wraps Create, but it logs and returns null instead of
 * throwing.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ClientSys;

namespace ClientUtility
{
    /// <summary>
    /// 单据窗体的建立与打开:按DLL文件名建立窗体,按单据类型打开单据,按单据列表代码打开单据列表
    /// </summary>
    public static class SheetManage
    {
        ///<summary>从程序文件夹载入 dllFile(文件名不分大小写),以与参数相合的构造函数建立 fullTypeName;args 为 null 时用无参构造函数。失败时返回 null</summary>
        public static Form CreateInstance(string dllFile, string fullTypeName, params object[] args)
        {
            try
            {
                return Create(dllFile, fullTypeName, args);
            }
            catch (Exception ex)
            {
                // Activator.CreateInstance wraps constructor exceptions in
                // TargetInvocationException, so the inner exception is logged as the real cause.
                Exception inner = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                Console.Error.WriteLine("SheetManage.CreateInstance(" + dllFile + ", " + fullTypeName + "): " + inner);
                return null;
            }
        }

        ///<summary>
        ///打开单据:单据类型(40010、40110 ...)打开其窗体(args 为构造参数,可为 null);
        ///单据列表代码(40011、40021 ...)打开单据列表,args 为 {窗体的DataSet, 表头BindingSource},选中的单据载入该DataSet。
        ///窗体作为 mdiParent 的子窗体显示,返回打开的窗体
        ///</summary>
        public static Form Open(string sheetCode, object[] args, Form mdiParent)
        {
            // A missing or non-container parent falls back to the main window. If that is also
            // unusable, the form is shown top-level.
            if (mdiParent == null || !mdiParent.IsMdiContainer)
                mdiParent = User.ParentForm;
            Form frm;
            SheetTypeInfo list = SheetTypeInfo.ByListCode(sheetCode);
            // No code in the type table is both a list code and a sheet type, so checking lists
            // first changes no lookup.
            if (list != null)
            {
                // An argument of the wrong type becomes null through as, which opens the list
                // standalone.
                DataSet ds = args != null && args.Length > 0 ? args[0] as DataSet : null;
                BindingSource bs = args != null && args.Length > 1 ? args[1] as BindingSource : null;
                frm = new SheetListForm(list, ds, bs);
            }
            else
            {
                SheetTypeInfo info = SheetTypeInfo.ByType(sheetCode);
                if (info == null)
                    throw new ArgumentException("没有单据类型 " + sheetCode + " 的窗体");
                try
                {
                    frm = Create(info.DllName, info.FormTypeName, args);
                }
                catch (TargetInvocationException ex)
                {
                    // Rethrowing the inner exception lets callers such as MainForm.OpenSheet show
                    // the constructor's own message.
                    throw ex.InnerException ?? ex;
                }
            }
            if (mdiParent != null && mdiParent.IsMdiContainer)
                frm.MdiParent = mdiParent;
            frm.Show();
            frm.Activate();
            return frm;
        }

        ///<summary>打开选中的单据(单据列表不是从单据窗体打开时):单据窗体以 SheetID 构造</summary>
        internal static Form OpenSheet(SheetTypeInfo info, int sheetID, Form mdiParent)
        {
            // The SheetID travels as one string argument, so the form type needs a constructor
            // that takes a single string. For example, choosing sheet 12 from list 40011 opens
            // 40010 with {"12"}.
            return Open(info.SheetTypeID, new object[] { sheetID.ToString() }, mdiParent);
        }

        ///<summary>载入程序集并建立窗体,出错时抛出</summary>
        static Form Create(string dllFile, string fullTypeName, object[] args)
        {
            Assembly asm = LoadAssembly(dllFile);
            Type type = asm.GetType(fullTypeName, true);
            // With args, Activator picks the constructor that matches their runtime types and
            // throws MissingMethodException when none does.
            object obj = args == null ? Activator.CreateInstance(type) : Activator.CreateInstance(type, args);
            Form frm = obj as Form;
            if (frm == null)
                throw new InvalidCastException(fullTypeName + " 不是窗体");
            return frm;
        }

        ///<summary>按文件名(不分大小写)取得程序文件夹中的程序集;已载入的直接用</summary>
        static Assembly LoadAssembly(string dllFile)
        {
            string simpleName = Path.GetFileNameWithoutExtension(dllFile);
            // An assembly already loaded under the same simple name is reused, so LoadFrom never
            // loads it a second time.
            foreach (Assembly loaded in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (string.Equals(loaded.GetName().Name, simpleName, StringComparison.OrdinalIgnoreCase))
                    return loaded;
            }
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            // Only files directly in the base directory are searched, and names are compared
            // without case.
            foreach (string file in Directory.GetFiles(folder))
            {
                if (string.Equals(Path.GetFileName(file), dllFile, StringComparison.OrdinalIgnoreCase))
                    return Assembly.LoadFrom(file);
            }
            throw new FileNotFoundException("程序文件夹中没有 " + dllFile, Path.Combine(folder, dllFile));
        }
    }
}

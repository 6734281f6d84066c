// Namespaces that src/ imports with `using` but takes no type from. C# refuses a `using` of a
// namespace that does not exist, so each holds one small type. None of them may declare a name
// that the importing files use unqualified (User, MyHashTable, SheetManage, MessageBoxForm,
// MyDialogResult, DevPrint, FormBase, PopupType ...).

namespace ClientSys.UI
{
    /// <summary>
    /// 界面命名空间(src 只 using 它:M020/F004.cs)
    /// </summary>
    public static class UINamespace
    {
    }
}

namespace ClientUtility.Control
{
    /// <summary>
    /// 控件命名空间(src 只 using 它:M030/F001.Buttons.cs)
    /// </summary>
    public static class ControlNamespace
    {
    }
}

namespace DBUtility
{
    /// <summary>
    /// 数据库工具命名空间(src 只 using 它:M040/F001.cs)
    /// </summary>
    public static class DBUtilityNamespace
    {
    }
}

namespace RemotingUtility.DA
{
    /// <summary>
    /// 数据访问命名空间(src 只 using 它:M040/F001.Sheet.cs)
    /// </summary>
    public static class DANamespace
    {
    }
}

namespace RemotingUtility.BLL.P040
{
    /// <summary>
    /// P040 业务层命名空间(src 只 using 它:M040/F001.Sheet.cs)
    /// </summary>
    public static class BLLNamespace
    {
    }
}

namespace DevReport
{
    /// <summary>
    /// 打印选择窗口的选择;数值即 DevPrint.PrintDevReport 的操作码(0 = 直接打印)
    /// </summary>
    public enum MyDialogResult
    {
        ///<summary>直接打印</summary>
        Print = 0,
        ///<summary>预览</summary>
        Preview = 1,
        ///<summary>导出</summary>
        Export = 2,
        ///<summary>设计报表样板</summary>
        Design = 3,
        ///<summary>取消</summary>
        Cancel = 4,
        ///<summary>取消(同 Cancel)</summary>
        的取消按钮 = Cancel,
        ///<summary>关闭窗口(同 Cancel)</summary>
        关闭窗口 = Cancel,
    }
}

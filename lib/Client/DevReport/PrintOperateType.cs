namespace DevReport
{
    /// <summary>
    /// 报表样板打印(DevPrint.PrintDevReport_Tempalte)的操作
    /// </summary>
    public enum PrintOperateType
    {
        ///<summary>打印</summary>
        Print = 0,
        ///<summary>预览</summary>
        Preview = 1,
        ///<summary>打印预览</summary>
        PrintPreview = 2,
        ///<summary>设计</summary>
        DesignView = 3,
        ///<summary>设计后预览</summary>
        DesignPreview = 4,
        ///<summary>按报表直接打印</summary>
        ReportPrint = 5,
    }
}

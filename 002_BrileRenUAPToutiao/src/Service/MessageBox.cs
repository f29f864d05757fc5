namespace BrileRen.UAP.Toutiao.Service
{
    /// <summary>
    /// 对话框的按钮
    /// </summary>
    public enum MessageBoxButton
    {
        OK,
        OKCancel,
    }

    /// <summary>
    /// 对话框的结果
    /// </summary>
    public enum MessageBoxResult
    {
        OK,
        Cancel,
    }
}

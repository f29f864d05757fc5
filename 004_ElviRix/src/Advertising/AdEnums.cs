namespace ElviRix.Advertising
{
    /// <summary>
    /// 广告展示内容状态，内部使用
    /// </summary>
    internal enum AdShowContentState
    {
        /// <summary>
        /// 未加载
        /// </summary>
        Unload,
        /// <summary>
        /// 加载中
        /// </summary>
        Loading,
        /// <summary>
        /// 加载成功
        /// </summary>
        Succeed,
        /// <summary>
        /// 加载失败
        /// </summary>
        Failed
    }

    /// <summary>
    /// 广告点击后打开方式
    /// </summary>
    internal enum AdClickMethod
    {
        /// <summary>
        /// 网页
        /// </summary>
        WebPage,
        /// <summary>
        /// 应用商店
        /// </summary>
        StorePage
    }

    /// <summary>
    /// 广告类型
    /// </summary>
    public enum AdType
    {
        /// <summary>
        /// 横幅
        /// </summary>
        Banner,
        /// <summary>
        /// 插屏
        /// </summary>
        Interstitial,
        /// <summary>
        /// 全屏
        /// </summary>
        FullScreen
    }

    /// <summary>
    /// 内容对其方式
    /// </summary>
    internal enum ContentAlignment
    {
        /// <summary>
        /// 横向纵向均可
        /// </summary>
        Any,
        /// <summary>
        /// 横向
        /// </summary>
        Horizontal,
        /// <summary>
        /// 纵向
        /// </summary>
        Vertical
    }

    /// <summary>
    /// 广告内容类别
    /// </summary>
    internal enum AdContentType
    {
        /// <summary>
        /// HTML5
        /// </summary>
        Html,
        /// <summary>
        /// 图片
        /// </summary>
        Image
    }

    /// <summary>
    /// 自动刷新设置
    /// </summary>
    public enum AutoRefreshEnable
    {
        /// <summary>
        /// 根据返回广告信息进行自动刷新
        /// </summary>
        ByOnline,
        /// <summary>
        /// 启用自动刷新
        /// </summary>
        Enabled,
        /// <summary>
        /// 禁用自动刷新
        /// </summary>
        Disabled
    }

    /// <summary>
    /// 自动折叠设置
    /// </summary>
    public enum AutoCollapseEnable
    {
        /// <summary>
        /// 根据返回广告信息进行自动折叠
        /// </summary>
        ByOnline,
        /// <summary>
        /// 启用自动折叠
        /// </summary>
        Enabled,
        /// <summary>
        /// 禁用自动折叠
        /// </summary>
        Disabled
    }
}

namespace BrileRen.UAP.Toutiao.Utilities
{
    /// <summary>
    /// 登录方式
    /// </summary>
    public enum LoginType
    {
        SinaWeibo,
        QQ,
    }
}

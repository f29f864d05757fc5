namespace LorveRio.Models
{
    /// <summary>
    /// Members take implicit values 0, 1, 2, so reordering changes them.
    /// </summary>
    public enum AdType
    {
        Banner,//横幅
        VerticalScreen,//竖屏全屏
        Interstitial//插屏全屏
    }
}

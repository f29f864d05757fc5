/*
 * Code-behind for the article-page ad banner; its constructor only loads the XAML that holds the
 * ad control.
 */
using Windows.UI.Xaml.Controls;

namespace BrileRen.UAP.Toutiao.UserControls
{
    /// <summary>
    /// 文章页的广告横幅
    /// </summary>
    public sealed partial class CommonAdBanner : UserControl
    {
        public CommonAdBanner()
        {
            this.InitializeComponent();
        }
    }
}

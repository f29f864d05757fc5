// Stand-in for the phone platform: Windows.UI.Xaml theme values and incremental loading.
using Windows.Foundation;

namespace Windows.UI.Xaml
{
    public enum ElementTheme
    {
        Default = 0,
        Light = 1,
        Dark = 2,
    }
}

namespace Windows.UI.Xaml.Data
{
    public struct LoadMoreItemsResult
    {
        public uint Count;
    }

    public interface ISupportIncrementalLoading
    {
        bool HasMoreItems { get; }
        IAsyncOperation<LoadMoreItemsResult> LoadMoreItemsAsync(uint count);
    }
}

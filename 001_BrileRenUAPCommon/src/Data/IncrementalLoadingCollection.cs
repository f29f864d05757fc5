/*
 * Feeds a XAML list that asks for more items as the user scrolls. Each LoadMoreItemsAsync call
 * runs the supplied loader, appends the page it returns, and clears HasMoreItems once a page comes
 * back empty. The loading field is shared between calls, so a request made while a load runs waits
 * on that same load. Init empties the list and turns loading back on.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI.Xaml.Data;

namespace BrileRen.UAP.Common.Data
{
    /// <summary>
    /// 增量加载集合：列表滚动到底部时通过loader加载下一页
    /// </summary>
    public class IncrementalLoadingCollection<T> : ObservableCollection<T>, ISupportIncrementalLoading
    {
        private readonly Func<uint, Task<IEnumerable<T>>> loadMoreItems;
        private Task<LoadMoreItemsResult> loading;

        public IncrementalLoadingCollection(Func<uint, Task<IEnumerable<T>>> loadMoreItems)
        {
            this.loadMoreItems = loadMoreItems;
            HasMoreItems = true;
        }

        public bool HasMoreItems { get; private set; }

        /// <summary>
        /// 清空并从第一页重新开始
        /// </summary>
        public void Init()
        {
            Clear();
            HasMoreItems = true;
        }

        /// <summary>
        /// 加载下一页；加载中再次调用时等待同一次加载
        /// </summary>
        public IAsyncOperation<LoadMoreItemsResult> LoadMoreItemsAsync(uint count)
        {
            lock (this)
            {
                // Two scroll events during one slow load both get the same task, so its page is
                // added only once.
                if (loading == null || loading.IsCompleted)
                {
                    loading = LoadMoreItemsCoreAsync(count);
                }
                var current = loading;
                return AsyncInfo.Run(token => current);
            }
        }

        private async Task<LoadMoreItemsResult> LoadMoreItemsCoreAsync(uint count)
        {
            // A null result from the loader is treated like an empty page.
            var items = (await loadMoreItems(count) ?? Enumerable.Empty<T>()).ToList();
            // An empty page means the loader has nothing further.
            if (items.Count == 0)
            {
                HasMoreItems = false;
            }
            foreach (var item in items)
            {
                Add(item);
            }
            return new LoadMoreItemsResult { Count = (uint)items.Count };
        }
    }
}

/*
 * View model for a keyword search page, holding the search text, a page counter, the current theme
 * and an incrementally loading list of article items. The search command resets the counter and
 * the list, then asks the list to load. The list fills itself through the loader lambda given in
 * the constructors, which calls GetItemsAsync. GetItemsAsync fetches page CurrentPageIndex + 1 and
 * moves the counter forward only when that page has items, so each later load continues from the
 * next page. Every property uses the MVVMSidekick locator pattern: a static locator registered by
 * name, a per-instance Property field, and a default value factory.
 */
using MVVMSidekick.Reactive;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Windows.UI.Xaml;
using MVVMSidekick.Commands;
using MVVMSidekick.Services;
using MVVMSidekick.ViewModels;
using MVVMSidekick.Utilities;
using System.Threading.Tasks;
using MVVMSidekick.Views;
using BrileRen.UAP.Toutiao.Service;
using BrileRen.UAP.Toutiao.Models;
using BrileRen.UAP.Common;
using Windows.UI.Xaml.Controls;
using System.Runtime.Serialization;

using BrileRen.UAP.Common.Utilities;
using BrileRen.UAP.Common.Data;
using System.Linq;
using BrileRen.UAP.Toutiao.Models.Dto;

namespace BrileRen.UAP.Toutiao.Views.ViewModels
{
    [DataContract]

    public class SearchPage_Model : MVVMSidekick.ViewModels.ViewModelBase<SearchPage_Model>
    {
        public SearchPage_Model()
        {
            // The count the collection asks for is ignored, so each load fetches exactly one API
            // page, whatever size the list requests.
            ArticleItemList = new IncrementalLoadingCollection<DtoArticleListItem>(count => GetItemsAsync());
        }
        public SearchPage_Model(string key)
        {
            // SearchText is set before the list exists, and GetItemsAsync reads SearchText at load
            // time, so any load from this list queries this key.
            SearchText = key;
            ArticleItemList = new IncrementalLoadingCollection<DtoArticleListItem>(count => GetItemsAsync());
        }
        #region View Bind Properties




        /// <summary>
        /// Defines the CurrentTheme property.
        /// </summary>
        public Windows.UI.Xaml.ElementTheme CurrentTheme
        {
            get { return _CurrentThemeLocator(this).Value ; }
            set {
                _CurrentThemeLocator(this).SetValueAndTryNotify (value);
                // The setter also writes the theme to the shared CommonAppSettings singleton, so
                // the choice outlives this view model.
                SingletonProvider<CommonAppSettings>.Instance.CurrentTheme = value;
            }
        }
        /// <summary>
        /// Change-notification registration for CurrentTheme.
        /// </summary>
        protected Property<Windows.UI.Xaml.ElementTheme> _CurrentTheme = new Property<Windows.UI.Xaml.ElementTheme> { LocatorFunc = _CurrentThemeLocator };
        static Func<BindableBase, ValueContainer<Windows.UI.Xaml.ElementTheme>> _CurrentThemeLocator = RegisterContainerLocator<Windows.UI.Xaml.ElementTheme>("CurrentTheme", model => model.Initialize("CurrentTheme", ref model._CurrentTheme, ref _CurrentThemeLocator, _CurrentThemeDefaultValueFactory));
        static Func<Windows.UI.Xaml.ElementTheme> _CurrentThemeDefaultValueFactory =
            () =>
            {
                // The default is read from the shared settings on first access, so a new view
                // model starts with the theme that was last set.
                return SingletonProvider<CommonAppSettings>.Instance.CurrentTheme;
                
            };



        /// <summary>
        /// Defines the CurrentPageIndex property.
        /// </summary>
        public int CurrentPageIndex
        {
            get { return _CurrentPageIndexLocator(this).Value; }
            set { _CurrentPageIndexLocator(this).SetValueAndTryNotify(value); }
        }
        /// <summary>
        /// Change-notification registration for CurrentPageIndex.
        /// </summary>
        protected Property<int> _CurrentPageIndex = new Property<int> { LocatorFunc = _CurrentPageIndexLocator };
        static Func<BindableBase, ValueContainer<int>> _CurrentPageIndexLocator = RegisterContainerLocator<int>("CurrentPageIndex", model => model.Initialize("CurrentPageIndex", ref model._CurrentPageIndex, ref _CurrentPageIndexLocator, _CurrentPageIndexDefaultValueFactory));
        static Func<int> _CurrentPageIndexDefaultValueFactory =
            () =>
            {
                // Zero means no page has been fetched yet; GetItemsAsync always requests this
                // value plus one.
                return 0;
            };

        /// <summary>
        /// Defines the SearchText property.
        /// </summary>
        public string SearchText
        {
            get { return _SearchTextLocator(this).Value; }
            set { _SearchTextLocator(this).SetValueAndTryNotify(value); }
        }
        /// <summary>
        /// Change-notification registration for SearchText.
        /// </summary>
        protected Property<string> _SearchText = new Property<string> { LocatorFunc = _SearchTextLocator };
        static Func<BindableBase, ValueContainer<string>> _SearchTextLocator = RegisterContainerLocator<string>("SearchText", model => model.Initialize("SearchText", ref model._SearchText, ref _SearchTextLocator, _SearchTextDefaultValueFactory));
        static Func<string> _SearchTextDefaultValueFactory =
            () =>
            {
                // While the text is null or empty, GetItemsAsync returns an empty list and the
                // search command shows a prompt instead of searching.
                return null;
            };

        /// <summary>
        /// Defines the ArticleItemList property.
        /// </summary>
        public IncrementalLoadingCollection<DtoArticleListItem> ArticleItemList
        {
            get { return _ArticleItemListLocator(this).Value; }
            set { _ArticleItemListLocator(this).SetValueAndTryNotify(value); }
        }
        /// <summary>
        /// Change-notification registration for ArticleItemList.
        /// </summary>
        protected Property<IncrementalLoadingCollection<DtoArticleListItem>> _ArticleItemList = new Property<IncrementalLoadingCollection<DtoArticleListItem>> { LocatorFunc = _ArticleItemListLocator };
        static Func<BindableBase, ValueContainer<IncrementalLoadingCollection<DtoArticleListItem>>> _ArticleItemListLocator = RegisterContainerLocator<IncrementalLoadingCollection<DtoArticleListItem>>("ArticleItemList", model => model.Initialize("ArticleItemList", ref model._ArticleItemList, ref _ArticleItemListLocator, _ArticleItemListDefaultValueFactory));
        static Func<IncrementalLoadingCollection<DtoArticleListItem>> _ArticleItemListDefaultValueFactory =
            () =>
            {
                // Both constructors replace this null default with a collection, so the property
                // is set once construction finishes.
                return null;
            };

        /// <summary>
        /// Defines the CommandSearch property.
        /// </summary>
        public CommandModel<ReactiveCommand, string> CommandSearch
        {
            get { return _CommandSearchLocator(this).Value; }
            set { _CommandSearchLocator(this).SetValueAndTryNotify(value); }
        }
        /// <summary>
        /// Change-notification registration for CommandSearch.
        /// </summary>
        protected Property<CommandModel<ReactiveCommand, string>> _CommandSearch = new Property<CommandModel<ReactiveCommand, string>> { LocatorFunc = _CommandSearchLocator };
        static Func<BindableBase, ValueContainer<CommandModel<ReactiveCommand, string>>> _CommandSearchLocator = RegisterContainerLocator<CommandModel<ReactiveCommand, string>>("CommandSearch", model => model.Initialize("CommandSearch", ref model._CommandSearch, ref _CommandSearchLocator, _CommandSearchDefaultValueFactory));
        static Func<BindableBase, CommandModel<ReactiveCommand, string>> _CommandSearchDefaultValueFactory =
            model =>
            {
                // The cast to SearchPage_Model gives the handler below access to this class's
                // properties.
                var vm = CastToCurrentType(model);
                ReactiveCommand cmd = new ReactiveCommand(true);
                cmd.ViewModel = model;

                // The handler runs as a UI busy task on this view model.
                cmd.DoExecuteUIBusyTask(vm, async  e =>
                  {
                      await TaskExHelper.Yield();
                      if (!string.IsNullOrEmpty(vm.SearchText))
                      {
                          // The counter must be reset before Init and the load. For example, after
                          // three pages of an earlier keyword the counter is 3, and without the
                          // reset the new search would start at page 4.
                          vm.CurrentPageIndex = 0;
                          vm.ArticleItemList.Init();
                          // The argument 1 only triggers a load; the loader ignores it and fetches
                          // the next single page.
                          await 
                         vm.ArticleItemList.LoadMoreItemsAsync(1);
                      }
                      else
                      {
                          // An empty keyword leaves the list and counter untouched and only shows
                          // a toast.
                          ServiceLocator.Instance.Resolve<UIService>().ShowToastPrompt("8-)", "请输入查询关键字");
                      }
                  })
                  .DoNotifyDefaultEventRouter(vm, "Search")
                  .Subscribe()
                  .DisposeWith(vm);
                // The command model is created under the name "Search", the same name used for the
                // default event router notification above.
                var result = cmd.CreateCommandModel("Search");
                result.ListenToIsUIBusy(vm);

                return result;
            };
        #endregion

        #region Life Cycle
        
        /// <summary>
        /// Returns the items of one page. The list is empty when there is no search text, the
        /// response is null or unsuccessful, or the page has no items.
        /// </summary>
        async Task<IEnumerable<DtoArticleListItem>> GetItemsAsync()
        {
            List<DtoArticleListItem> list = new List<DtoArticleListItem>();
            await ExecuteTask(async () =>
            {
                if (string.IsNullOrEmpty(SearchText))
                    return;
                // Pages are 1-based. With CurrentPageIndex 0 the first request asks for page 1,
                // and after that page succeeds the counter is 1, so the next request asks for page
                // 2.
                var response = await ServiceLocator.Instance.Resolve<ApiService>().GetArticleListByKeyword(SearchText, CurrentPageIndex + 1);
                if (response != null && response.IsSuccess())
                {
                    if (response.Data.Any())
                    {
                        foreach (var item in response.Data)
                        {
                            list.Add(item);
                        }
                        // The counter only advances when a page has items, so after an empty page
                        // the next load asks for the same page again.
                        CurrentPageIndex++;
                        System.Diagnostics.Debug.WriteLine(string.Format("获取搜索第{0}页", CurrentPageIndex));
                    }
                    else
                    {
                        // The "no more data" toast is shown only after at least one page has
                        // loaded, so a search with no results at all shows no toast.
                        if (CurrentPageIndex > 0)
                        {
                            ServiceLocator.Instance.Resolve<UIService>().ShowToastPrompt("8-)", "没有更多数据了");

                        }

                    }
                }
            }, true);
            // The list is returned even when nothing was added, so a failed or empty fetch hands
            // the collection zero items rather than an error.
            return list;
        }
        protected override async Task OnBindedViewLoad(IView view)
        {
            // Only defers to the base implementation; no extra load work happens when the view
            // loads.
            await base.OnBindedViewLoad(view);
        }

        #endregion
    }
}

/*
 * Backs a comment page for one article: it keeps two lists of comments, hot and new, that load
 * incrementally and are filled one server page at a time. Each list has its own page counter, and
 * each fetched page is turned from a DTO into a bindable CommentItem. The lists exist only when
 * the constructor that takes a DtoArticleListItem runs; otherwise they keep their null defaults.
 * Three commands drive a post-comment window: one opens it, or shows the login page when there is
 * no session; one posts UserCommentText and puts the new comment at the top of the new list; one
 * closes it. Every property and command uses the same MVVMSidekick pattern: a static locator is
 * registered by name and builds the value container on first access from a default factory.
 */
using BrileRen.UAP.Toutiao.Models;
using BrileRen.UAP.Toutiao.Models.Dto;
using BrileRen.UAP.Toutiao.Service;
using BrileRen.UAP.Common.Data;
using BrileRen.UAP.Toutiao.Utilities;
using MVVMSidekick.Commands;
using MVVMSidekick.ViewModels;
using MVVMSidekick.Views;
using MVVMSidekick.Services;
using MVVMSidekick.Utilities;
using MVVMSidekick.Reactive;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using System.Reactive.Linq;
using Windows.UI.Xaml;
using BrileRen.UAP.Common;
using BrileRen.UAP.Common.Utilities;

namespace BrileRen.UAP.Toutiao.Views.ViewModels
{ 
    /// <summary>
    /// CommentPage_Model 的摘要说明
    /// </summary>
    [DataContract]
    public class CommentPage_Model : ViewModelBase<CommentPage_Model>
    {
        /// <summary>
        /// Leaves every property at its default factory value, so CurrentArticleListItem,
        /// HotCommentItemList and NewCommentItemList stay null until something assigns them.
        /// </summary>
        public CommentPage_Model():base()
        {
            
		}


        /// <summary>
        /// Stores the article whose comments this page shows and builds both lists. Setting both
        /// page indexes to 0 means no page has been loaded yet, so the first fetch of each list
        /// asks for page 1.
        /// </summary>
        public CommentPage_Model(DtoArticleListItem item)
        {
            CurrentArticleListItem = item;
			CurrentHotCommentPageIndex=0;
			CurrentNewCommentPageIndex=0;
			// The loader ignores the requested count, so each incremental load pulls exactly one
			// server page, however many items the list asked for.
			this.HotCommentItemList=new IncrementalLoadingCollection<CommentItem>((count)=>
				{
				return this.GetHotItemsAsync();
			});
			this.NewCommentItemList=new IncrementalLoadingCollection<CommentItem>((count)=>this.GetNewItemsAsync());
		}

        /// <summary>
        /// Fetches the next page of hot comments and returns it as bindable items. The page asked
        /// for is CurrentHotCommentPageIndex + 1, and the index moves forward only when a page
        /// comes back with data. A failed or empty response therefore asks for the same page again
        /// next time and returns an empty sequence.
        /// </summary>
        private async Task<IEnumerable<CommentItem>> GetHotItemsAsync()
        {
			// Filled from inside the ExecuteTask lambda and read after it completes, so results
			// leave the wrapper through this captured list rather than through a return value.
			var list=new List<DtoCommentItem>();
           // The API call and the index update run inside the view model's ExecuteTask wrapper;
           // DTO conversion happens afterwards, outside it.
           await  this.ExecuteTask(async ()=> 
			{
               
				    var apiService=ServiceLocator.Instance.Resolve<ApiService>();
				    var apidata=await apiService.GetHotCommentList(this.CurrentArticleListItem.GroupId,this.CurrentHotCommentPageIndex+1);
                    // A null or unsuccessful response adds nothing, shows no toast and leaves the
                    // page index unchanged.
                    if(apidata!=null &&apidata.IsSuccess())
					{
                        // An empty but successful page means the server has nothing further; the
                        // user gets a "no more data" toast and the index stays put.
                        if(apidata.Data.Any())
						{
                        foreach(var item in apidata.Data.ToList())
                        {
                            list.Add(item);
                        }
                        // Counts pages already loaded: after pages 1 and 2 succeed the value is 2,
                        // so the next call requests page 3.
                        this.CurrentHotCommentPageIndex+=1;
						}
						else
						{
                             // Shown each time an empty page is returned, so repeated scroll loads
                             // past the end repeat the toast.
                             ServiceLocator.Instance.Resolve<UIService>().ShowToastPrompt("8-)", "没有更多数据了");
						}
					}
				});
            // Converts each DTO with ToBindableItem, keeping the server's order.
            var resulltlist= new List<CommentItem>();


			foreach (var item in list)
			{
				resulltlist.Add(item.ToBindableItem());
			}

			return resulltlist;
		}


		/// <summary>
		/// Same flow as GetHotItemsAsync but calls GetNewCommentList and uses
		/// CurrentNewCommentPageIndex, so the two lists page independently of each other.
		/// </summary>
		private async Task<IEnumerable<CommentItem>> GetNewItemsAsync()
		{
			var list = new List<DtoCommentItem>();
			await this.ExecuteTask(async () =>
			{

				var apiService = ServiceLocator.Instance.Resolve<ApiService>();
				// Requests the page after the last one loaded; with the index at 0 this is page 1.
				var apidata = await apiService.GetNewCommentList(this.CurrentArticleListItem.GroupId, this.CurrentNewCommentPageIndex + 1);
				if (apidata != null && apidata.IsSuccess())
				{
					if (apidata.Data.Any())
					{
						foreach (var item in apidata.Data.ToList())
						{
							list.Add(item);
						}
						// Advances only after a non-empty page, matching the hot-list rule.
						this.CurrentNewCommentPageIndex += 1;
					}
					else
					{
						// Empty successful page: toast, no index change, empty result.
						ServiceLocator.Instance.Resolve<UIService>().ShowToastPrompt("8-)", "没有更多数据了");
					}
				}
			});
			// DTOs become bindable items only after the wrapped task has finished.
			var resulltlist = new List<CommentItem>();


			foreach (var item in list)
			{
				resulltlist.Add(item.ToBindableItem());
			}

			return resulltlist;
		}

        #region Property ElementTheme CurrentTheme Setup

        /// <summary>
        /// The Property field's LocatorFunc points at the static locator; the locator is registered
        /// under the name "CurrentTheme" and, on first access for an instance, initializes the
        /// container with the default factory below.
        /// </summary>
        protected Property<ElementTheme> _CurrentTheme = new Property<ElementTheme> { LocatorFunc = _CurrentThemeLocator };
        static Func<BindableBase, ValueContainer<ElementTheme>> _CurrentThemeLocator = RegisterContainerLocator<ElementTheme>("CurrentTheme", model => model.Initialize("CurrentTheme", ref model._CurrentTheme, ref _CurrentThemeLocator, _CurrentThemeDefaultValueFactory));
        /// <summary>
        /// The default is read from CommonAppSettings once, when this instance's container is first
        /// built; later changes to the setting reach this property only if it is set again.
        /// </summary>
        static Func<ElementTheme> _CurrentThemeDefaultValueFactory = () =>CommonAppSettings.Instance.CurrentTheme;
        /// <summary>
        /// Model property: ElementTheme CurrentTheme
        /// </summary>
        public ElementTheme CurrentTheme
        {
            get { return _CurrentThemeLocator(this).Value; }
            // SetValueAndTryNotify stores the value and raises change notification so bound views
            // update.
            set { _CurrentThemeLocator(this).SetValueAndTryNotify(value); }
        }
        #endregion
        #region Property DtoArticleListItem CurrentArticleListItem Setup

        protected Property<DtoArticleListItem> _CurrentArticleListItem = new Property<DtoArticleListItem> { LocatorFunc = _CurrentArticleListItemLocator };
        static Func<BindableBase, ValueContainer<DtoArticleListItem>> _CurrentArticleListItemLocator = RegisterContainerLocator<DtoArticleListItem>("CurrentArticleListItem", model => model.Initialize("CurrentArticleListItem", ref model._CurrentArticleListItem, ref _CurrentArticleListItemLocator, _CurrentArticleListItemDefaultValueFactory));
        /// <summary>
        /// Null by default; the article constructor sets it. Both fetch methods and
        /// CommandPostComment read its GroupId.
        /// </summary>
        static Func<DtoArticleListItem> _CurrentArticleListItemDefaultValueFactory = () =>null;
        /// <summary>
        /// Model property: DtoArticleListItem CurrentArticleListItem
        /// </summary>
        public DtoArticleListItem CurrentArticleListItem
        {
            get { return _CurrentArticleListItemLocator(this).Value; }
            set { _CurrentArticleListItemLocator(this).SetValueAndTryNotify(value); }
        }
        #endregion
        #region Property int CurrentHotCommentPageIndex Setup

        /// <summary>
        /// Number of hot-comment pages already loaded, 0 meaning none; the next request uses this
        /// value plus one.
        /// </summary>
        protected Property<int> _CurrentHotCommentPageIndex = new Property<int> { LocatorFunc = _CurrentHotCommentPageIndexLocator };
        static Func<BindableBase, ValueContainer<int>> _CurrentHotCommentPageIndexLocator = RegisterContainerLocator<int>("CurrentHotCommentPageIndex", model => model.Initialize("CurrentHotCommentPageIndex", ref model._CurrentHotCommentPageIndex, ref _CurrentHotCommentPageIndexLocator, _CurrentHotCommentPageIndexDefaultValueFactory));
        static Func<int> _CurrentHotCommentPageIndexDefaultValueFactory = () =>0;
        /// <summary>
        /// Model property: int CurrentHotCommentPageIndex
        /// </summary>
        public int CurrentHotCommentPageIndex
        {
            get { return _CurrentHotCommentPageIndexLocator(this).Value; }
            set { _CurrentHotCommentPageIndexLocator(this).SetValueAndTryNotify(value); }
        }
        #endregion
        #region Property int CurrentNewCommentPageIndex Setup

        /// <summary>
        /// Number of new-comment pages already loaded; posting a comment does not change it.
        /// </summary>
        protected Property<int> _CurrentNewCommentPageIndex = new Property<int> { LocatorFunc = _CurrentNewCommentPageIndexLocator };
        static Func<BindableBase, ValueContainer<int>> _CurrentNewCommentPageIndexLocator = RegisterContainerLocator<int>("CurrentNewCommentPageIndex", model => model.Initialize("CurrentNewCommentPageIndex", ref model._CurrentNewCommentPageIndex, ref _CurrentNewCommentPageIndexLocator, _CurrentNewCommentPageIndexDefaultValueFactory));
        static Func<int> _CurrentNewCommentPageIndexDefaultValueFactory = () =>0;
        /// <summary>
        /// Model property: int CurrentNewCommentPageIndex
        /// </summary>
        public int CurrentNewCommentPageIndex
        {
            get { return _CurrentNewCommentPageIndexLocator(this).Value; }
            set { _CurrentNewCommentPageIndexLocator(this).SetValueAndTryNotify(value); }
        }
        #endregion
        #region Property IncrementalLoadingCollection<CommentItem> HotCommentItemList Setup

        /// <summary>
        /// Null by default; only the article constructor creates the incremental list, whose loader
        /// calls GetHotItemsAsync.
        /// </summary>
        protected Property<IncrementalLoadingCollection<CommentItem>> _HotCommentItemList = new Property<IncrementalLoadingCollection<CommentItem>> { LocatorFunc = _HotCommentItemListLocator };
        static Func<BindableBase, ValueContainer<IncrementalLoadingCollection<CommentItem>>> _HotCommentItemListLocator = RegisterContainerLocator<IncrementalLoadingCollection<CommentItem>>("HotCommentItemList", model => model.Initialize("HotCommentItemList", ref model._HotCommentItemList, ref _HotCommentItemListLocator, _HotCommentItemListDefaultValueFactory));
        static Func<IncrementalLoadingCollection<CommentItem>> _HotCommentItemListDefaultValueFactory = () =>null;
        /// <summary>
        /// Model property: IncrementalLoadingCollection<CommentItem> HotCommentItemList
        /// </summary>
        public IncrementalLoadingCollection<CommentItem> HotCommentItemList
        {
            get { return _HotCommentItemListLocator(this).Value; }
            set { _HotCommentItemListLocator(this).SetValueAndTryNotify(value); }
        }
        #endregion
        #region Property IncrementalLoadingCollection<CommentItem> NewCommentItemList Setup

        /// <summary>
        /// Null by default; filled through GetNewItemsAsync, and CommandPostComment inserts newly
        /// posted comments at index 0.
        /// </summary>
        protected Property<IncrementalLoadingCollection<CommentItem>> _NewCommentItemList = new Property<IncrementalLoadingCollection<CommentItem>> { LocatorFunc = _NewCommentItemListLocator };
        static Func<BindableBase, ValueContainer<IncrementalLoadingCollection<CommentItem>>> _NewCommentItemListLocator = RegisterContainerLocator<IncrementalLoadingCollection<CommentItem>>("NewCommentItemList", model => model.Initialize("NewCommentItemList", ref model._NewCommentItemList, ref _NewCommentItemListLocator, _NewCommentItemListDefaultValueFactory));
        static Func<IncrementalLoadingCollection<CommentItem>> _NewCommentItemListDefaultValueFactory = () =>null;
        /// <summary>
        /// Model property: IncrementalLoadingCollection<CommentItem> NewCommentItemList
        /// </summary>
        public IncrementalLoadingCollection<CommentItem> NewCommentItemList
        {
            get { return _NewCommentItemListLocator(this).Value; }
            set { _NewCommentItemListLocator(this).SetValueAndTryNotify(value); }
        }
        #endregion
        #region Property bool IsOpenPostCommentWindow Setup

        /// <summary>
        /// Controls the post-comment window. CommandShowCommentWindow sets it, and
        /// CommandPostComment and CommandCloseCommentWindow clear it.
        /// </summary>
        protected Property<bool> _IsOpenPostCommentWindow = new Property<bool> { LocatorFunc = _IsOpenPostCommentWindowLocator };
        static Func<BindableBase, ValueContainer<bool>> _IsOpenPostCommentWindowLocator = RegisterContainerLocator<bool>("IsOpenPostCommentWindow", model => model.Initialize("IsOpenPostCommentWindow", ref model._IsOpenPostCommentWindow, ref _IsOpenPostCommentWindowLocator, _IsOpenPostCommentWindowDefaultValueFactory));
        static Func<bool> _IsOpenPostCommentWindowDefaultValueFactory = () =>false;
        /// <summary>
        /// Model property: bool IsOpenPostCommentWindow
        /// </summary>
        public bool IsOpenPostCommentWindow
        {
            get { return _IsOpenPostCommentWindowLocator(this).Value; }
            set { _IsOpenPostCommentWindowLocator(this).SetValueAndTryNotify(value); }
        }
        #endregion
        #region Property string UserCommentText Setup

        /// <summary>
        /// Text sent by CommandPostComment. No command clears it, so it survives a close or a
        /// failed post.
        /// </summary>
        protected Property<string> _UserCommentText = new Property<string> { LocatorFunc = _UserCommentTextLocator };
        static Func<BindableBase, ValueContainer<string>> _UserCommentTextLocator = RegisterContainerLocator<string>("UserCommentText", model => model.Initialize("UserCommentText", ref model._UserCommentText, ref _UserCommentTextLocator, _UserCommentTextDefaultValueFactory));
        static Func<string> _UserCommentTextDefaultValueFactory = () =>null;
        /// <summary>
        /// Model property: string UserCommentText
        /// </summary>
        public string UserCommentText
        {
            get { return _UserCommentTextLocator(this).Value; }
            set { _UserCommentTextLocator(this).SetValueAndTryNotify(value); }
        }
        #endregion





        #region Command CommandShowCommentWindow Setup

        protected Property<CommandModel<ReactiveCommand,string>> _CommandShowCommentWindow = new Property<CommandModel<ReactiveCommand,string>> { LocatorFunc = _CommandShowCommentWindowLocator };
        static Func<BindableBase, ValueContainer<CommandModel<ReactiveCommand,string>>> _CommandShowCommentWindowLocator = RegisterContainerLocator<CommandModel<ReactiveCommand,string>>("CommandShowCommentWindow", model => model.Initialize("CommandShowCommentWindow", ref model._CommandShowCommentWindow, ref _CommandShowCommentWindowLocator, _CommandShowCommentWindowDefaultValueFactory));
        /// <summary>
        /// Builds this instance's command on first access. The ReactiveCommand's execution pipeline
        /// is subscribed once and disposed together with the view model.
        /// </summary>
        static Func<BindableBase, CommandModel<ReactiveCommand,string>> _CommandShowCommentWindowDefaultValueFactory = 
            (model) =>
            {
                const string ActualCommandName = "ShowCommentWindow";
                const string DelegateCommandName = "ShowCommentWindow";
                var vm = CastToCurrentType(model);

                var cmd = new ReactiveCommand(true);
                cmd.ViewModel = model;
                // DoExecuteUIBusyTask runs the body as a UI-busy task on the view model each time
                // the command fires.
                cmd.DoExecuteUIBusyTask(vm, async(x) =>
                    {
                     await TaskExHelper.Yield();
                    // A null or empty SessionID counts as not logged in, so the login page is
                    // shown on the default stage instead of the window. The window is not opened
                    // after login returns, so the user has to invoke the command again.
                    if(string.IsNullOrEmpty(AppSettings.Instance.SessionID))
                    {
                         await vm.StageManager.DefaultStage.Show(new UserLoginPage_Model());
                    }
                    else
                    {

                        vm.IsOpenPostCommentWindow = true;
                    }
                    })
                    .DoNotifyDefaultEventRouter(vm, DelegateCommandName)
                    .Subscribe()
                    .DisposeWith(vm);



                var result = cmd.CreateCommandModel(ActualCommandName);

                // Links the command's enabled state to the view model's UI-busy state, passing
                // false, so the command cannot run while a busy task is in progress.
                result.ListenToIsUIBusy(vm, false);

                return result;
            };



        /// <summary>
        /// Command: CommandShowCommentWindow
        /// </summary>
        public CommandModel<ReactiveCommand,string> CommandShowCommentWindow
        {
            get { return _CommandShowCommentWindowLocator(this).Value; }
            set { _CommandShowCommentWindowLocator(this).SetValueAndTryNotify(value); }
        }

        #endregion
        #region Command CommandPostComment Setup

        protected Property<CommandModel<ReactiveCommand,string>> _CommandPostComment = new Property<CommandModel<ReactiveCommand,string>> { LocatorFunc = _CommandPostCommentLocator };
        static Func<BindableBase, ValueContainer<CommandModel<ReactiveCommand,string>>> _CommandPostCommentLocator = RegisterContainerLocator<CommandModel<ReactiveCommand,string>>("CommandPostComment", model => model.Initialize("CommandPostComment", ref model._CommandPostComment, ref _CommandPostCommentLocator, _CommandPostCommentDefaultValueFactory));
        /// <summary>
        /// Post flow: hide the window, send the text for the current article, then on success show
        /// a toast and, if the new list already holds items, put the returned comment at its top.
        /// </summary>
        static Func<BindableBase, CommandModel<ReactiveCommand,string>> _CommandPostCommentDefaultValueFactory = 
            (model) =>
            {
                const string ActualCommandName = "PostComment";
                const string DelegateCommandName = "PostComment";
                var vm = CastToCurrentType(model);

                var cmd = new ReactiveCommand(true);
                cmd.ViewModel = model;
                cmd.DoExecuteUIBusyTask(vm, async(x) =>
                    {
                        await TaskExHelper.Yield();
                        // The window is hidden before the request, so it stays closed whether the
                        // post succeeds or fails.
                        vm.IsOpenPostCommentWindow=false;
                     // Posts UserCommentText against the current article's GroupId.
                     var apiResult=await   ServiceLocator.Instance.Resolve<ApiService>().PostComment(vm.CurrentArticleListItem.GroupId,vm.UserCommentText);
                      if(apiResult!=null&&apiResult.IsSuccess())
					{
                        ServiceLocator.Instance.Resolve<UIService>().ShowToastPrompt("8-)", "评论成功！");
                        // The new comment is put into the list only when it already holds items;
                        // if the list is empty, nothing is inserted here.
                        if(vm.NewCommentItemList.Any())
						{
                                // Built field by field from the response data instead of through
                                // ToBindableItem, copying id, text, time and user fields.
                                var newcomment=new CommentItem();
                                newcomment.CommentId=apiResult.Data.Id;
                                newcomment.Text=apiResult.Data.Text;
                                newcomment.CreateTime=apiResult.Data.CreateTime;
                                newcomment.UserId=apiResult.Data.UserId;
                                newcomment.UserName=apiResult.Data.UserName;
                                newcomment.UserProfileImageUrl=apiResult.Data.UserProfileImageUrl;
    
                                // Index 0 puts the comment first in the newest-first list without
                                // touching CurrentNewCommentPageIndex.
                                vm.NewCommentItemList.Insert(0, newcomment);
						}
                         vm.IsOpenPostCommentWindow=false;
					}
					else
					{
                         // A null or unsuccessful result shows a failure toast; the window stays
                         // closed and the typed text remains in UserCommentText.
                         ServiceLocator.Instance.Resolve<UIService>().ShowToastPrompt("8-(", "评论失败！请稍后重试");
					}
                    })
                    .DoNotifyDefaultEventRouter(vm, DelegateCommandName)
                    .Subscribe()
                    .DisposeWith(vm);



                var result = cmd.CreateCommandModel(ActualCommandName);

                result.ListenToIsUIBusy(vm, false);

                return result;
            };



        /// <summary>
        /// Command: CommandPostComment
        /// </summary>
        public CommandModel<ReactiveCommand,string> CommandPostComment
        {
            get { return _CommandPostCommentLocator(this).Value; }
            set { _CommandPostCommentLocator(this).SetValueAndTryNotify(value); }
        }

        #endregion
        #region Command CommandCloseCommentWindow Setup

        protected Property<CommandModel<ReactiveCommand,string>> _CommandCloseCommentWindow = new Property<CommandModel<ReactiveCommand,string>> { LocatorFunc = _CommandCloseCommentWindowLocator };
        static Func<BindableBase, ValueContainer<CommandModel<ReactiveCommand,string>>> _CommandCloseCommentWindowLocator = RegisterContainerLocator<CommandModel<ReactiveCommand,string>>("CommandCloseCommentWindow", model => model.Initialize("CommandCloseCommentWindow", ref model._CommandCloseCommentWindow, ref _CommandCloseCommentWindowLocator, _CommandCloseCommentWindowDefaultValueFactory));
        /// <summary>
        /// Close only clears the window flag; the typed text and both lists are left unchanged.
        /// </summary>
        static Func<BindableBase, CommandModel<ReactiveCommand,string>> _CommandCloseCommentWindowDefaultValueFactory = 
            (model) =>
            {
                const string ActualCommandName = "CloseCommentWindow";
                const string DelegateCommandName = "CloseCommentWindow";
                var vm = CastToCurrentType(model);

                var cmd = new ReactiveCommand(true);
                cmd.ViewModel = model;
                cmd.DoExecuteUIBusyTask(vm, async(x) =>
                    {
                        await TaskExHelper.Yield();
                        // Clearing the flag hides the window through its binding.
                        vm.IsOpenPostCommentWindow=false;

                    })
                    .DoNotifyDefaultEventRouter(vm, DelegateCommandName)
                    .Subscribe()
                    .DisposeWith(vm);



                var result = cmd.CreateCommandModel(ActualCommandName);

                result.ListenToIsUIBusy(vm, false);

                return result;
            };



        /// <summary>
        /// Command: CommandCloseCommentWindow
        /// </summary>
        public CommandModel<ReactiveCommand,string> CommandCloseCommentWindow
        {
            get { return _CommandCloseCommentWindowLocator(this).Value; }
            set { _CommandCloseCommentWindowLocator(this).SetValueAndTryNotify(value); }
        }

        #endregion



    }
}

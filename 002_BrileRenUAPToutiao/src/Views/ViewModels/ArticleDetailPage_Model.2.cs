/*
 * Holds the bindable state and the command wiring of the article detail page's view model, built
 * on MVVMSidekick's container-locator pattern. Each property reads and writes through a static
 * locator, which returns the per-instance value container and fills it from a default factory when
 * the container is first created. Writing through the container attempts the change notification
 * that bindings listen to. Each command is built by its factory for the instance as a
 * ReactiveCommand. A run calls one of this view model's Execute…Async methods, then posts the
 * command id on the default event router, and the subscription is disposed along with the view
 * model. All commands but CommandNavToComments mark the view model busy while they run.
 */
using System;
using System.Collections.ObjectModel;
using Windows.UI.Core;
using Windows.UI.Xaml;
using BrileRen.UAP.Common;
using BrileRen.UAP.Toutiao.Models;
using BrileRen.UAP.Toutiao.Models.Dto;
using MVVMSidekick.EventRouting;
using MVVMSidekick.Reactive;
using MVVMSidekick.ViewModels;
using Microsoft.Advertising.Mobile.UI;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.Reactive.Linq;
using MVVMSidekick.Utilities;
using BrileRen.UAP.Common.Utilities;
using Windows.UI.Xaml.Navigation;
using BrileRen.UAP.Toutiao.UserControls;
using Windows.Graphics.Display;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media.Imaging;
using BrileRen.UAP.Common.Data;
using BrileRen.UAP.Toutiao.Common;
using BrileRen.UAP.Toutiao.ViewModels;
using Microsoft.Xaml.Interactivity;
using MVVMSidekick.Commands;

namespace BrileRen.UAP.Toutiao.Views.ViewModels
{
    [DataContract]
    public partial class ArticleDetailPage_Model : ViewModelBase<ArticleDetailPage_Model>
    {

        #region CurrentTheme : App 当前设置的主题

        /// <summary>
        /// CurrentTheme 的Model 双向绑定属性. App 当前设置的主题
        /// </summary>

        public Windows.UI.Xaml.ElementTheme CurrentTheme
        {
            // The locator is called with this instance and returns its container; the getter only
            // unwraps Value, so the default factory decides what a read returns until a setter
            // runs.
            get { return _CurrentThemeLocator(this).Value; }
            // SetValueAndTryNotify stores the new value in this instance's container and attempts
            // the property-changed notification, which is what lets the page's bound controls pick
            // up a theme change.
            set { _CurrentThemeLocator(this).SetValueAndTryNotify(value); }
        }

        /// <summary>
        /// The locator is static and shared by every instance, so it takes the model as its
        /// argument. Initialize receives the instance's backing field and the locator itself by
        /// ref, plus the default factory, and yields that instance's container. The name string has
        /// to match the property name, because it is the name registered and notified.
        /// </summary>
        static Func<BindableBase, ValueContainer<Windows.UI.Xaml.ElementTheme>> _CurrentThemeLocator = RegisterContainerLocator<Windows.UI.Xaml.ElementTheme>("CurrentTheme", model => model.Initialize("CurrentTheme", ref model._CurrentTheme, ref _CurrentThemeLocator, _CurrentThemeDefaultValueFactory));
        /// <summary>
        /// The default is read from the CommonAppSettings singleton when the container is created.
        /// A page built after the app theme changes therefore starts with the new theme, but this
        /// factory does not push later setting changes into an existing container.
        /// </summary>
        static Func<Windows.UI.Xaml.ElementTheme> _CurrentThemeDefaultValueFactory = () => SingletonProvider<CommonAppSettings>.Instance.CurrentTheme;

        #endregion

        #region CurrentArticleListItem : 当前正在查看的文章

        /// <summary>
        /// CurrentArticleListItem 的Model 双向绑定属性. 当前正在查看的文章
        /// </summary>

        public BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem CurrentArticleListItem
        {
            // The list entry that the page shows. It starts null, so any code that reads it must
            // cope with null until the property is assigned. It has no DataMember attribute, so
            // under the class's DataContract it is not part of the serialized state.
            get { return _CurrentArticleListItemLocator(this).Value; }
            set { _CurrentArticleListItemLocator(this).SetValueAndTryNotify(value); }
        }

        /// <summary>
        /// Same locator pattern as CurrentTheme; only the type, the name and the default factory
        /// differ.
        /// </summary>
        static Func<BindableBase, ValueContainer<BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem>> _CurrentArticleListItemLocator = RegisterContainerLocator<BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem>("CurrentArticleListItem", model => model.Initialize("CurrentArticleListItem", ref model._CurrentArticleListItem, ref _CurrentArticleListItemLocator, _CurrentArticleListItemDefaultValueFactory));
        /// <summary>
        /// No list item exists until one is assigned; a null default rather than an empty object
        /// lets readers tell "not yet set" apart.
        /// </summary>
        static Func<BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem> _CurrentArticleListItemDefaultValueFactory = () => null;

        #endregion

        #region CurrentArticleItem : Model可绑定的基本属性，当前正在查看的文章

        /// <summary>
        /// CurrentArticleItem的绑定属性. 当前正在查看的文章
        /// </summary>
        [DataMember]
        public BrileRen.UAP.Toutiao.Models.ArticleDetailItem CurrentArticleItem
        {
            // Marked DataMember: together with ArticleContent, it is one of the two members in
            // this declaration that a DataContract serializer writes and reads for this class.
            get { return _CurrentArticleItemLocator(this).Value; }
            set { _CurrentArticleItemLocator(this).SetValueAndTryNotify(value); }
        }

        /// <summary>
        /// Container created per instance through Initialize on first locator call, seeded with the
        /// null default below.
        /// </summary>
        static Func<BindableBase, ValueContainer<BrileRen.UAP.Toutiao.Models.ArticleDetailItem>> _CurrentArticleItemLocator = RegisterContainerLocator<BrileRen.UAP.Toutiao.Models.ArticleDetailItem>("CurrentArticleItem", model => model.Initialize("CurrentArticleItem", ref model._CurrentArticleItem, ref _CurrentArticleItemLocator, _CurrentArticleItemDefaultValueFactory));
        /// <summary>
        /// Null until assigned; bindings on the detail fields resolve against null in the meantime.
        /// </summary>
        static Func<BrileRen.UAP.Toutiao.Models.ArticleDetailItem> _CurrentArticleItemDefaultValueFactory = () => null;
        #endregion


        #region ArticleContent : Model可绑定的基本属性，当前正在查看的文章。

        /// <summary>
        /// ArticleContent的绑定属性. 当前正在查看的文章。
        /// </summary>
        [DataMember]
        public string ArticleContent
        {
            // The article content held as a string. It is a DataMember like CurrentArticleItem,
            // and it starts null rather than empty, so readers that need text must check for null
            // first.
            get { return _ArticleContentLocator(this).Value; }
            set { _ArticleContentLocator(this).SetValueAndTryNotify(value); }
        }

        /// <summary>
        /// Locator for the string container; the name "ArticleContent" is also the name under which
        /// change notifications are raised.
        /// </summary>
        static Func<BindableBase, ValueContainer<string>> _ArticleContentLocator = RegisterContainerLocator<string>("ArticleContent", model => model.Initialize("ArticleContent", ref model._ArticleContent, ref _ArticleContentLocator, _ArticleContentDefaultValueFactory));
        /// <summary>
        /// A null default, not "", so an empty string and "not loaded" stay distinguishable.
        /// </summary>
        static Func<string> _ArticleContentDefaultValueFactory = () => null;
        #endregion

        #region RelatedArticleItemList : 相关文章列表

        /// <summary>
        /// RelatedArticleItemList 的Model 双向绑定属性. 相关文章列表
        /// </summary>

        public System.Collections.ObjectModel.ObservableCollection<BrileRen.UAP.Toutiao.Models.Dto.DtoArticleListItem> RelatedArticleItemList
        {
            // An ObservableCollection, so items can be added or removed in place and a bound list
            // reacts to each change. Assigning a whole new collection through the setter also
            // notifies, which rebinds the list.
            get { return _RelatedArticleItemListLocator(this).Value; }
            set { _RelatedArticleItemListLocator(this).SetValueAndTryNotify(value); }
        }

        /// <summary>
        /// Locator for the related-articles container, keyed by the name "RelatedArticleItemList".
        /// </summary>
        static Func<BindableBase, ValueContainer<ObservableCollection<DtoArticleListItem>>> _RelatedArticleItemListLocator = RegisterContainerLocator<ObservableCollection<DtoArticleListItem>>("RelatedArticleItemList", model => model.Initialize("RelatedArticleItemList", ref model._RelatedArticleItemList, ref _RelatedArticleItemListLocator, _RelatedArticleItemListDefaultValueFactory));
        /// <summary>
        /// The factory builds a new empty collection each time a container is created, so instances
        /// never share one list, and readers get an empty list rather than null.
        /// </summary>
        static Func<ObservableCollection<DtoArticleListItem>> _RelatedArticleItemListDefaultValueFactory = () => new ObservableCollection<DtoArticleListItem>();

        #endregion

        #region IsEnabledCommandDigg : 顶按钮能命令

        /// <summary>
        /// IsEnabledCommandDigg 的Model 双向绑定属性. 顶按钮能命令
        /// </summary>

        public bool IsEnabledCommandDigg
        {
            // Starts false. It is a separate flag from CommandDigg's own can-execute state, which
            // follows the busy flag instead, so both need to agree for the control to behave as
            // expected.
            get { return _IsEnabledCommandDiggLocator(this).Value; }
            set { _IsEnabledCommandDiggLocator(this).SetValueAndTryNotify(value); }
        }

        /// <summary>
        /// Plain bool container for the digg enable flag, defaulting through the factory on the
        /// next line.
        /// </summary>
        static Func<BindableBase, ValueContainer<bool>> _IsEnabledCommandDiggLocator = RegisterContainerLocator<bool>("IsEnabledCommandDigg", model => model.Initialize("IsEnabledCommandDigg", ref model._IsEnabledCommandDigg, ref _IsEnabledCommandDiggLocator, _IsEnabledCommandDiggDefaultValueFactory));
        /// <summary>
        /// false: the digg control stays disabled until some code sets this flag.
        /// </summary>
        static Func<bool> _IsEnabledCommandDiggDefaultValueFactory = () => false;

        #endregion

        #region CommandDigg : 顶按钮命令

		/// <summary>
		/// CommandDigg 的Model 双向绑定属性. 顶按钮命令  Parameter type : string
		/// </summary>
		public MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string> CommandDigg
		{
		    // Commands are exposed as ordinary bindable properties, so a command model can be
		    // replaced through the setter and bindings follow the new instance.
		    get { return _CommandDiggLocator(this).Value; }
		    set { _CommandDiggLocator(this).SetValueAndTryNotify(value); }
		}

        /// <summary>
        /// The default factory for commands takes the model itself, unlike the value factories
        /// above, because building a command needs the instance it acts on.
        /// </summary>
        static Func<BindableBase, ValueContainer<CommandModel<ReactiveCommand, string>>> _CommandDiggLocator = RegisterContainerLocator<CommandModel<ReactiveCommand, string>>("CommandDigg", model => model.Initialize("CommandDigg", ref model._CommandDigg, ref _CommandDiggLocator, _CommandDiggDefaultValueFactory));
        static Func<BindableBase, CommandModel<ReactiveCommand, string>> _CommandDiggDefaultValueFactory =
            model =>
            {
                // resource and commandId carry the same text but serve different ends. resource
                // labels the command model; commandId tags the router notification. Listeners
                // keyed on "Digg" break if commandId changes.
                var resource = "Digg";
                var commandId = "Digg";
                // The factory only receives a BindableBase; CastToCurrentType gives the typed view
                // model so the pipeline can reach ExecuteDiggAsync.
                var vm = CastToCurrentType(model);
                // The constructor argument true makes the command executable from the start; after
                // that, its state is driven by the busy flag wired below.
                var cmd = new ReactiveCommand(true) { ViewModel = model };
                // Each run calls ExecuteDiggAsync with the execution event while the view model is
                // marked UI busy, then posts a notification under commandId. Subscribe starts the
                // pipeline. DisposeWith ends the subscription when the view model is disposed, so
                // the command stops calling into a discarded page.
                cmd.DoExecuteUIBusyTask(vm, e => vm.ExecuteDiggAsync(e))
                    .DoNotifyDefaultEventRouter(vm, commandId)
                    .Subscribe()
                    .DisposeWith(vm);
                // Wraps the command into the bindable CommandModel with "Digg" as its resource;
                // this wrapper is what the property exposes.
                var cmdmdl = cmd.CreateCommandModel(resource);
                // Couples the command's can-execute state to the view model's busy flag, passing
                // false for the busy case. While any busy task runs, this command's included, the
                // command cannot be started again.
                cmdmdl.ListenToIsUIBusy(vm, false);
                // The returned model becomes the container's value, so the command and its
                // subscription are built once per instance, not on every read.
                return cmdmdl;
            };

        #endregion

        #region IsEnabledCommandBury : 踩按钮能用

        /// <summary>
        /// IsEnabledCommandBury 的Model 双向绑定属性. 踩按钮能用
        /// </summary>

        public bool IsEnabledCommandBury
        {
            // Starts false and is independent of IsEnabledCommandDigg; nothing in these
            // declarations links the two flags, so whoever sets them keeps them consistent.
            get { return _IsEnabledCommandBuryLocator(this).Value; }
            set { _IsEnabledCommandBuryLocator(this).SetValueAndTryNotify(value); }
        }

        /// <summary>
        /// Locator for the bury enable flag; same pattern as the digg flag.
        /// </summary>
        static Func<BindableBase, ValueContainer<bool>> _IsEnabledCommandBuryLocator = RegisterContainerLocator<bool>("IsEnabledCommandBury", model => model.Initialize("IsEnabledCommandBury", ref model._IsEnabledCommandBury, ref _IsEnabledCommandBuryLocator, _IsEnabledCommandBuryDefaultValueFactory));
        static Func<bool> _IsEnabledCommandBuryDefaultValueFactory = () => false;

        #endregion

        #region CommandBury : 踩按钮命令

		/// <summary>
		/// CommandBury 的Model 双向绑定属性. 踩按钮命令  Parameter type : string
		/// </summary>
		public MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string> CommandBury
		{
		    // Getter returns the per-instance command model built on first access by the factory
		    // below.
		    get { return _CommandBuryLocator(this).Value; }
		    set { _CommandBuryLocator(this).SetValueAndTryNotify(value); }
		}

        /// <summary>
        /// Locator for CommandBury, keyed by the name "CommandBury".
        /// </summary>
        static Func<BindableBase, ValueContainer<CommandModel<ReactiveCommand, string>>> _CommandBuryLocator = RegisterContainerLocator<CommandModel<ReactiveCommand, string>>("CommandBury", model => model.Initialize("CommandBury", ref model._CommandBury, ref _CommandBuryLocator, _CommandBuryDefaultValueFactory));
        static Func<BindableBase, CommandModel<ReactiveCommand, string>> _CommandBuryDefaultValueFactory =
            model =>
            {
                // "Bury" labels the command model and tags its router notifications; both must
                // stay in step with whatever listens for them.
                var resource = "Bury";
                var commandId = "Bury";
                // Typed view model for reaching ExecuteBuryAsync from the pipeline.
                var vm = CastToCurrentType(model);
                var cmd = new ReactiveCommand(true) { ViewModel = model };
                // Same pipeline as CommandDigg: ExecuteBuryAsync runs under the busy flag, a
                // "Bury" notification follows, and the subscription lives as long as the view
                // model.
                cmd.DoExecuteUIBusyTask(vm, e => vm.ExecuteBuryAsync(e))
                    .DoNotifyDefaultEventRouter(vm, commandId)
                    .Subscribe()
                    .DisposeWith(vm);
                var cmdmdl = cmd.CreateCommandModel(resource);
                // Because digg and bury both listen to the same busy flag, a running digg also
                // blocks bury until it finishes, and the other way round.
                cmdmdl.ListenToIsUIBusy(vm, false);
                return cmdmdl;
            };

        #endregion

        #region IsRepin : 是否已直推

        /// <summary>
        /// IsRepin 的Model 双向绑定属性. 是否已直推
        /// </summary>

        public bool IsRepin
        {
            // Starts false. It is a plain state flag, not wired to CommandRepin's can-execute,
            // which follows only the busy flag.
            get { return _IsRepinLocator(this).Value; }
            set { _IsRepinLocator(this).SetValueAndTryNotify(value); }
        }

        /// <summary>
        /// Locator for the repin state container, keyed by "IsRepin".
        /// </summary>
        static Func<BindableBase, ValueContainer<bool>> _IsRepinLocator = RegisterContainerLocator<bool>("IsRepin", model => model.Initialize("IsRepin", ref model._IsRepin, ref _IsRepinLocator, _IsRepinDefaultValueFactory));
        static Func<bool> _IsRepinDefaultValueFactory = () => false;

        #endregion

        #region CommandRepin : 直推按钮命令

		/// <summary>
		/// CommandRepin 的Model 双向绑定属性. 直推按钮命令  Parameter type : string
		/// </summary>
		public MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string> CommandRepin
		{
		    get { return _CommandRepinLocator(this).Value; }
		    set { _CommandRepinLocator(this).SetValueAndTryNotify(value); }
		}

        static Func<BindableBase, ValueContainer<CommandModel<ReactiveCommand, string>>> _CommandRepinLocator = RegisterContainerLocator<CommandModel<ReactiveCommand, string>>("CommandRepin", model => model.Initialize("CommandRepin", ref model._CommandRepin, ref _CommandRepinLocator, _CommandRepinDefaultValueFactory));
        static Func<BindableBase, CommandModel<ReactiveCommand, string>> _CommandRepinDefaultValueFactory =
            model =>
            {
                // Labels and router tag for the repin command.
                var resource = "Repin";
                var commandId = "Repin";
                var vm = CastToCurrentType(model);
                var cmd = new ReactiveCommand(true) { ViewModel = model };
                // ExecuteRepinAsync runs while the view model is busy, then "Repin" is posted on
                // the default event router; the subscription is disposed with the view model.
                cmd.DoExecuteUIBusyTask(vm, e => vm.ExecuteRepinAsync(e))
                    .DoNotifyDefaultEventRouter(vm, commandId)
                    .Subscribe()
                    .DisposeWith(vm);
                var cmdmdl = cmd.CreateCommandModel(resource);
                // Disabled while the view model is busy, like the other busy-task commands.
                cmdmdl.ListenToIsUIBusy(vm, false);
                return cmdmdl;
            };

        #endregion

        #region CommandDislike : 不感兴趣按钮命令

		/// <summary>
		/// CommandDislike 的Model 双向绑定属性. 不感兴趣按钮命令  Parameter type : string
		/// </summary>
		public MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string> CommandDislike
		{
		    // Bindable command model for the dislike action, built per instance by its factory.
		    get { return _CommandDislikeLocator(this).Value; }
		    set { _CommandDislikeLocator(this).SetValueAndTryNotify(value); }
		}

        static Func<BindableBase, ValueContainer<CommandModel<ReactiveCommand, string>>> _CommandDislikeLocator = RegisterContainerLocator<CommandModel<ReactiveCommand, string>>("CommandDislike", model => model.Initialize("CommandDislike", ref model._CommandDislike, ref _CommandDislikeLocator, _CommandDislikeDefaultValueFactory));
        static Func<BindableBase, CommandModel<ReactiveCommand, string>> _CommandDislikeDefaultValueFactory =
            model =>
            {
                // Labels and router tag for the dislike command.
                var resource = "Dislike";
                var commandId = "Dislike";
                var vm = CastToCurrentType(model);
                var cmd = new ReactiveCommand(true) { ViewModel = model };
                // Same pipeline as CommandDigg, with ExecuteDislikeAsync as the task and "Dislike"
                // as the notification id.
                cmd.DoExecuteUIBusyTask(vm, e => vm.ExecuteDislikeAsync(e))
                    .DoNotifyDefaultEventRouter(vm, commandId)
                    .Subscribe()
                    .DisposeWith(vm);
                var cmdmdl = cmd.CreateCommandModel(resource);
                // Shares the busy flag with every other command here, so it cannot start during
                // any of their busy tasks.
                cmdmdl.ListenToIsUIBusy(vm, false);
                return cmdmdl;
            };

        #endregion

        #region IsShowSharePanel : 是否显示分享面板

        /// <summary>
        /// IsShowSharePanel 的Model 双向绑定属性. 是否显示分享面板
        /// </summary>

        public bool IsShowSharePanel
        {
            // Starts false, so the share panel flag is off when the view model is created;
            // CommandShowSharePanel is the command in this declaration named for turning it on.
            get { return _IsShowSharePanelLocator(this).Value; }
            set { _IsShowSharePanelLocator(this).SetValueAndTryNotify(value); }
        }

        /// <summary>
        /// Locator for the share panel flag container.
        /// </summary>
        static Func<BindableBase, ValueContainer<bool>> _IsShowSharePanelLocator = RegisterContainerLocator<bool>("IsShowSharePanel", model => model.Initialize("IsShowSharePanel", ref model._IsShowSharePanel, ref _IsShowSharePanelLocator, _IsShowSharePanelDefaultValueFactory));
        static Func<bool> _IsShowSharePanelDefaultValueFactory = () => false;

        #endregion

        #region CommandShowSharePanel : 显示分享面板按钮命令

		/// <summary>
		/// CommandShowSharePanel 的Model 双向绑定属性. 显示分享面板按钮命令  Parameter type : string
		/// </summary>
		public MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string> CommandShowSharePanel
		{
		    get { return _CommandShowSharePanelLocator(this).Value; }
		    set { _CommandShowSharePanelLocator(this).SetValueAndTryNotify(value); }
		}

        static Func<BindableBase, ValueContainer<CommandModel<ReactiveCommand, string>>> _CommandShowSharePanelLocator = RegisterContainerLocator<CommandModel<ReactiveCommand, string>>("CommandShowSharePanel", model => model.Initialize("CommandShowSharePanel", ref model._CommandShowSharePanel, ref _CommandShowSharePanelLocator, _CommandShowSharePanelDefaultValueFactory));
        static Func<BindableBase, CommandModel<ReactiveCommand, string>> _CommandShowSharePanelDefaultValueFactory =
            model =>
            {
                // Labels and router tag for showing the share panel.
                var resource = "ShowSharePanel";
                var commandId = "ShowSharePanel";
                var vm = CastToCurrentType(model);
                var cmd = new ReactiveCommand(true) { ViewModel = model };
                // Even this panel toggle runs as a busy task, so while ExecuteShowSharePanelAsync
                // is running, the other busy-listening commands here, the share buttons included,
                // are disabled.
                cmd.DoExecuteUIBusyTask(vm, e => vm.ExecuteShowSharePanelAsync(e))
                    .DoNotifyDefaultEventRouter(vm, commandId)
                    .Subscribe()
                    .DisposeWith(vm);
                var cmdmdl = cmd.CreateCommandModel(resource);
                // Disabled while busy, like the rest.
                cmdmdl.ListenToIsUIBusy(vm, false);
                return cmdmdl;
            };

        #endregion

        #region CommandShare : 分享按钮点击命令

		/// <summary>
		/// CommandShare 的Model 双向绑定属性. 分享按钮点击命令  Parameter type : string
		/// </summary>
		public MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string> CommandShare
		{
		    // Bindable command model for the general share action.
		    get { return _CommandShareLocator(this).Value; }
		    set { _CommandShareLocator(this).SetValueAndTryNotify(value); }
		}

        static Func<BindableBase, ValueContainer<CommandModel<ReactiveCommand, string>>> _CommandShareLocator = RegisterContainerLocator<CommandModel<ReactiveCommand, string>>("CommandShare", model => model.Initialize("CommandShare", ref model._CommandShare, ref _CommandShareLocator, _CommandShareDefaultValueFactory));
        static Func<BindableBase, CommandModel<ReactiveCommand, string>> _CommandShareDefaultValueFactory =
            model =>
            {
                // "Share" labels the command model and tags its router notification.
                var resource = "Share";
                var commandId = "Share";
                var vm = CastToCurrentType(model);
                var cmd = new ReactiveCommand(true) { ViewModel = model };
                // ExecuteShareAsync runs under the busy flag and then posts "Share"; the
                // subscription is disposed with the view model.
                cmd.DoExecuteUIBusyTask(vm, e => vm.ExecuteShareAsync(e))
                    .DoNotifyDefaultEventRouter(vm, commandId)
                    .Subscribe()
                    .DisposeWith(vm);
                var cmdmdl = cmd.CreateCommandModel(resource);
                cmdmdl.ListenToIsUIBusy(vm, false);
                return cmdmdl;
            };

        #endregion

        #region CommandShareByWeixin : Weixin分享按钮点击命令

		/// <summary>
		/// CommandShareByWeixin 的Model 双向绑定属性. Weixin分享按钮点击命令  Parameter type : string
		/// </summary>
		public MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string> CommandShareByWeixin
		{
		    get { return _CommandShareByWeixinLocator(this).Value; }
		    set { _CommandShareByWeixinLocator(this).SetValueAndTryNotify(value); }
		}

        static Func<BindableBase, ValueContainer<CommandModel<ReactiveCommand, string>>> _CommandShareByWeixinLocator = RegisterContainerLocator<CommandModel<ReactiveCommand, string>>("CommandShareByWeixin", model => model.Initialize("CommandShareByWeixin", ref model._CommandShareByWeixin, ref _CommandShareByWeixinLocator, _CommandShareByWeixinDefaultValueFactory));
        static Func<BindableBase, CommandModel<ReactiveCommand, string>> _CommandShareByWeixinDefaultValueFactory =
            model =>
            {
                // Labels and router tag for sharing through Weixin; the id differs from "Share",
                // so listeners can tell the target apart.
                var resource = "ShareByWeixin";
                var commandId = "ShareByWeixin";
                var vm = CastToCurrentType(model);
                var cmd = new ReactiveCommand(true) { ViewModel = model };
                // Same pipeline, calling ExecuteShareByWeixinAsync and posting "ShareByWeixin".
                cmd.DoExecuteUIBusyTask(vm, e => vm.ExecuteShareByWeixinAsync(e))
                    .DoNotifyDefaultEventRouter(vm, commandId)
                    .Subscribe()
                    .DisposeWith(vm);
                var cmdmdl = cmd.CreateCommandModel(resource);
                cmdmdl.ListenToIsUIBusy(vm, false);
                return cmdmdl;
            };

        #endregion

        #region CommandShareByQQ : 分享按钮点击命令 QQ

		/// <summary>
		/// CommandShareByQQ 的Model 双向绑定属性. 分享按钮点击命令 QQ  Parameter type : string
		/// </summary>
		public MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string> CommandShareByQQ
		{
		    get { return _CommandShareByQQLocator(this).Value; }
		    set { _CommandShareByQQLocator(this).SetValueAndTryNotify(value); }
		}

        static Func<BindableBase, ValueContainer<CommandModel<ReactiveCommand, string>>> _CommandShareByQQLocator = RegisterContainerLocator<CommandModel<ReactiveCommand, string>>("CommandShareByQQ", model => model.Initialize("CommandShareByQQ", ref model._CommandShareByQQ, ref _CommandShareByQQLocator, _CommandShareByQQDefaultValueFactory));
        static Func<BindableBase, CommandModel<ReactiveCommand, string>> _CommandShareByQQDefaultValueFactory =
            model =>
            {
                // Labels and router tag for sharing through QQ.
                var resource = "ShareByQQ";
                var commandId = "ShareByQQ";
                var vm = CastToCurrentType(model);
                var cmd = new ReactiveCommand(true) { ViewModel = model };
                // Same pipeline, calling ExecuteShareByQQAsync and posting "ShareByQQ".
                cmd.DoExecuteUIBusyTask(vm, e => vm.ExecuteShareByQQAsync(e))
                    .DoNotifyDefaultEventRouter(vm, commandId)
                    .Subscribe()
                    .DisposeWith(vm);
                var cmdmdl = cmd.CreateCommandModel(resource);
                cmdmdl.ListenToIsUIBusy(vm, false);
                return cmdmdl;
            };

        #endregion

        #region CommandShareByWeibo : Weibo分享按钮点击命令

		/// <summary>
		/// CommandShareByWeibo 的Model 双向绑定属性. Weibo分享按钮点击命令  Parameter type : string
		/// </summary>
		public MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string> CommandShareByWeibo
		{
		    get { return _CommandShareByWeiboLocator(this).Value; }
		    set { _CommandShareByWeiboLocator(this).SetValueAndTryNotify(value); }
		}

        static Func<BindableBase, ValueContainer<CommandModel<ReactiveCommand, string>>> _CommandShareByWeiboLocator = RegisterContainerLocator<CommandModel<ReactiveCommand, string>>("CommandShareByWeibo", model => model.Initialize("CommandShareByWeibo", ref model._CommandShareByWeibo, ref _CommandShareByWeiboLocator, _CommandShareByWeiboDefaultValueFactory));
        static Func<BindableBase, CommandModel<ReactiveCommand, string>> _CommandShareByWeiboDefaultValueFactory =
            model =>
            {
                // Labels and router tag for sharing through Weibo.
                var resource = "ShareByWeibo";
                var commandId = "ShareByWeibo";
                var vm = CastToCurrentType(model);
                var cmd = new ReactiveCommand(true) { ViewModel = model };
                // Same pipeline, calling ExecuteShareByWeiboAsync and posting "ShareByWeibo".
                cmd.DoExecuteUIBusyTask(vm, e => vm.ExecuteShareByWeiboAsync(e))
                    .DoNotifyDefaultEventRouter(vm, commandId)
                    .Subscribe()
                    .DisposeWith(vm);
                var cmdmdl = cmd.CreateCommandModel(resource);
                // All four share commands and the panel command listen to the same busy flag, so
                // only one of them can be in progress at a time.
                cmdmdl.ListenToIsUIBusy(vm, false);
                return cmdmdl;
            };



        #endregion

        #region ImageItemList : 图片列表

        /// <summary>
        /// ImageItemList 的Model 双向绑定属性. 图片列表
        /// </summary>

        public System.Collections.ObjectModel.ObservableCollection<BrileRen.UAP.Toutiao.Models.ImageItem> ImageItemList
        {
            // ObservableCollection of image items, so additions and removals show up in a bound
            // list without replacing the collection.
            get { return _ImageItemListLocator(this).Value; }
            set { _ImageItemListLocator(this).SetValueAndTryNotify(value); }
        }

        static Func<BindableBase, ValueContainer<ObservableCollection<ImageItem>>> _ImageItemListLocator = RegisterContainerLocator<ObservableCollection<ImageItem>>("ImageItemList", model => model.Initialize("ImageItemList", ref model._ImageItemList, ref _ImageItemListLocator, _ImageItemListDefaultValueFactory));
        /// <summary>
        /// A new empty collection per container: readers never see null, and instances never share
        /// images.
        /// </summary>
        static Func<ObservableCollection<ImageItem>> _ImageItemListDefaultValueFactory = () => new ObservableCollection<ImageItem>();

        #endregion

        #region IsShowImages : 是否显示图片列表

        /// <summary>
        /// IsShowImages 的Model 双向绑定属性. 是否显示图片列表
        /// </summary>

        public bool IsShowImages
        {
            // Starts false; a separate visibility flag, not derived from whether ImageItemList has
            // items.
            get { return _IsShowImagesLocator(this).Value; }
            set { _IsShowImagesLocator(this).SetValueAndTryNotify(value); }
        }

        /// <summary>
        /// Locator for the image-list visibility flag.
        /// </summary>
        static Func<BindableBase, ValueContainer<bool>> _IsShowImagesLocator = RegisterContainerLocator<bool>("IsShowImages", model => model.Initialize("IsShowImages", ref model._IsShowImages, ref _IsShowImagesLocator, _IsShowImagesDefaultValueFactory));
        static Func<bool> _IsShowImagesDefaultValueFactory = () => false;

        #endregion

        #region CommandSaveImage : 保存图片

		/// <summary>
		/// CommandSaveImage 的Model 双向绑定属性. 保存图片  Parameter type : string
		/// </summary>
		public MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string> CommandSaveImage
		{
		    get { return _CommandSaveImageLocator(this).Value; }
		    set { _CommandSaveImageLocator(this).SetValueAndTryNotify(value); }
		}

        static Func<BindableBase, ValueContainer<CommandModel<ReactiveCommand, string>>> _CommandSaveImageLocator = RegisterContainerLocator<CommandModel<ReactiveCommand, string>>("CommandSaveImage", model => model.Initialize("CommandSaveImage", ref model._CommandSaveImage, ref _CommandSaveImageLocator, _CommandSaveImageDefaultValueFactory));
        static Func<BindableBase, CommandModel<ReactiveCommand, string>> _CommandSaveImageDefaultValueFactory =
            model =>
            {
                // Labels and router tag for saving an image.
                var resource = "SaveImage";
                var commandId = "SaveImage";
                var vm = CastToCurrentType(model);
                var cmd = new ReactiveCommand(true) { ViewModel = model };
                // ExecuteSaveImageAsync runs under the busy flag, so every other busy-listening
                // command stays disabled until the save task finishes; "SaveImage" is posted
                // afterwards.
                cmd.DoExecuteUIBusyTask(vm, e => vm.ExecuteSaveImageAsync(e))
                    .DoNotifyDefaultEventRouter(vm, commandId)
                    .Subscribe()
                    .DisposeWith(vm);
                var cmdmdl = cmd.CreateCommandModel(resource);
                cmdmdl.ListenToIsUIBusy(vm, false);
                return cmdmdl;
            };

        #endregion

        #region IsShowComments : 是否显示评论列表

        /// <summary>
        /// IsShowComments 的Model 双向绑定属性. 是否显示评论列表
        /// </summary>

        public bool IsShowComments
        {
            // Starts false; a separate flag from the comment lists themselves, which may still be
            // null when it is read.
            get { return _IsShowCommentsLocator(this).Value; }
            set { _IsShowCommentsLocator(this).SetValueAndTryNotify(value); }
        }

        /// <summary>
        /// Locator for the comments visibility flag.
        /// </summary>
        static Func<BindableBase, ValueContainer<bool>> _IsShowCommentsLocator = RegisterContainerLocator<bool>("IsShowComments", model => model.Initialize("IsShowComments", ref model._IsShowComments, ref _IsShowCommentsLocator, _IsShowCommentsDefaultValueFactory));
        static Func<bool> _IsShowCommentsDefaultValueFactory = () => false;

        #endregion

        #region CommandNavToComments : 显示评论列表

		/// <summary>
		/// CommandNavToComments 的Model 双向绑定属性. 显示评论列表  Parameter type : string
		/// </summary>
		public MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string> CommandNavToComments
		{
		    get { return _CommandNavToCommentsLocator(this).Value; }
		    set { _CommandNavToCommentsLocator(this).SetValueAndTryNotify(value); }
		}

        static Func<BindableBase, ValueContainer<CommandModel<ReactiveCommand, string>>> _CommandNavToCommentsLocator = RegisterContainerLocator<CommandModel<ReactiveCommand, string>>("CommandNavToComments", model => model.Initialize("CommandNavToComments", ref model._CommandNavToComments, ref _CommandNavToCommentsLocator, _CommandNavToCommentsDefaultValueFactory));
        static Func<BindableBase, CommandModel<ReactiveCommand, string>> _CommandNavToCommentsDefaultValueFactory =
            model =>
            {
                // Labels and router tag for moving to the comments.
                var resource = "NavToComments";
                var commandId = "NavToComments";
                var vm = CastToCurrentType(model);
                var cmd = new ReactiveCommand(true) { ViewModel = model };
                // Uses DoExecuteUITask, not DoExecuteUIBusyTask. Running ExecuteNavToCommentsAsync
                // therefore does not set the busy flag and leaves the other commands enabled; this
                // is the only command here built that way.
                cmd.DoExecuteUITask(vm, e => vm.ExecuteNavToCommentsAsync(e))
                    .DoNotifyDefaultEventRouter(vm, commandId)
                    .Subscribe()
                    .DisposeWith(vm);
                var cmdmdl = cmd.CreateCommandModel(resource);
                // It still listens to the busy flag, so it cannot start while another command's
                // busy task is running, even though it never sets the flag itself.
                cmdmdl.ListenToIsUIBusy(vm, false);
                return cmdmdl;
            };

        #endregion

        #region CurrentHotCommentPageIndex : 当前热门评论页指针

        /// <summary>
        /// CurrentHotCommentPageIndex 的Model 双向绑定属性. 当前热门评论页指针
        /// </summary>

        public int CurrentHotCommentPageIndex
        {
            // Starts at 0. It is kept apart from CurrentNewCommentPageIndex, so the hot and new
            // comment lists keep their own page positions.
            get { return _CurrentHotCommentPageIndexLocator(this).Value; }
            set { _CurrentHotCommentPageIndexLocator(this).SetValueAndTryNotify(value); }
        }

        /// <summary>
        /// Locator for the hot comment page index container.
        /// </summary>
        static Func<BindableBase, ValueContainer<int>> _CurrentHotCommentPageIndexLocator = RegisterContainerLocator<int>("CurrentHotCommentPageIndex", model => model.Initialize("CurrentHotCommentPageIndex", ref model._CurrentHotCommentPageIndex, ref _CurrentHotCommentPageIndexLocator, _CurrentHotCommentPageIndexDefaultValueFactory));
        static Func<int> _CurrentHotCommentPageIndexDefaultValueFactory = () => 0;

        #endregion

        #region CurrentNewCommentPageIndex : 当前最新评论页指针

        /// <summary>
        /// CurrentNewCommentPageIndex 的Model 双向绑定属性. 当前最新评论页指针
        /// </summary>

        public int CurrentNewCommentPageIndex
        {
            // Starts at 0 and is tracked independently of the hot comment index.
            get { return _CurrentNewCommentPageIndexLocator(this).Value; }
            set { _CurrentNewCommentPageIndexLocator(this).SetValueAndTryNotify(value); }
        }

        /// <summary>
        /// Locator for the new comment page index container.
        /// </summary>
        static Func<BindableBase, ValueContainer<int>> _CurrentNewCommentPageIndexLocator = RegisterContainerLocator<int>("CurrentNewCommentPageIndex", model => model.Initialize("CurrentNewCommentPageIndex", ref model._CurrentNewCommentPageIndex, ref _CurrentNewCommentPageIndexLocator, _CurrentNewCommentPageIndexDefaultValueFactory));
        static Func<int> _CurrentNewCommentPageIndexDefaultValueFactory = () => 0;

        #endregion

        #region HotCommentItemList : 热门评论列表

        /// <summary>
        /// HotCommentItemList 的Model 双向绑定属性. 热门评论列表
        /// </summary>

        public BrileRen.UAP.Common.Data.IncrementalLoadingCollection<BrileRen.UAP.Toutiao.Models.CommentItem> HotCommentItemList
        {
            // An IncrementalLoadingCollection from BrileRen.UAP.Common.Data. Unlike the other list
            // properties, it defaults to null, so a collection must be assigned before a bound
            // list can load items, and readers must check for null.
            get { return _HotCommentItemListLocator(this).Value; }
            set { _HotCommentItemListLocator(this).SetValueAndTryNotify(value); }
        }

        static Func<BindableBase, ValueContainer<IncrementalLoadingCollection<CommentItem>>> _HotCommentItemListLocator = RegisterContainerLocator<IncrementalLoadingCollection<CommentItem>>("HotCommentItemList", model => model.Initialize("HotCommentItemList", ref model._HotCommentItemList, ref _HotCommentItemListLocator, _HotCommentItemListDefaultValueFactory));
        /// <summary>
        /// null, not an empty collection: there is nothing to load more from until a collection is
        /// assigned.
        /// </summary>
        static Func<IncrementalLoadingCollection<CommentItem>> _HotCommentItemListDefaultValueFactory = () => null;

        #endregion

        #region NewCommentItemList : 最新评论列表

        /// <summary>
        /// NewCommentItemList 的Model 双向绑定属性. 最新评论列表
        /// </summary>

        public BrileRen.UAP.Common.Data.IncrementalLoadingCollection<BrileRen.UAP.Toutiao.Models.CommentItem> NewCommentItemList
        {
            // Same as HotCommentItemList, for the newest comments; the two collections are
            // separate objects, assigned separately.
            get { return _NewCommentItemListLocator(this).Value; }
            set { _NewCommentItemListLocator(this).SetValueAndTryNotify(value); }
        }

        static Func<BindableBase, ValueContainer<IncrementalLoadingCollection<CommentItem>>> _NewCommentItemListLocator = RegisterContainerLocator<IncrementalLoadingCollection<CommentItem>>("NewCommentItemList", model => model.Initialize("NewCommentItemList", ref model._NewCommentItemList, ref _NewCommentItemListLocator, _NewCommentItemListDefaultValueFactory));
        /// <summary>
        /// null until assigned, as with the hot comments.
        /// </summary>
        static Func<IncrementalLoadingCollection<CommentItem>> _NewCommentItemListDefaultValueFactory = () => null;

        #endregion

        #region CommandAddComment : 添加评论命令

		/// <summary>
		/// CommandAddComment 的Model 双向绑定属性. 添加评论命令  Parameter type : string
		/// </summary>
		public MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string> CommandAddComment
		{
		    get { return _CommandAddCommentLocator(this).Value; }
		    set { _CommandAddCommentLocator(this).SetValueAndTryNotify(value); }
		}

        static Func<BindableBase, ValueContainer<CommandModel<ReactiveCommand, string>>> _CommandAddCommentLocator = RegisterContainerLocator<CommandModel<ReactiveCommand, string>>("CommandAddComment", model => model.Initialize("CommandAddComment", ref model._CommandAddComment, ref _CommandAddCommentLocator, _CommandAddCommentDefaultValueFactory));
        static Func<BindableBase, CommandModel<ReactiveCommand, string>> _CommandAddCommentDefaultValueFactory =
            model =>
            {
                // Labels and router tag for adding a comment.
                var resource = "AddComment";
                var commandId = "AddComment";
                var vm = CastToCurrentType(model);
                var cmd = new ReactiveCommand(true) { ViewModel = model };
                // ExecuteAddCommentAsync runs under the busy flag, so the comment action cannot
                // start again until the current run finishes; "AddComment" is posted afterwards.
                cmd.DoExecuteUIBusyTask(vm, e => vm.ExecuteAddCommentAsync(e))
                    .DoNotifyDefaultEventRouter(vm, commandId)
                    .Subscribe()
                    .DisposeWith(vm);
                var cmdmdl = cmd.CreateCommandModel(resource);
                cmdmdl.ListenToIsUIBusy(vm, false);
                return cmdmdl;
            };

        #endregion

        #region CommandNavBySystemWebBrowser : 使用系统默认浏览器打开网页

		/// <summary>
		/// CommandNavBySystemWebBrowser 的Model 双向绑定属性. 使用系统默认浏览器打开网页  Parameter type : string
		/// </summary>
		public MVVMSidekick.ViewModels.CommandModel<MVVMSidekick.Reactive.ReactiveCommand, string> CommandNavBySystemWebBrowser
		{
		    get { return _CommandNavBySystemWebBrowserLocator(this).Value; }
		    set { _CommandNavBySystemWebBrowserLocator(this).SetValueAndTryNotify(value); }
		}

        static Func<BindableBase, ValueContainer<CommandModel<ReactiveCommand, string>>> _CommandNavBySystemWebBrowserLocator = RegisterContainerLocator<CommandModel<ReactiveCommand, string>>("CommandNavBySystemWebBrowser", model => model.Initialize("CommandNavBySystemWebBrowser", ref model._CommandNavBySystemWebBrowser, ref _CommandNavBySystemWebBrowserLocator, _CommandNavBySystemWebBrowserDefaultValueFactory));
        static Func<BindableBase, CommandModel<ReactiveCommand, string>> _CommandNavBySystemWebBrowserDefaultValueFactory =
            model =>
            {
                // Labels and router tag for opening the page in the system browser.
                var resource = "NavBySystemWebBrowser";
                var commandId = "NavBySystemWebBrowser";
                var vm = CastToCurrentType(model);
                var cmd = new ReactiveCommand(true) { ViewModel = model };
                // ExecuteNavBySystemWebBrowserAsync runs as a busy task, so the other
                // busy-listening commands stay disabled while it runs; "NavBySystemWebBrowser" is
                // posted on the router afterwards.
                cmd.DoExecuteUIBusyTask(vm, e => vm.ExecuteNavBySystemWebBrowserAsync(e))
                    .DoNotifyDefaultEventRouter(vm, commandId)
                    .Subscribe()
                    .DisposeWith(vm);
                var cmdmdl = cmd.CreateCommandModel(resource);
                // Disabled while the view model is busy, like every command in this declaration.
                cmdmdl.ListenToIsUIBusy(vm, false);
                return cmdmdl;
            };


        #endregion
    }
}

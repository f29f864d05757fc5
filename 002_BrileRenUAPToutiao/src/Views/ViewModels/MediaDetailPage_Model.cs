/*
 * View model for a media detail page, holding two bindable properties: the page theme and the
 * address of the media's mobile page. Both properties use the same MVVMSidekick pattern. A static
 * locator, registered under the property name, returns the property's value container, which
 * Initialize sets up with that property's default value factory.
 */
using System;
using Windows.UI.Xaml;

using MVVMSidekick.ViewModels;
using MVVMSidekick.Views;
using MVVMSidekick.Commands;
using MVVMSidekick.EventRouting;
using BrileRen.UAP.Common;
using BrileRen.UAP.Common.Utilities;
using System.Runtime.Serialization;
using BrileRen.UAP.Toutiao.Models;


namespace BrileRen.UAP.Toutiao.Views.ViewModels
{
    ///<summary>
    ///媒体详情页
    ///</summary>
    [DataContract]
    public class MediaDetailPage_Model: ViewModelBase<MediaDetailPage_Model>
    {
		public MediaDetailPage_Model() : base() { }
		public MediaDetailPage_Model(string mediaId) : base() 
		{
			CurrentMediaDetailUrl = String.Format("http://m.toutiao.com/m{0}/", mediaId);
		}
		/// <summary>
		/// 当前主题
		/// </summary>
		public ElementTheme CurrentTheme
		{
			get { return _CurrentThemeLocator(this).Value; }
			set { _CurrentThemeLocator(this).SetValueAndTryNotify(value); }
		}
		protected Property<ElementTheme> _CurrentTheme = new Property<ElementTheme> { LocatorFunc = _CurrentThemeLocator };
		static Func<BindableBase, ValueContainer<ElementTheme>> _CurrentThemeLocator = RegisterContainerLocator<ElementTheme>("CurrentTheme", model => model.Initialize("CurrentTheme", ref model._CurrentTheme, ref _CurrentThemeLocator, _CurrentThemeDefaultValueFactory));
		/// <summary>
		/// The default theme is read from the shared CommonAppSettings singleton when the container
		/// is initialized.
		/// </summary>
		static Func<ElementTheme> _CurrentThemeDefaultValueFactory = () => SingletonProvider<CommonAppSettings>.Instance.CurrentTheme;

		/// <summary>
		/// 当前媒体详细页地址
		/// </summary>
		public string CurrentMediaDetailUrl
		{
			get { return _CurrentMediaDetailUrlLocator(this).Value; }
			set { _CurrentMediaDetailUrlLocator(this).SetValueAndTryNotify(value); }
		}
		protected Property<string> _CurrentMediaDetailUrl = new Property<string> { LocatorFunc = _CurrentMediaDetailUrlLocator };
		static Func<BindableBase, ValueContainer<string>> _CurrentMediaDetailUrlLocator = RegisterContainerLocator<string>("CurrentMediaDetailUrl", model => model.Initialize("CurrentMediaDetailUrl", ref model._CurrentMediaDetailUrl, ref _CurrentMediaDetailUrlLocator, _CurrentMediaDetailUrlDefaultValueFactory));
		/// <summary>
		/// Because the default is null, the parameterless constructor leaves the address unset
		/// until it is assigned.
		/// </summary>
		static Func<string> _CurrentMediaDetailUrlDefaultValueFactory = () => null;
    }
}

/*
 * Bindable label and icon for an app bar button, written in MVVMSidekick's property pattern. Each
 * public property reads and writes through a static locator that finds its value container on the
 * instance, and a set tries to notify bindings.
 */
using System;
using MVVMSidekick.ViewModels;
using Windows.UI.Xaml.Controls;

namespace BrileRen.UAP.Toutiao.Models
{
    /// <summary>
    /// 应用栏按钮的文字与图标
    /// </summary>
    public class AppBarItem : BindableBase<AppBarItem>
    {
        public string Label
        {
            get { return _LabelLocator(this).Value; }
            set { _LabelLocator(this).SetValueAndTryNotify(value); }
        }
        protected Property<string> _Label = new Property<string> { LocatorFunc = _LabelLocator };
        /// <summary>
        /// The container is created on first access through Initialize, starting from the default
        /// factory's null.
        /// </summary>
        static Func<BindableBase, ValueContainer<string>> _LabelLocator = RegisterContainerLocator<string>("Label", model => model.Initialize("Label", ref model._Label, ref _LabelLocator, _LabelDefaultValueFactory));
        static Func<string> _LabelDefaultValueFactory = () => null;

        public IconElement Icon
        {
            get { return _IconLocator(this).Value; }
            set { _IconLocator(this).SetValueAndTryNotify(value); }
        }
        protected Property<IconElement> _Icon = new Property<IconElement> { LocatorFunc = _IconLocator };
        /// <summary>
        /// Icon follows the same pattern as Label.
        /// </summary>
        static Func<BindableBase, ValueContainer<IconElement>> _IconLocator = RegisterContainerLocator<IconElement>("Icon", model => model.Initialize("Icon", ref model._Icon, ref _IconLocator, _IconDefaultValueFactory));
        static Func<IconElement> _IconDefaultValueFactory = () => null;
    }
}

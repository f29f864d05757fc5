/*
 * Describes one entry of a list as bindable properties: a title, a description, a tag brush and an
 * action to run when the entry is clicked. Each accessor resolves its container by name through a
 * static locator, using the same pattern as the other models. Only TagColor gets a non-null
 * default, taken from ThemeHelper. ClickAction receives a StageManager, so the handler works with
 * whatever stage the caller passes in.
 */
using BrileRen.UAP.Common;
using MVVMSidekick.ViewModels;
using MVVMSidekick.Views;
using System;
using BrileRen.UAP.Toutiao.Utilities;
using Windows.UI.Xaml.Media;

namespace BrileRen.UAP.Toutiao.Models
{
    public class CommonListItem : BindableBase<CommonListItem>
    {
        #region 标题相关属性

        public string Title
        {
            get { return _TitleLocator(this).Value; }
            set { _TitleLocator(this).SetValueAndTryNotify(value); }
        }


        #region Property
        /// <summary>
        /// The static locator is initialized before this instance field initializer runs, so
        /// LocatorFunc never starts out null.
        /// </summary>
        protected Property<string> _Title = new Property<string> { LocatorFunc = _TitleLocator };
        static Func<BindableBase, ValueContainer<string>> _TitleLocator = RegisterContainerLocator<string>("Title",
            model => model.Initialize("Title", ref model._Title, ref _TitleLocator, _TitleDefaultValueFactory));
        static Func<string> _TitleDefaultValueFactory =
            () => default(string);
        #endregion

        #endregion

        #region 描述相关属性

        public string Description
        {
            get { return _DescriptionLocator(this).Value; }
            set { _DescriptionLocator(this).SetValueAndTryNotify(value); }
        }


        #region Property
        protected Property<string> _Description = new Property<string> { LocatorFunc = _DescriptionLocator };
        static Func<BindableBase, ValueContainer<string>> _DescriptionLocator = RegisterContainerLocator<string>("Description",
            model => model.Initialize("Description", ref model._Description, ref _DescriptionLocator, _DescriptionDefaultValueFactory));
        static Func<string> _DescriptionDefaultValueFactory =
            () => default(string);
        #endregion

        #endregion

        #region TagColor 相关属性

        public SolidColorBrush TagColor
        {
            get { return _TagColorLocator(this).Value; }
            set { _TagColorLocator(this).SetValueAndTryNotify(value); }
        }


        #region Property
        protected Property<SolidColorBrush> _TagColor = new Property<SolidColorBrush> { LocatorFunc = _TagColorLocator };
        static Func<BindableBase, ValueContainer<SolidColorBrush>> _TagColorLocator = RegisterContainerLocator<SolidColorBrush>("TagColor",
            model => model.Initialize("TagColor", ref model._TagColor, ref _TagColorLocator, _TagColorDefaultValueFactory));
        /// <summary>
        /// The default comes from GetRandomBrush on SingletonProvider&lt;ThemeHelper&gt;.Instance
        /// rather than a constant. Producing it therefore depends on that helper, and an item whose
        /// TagColor is never set is not tied to one fixed colour by this code.
        /// </summary>
        static Func<SolidColorBrush> _TagColorDefaultValueFactory =
            () => SingletonProvider<ThemeHelper>.Instance.GetRandomBrush();
        #endregion

        #endregion

        #region 点击动作相关相关属性

        /// <summary>
        /// Defaults to null through default(Action&lt;StageManager&gt;). A click handler must check
        /// for null before invoking it, or the call throws NullReferenceException.
        /// </summary>
        public Action<StageManager> ClickAction
        {
            get { return _ClickActionLocator(this).Value; }
            set { _ClickActionLocator(this).SetValueAndTryNotify(value); }
        }


        #region Property
        protected Property<Action<StageManager>> _ClickAction = new Property<Action<StageManager>> { LocatorFunc = _ClickActionLocator };
        static Func<BindableBase, ValueContainer<Action<StageManager>>> _ClickActionLocator = RegisterContainerLocator<Action<StageManager>>("ClickAction",
            model => model.Initialize("ClickAction", ref model._ClickAction, ref _ClickActionLocator, _ClickActionDefaultValueFactory));
        /// <summary>
        /// This factory yields null, and callers must handle that case. TagColor's factory, by
        /// contrast, builds a fresh value.
        /// </summary>
        static Func<Action<StageManager>> _ClickActionDefaultValueFactory =
            () => default(Action<StageManager>);
        #endregion

        #endregion
    }
}

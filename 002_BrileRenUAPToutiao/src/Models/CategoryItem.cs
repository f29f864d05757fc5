/*
 * Defines a bindable category model whose four properties are each backed by an MVVMSidekick value
 * container rather than a plain field. Each property follows the same pattern: a static locator,
 * registered under the property name, finds or creates the container on a given instance. The
 * protected Property field points back to that locator, and a static factory supplies the starting
 * value. Getters read the container's Value, and setters go through SetValueAndTryNotify so bound
 * views can learn of the change. Category, Name and Type start as null, while TagColor starts with
 * a brush from the theme helper and is left out of data-contract serialization.
 */
using System;
using System.Runtime.Serialization;

using MVVMSidekick.Views;
using MVVMSidekick.ViewModels;
using MVVMSidekick.Reactive;
using MVVMSidekick.Commands;
using MVVMSidekick.EventRouting;
using MVVMSidekick.Services;
using Windows.UI;
using Windows.UI.Xaml.Media;

namespace BrileRen.UAP.Toutiao.Models
{
    public class CategoryItem
        : BindableBase<CategoryItem>
    {

        /// <summary>
        /// 分类名称
        /// </summary>
        public string Category
        {
            // Reading goes through the locator, so the container is resolved for this instance on
            // demand instead of being held directly in _Category.
            get { return _CategoryLocator(this).Value; }
            set { _CategoryLocator(this).SetValueAndTryNotify(value); }
        }
        #region public string Category Property

        protected Property<string> _Category = new Property<string>()
        { LocatorFunc = _CategoryLocator };

        /// <summary>
        /// The lambda reads _CategoryDefaultValueFactory only when it runs, not when this static is
        /// initialized. So the factory declared on the next line is already set by then, even
        /// though it comes later in source order.
        /// </summary>
        static Func<BindableBase, ValueContainer<string>> _CategoryLocator = RegisterContainerLocator<string>("Category", model => model.Initialize("Category", ref model._Category, ref _CategoryLocator, _CategoryDefaultValueFactory));
        static Func<string> _CategoryDefaultValueFactory =
            () => default(string);
        #endregion

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return _NameLocator(this).Value; }
            set { _NameLocator(this).SetValueAndTryNotify(value); }
        }
        #region public string Name Property

        protected Property<string> _Name = new Property<string>()
        { LocatorFunc = _NameLocator };

        /// <summary>
        /// Same locator pattern as Category; the string passed to RegisterContainerLocator and
        /// Initialize must stay equal to the property name for notifications to match.
        /// </summary>
        static Func<BindableBase, ValueContainer<string>> _NameLocator = RegisterContainerLocator<string>("Name", model => model.Initialize("Name", ref model._Name, ref _NameLocator, _NameDefaultValueFactory));
        static Func<string> _NameDefaultValueFactory =
            () => default(string);
        #endregion



        /// <summary>
        /// 类型（对应还是接口返回的类型）
        /// </summary>
        public string Type
        {
            get { return _TypeLocator(this).Value; }
            set { _TypeLocator(this).SetValueAndTryNotify(value); }
        }
        #region public string Type Property

        protected Property<string> _Type = new Property<string>()
        { LocatorFunc = _TypeLocator };

        static Func<BindableBase, ValueContainer<string>> _TypeLocator = RegisterContainerLocator<string>("Type", model => model.Initialize("Type", ref model._Type, ref _TypeLocator, _TypeDefaultValueFactory));
        static Func<string> _TypeDefaultValueFactory =
            () => default(string);
        #endregion

        /// <summary>
        /// 标签颜色（选中后供其它页面标签显示颜色）
        /// </summary>
        [IgnoreDataMember]
        public SolidColorBrush TagColor
        {
            // IgnoreDataMember keeps this brush out of serialized data, so only the text
            // properties travel with a saved category.
            get { return _TagColorLocator(this).Value; }
            set { _TagColorLocator(this).SetValueAndTryNotify(value); }
        }
        #region public SolidColorBrush TagColor Property

        protected Property<SolidColorBrush> _TagColor = new Property<SolidColorBrush>()
        { LocatorFunc = _TagColorLocator };

        /// <summary>
        /// Because this default calls GetRandomBrush on the theme helper singleton, separate
        /// CategoryItem instances can end up with different tag colors unless one is assigned.
        /// </summary>
        static Func<BindableBase, ValueContainer<SolidColorBrush>> _TagColorLocator = RegisterContainerLocator<SolidColorBrush>("TagColor", model => model.Initialize("TagColor", ref model._TagColor, ref _TagColorLocator, _TagColorDefaultValueFactory));
        static Func<SolidColorBrush> _TagColorDefaultValueFactory =
            () => BrileRen.UAP.Common.SingletonProvider<Utilities.ThemeHelper>.Instance.GetRandomBrush();
        #endregion
        /// <summary>
        /// Initializes new instance of  <see cref="CategoryItem"/> class. 
        /// </summary>
        public CategoryItem()
            : base()
        {
        }
    }
}

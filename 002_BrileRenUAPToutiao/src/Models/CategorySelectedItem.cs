/*
 * Holds a selection state that pairs the current CategoryItem with an edit-mode flag. Both values
 * live in MVVMSidekick containers reached through static locators, the same pattern CategoryItem
 * uses. Setting either value goes through SetValueAndTryNotify, so bound views can follow the
 * change.
 */
using System;

using MVVMSidekick.Views;
using MVVMSidekick.ViewModels;
using MVVMSidekick.Reactive;
using MVVMSidekick.Commands;
using MVVMSidekick.EventRouting;
using MVVMSidekick.Services;

namespace BrileRen.UAP.Toutiao.Models
{
    public class CategorySelectedItem : BindableBase<CategorySelectedItem>
    {

        /// <summary>
        /// 当前分类项目
        /// </summary>
        public CategoryItem CurrentCategoryItem
        {
            get { return _CurrentCategoryItemLocator(this).Value; }
            set { _CurrentCategoryItemLocator(this).SetValueAndTryNotify(value); }
        }
        #region public ValueContainer<CategoryItem> CurrentCategoryItemLocator Property

        protected Property<CategoryItem> _CurrentCategoryItem = new Property<CategoryItem>()
        { LocatorFunc = _CurrentCategoryItemLocator };

        /// <summary>
        /// The default factory returns null, so until a caller assigns an item, CurrentCategoryItem
        /// is null and consumers must allow for having no selection.
        /// </summary>
        static Func<BindableBase, ValueContainer<CategoryItem>> _CurrentCategoryItemLocator = RegisterContainerLocator<CategoryItem>("CurrentCategoryItem", model => model.Initialize("CurrentCategoryItem", ref model._CurrentCategoryItem, ref _CurrentCategoryItemLocator, _CurrentCategoryItemDefaultValueFactory));
        static Func<CategoryItem> _CurrentCategoryItemDefaultValueFactory =
            () => null as CategoryItem;
        #endregion

        /// <summary>
        /// 是否处于编辑模式
        /// </summary>
        public bool IsEditMode
        {
            get { return _IsEditModeLocator(this).Value; }
            set { _IsEditModeLocator(this).SetValueAndTryNotify(value); }
        }
        #region public ValueContainer<bool> IsEditModeLocator Property

        protected Property<bool> _IsEditMode = new Property<bool>()
        { LocatorFunc = _IsEditModeLocator };

        /// <summary>
        /// Edit mode starts off for every new instance, because the default factory below always
        /// returns false.
        /// </summary>
        static Func<BindableBase, ValueContainer<bool>> _IsEditModeLocator = RegisterContainerLocator<bool>("IsEditMode", model => model.Initialize("IsEditMode", ref model._IsEditMode, ref _IsEditModeLocator, _IsEditModeDefaultValueFactory));
        static Func<bool> _IsEditModeDefaultValueFactory =
            () => false;
        #endregion
    }
}

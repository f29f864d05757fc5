/*
 * Main-page view model holding bindable state for the theme, city, category collections, edit and
 * reorder flags, and a set of command objects, each kept in a Property wrapper that is reached
 * through a locator function. The constructor seeds the category collections and flags and
 * subscribes to the pivot index, so every tab change calls UpdateDataAsync. SetEditCategoryStatus
 * and SetReorderCategoryStatus switch modes on the selected-category list, and leaving reorder
 * mode copies the displayed order back into UserCategoryItemList and raises HasChanged. Command
 * properties read through their locator and notify bindings when set.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using System.Reactive;
using System.Runtime.Serialization;
using BrileRen.UAP.Toutiao.Models;
using BrileRen.UAP.Toutiao.Models.Dto;
using MVVMSidekick.Commands;
using MVVMSidekick.ViewModels;
using MVVMSidekick.Reactive;
using MVVMSidekick.Views;
using MVVMSidekick.Services;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Coding4Fun.Toolkit.Controls;
using System.Resources;
using MVVMSidekick;
using System.Linq;
using System.Diagnostics.CodeAnalysis;

namespace BrileRen.UAP.Toutiao.ViewModels
{
    [DataContract]
    public partial class MainPage_Model
        : ViewModelBase<MainPage_Model>
    {
        /// <summary>
        /// Each Property field pairs a stored value with a LocatorFunc; the public accessors go
        /// through the locator, for example CommandSelectCategory reads
        /// _CommandSelectCategoryLocator(this).Value, so bindings see SetValueAndTryNotify changes.
        /// </summary>
        protected Property<ElementTheme> _CurrentTheme = new Property<ElementTheme> { LocatorFunc = _CurrentThemeLocator };

        protected Property<String> _UserCity = new Property<String> { LocatorFunc = _UserCityLocator };

        protected Property<ObservableCollection<UserCategoryItem>> _UserCategoryItemList = new Property<ObservableCollection<UserCategoryItem>> { LocatorFunc = _UserCategoryItemListLocator };

        protected Property<ObservableCollection<CategoryItem>> _AllCategoryItemList = new Property<ObservableCollection<CategoryItem>> { LocatorFunc = _AllCategoryItemListLocator };

        protected Property<ObservableCollection<CategorySelectedItem>> _SelectedCategoryItemList = new Property<ObservableCollection<CategorySelectedItem>> { LocatorFunc = _SelectedCategoryItemListLocator };

        protected Property<ObservableCollection<CategoryItem>> _NoSelectedCategoryItemList = new Property<ObservableCollection<CategoryItem>> { LocatorFunc = _NoSelectedCategoryItemListLocator };

        protected Property<Boolean> _IsShowSelectCategory = new Property<Boolean> { LocatorFunc = _IsShowSelectCategoryLocator };

        protected Property<Boolean> _IsEnabledEditCategory = new Property<Boolean> { LocatorFunc = _IsEnabledEditCategoryLocator };

        protected Property<Boolean> _IsEnabledReorderCategory = new Property<Boolean> { LocatorFunc = _IsEnabledReorderCategoryLocator };

        protected Property<ListViewReorderMode> _CurrentCategoryListReorderMode = new Property<ListViewReorderMode> { LocatorFunc = _CurrentCategoryListReorderModeLocator };

        public MainPage_Model()
        {
            // These collections start empty, so later code can enumerate or index them without
            // null checks; UserCategoryItemList is not created here and must be assigned before
            // reorder mode is turned off, since that path indexes it.
            SelectedCategoryItemList = new ObservableCollection<CategorySelectedItem>();
            NoSelectedCategoryItemList = new ObservableCollection<CategoryItem>();
            AllCategoryItemList = new ObservableCollection<CategoryItem>();
            IsShowSelectCategory = false;
            IsEnabledEditCategory = false;
            // HasChanged starts false and is raised in this code only when ending reorder mode
            // finds a difference in order.
            HasChanged = false;
            // Each tab change starts a refresh for the newly selected category.
            _PivotSelectedIndexLocator(this).ValueChanged += (s, e) => UpdateDataAsync();
        }

        /// <summary>
        /// A plain auto-property: setting it raises no change notification, unlike the
        /// Property-backed members.
        /// </summary>
        public bool IsLoaded { set; get; }

        protected Property<Boolean> _HasChanged = new Property<Boolean> { LocatorFunc = _HasChangedLocator };

        protected Property<CommandModel<ReactiveCommand, String>> _CommandSelectCategory = new Property<CommandModel<ReactiveCommand, String>> { LocatorFunc = _CommandSelectCategoryLocator };
        public CommandModel<ReactiveCommand, String> CommandSelectCategory
        {
            get { return _CommandSelectCategoryLocator(this).Value; }
            set { _CommandSelectCategoryLocator(this).SetValueAndTryNotify(value); }
        }

        /// <summary>
        /// Sets the flag, then updates IsEditMode only on selected items whose
        /// CurrentCategoryItem.Category is not null or empty; items with an empty Category keep
        /// their current mode, and the loop walks a snapshot taken by ToList.
        /// </summary>
        public void SetEditCategoryStatus(Boolean isEdit)
        {
            IsEnabledEditCategory = isEdit;
            foreach (var item in SelectedCategoryItemList.Where(x => !String.IsNullOrEmpty(x.CurrentCategoryItem.Category)).ToList())
            {
                item.IsEditMode = isEdit;
            }
        }


        /// <summary>
        /// Turning reorder off writes the user's new order back: for each position it finds the
        /// user item with the same Name and moves it there.
        /// </summary>
        public void SetReorderCategoryStatus(Boolean isReorder)
        {
            IsEnabledReorderCategory = isReorder;
            if (isReorder)
            {
                CurrentCategoryListReorderMode = ListViewReorderMode.Enabled;
            }
            else
            {
                CurrentCategoryListReorderMode = ListViewReorderMode.Disabled;
                // Example: user list A,B,C and displayed list B,A,C; at i=0, B differs from A, B
                // is found at index 1 and Move(1,0) gives B,A,C; at i=1 and i=2 the names match.
                // UserCategoryItemList needs at least as many items as SelectedCategoryItemList,
                // or the index at i fails.
                for (int i = 0; i < SelectedCategoryItemList.Count; i++)
                {
                    if (SelectedCategoryItemList[i].CurrentCategoryItem.Name != UserCategoryItemList[i].CurrentCategoryItem.Name)
                    {
                        // Matching is by Name, so with duplicate names FirstOrDefault picks the
                        // first one.
                        var oldItem = UserCategoryItemList.FirstOrDefault(x => x.CurrentCategoryItem.Name == SelectedCategoryItemList[i].CurrentCategoryItem.Name);
                        if (oldItem != null)
                        {
                            var index = UserCategoryItemList.IndexOf(oldItem);
                            UserCategoryItemList.Move(index, i);
                        }
                        // Set even when no user item matched the name and nothing was moved.
                        HasChanged = true;
                    }
                }
            }
        }


        protected Property<CommandModel<ReactiveCommand, String>> _CommandEditCategory = new Property<CommandModel<ReactiveCommand, String>> { LocatorFunc = _CommandEditCategoryLocator };
        public CommandModel<ReactiveCommand, String> CommandEditCategory
        {
            get { return _CommandEditCategoryLocator(this).Value; }
            set { _CommandEditCategoryLocator(this).SetValueAndTryNotify(value); }
        }

        protected Property<CommandModel<ReactiveCommand, String>> _CommandReorderCategory = new Property<CommandModel<ReactiveCommand, String>> { LocatorFunc = _CommandReorderCategoryLocator };
        public CommandModel<ReactiveCommand, String> CommandReorderCategory
        {
            get { return _CommandReorderCategoryLocator(this).Value; }
            set { _CommandReorderCategoryLocator(this).SetValueAndTryNotify(value); }
        }

        /// <summary>
        /// Backs the index watched in the constructor; changing it triggers UpdateDataAsync.
        /// </summary>
        protected Property<Int32> _PivotSelectedIndex = new Property<Int32> { LocatorFunc = _PivotSelectedIndexLocator };

        protected Property<CommandModel<ReactiveCommand, String>> _CommandNavToSettings = new Property<CommandModel<ReactiveCommand, String>> { LocatorFunc = _CommandNavToSettingsLocator };
        public CommandModel<ReactiveCommand, String> CommandNavToSettings
        {
            get { return _CommandNavToSettingsLocator(this).Value; }
            set { _CommandNavToSettingsLocator(this).SetValueAndTryNotify(value); }
        }

        /// <summary>
        /// Unlike the other commands, this one takes an AppBarItem parameter instead of a string.
        /// </summary>
        protected Property<CommandModel<ReactiveCommand, AppBarItem>> _CommandSetCustomTheme = new Property<CommandModel<ReactiveCommand, AppBarItem>> { LocatorFunc = _CommandSetCustomThemeLocator };
        public CommandModel<ReactiveCommand, AppBarItem> CommandSetCustomTheme
        {
            get { return _CommandSetCustomThemeLocator(this).Value; }
            set { _CommandSetCustomThemeLocator(this).SetValueAndTryNotify(value); }
        }

        protected Property<CommandModel<ReactiveCommand, String>> _CommandNavToAbout = new Property<CommandModel<ReactiveCommand, String>> { LocatorFunc = _CommandNavToAboutLocator };

        protected Property<CommandModel<ReactiveCommand, String>> _CommandReview = new Property<CommandModel<ReactiveCommand, String>> { LocatorFunc = _CommandReviewLocator };

        protected Property<CommandModel<ReactiveCommand, String>> _CommandRefresh = new Property<CommandModel<ReactiveCommand, String>> { LocatorFunc = _CommandRefreshLocator };

        protected Property<CommandModel<ReactiveCommand, String>> _CommandNavToUserProfile = new Property<CommandModel<ReactiveCommand, String>> { LocatorFunc = _CommandNavToUserProfileLocator };

        protected Property<CommandModel<ReactiveCommand, String>> _CommandNavToSearch = new Property<CommandModel<ReactiveCommand, String>> { LocatorFunc = _CommandNavToSearchLocator };
    }
}

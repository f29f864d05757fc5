/*
 * Holds one user's per-category state as a bindable model: the chosen CategoryItem, two time
 * strings, a scroll position and an incrementally loading list of article DTOs. Every property
 * follows the same pattern: a protected Property<T> field points at a static locator, and both
 * getter and setter call that locator with the current instance to reach the value container. Each
 * static locator is registered under the property's name and builds its container through
 * Initialize using a default value factory. ScrollToIndex and ArticleItemList are marked to be
 * left out of data-contract serialization.
 */
using System;
using System.Runtime.Serialization;
using BrileRen.UAP.Common.Data;
using BrileRen.UAP.Toutiao.Models.Dto;
using MVVMSidekick.Views;
using MVVMSidekick.ViewModels;
using MVVMSidekick.Commands;
using MVVMSidekick.Reactive;

namespace BrileRen.UAP.Toutiao.Models
{
	public class UserCategoryItem : BindableBase<UserCategoryItem>
	{
		
		#region Models 属性


		/// <summary>
		/// The instance initializer can read _CurrentCategoryItemLocator here because static field
		/// initializers finish before any instance field initializer runs.
		/// </summary>
		protected Property<CategoryItem> _CurrentCategoryItem = new Property<CategoryItem> { LocatorFunc = _CurrentCategoryItemLocator };
		/// <summary>
        /// Setups the accessor for CurrentCategoryItem property.
        /// </summary>
		public CategoryItem CurrentCategoryItem
		{
			get
			{
				return _CurrentCategoryItemLocator(this).Value;
			}
			set
			{
				_CurrentCategoryItemLocator(this).SetValueAndTryNotify(value);
			}
		}
		/// <summary>
		/// Initialize receives both the instance field and this static field by ref, so it can
		/// reassign either one. The lambda reads the default factory only when it is invoked, so
		/// declaring that factory on the next line does no harm.
		/// </summary>
		static Func<BindableBase, ValueContainer<CategoryItem>> _CurrentCategoryItemLocator = RegisterContainerLocator<CategoryItem>("CurrentCategoryItem", model => model.Initialize("CurrentCategoryItem", ref model._CurrentCategoryItem, ref _CurrentCategoryItemLocator, _CurrentCategoryItemDefaultValueFactory));
		/// <summary>
		/// Yields null if CategoryItem is a class, or its all-default value if it is a struct, so
		/// an unset CurrentCategoryItem reads as that.
		/// </summary>
		static Func<CategoryItem> _CurrentCategoryItemDefaultValueFactory = () => default(CategoryItem);
		
		protected Property<string> _MaxBehotTime = new Property<string> { LocatorFunc = _MaxBehotTimeLocator };
		/// <summary>
        /// Setups the accessor for MaxBehotTime property.
        /// </summary>
		public string MaxBehotTime
		{
			get
			{
				return _MaxBehotTimeLocator(this).Value;
			}
			set
			{
				_MaxBehotTimeLocator(this).SetValueAndTryNotify(value);
			}
		}
		/// <summary>
		/// The name literal "MaxBehotTime" is written by hand twice here, once for
		/// RegisterContainerLocator and once for Initialize, and it repeats the property name.
		/// </summary>
		static Func<BindableBase, ValueContainer<string>> _MaxBehotTimeLocator = RegisterContainerLocator<string>("MaxBehotTime", model => model.Initialize("MaxBehotTime", ref model._MaxBehotTime, ref _MaxBehotTimeLocator, _MaxBehotTimeDefaultValueFactory));
		static Func<string> _MaxBehotTimeDefaultValueFactory = () => default(string);
		
		/// <summary>
		/// Kept as a string like MaxBehotTime, so this class applies no numeric ordering or
		/// comparison between the two values.
		/// </summary>
		protected Property<string> _MinBehotTime = new Property<string> { LocatorFunc = _MinBehotTimeLocator };
		/// <summary>
        /// Setups the accessor for MinBehotTime property.
        /// </summary>
		public string MinBehotTime
		{
			get
			{
				return _MinBehotTimeLocator(this).Value;
			}
			set
			{
				_MinBehotTimeLocator(this).SetValueAndTryNotify(value);
			}
		}
		static Func<BindableBase, ValueContainer<string>> _MinBehotTimeLocator = RegisterContainerLocator<string>("MinBehotTime", model => model.Initialize("MinBehotTime", ref model._MinBehotTime, ref _MinBehotTimeLocator, _MinBehotTimeDefaultValueFactory));
		static Func<string> _MinBehotTimeDefaultValueFactory = () => default(string);
		
		/// <summary>
		/// The attribute on this property keeps its value out of data-contract serialization, and
		/// its default factory starts it at 0.
		/// </summary>
		protected Property<int> _ScrollToIndex = new Property<int> { LocatorFunc = _ScrollToIndexLocator };
		/// <summary>
        /// Setups the accessor for ScrollToIndex property.
        /// </summary>
		[IgnoreDataMember]
		public int ScrollToIndex
		{
			get
			{
				return _ScrollToIndexLocator(this).Value;
			}
			set
			{
				_ScrollToIndexLocator(this).SetValueAndTryNotify(value);
			}
		}
		static Func<BindableBase, ValueContainer<int>> _ScrollToIndexLocator = RegisterContainerLocator<int>("ScrollToIndex", model => model.Initialize("ScrollToIndex", ref model._ScrollToIndex, ref _ScrollToIndexLocator, _ScrollToIndexDefaultValueFactory));
		static Func<int> _ScrollToIndexDefaultValueFactory = () => default(int);
		
		/// <summary>
		/// Also excluded from serialization, and its default factory returns null, so it stays null
		/// until a caller assigns a collection.
		/// </summary>
		protected Property<IncrementalLoadingCollection<DtoArticleListItem>> _ArticleItemList = new Property<IncrementalLoadingCollection<DtoArticleListItem>> { LocatorFunc = _ArticleItemListLocator };
		/// <summary>
        /// Setups the accessor for ArticleItemList property.
        /// </summary>
		[IgnoreDataMember]
		public IncrementalLoadingCollection<DtoArticleListItem> ArticleItemList
		{
			get
			{
				return _ArticleItemListLocator(this).Value;
			}
			set
			{
				_ArticleItemListLocator(this).SetValueAndTryNotify(value);
			}
		}
		static Func<BindableBase, ValueContainer<IncrementalLoadingCollection<DtoArticleListItem>>> _ArticleItemListLocator = RegisterContainerLocator<IncrementalLoadingCollection<DtoArticleListItem>>("ArticleItemList", model => model.Initialize("ArticleItemList", ref model._ArticleItemList, ref _ArticleItemListLocator, _ArticleItemListDefaultValueFactory));
		static Func<IncrementalLoadingCollection<DtoArticleListItem>> _ArticleItemListDefaultValueFactory = () => default(IncrementalLoadingCollection<DtoArticleListItem>);
		#endregion
		/// <summary>
		/// Sets nothing, so every property reads its default factory value until a setter runs.
		/// </summary>
		public UserCategoryItem()
        {}
	}
}

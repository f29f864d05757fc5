/*
 * Bindable counterpart of DtoImageItem built on MVVMSidekick's BindableBase. Each property has a
 * protected Property<T> field, a static locator registered under the property's name, and a
 * default value factory. Getters read the value through the locator. Setters call
 * SetValueAndTryNotify so bound views can be told of the change. UrlList holds ImageItem objects,
 * not DtoUrlItem.
 */
using BrileRen.UAP.Toutiao.Models.Dto;
using MVVMSidekick.ViewModels;
using System;
using System.Collections.Generic;

namespace BrileRen.UAP.Toutiao.Models
{
	public class ImageItem : BindableBase<ImageItem>
	{
		public ImageItem()
		{
			// Assigns through the setter, so a new instance starts with an empty list rather than
			// null.
			UrlList = new List<ImageItem>();
		}

		/// <summary>
		/// Static fields are initialized before any instance exists, so _UrlLocator is already set
		/// when this instance field is created.
		/// </summary>
		protected Property<string> _Url = new Property<string> { LocatorFunc = _UrlLocator };
		/// <summary>
		/// The lambda reads _UrlDefaultValueFactory only when it runs, so it does not matter that
		/// the factory is declared on a later line. The literal "Url" appears twice; a property
		/// copied from this one needs its own name in both places.
		/// </summary>
		static System.Func<BindableBase, ValueContainer<string>> _UrlLocator = RegisterContainerLocator<string>("Url", model => model.Initialize("Url", ref model._Url, ref _UrlLocator, _UrlDefaultValueFactory));
		static System.Func<string> _UrlDefaultValueFactory = () => default(string);

		public string Url
		{ 
			get { return _UrlLocator(this).Value; }
			// Goes through the locator rather than a plain field, so bound listeners can be
			// notified of the new value.
			set { _UrlLocator(this).SetValueAndTryNotify(value); }
		}

		protected Property<string> _Width = new Property<string> { LocatorFunc = _WidthLocator };
		static System.Func<BindableBase, ValueContainer<string>> _WidthLocator = RegisterContainerLocator<string>("Width", model => model.Initialize("Width", ref model._Width, ref _WidthLocator, _WidthDefaultValueFactory));
		static System.Func<string> _WidthDefaultValueFactory = () => default(string);

		public string Width
		{ 
			get { return _WidthLocator(this).Value; }
			set { _WidthLocator(this).SetValueAndTryNotify(value); }
		}

		protected Property<string> _Height = new Property<string> { LocatorFunc = _HeightLocator };
		static System.Func<BindableBase, ValueContainer<string>> _HeightLocator = RegisterContainerLocator<string>("Height", model => model.Initialize("Height", ref model._Height, ref _HeightLocator, _HeightDefaultValueFactory));
		static System.Func<string> _HeightDefaultValueFactory = () => default(string);

		public string Height
		{ 
			get { return _HeightLocator(this).Value; }
			set { _HeightLocator(this).SetValueAndTryNotify(value); }
		}

		protected Property<List<ImageItem>> _UrlList = new Property<List<ImageItem>> { LocatorFunc = _UrlListLocator };
		static System.Func<BindableBase, ValueContainer<List<ImageItem>>> _UrlListLocator = RegisterContainerLocator<List<ImageItem>>("UrlList", model => model.Initialize("UrlList", ref model._UrlList, ref _UrlListLocator, _UrlListDefaultValueFactory));
		/// <summary>
		/// Each call builds a new list, so instances do not share one default list object.
		/// </summary>
		static System.Func<List<ImageItem>> _UrlListDefaultValueFactory = () => new List<ImageItem>();

		public List<ImageItem> UrlList
		{ 
			get { return _UrlListLocator(this).Value; }
			// Replacing the list object can notify listeners. Adding items to the existing list
			// does not go through this setter.
			set { _UrlListLocator(this).SetValueAndTryNotify(value); }
		}
	}
}

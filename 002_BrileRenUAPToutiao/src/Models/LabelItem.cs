/*
 * Bindable counterpart of DtoLabelItem. Name and Label follow the MVVMSidekick pattern: a
 * protected Property<string> field, a static locator registered under the property name, and a
 * default factory that gives null. Reads and writes go through the locator, and writes use
 * SetValueAndTryNotify.
 */
using BrileRen.UAP.Toutiao.Models.Dto;
using MVVMSidekick.ViewModels;
using System;

namespace BrileRen.UAP.Toutiao.Models
{
	public class LabelItem : BindableBase<LabelItem>
	{
		protected Property<string> _Name = new Property<string> { LocatorFunc = _NameLocator };
		/// <summary>
		/// The same "Name" literal is passed to registration and to Initialize. A property copied
		/// from this one must change both literals.
		/// </summary>
		static System.Func<BindableBase, ValueContainer<string>> _NameLocator = RegisterContainerLocator<string>("Name", model => model.Initialize("Name", ref model._Name, ref _NameLocator, _NameDefaultValueFactory));
		static System.Func<string> _NameDefaultValueFactory = () => default(string);

		public string Name
		{ 
			get { return _NameLocator(this).Value; }
			// Setting through the locator lets bound views be told that Name changed.
			set { _NameLocator(this).SetValueAndTryNotify(value); }
		}

		protected Property<string> _Label = new Property<string> { LocatorFunc = _LabelLocator };
		static System.Func<BindableBase, ValueContainer<string>> _LabelLocator = RegisterContainerLocator<string>("Label", model => model.Initialize("Label", ref model._Label, ref _LabelLocator, _LabelDefaultValueFactory));
		/// <summary>
		/// The default is null, so Label reads null until it is set.
		/// </summary>
		static System.Func<string> _LabelDefaultValueFactory = () => default(string);

		public string Label
		{ 
			get { return _LabelLocator(this).Value; }
			set { _LabelLocator(this).SetValueAndTryNotify(value); }
		}
	}
}

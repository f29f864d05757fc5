/*
 * Stores a user's profile and session data as a bindable model: identifier, name, gender, screen
 * name, avatar URL, session key, a verified flag and a description. Each of the eight properties
 * pairs a protected Property<T> field with a static locator. The getter reads, and the setter
 * writes through SetValueAndTryNotify, on the container that locator returns for this instance.
 * Containers are set up through Initialize with a default(T) factory, so unset strings read null
 * and UserVerified reads false. Unlike the category model, no member carries a serialization
 * attribute, and the file does not import System.Runtime.Serialization.
 */
using System;
using MVVMSidekick.Views;
using MVVMSidekick.ViewModels;
using MVVMSidekick.Commands;
using MVVMSidekick.Reactive;

namespace BrileRen.UAP.Toutiao.Models
{
	public class UserInfoItem : BindableBase<UserInfoItem>
	{
		
		#region Models 属性


		/// <summary>
		/// LocatorFunc takes the value _UserIdLocator holds when the instance is built. All static
		/// fields are initialized by then, so the locator is already assigned.
		/// </summary>
		protected Property<string> _UserId = new Property<string> { LocatorFunc = _UserIdLocator };
		/// <summary>
        /// Setups the accessor for UserId property.
        /// </summary>
		public string UserId
		{
			get
			{
				return _UserIdLocator(this).Value;
			}
			set
			{
				_UserIdLocator(this).SetValueAndTryNotify(value);
			}
		}
		/// <summary>
		/// The lambda passes model._UserId and _UserIdLocator by ref, which lets Initialize replace
		/// either the instance field or the static locator itself.
		/// </summary>
		static Func<BindableBase, ValueContainer<string>> _UserIdLocator = RegisterContainerLocator<string>("UserId", model => model.Initialize("UserId", ref model._UserId, ref _UserIdLocator, _UserIdDefaultValueFactory));
		static Func<string> _UserIdDefaultValueFactory = () => default(string);
		
		/// <summary>
		/// Uses the same field, locator and default-factory triple as UserId. Adding a property
		/// means copying this triple and changing the type argument, the field names and the name
		/// literal in both RegisterContainerLocator and Initialize.
		/// </summary>
		protected Property<string> _Name = new Property<string> { LocatorFunc = _NameLocator };
		/// <summary>
        /// Setups the accessor for Name property.
        /// </summary>
		public string Name
		{
			get
			{
				return _NameLocator(this).Value;
			}
			set
			{
				_NameLocator(this).SetValueAndTryNotify(value);
			}
		}
		static Func<BindableBase, ValueContainer<string>> _NameLocator = RegisterContainerLocator<string>("Name", model => model.Initialize("Name", ref model._Name, ref _NameLocator, _NameDefaultValueFactory));
		static Func<string> _NameDefaultValueFactory = () => default(string);
		
		/// <summary>
		/// Gender is a free-form string, and nothing here limits it to particular values.
		/// </summary>
		protected Property<string> _Gender = new Property<string> { LocatorFunc = _GenderLocator };
		/// <summary>
        /// Setups the accessor for Gender property.
        /// </summary>
		public string Gender
		{
			get
			{
				return _GenderLocator(this).Value;
			}
			set
			{
				_GenderLocator(this).SetValueAndTryNotify(value);
			}
		}
		static Func<BindableBase, ValueContainer<string>> _GenderLocator = RegisterContainerLocator<string>("Gender", model => model.Initialize("Gender", ref model._Gender, ref _GenderLocator, _GenderDefaultValueFactory));
		static Func<string> _GenderDefaultValueFactory = () => default(string);
		
		protected Property<string> _ScreenName = new Property<string> { LocatorFunc = _ScreenNameLocator };
		/// <summary>
        /// Setups the accessor for ScreenName property.
        /// </summary>
		public string ScreenName
		{
			get
			{
				return _ScreenNameLocator(this).Value;
			}
			set
			{
				_ScreenNameLocator(this).SetValueAndTryNotify(value);
			}
		}
		static Func<BindableBase, ValueContainer<string>> _ScreenNameLocator = RegisterContainerLocator<string>("ScreenName", model => model.Initialize("ScreenName", ref model._ScreenName, ref _ScreenNameLocator, _ScreenNameDefaultValueFactory));
		static Func<string> _ScreenNameDefaultValueFactory = () => default(string);
		
		/// <summary>
		/// AvatarUrl is stored as a plain string rather than a Uri, so assigning it does no format
		/// check.
		/// </summary>
		protected Property<string> _AvatarUrl = new Property<string> { LocatorFunc = _AvatarUrlLocator };
		/// <summary>
        /// Setups the accessor for AvatarUrl property.
        /// </summary>
		public string AvatarUrl
		{
			get
			{
				return _AvatarUrlLocator(this).Value;
			}
			set
			{
				_AvatarUrlLocator(this).SetValueAndTryNotify(value);
			}
		}
		static Func<BindableBase, ValueContainer<string>> _AvatarUrlLocator = RegisterContainerLocator<string>("AvatarUrl", model => model.Initialize("AvatarUrl", ref model._AvatarUrl, ref _AvatarUrlLocator, _AvatarUrlDefaultValueFactory));
		static Func<string> _AvatarUrlDefaultValueFactory = () => default(string);
		
		/// <summary>
		/// SessionKey is an ordinary bindable string like the others, and this class stores and
		/// notifies it the same way.
		/// </summary>
		protected Property<string> _SessionKey = new Property<string> { LocatorFunc = _SessionKeyLocator };
		/// <summary>
        /// Setups the accessor for SessionKey property.
        /// </summary>
		public string SessionKey
		{
			get
			{
				return _SessionKeyLocator(this).Value;
			}
			set
			{
				_SessionKeyLocator(this).SetValueAndTryNotify(value);
			}
		}
		static Func<BindableBase, ValueContainer<string>> _SessionKeyLocator = RegisterContainerLocator<string>("SessionKey", model => model.Initialize("SessionKey", ref model._SessionKey, ref _SessionKeyLocator, _SessionKeyDefaultValueFactory));
		static Func<string> _SessionKeyDefaultValueFactory = () => default(string);
		
		/// <summary>
		/// Uses default(bool), so a user whose flag was never assigned reads as not verified.
		/// </summary>
		protected Property<bool> _UserVerified = new Property<bool> { LocatorFunc = _UserVerifiedLocator };
		/// <summary>
        /// Setups the accessor for UserVerified property.
        /// </summary>
		public bool UserVerified
		{
			get
			{
				return _UserVerifiedLocator(this).Value;
			}
			set
			{
				_UserVerifiedLocator(this).SetValueAndTryNotify(value);
			}
		}
		static Func<BindableBase, ValueContainer<bool>> _UserVerifiedLocator = RegisterContainerLocator<bool>("UserVerified", model => model.Initialize("UserVerified", ref model._UserVerified, ref _UserVerifiedLocator, _UserVerifiedDefaultValueFactory));
		static Func<bool> _UserVerifiedDefaultValueFactory = () => default(bool);
		
		/// <summary>
		/// Defaults to null, not an empty string, so bindings see null until a value is set.
		/// </summary>
		protected Property<string> _Description = new Property<string> { LocatorFunc = _DescriptionLocator };
		/// <summary>
        /// Setups the accessor for Description property.
        /// </summary>
		public string Description
		{
			get
			{
				return _DescriptionLocator(this).Value;
			}
			set
			{
				_DescriptionLocator(this).SetValueAndTryNotify(value);
			}
		}
		static Func<BindableBase, ValueContainer<string>> _DescriptionLocator = RegisterContainerLocator<string>("Description", model => model.Initialize("Description", ref model._Description, ref _DescriptionLocator, _DescriptionDefaultValueFactory));
		static Func<string> _DescriptionDefaultValueFactory = () => default(string);
		#endregion
		/// <summary>
		/// Sets nothing, so every property reads its default factory value until its setter is
		/// called.
		/// </summary>
		public UserInfoItem()
        {}
	}
}

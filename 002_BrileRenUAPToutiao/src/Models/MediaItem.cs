/*
 * Holds one media entry as a bindable model whose fifteen properties all follow the same
 * MVVMSidekick pattern: a public property, a protected Property<T> field, a static locator
 * registered under the property's name, and a static factory giving the default value. Getters and
 * setters never touch the field directly. They call the static locator with the instance, and the
 * registered lambda passes that instance's field to model.Initialize and returns its value
 * container. ModelExtensions.ToBindableItem fills instances from DtoMediaItem through AutoMapper's
 * DynamicMap, so the property names here decide which DTO members get copied.
 */
using System;
using MVVMSidekick.ViewModels;

namespace BrileRen.UAP.Toutiao.Models
{
    /// <summary>
    /// 媒体项
    /// </summary>
    public class MediaItem : MVVMSidekick.ViewModels.BindableBase<MediaItem>
    {

        /// <summary>
        /// Prepared property
        /// </summary>
       	public string MediaId 
		{ 
			get
			{ 
				// Every read goes through the locator rather than through _MediaId, so a property
				// that is read before it is ever set still resolves to a container seeded by
				// _MediaIdDefaultValueFactory.
				return _MediaIdLocator(this).Value; 
			}
			set
			{		
				// SetValueAndTryNotify stores the value in this instance's container and tries to
				// raise the change notification for "MediaId", so bound views can refresh when
				// mapping code or a view model assigns it.
				_MediaIdLocator(this).SetValueAndTryNotify(value);
			}
		
		}
		
		#region Property string MediaId Setup        
		/// <summary>
		/// Static initializers finish before any instance exists, so _MediaIdLocator is already
		/// registered when this instance field copies it into LocatorFunc.
		/// </summary>
		protected Property<string> _MediaId = new Property<string> { LocatorFunc = _MediaIdLocator }; 
		/// <summary>
		/// The name string passed to RegisterContainerLocator and to Initialize must match the
		/// property name, because it is the key the container is registered and notified under. The
		/// lambda reads _MediaIdDefaultValueFactory when it runs, not when this line runs, so the
		/// factory declared on the next line is assigned by then, even though static fields
		/// initialize in text order.
		/// </summary>
		static Func<BindableBase, ValueContainer<string>> _MediaIdLocator = RegisterContainerLocator<string>("MediaId", model => model.Initialize("MediaId", ref model._MediaId, ref _MediaIdLocator, _MediaIdDefaultValueFactory)); 
		static Func<string> _MediaIdDefaultValueFactory =
		() =>
		{
			// default(string) is null, so a MediaItem that mapping never filled reports null for
			// MediaId, not an empty string.
			return default(string);
		}; 
		#endregion

        
        /// <summary>
        /// Prepared property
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
		
		#region Property string Description Setup        
		protected Property<string> _Description = new Property<string> { LocatorFunc = _DescriptionLocator }; 
		/// <summary>
		/// Each property repeats this three-member block. When adding or renaming one, change every
		/// name inside it, because a locator whose lambda still refers to another property's field
		/// or name string would read and write that property instead.
		/// </summary>
		static Func<BindableBase, ValueContainer<string>> _DescriptionLocator = RegisterContainerLocator<string>("Description", model => model.Initialize("Description", ref model._Description, ref _DescriptionLocator, _DescriptionDefaultValueFactory)); 
		static Func<string> _DescriptionDefaultValueFactory =
		() =>
		{
			return default(string);
		}; 
		#endregion

        
        /// <summary>
        /// Prepared property
        /// </summary>
       	public string IsSubscribed 
		{ 
			get
			{ 
				return _IsSubscribedLocator(this).Value; 
			}
			set
			{		
				_IsSubscribedLocator(this).SetValueAndTryNotify(value);
			}
		
		}
		
		#region Property string IsSubscribed Setup        
		/// <summary>
		/// IsSubscribed is typed as string, not bool, so the text the mapped DTO carries is kept as
		/// it is. Anything that binds it as a flag must convert it itself.
		/// </summary>
		protected Property<string> _IsSubscribed = new Property<string> { LocatorFunc = _IsSubscribedLocator }; 
		static Func<BindableBase, ValueContainer<string>> _IsSubscribedLocator = RegisterContainerLocator<string>("IsSubscribed", model => model.Initialize("IsSubscribed", ref model._IsSubscribed, ref _IsSubscribedLocator, _IsSubscribedDefaultValueFactory)); 
		static Func<string> _IsSubscribedDefaultValueFactory =
		() =>
		{
			return default(string);
		}; 
		#endregion

        
        /// <summary>
        /// Prepared property
        /// </summary>
       	public string EntryId 
		{ 
			get
			{ 
				return _EntryIdLocator(this).Value; 
			}
			set
			{		
				_EntryIdLocator(this).SetValueAndTryNotify(value);
			}
		
		}
		
		#region Property string EntryId Setup        
		protected Property<string> _EntryId = new Property<string> { LocatorFunc = _EntryIdLocator }; 
		static Func<BindableBase, ValueContainer<string>> _EntryIdLocator = RegisterContainerLocator<string>("EntryId", model => model.Initialize("EntryId", ref model._EntryId, ref _EntryIdLocator, _EntryIdDefaultValueFactory)); 
		/// <summary>
		/// EntryId and Id are separate containers with separate keys, so setting one never changes
		/// the other.
		/// </summary>
		static Func<string> _EntryIdDefaultValueFactory =
		() =>
		{
			return default(string);
		}; 
		#endregion

        
        /// <summary>
        /// Prepared property
        /// </summary>
       	public string Id 
		{ 
			get
			{ 
				return _IdLocator(this).Value; 
			}
			set
			{		
				_IdLocator(this).SetValueAndTryNotify(value);
			}
		
		}
		
		#region Property string Id Setup        
		protected Property<string> _Id = new Property<string> { LocatorFunc = _IdLocator }; 
		static Func<BindableBase, ValueContainer<string>> _IdLocator = RegisterContainerLocator<string>("Id", model => model.Initialize("Id", ref model._Id, ref _IdLocator, _IdDefaultValueFactory)); 
		static Func<string> _IdDefaultValueFactory =
		() =>
		{
			return default(string);
		}; 
		#endregion

        
        /// <summary>
        /// Prepared property
        /// </summary>
       	public string Icon 
		{ 
			get
			{ 
				return _IconLocator(this).Value; 
			}
			set
			{		
				_IconLocator(this).SetValueAndTryNotify(value);
			}
		
		}
		
		#region Property string Icon Setup        
		protected Property<string> _Icon = new Property<string> { LocatorFunc = _IconLocator }; 
		static Func<BindableBase, ValueContainer<string>> _IconLocator = RegisterContainerLocator<string>("Icon", model => model.Initialize("Icon", ref model._Icon, ref _IconLocator, _IconDefaultValueFactory)); 
		static Func<string> _IconDefaultValueFactory =
		() =>
		{
			return default(string);
		}; 
		#endregion

        
        /// <summary>
        /// Prepared property
        /// </summary>
       	public string SubscribeCount 
		{ 
			get
			{ 
				return _SubscribeCountLocator(this).Value; 
			}
			set
			{		
				_SubscribeCountLocator(this).SetValueAndTryNotify(value);
			}
		
		}
		
		#region Property string SubscribeCount Setup        
		protected Property<string> _SubscribeCount = new Property<string> { LocatorFunc = _SubscribeCountLocator }; 
		/// <summary>
		/// SubscribeCount is also held as text. No parsing or arithmetic happens in this class, so
		/// a missing count reads as null rather than zero.
		/// </summary>
		static Func<BindableBase, ValueContainer<string>> _SubscribeCountLocator = RegisterContainerLocator<string>("SubscribeCount", model => model.Initialize("SubscribeCount", ref model._SubscribeCount, ref _SubscribeCountLocator, _SubscribeCountDefaultValueFactory)); 
		static Func<string> _SubscribeCountDefaultValueFactory =
		() =>
		{
			return default(string);
		}; 
		#endregion

        
        /// <summary>
        /// Prepared property
        /// </summary>
       	public string AuthInfo 
		{ 
			get
			{ 
				return _AuthInfoLocator(this).Value; 
			}
			set
			{		
				_AuthInfoLocator(this).SetValueAndTryNotify(value);
			}
		
		}
		
		#region Property string AuthInfo Setup        
		protected Property<string> _AuthInfo = new Property<string> { LocatorFunc = _AuthInfoLocator }; 
		static Func<BindableBase, ValueContainer<string>> _AuthInfoLocator = RegisterContainerLocator<string>("AuthInfo", model => model.Initialize("AuthInfo", ref model._AuthInfo, ref _AuthInfoLocator, _AuthInfoDefaultValueFactory)); 
		static Func<string> _AuthInfoDefaultValueFactory =
		() =>
		{
			return default(string);
		}; 
		#endregion

        
        /// <summary>
        /// Prepared property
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
		
		#region Property string Name Setup        
		protected Property<string> _Name = new Property<string> { LocatorFunc = _NameLocator }; 
		static Func<BindableBase, ValueContainer<string>> _NameLocator = RegisterContainerLocator<string>("Name", model => model.Initialize("Name", ref model._Name, ref _NameLocator, _NameDefaultValueFactory)); 
		static Func<string> _NameDefaultValueFactory =
		() =>
		{
			return default(string);
		}; 
		#endregion

        
        /// <summary>
        /// Prepared property
		/// 分享URL
        /// </summary>
       	public string ShareUrl 
		{ 
			get
			{ 
				return _ShareUrlLocator(this).Value; 
			}
			set
			{		
				_ShareUrlLocator(this).SetValueAndTryNotify(value);
			}
		
		}
		
		#region Property string ShareUrl Setup        
		protected Property<string> _ShareUrl = new Property<string> { LocatorFunc = _ShareUrlLocator }; 
		/// <summary>
		/// ShareUrl is stored exactly as assigned. This class does not check or build the URL, so
		/// any validation has to happen where the value is set or used.
		/// </summary>
		static Func<BindableBase, ValueContainer<string>> _ShareUrlLocator = RegisterContainerLocator<string>("ShareUrl", model => model.Initialize("ShareUrl", ref model._ShareUrl, ref _ShareUrlLocator, _ShareUrlDefaultValueFactory)); 
		static Func<string> _ShareUrlDefaultValueFactory =
		() =>
		{
			return default(string);
		}; 
		#endregion

        
        /// <summary>
        /// Prepared property
        /// </summary>
       	public string MyProperty 
		{ 
			get
			{ 
				return _MyPropertyLocator(this).Value; 
			}
			set
			{		
				_MyPropertyLocator(this).SetValueAndTryNotify(value);
			}
		
		}
		
		#region Property string MyProperty Setup        
		protected Property<string> _MyProperty = new Property<string> { LocatorFunc = _MyPropertyLocator }; 
		/// <summary>
		/// MyProperty follows the same pattern. Within this class, nothing reads or writes it
		/// except its own accessors.
		/// </summary>
		static Func<BindableBase, ValueContainer<string>> _MyPropertyLocator = RegisterContainerLocator<string>("MyProperty", model => model.Initialize("MyProperty", ref model._MyProperty, ref _MyPropertyLocator, _MyPropertyDefaultValueFactory)); 
		static Func<string> _MyPropertyDefaultValueFactory =
		() =>
		{
			return default(string);
		}; 
		#endregion

        
        /// <summary>
        /// Prepared property
        /// </summary>
       	public string Type 
		{ 
			get
			{ 
				return _TypeLocator(this).Value; 
			}
			set
			{		
				_TypeLocator(this).SetValueAndTryNotify(value);
			}
		
		}
		
		#region Property string Type Setup        
		protected Property<string> _Type = new Property<string> { LocatorFunc = _TypeLocator }; 
		static Func<BindableBase, ValueContainer<string>> _TypeLocator = RegisterContainerLocator<string>("Type", model => model.Initialize("Type", ref model._Type, ref _TypeLocator, _TypeDefaultValueFactory)); 
		static Func<string> _TypeDefaultValueFactory =
		() =>
		{
			return default(string);
		}; 
		#endregion

        
        /// <summary>
        /// Prepared property
        /// </summary>
       	public string Badge 
		{ 
			get
			{ 
				return _BadgeLocator(this).Value; 
			}
			set
			{		
				_BadgeLocator(this).SetValueAndTryNotify(value);
			}
		
		}
		
		#region Property string Badge Setup        
		protected Property<string> _Badge = new Property<string> { LocatorFunc = _BadgeLocator }; 
		static Func<BindableBase, ValueContainer<string>> _BadgeLocator = RegisterContainerLocator<string>("Badge", model => model.Initialize("Badge", ref model._Badge, ref _BadgeLocator, _BadgeDefaultValueFactory)); 
		static Func<string> _BadgeDefaultValueFactory =
		() =>
		{
			return default(string);
		}; 
		#endregion

        
        /// <summary>
        /// Prepared property
        /// </summary>
       	public System.DateTime LastTime 
		{ 
			get
			{ 
				// LastTime is the only value-type property, so its container can never hold null.
				// An unset time reads as the factory's default instead.
				return _LastTimeLocator(this).Value; 
			}
			set
			{		
				_LastTimeLocator(this).SetValueAndTryNotify(value);
			}
		
		}
		
		#region Property System.DateTime LastTime Setup        
		protected Property<System.DateTime> _LastTime = new Property<System.DateTime> { LocatorFunc = _LastTimeLocator }; 
		static Func<BindableBase, ValueContainer<System.DateTime>> _LastTimeLocator = RegisterContainerLocator<System.DateTime>("LastTime", model => model.Initialize("LastTime", ref model._LastTime, ref _LastTimeLocator, _LastTimeDefaultValueFactory)); 
		static Func<System.DateTime> _LastTimeDefaultValueFactory =
		() =>
		{
			// default(DateTime) is DateTime.MinValue, so a LastTime that was never set equals that
			// value. Checks for a missing time must compare against DateTime.MinValue rather than
			// null.
			return default(System.DateTime);
		}; 
		#endregion

        
        /// <summary>
        /// Prepared property
        /// </summary>
       	public string ItemDescription 
		{ 
			get
			{ 
				// ItemDescription is distinct from Description. Each has its own container and
				// notification key, so setting one leaves the other unchanged, and DynamicMap
				// fills each only from a DTO member with the same name.
				return _ItemDescriptionLocator(this).Value; 
			}
			set
			{		
				_ItemDescriptionLocator(this).SetValueAndTryNotify(value);
			}
		
		}
		
		#region Property string ItemDescription Setup        
		protected Property<string> _ItemDescription = new Property<string> { LocatorFunc = _ItemDescriptionLocator }; 
		/// <summary>
		/// The string passed here must stay identical to the property name, as for every other
		/// property. A mismatch would register the container under a key that differs from the
		/// property name.
		/// </summary>
		static Func<BindableBase, ValueContainer<string>> _ItemDescriptionLocator = RegisterContainerLocator<string>("ItemDescription", model => model.Initialize("ItemDescription", ref model._ItemDescription, ref _ItemDescriptionLocator, _ItemDescriptionDefaultValueFactory)); 
		static Func<string> _ItemDescriptionDefaultValueFactory =
		() =>
		{
			return default(string);
		}; 
		#endregion

    }
}

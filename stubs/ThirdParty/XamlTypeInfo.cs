// Stand-ins for the XAML type information of the third-party libraries (Microsoft.Advertising,
// Brain.Animate, Coding4Fun, UmengSocialSDK, WinRTXamlToolkit): each provider answers for the
// types that the app's XAML uses from its library, and finds their members by reflection.
using System;
using System.Linq;
using System.Reflection;
using Windows.UI.Xaml.Markup;

namespace ThirdParty.XamlTypeInfo
{
    /// <summary>The provider of one library: it answers for the types given.</summary>
    public abstract class LibraryXamlMetadataProvider : IXamlMetadataProvider
    {
        private readonly Type[] types;

        protected LibraryXamlMetadataProvider(params Type[] types)
        {
            this.types = types;
        }

        public IXamlType GetXamlType(Type type)
        {
            return types.Contains(type) ? new LibraryXamlType(type) : null;
        }

        public IXamlType GetXamlType(string fullName)
        {
            var type = types.FirstOrDefault(t => t.FullName == fullName);
            return type == null ? null : new LibraryXamlType(type);
        }

        public XmlnsDefinition[] GetXmlnsDefinitions()
        {
            return new XmlnsDefinition[0];
        }
    }

    internal sealed class LibraryXamlType : IXamlType
    {
        public LibraryXamlType(Type type)
        {
            UnderlyingType = type;
        }

        public Type UnderlyingType { get; private set; }
        public string FullName { get { return UnderlyingType.FullName; } }
        /// <summary>
        /// BaseType is always null in this stub, whereas the XAML type information generated for a
        /// library reports the base type of each type it lists.
        /// </summary>
        public IXamlType BaseType { get { return null; } }
        public IXamlMember ContentProperty { get { return null; } }
        public bool IsArray { get { return false; } }
        public bool IsCollection { get { return false; } }
        public bool IsConstructible { get { return !UnderlyingType.IsAbstract && UnderlyingType.GetConstructor(Type.EmptyTypes) != null; } }
        public bool IsDictionary { get { return false; } }
        public bool IsMarkupExtension { get { return false; } }
        public bool IsBindable { get { return false; } }
        public IXamlType ItemType { get { return null; } }
        public IXamlType KeyType { get { return null; } }

        public object ActivateInstance()
        {
            return Activator.CreateInstance(UnderlyingType);
        }

        public object CreateFromString(string value)
        {
            return Enum.Parse(UnderlyingType, value, true);
        }

        /// <summary>A property of the type, or an attached property (its static Get and Set methods).</summary>
        public IXamlMember GetMember(string name)
        {
            var property = UnderlyingType.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            if (property != null)
            {
                return new LibraryXamlMember(name, property.PropertyType, false, property.GetValue, property.CanWrite ? property.SetValue : (Action<object, object>)null);
            }
            var getter = UnderlyingType.GetMethod("Get" + name, BindingFlags.Public | BindingFlags.Static);
            var setter = UnderlyingType.GetMethod("Set" + name, BindingFlags.Public | BindingFlags.Static);
            if (getter == null)
            {
                return null;
            }
            return new LibraryXamlMember(name, getter.ReturnType, true, instance => getter.Invoke(null, new[] { instance }),
                setter == null ? (Action<object, object>)null : (instance, value) => setter.Invoke(null, new[] { instance, value }));
        }

        public void AddToVector(object instance, object value) { throw new NotSupportedException(); }
        public void AddToMap(object instance, object key, object value) { throw new NotSupportedException(); }
        public void RunInitializer() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(UnderlyingType.TypeHandle); }
    }

    internal sealed class LibraryXamlMember : IXamlMember
    {
        private readonly Type type;
        private readonly Func<object, object> getter;
        private readonly Action<object, object> setter;

        public LibraryXamlMember(string name, Type type, bool isAttachable, Func<object, object> getter, Action<object, object> setter)
        {
            Name = name;
            IsAttachable = isAttachable;
            this.type = type;
            this.getter = getter;
            this.setter = setter;
        }

        public string Name { get; private set; }
        public bool IsAttachable { get; private set; }
        /// <summary>
        /// Members here never report being dependency properties and have no target type, whereas
        /// generated XAML member information marks dependency properties and gives each attached
        /// property its target type.
        /// </summary>
        public bool IsDependencyProperty { get { return false; } }
        public bool IsReadOnly { get { return setter == null; } }
        public IXamlType TargetType { get { return null; } }
        public IXamlType Type { get { return new LibraryXamlType(type); } }

        public object GetValue(object instance) { return getter(instance); }
        public void SetValue(object instance, object value) { setter(instance, value); }
    }
}

namespace Microsoft.Advertising.Mobile.UI.UI_XamlTypeInfo
{
    /// <summary>The app's XAML uses no type of this library.</summary>
    public sealed class XamlMetaDataProvider : ThirdParty.XamlTypeInfo.LibraryXamlMetadataProvider
    {
        public XamlMetaDataProvider()
        {
        }
    }
}

namespace Brain.Animate.AnimationManager_Portable_XamlTypeInfo
{
    public sealed class XamlMetaDataProvider : ThirdParty.XamlTypeInfo.LibraryXamlMetadataProvider
    {
        public XamlMetaDataProvider()
            : base(typeof(AnimationTrigger), typeof(AnimationDefinition), typeof(BounceInLeftAnimation), typeof(BounceInRightAnimation),
                   typeof(BounceInUpAnimation), typeof(PulseAnimation), typeof(ShakeAnimation))
        {
        }
    }
}

namespace Coding4Fun.Toolkit.Controls.Coding4Fun_Toolkit_Controls__WP81__XamlTypeInfo
{
    /// <summary>The app's XAML uses no type of this library.</summary>
    public sealed class XamlMetaDataProvider : ThirdParty.XamlTypeInfo.LibraryXamlMetadataProvider
    {
        public XamlMetaDataProvider()
        {
        }
    }
}

namespace UmengSocialSDK.UmengSocialWP_Winrt_XamlTypeInfo
{
    /// <summary>The app's XAML uses no type of this library.</summary>
    public sealed class XamlMetaDataProvider : ThirdParty.XamlTypeInfo.LibraryXamlMetadataProvider
    {
        public XamlMetaDataProvider()
        {
        }
    }
}

namespace WinRTXamlToolkit.WinRTXamlToolkit_WindowsPhone_XamlTypeInfo
{
    public sealed class XamlMetaDataProvider : ThirdParty.XamlTypeInfo.LibraryXamlMetadataProvider
    {
        public XamlMetaDataProvider()
            : base(typeof(Converters.BooleanToVisibilityConverter), typeof(Converters.NullableBoolToVisibilityConverter),
                   typeof(Controls.Extensions.ImageExtensions), typeof(Controls.Extensions.ImageLoadedTransitionTypes),
                   typeof(Controls.Extensions.FadeInOnLoadedHandler), typeof(Controls.ImageButton))
        {
        }
    }
}

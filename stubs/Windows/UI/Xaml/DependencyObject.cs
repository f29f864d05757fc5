// Stand-in for the phone platform: the dependency-property system (Register, RegisterAttached,
// metadata defaults and changed callbacks).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Windows.UI.Core;

namespace Windows.UI.Xaml
{
    public delegate void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e);

    public sealed class DependencyPropertyChangedEventArgs
    {
        internal DependencyPropertyChangedEventArgs(DependencyProperty property, object oldValue, object newValue)
        {
            Property = property;
            OldValue = oldValue;
            NewValue = newValue;
        }

        public DependencyProperty Property { get; private set; }
        public object OldValue { get; private set; }
        public object NewValue { get; private set; }
    }

    public class PropertyMetadata
    {
        public PropertyMetadata(object defaultValue) : this(defaultValue, null) { }

        public PropertyMetadata(object defaultValue, PropertyChangedCallback propertyChangedCallback)
        {
            DefaultValue = defaultValue;
            PropertyChangedCallback = propertyChangedCallback;
        }

        public object DefaultValue { get; private set; }
        public PropertyChangedCallback PropertyChangedCallback { get; private set; }
    }

    public sealed class DependencyProperty
    {
        private static readonly List<DependencyProperty> all = new List<DependencyProperty>();

        private DependencyProperty(string name, Type propertyType, Type ownerType, PropertyMetadata metadata, bool isAttached)
        {
            Name = name;
            PropertyType = propertyType;
            OwnerType = ownerType;
            // A value type without a default gets its type's default.
            var fallback = propertyType.IsValueType ? Activator.CreateInstance(propertyType) : null;
            Metadata = metadata ?? new PropertyMetadata(fallback);
            if (Metadata.DefaultValue == null && fallback != null)
            {
                Metadata = new PropertyMetadata(fallback, Metadata.PropertyChangedCallback);
            }
            IsAttached = isAttached;
        }

        public static object UnsetValue { get; } = new object();

        internal string Name { get; private set; }
        internal Type PropertyType { get; private set; }
        internal Type OwnerType { get; private set; }
        internal PropertyMetadata Metadata { get; private set; }
        internal bool IsAttached { get; private set; }
        internal bool Inherits { get; set; }

        public static DependencyProperty Register(string name, Type propertyType, Type ownerType, PropertyMetadata typeMetadata)
        {
            return Add(new DependencyProperty(name, propertyType, ownerType, typeMetadata, false));
        }

        public static DependencyProperty RegisterAttached(string name, Type propertyType, Type ownerType, PropertyMetadata defaultMetadata)
        {
            return Add(new DependencyProperty(name, propertyType, ownerType, defaultMetadata, true));
        }

        private static DependencyProperty Add(DependencyProperty property)
        {
            lock (all)
            {
                all.Add(property);
            }
            return property;
        }

        /// <summary>Finds a property by name on a type or its bases (the XAML loader's look-up).</summary>
        internal static DependencyProperty Find(Type type, string name)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                // Touching the static fields runs the type's registrations.
                var field = t.GetField(name + "Property", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.FlattenHierarchy);
                if (field != null && field.FieldType == typeof(DependencyProperty))
                {
                    return (DependencyProperty)field.GetValue(null);
                }
                var property = t.GetProperty(name + "Property", BindingFlags.Public | BindingFlags.Static);
                if (property != null && property.PropertyType == typeof(DependencyProperty))
                {
                    return (DependencyProperty)property.GetValue(null);
                }
                lock (all)
                {
                    var found = all.FirstOrDefault(p => p.OwnerType == t && p.Name == name);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }

        public override string ToString()
        {
            return OwnerType.Name + "." + Name;
        }
    }

    public class DependencyObject
    {
        private readonly Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();

        public CoreDispatcher Dispatcher
        {
            get { return CoreDispatcher.Current; }
        }

        /// <summary>
        /// Values are read and written from any thread without a check. The platform throws when a
        /// dependency object is used off the thread that created it.
        /// </summary>
        public object GetValue(DependencyProperty dp)
        {
            object value;
            if (values.TryGetValue(dp, out value))
            {
                return value;
            }
            if (dp.Inherits)
            {
                var parent = InheritanceParent;
                if (parent != null)
                {
                    return parent.GetValue(dp);
                }
            }
            return dp.Metadata.DefaultValue;
        }

        public object ReadLocalValue(DependencyProperty dp)
        {
            object value;
            // A bound property holds the binding's last value here, or UnsetValue when no value
            // was written. The platform's ReadLocalValue returns the binding expression itself.
            return values.TryGetValue(dp, out value) ? value : DependencyProperty.UnsetValue;
        }

        public void SetValue(DependencyProperty dp, object value)
        {
            var binding = value as Data.BindingBase;
            if (binding != null)
            {
                Data.BindingExpression.Attach(this, dp, (Data.Binding)binding);
                return;
            }
            SetValueCore(dp, value);
            Data.BindingExpression.TargetChanged(this, dp, value);
        }

        /// <summary>Sets the value without touching a binding on the property (the binding's own write).</summary>
        internal void SetValueCore(DependencyProperty dp, object value)
        {
            var oldValue = GetValue(dp);
            // The value is stored with no check against the property's type. The platform throws
            // when a value does not fit the registered type.
            values[dp] = value;
            Changed(dp, oldValue, value);
        }

        private void Changed(DependencyProperty dp, object oldValue, object newValue)
        {
            if (Equals(oldValue, newValue))
            {
                return;
            }
            var args = new DependencyPropertyChangedEventArgs(dp, oldValue, newValue);
            dp.Metadata.PropertyChangedCallback?.Invoke(this, args);
            OnPropertyChanged(args);
        }

        /// <summary>Where an inherited value (DataContext) comes from when it is not set here.</summary>
        internal virtual DependencyObject InheritanceParent
        {
            get { return InheritanceContext; }
        }

        private DependencyObject inheritanceContext;

        /// <summary>The element a non-element object (a behavior, an action) takes its DataContext from; it follows that element's DataContext.</summary>
        internal DependencyObject InheritanceContext
        {
            get { return inheritanceContext; }
            set
            {
                inheritanceContext = value;
                value?.InheritanceDependents.Add(this);
            }
        }

        /// <summary>The behaviors and actions that take their DataContext from this element.</summary>
        internal List<DependencyObject> InheritanceDependents { get; } = new List<DependencyObject>();

        internal virtual void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            PropertyValueChanged?.Invoke(this, e);
        }

        internal event EventHandler<DependencyPropertyChangedEventArgs> PropertyValueChanged;
    }

    /// <summary>A collection of dependency objects (the behaviours and actions of an element).</summary>
    public class DependencyObjectCollection : global::System.Collections.ObjectModel.Collection<DependencyObject>
    {
    }
}

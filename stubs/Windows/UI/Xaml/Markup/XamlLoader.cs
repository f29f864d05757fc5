// Stand-in for the phone platform: the XAML loader behind Application.LoadComponent,
// ResourceDictionary.Source and a control's default template. It creates the elements, names
// (x:Name), event handlers on the component, attribute values, attached properties, property
// elements, {Binding}, {StaticResource}/{ThemeResource} and {TemplateBinding}.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;

namespace Windows.UI.Xaml.Markup
{
    /// <summary>
    /// Turns XAML, read from the app's output folder or from a string, into objects. Each element's
    /// type comes from the presentation namespace or from a using: namespace. Its Resources are
    /// read first, and then its attributes, property elements and content are applied in document
    /// order. Names, the component that holds event handlers, and the resources in scope travel in
    /// one Context per file or template body. Each control type's default template is read once
    /// from Themes/Generic.xaml in its assembly and cached, and a missing file caches null.
    /// </summary>
    public static class XamlReader
    {
        public static object Load(string xaml)
        {
            return XamlLoader.LoadFromString(xaml);
        }
    }

    public static class XamlLoader
    {
        private const string PresentationNs = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        private const string XamlNs = "http://schemas.microsoft.com/winfx/2006/xaml";

        private static readonly string[] PlatformNamespaces =
        {
            "Windows.UI.Xaml.Controls", "Windows.UI.Xaml", "Windows.UI.Xaml.Media", "Windows.UI.Xaml.Media.Imaging",
            "Windows.UI.Xaml.Controls.Primitives", "Windows.UI.Xaml.Data", "Windows.UI.Xaml.Navigation", "Windows.UI.Xaml.Shapes",
            "Windows.UI.Xaml.Media.Animation",
        };

        /// <summary>The assemblies of the app's folder, where a using: namespace is looked for.</summary>
        private static readonly Lazy<Assembly[]> AppAssemblies = new Lazy<Assembly[]>(() =>
        {
            foreach (var file in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
            {
                try
                {
                    Assembly.Load(AssemblyName.GetAssemblyName(file));
                }
                catch (Exception)
                {
                }
            }
            return AppDomain.CurrentDomain.GetAssemblies();
        });

        private static readonly Dictionary<Type, ControlTemplate> defaultTemplates = new Dictionary<Type, ControlTemplate>();

        /// <summary>What one file's elements share while it is read: the component, its names and the templated parent.</summary>
        private sealed class Context
        {
            public object Component;
            public Dictionary<string, object> Names = new Dictionary<string, object>();
            public object TemplatedParent;
            public List<ResourceDictionary> Resources = new List<ResourceDictionary>();
        }

        /// <summary>The file behind an ms-appx address: the app's output folder.</summary>
        internal static string PathOf(Uri uri)
        {
            // An absolute URI of any scheme is taken by its path alone, so ms-appdata addresses
            // also land under the output folder, while the platform reads them from the app's data
            // store.
            var path = Uri.UnescapeDataString(uri.IsAbsoluteUri ? uri.AbsolutePath : uri.OriginalString).TrimStart('/');
            return Path.Combine(AppContext.BaseDirectory, path.Replace('/', Path.DirectorySeparatorChar));
        }

        /// <summary>XamlReader.Load: one element from its markup.</summary>
        internal static object LoadFromString(string xaml)
        {
            return CreateElement(XElement.Parse(xaml), new Context(), null);
        }

        public static void LoadInto(object component, Uri uri)
        {
            var root = XDocument.Load(PathOf(uri)).Root;
            var context = new Context { Component = component };
            var element = component as FrameworkElement;
            if (element != null)
            {
                element.NameScope = context.Names;
            }
            Fill(component, root, context, element);
        }

        /// <summary>The default template of a control type: the style for it in Themes/Generic.xaml of its assembly.</summary>
        internal static ControlTemplate DefaultTemplate(Type type)
        {
            lock (defaultTemplates)
            {
                ControlTemplate template;
                if (defaultTemplates.TryGetValue(type, out template))
                {
                    return template;
                }
                var file = Path.Combine(AppContext.BaseDirectory, type.Assembly.GetName().Name, "Themes", "Generic.xaml");
                if (File.Exists(file))
                {
                    var dictionary = new ResourceDictionary();
                    LoadInto(dictionary, new Uri("ms-appx:///" + type.Assembly.GetName().Name + "/Themes/Generic.xaml"));
                    var style = dictionary.Values.OfType<Style>().FirstOrDefault(s => s.TargetType == type);
                    template = style?.Setters.Where(s => s.Property == null || s.Property.Name == "Template").Select(s => s.Value).OfType<ControlTemplate>().FirstOrDefault();
                }
                defaultTemplates[type] = template;
                return template;
            }
        }

        private static Type ResolveType(XName name, XElement scope)
        {
            var ns = name.NamespaceName;
            if (ns == PresentationNs)
            {
                foreach (var candidate in PlatformNamespaces)
                {
                    var type = typeof(XamlLoader).Assembly.GetType(candidate + "." + name.LocalName);
                    if (type != null)
                    {
                        return type;
                    }
                }
            }
            else if (ns.StartsWith("using:"))
            {
                var fullName = ns.Substring("using:".Length) + "." + name.LocalName;
                var provider = Application.Current as IXamlMetadataProvider;
                var xamlType = provider?.GetXamlType(fullName);
                if (xamlType != null)
                {
                    return xamlType.UnderlyingType;
                }
                // An app with XAML type information knows every type its XAML names.
                if (provider != null)
                {
                    throw new InvalidOperationException("XAML: the app's type information has no type " + fullName);
                }
                foreach (var assembly in AppAssemblies.Value)
                {
                    var type = assembly.GetType(fullName);
                    if (type != null)
                    {
                        return type;
                    }
                }
            }
            throw new InvalidOperationException("XAML: unknown type " + name);
        }

        /// <summary>The app's own XAML type for a type that is not the platform's (nor the runtime's).</summary>
        private static IXamlType AppXamlType(Type type)
        {
            if (type.Assembly == typeof(XamlLoader).Assembly || type.Assembly == typeof(object).Assembly)
            {
                return null;
            }
            return (Application.Current as IXamlMetadataProvider)?.GetXamlType(type);
        }

        /// <summary>The platform's own types are made here; the app's through its metadata provider.</summary>
        private static object Create(Type type)
        {
            var xamlType = AppXamlType(type);
            return xamlType != null ? xamlType.ActivateInstance() : Activator.CreateInstance(type);
        }

        private static object CreateElement(XElement xml, Context context, FrameworkElement enclosing)
        {
            var type = ResolveType(xml.Name, xml);
            if (typeof(FrameworkTemplate).IsAssignableFrom(type))
            {
                var template = (FrameworkTemplate)Activator.CreateInstance(type);
                var body = xml.Elements().FirstOrDefault(e => !e.Name.LocalName.Contains("."));
                foreach (var attribute in xml.Attributes().Where(a => a.Name.LocalName == "TargetType"))
                {
                    ((ControlTemplate)template).TargetType = ResolveTypeName(attribute.Value, xml);
                }
                if (body != null)
                {
                    template.Factory = () => Instantiate(body, context, null);
                }
                return template;
            }
            // A value written as text (<FontFamily>name</FontFamily>) is converted like an attribute.
            if (type.GetConstructor(Type.EmptyTypes) == null && !xml.HasElements)
            {
                return ConvertValue(xml.Value.Trim(), type);
            }
            var obj = Create(type);
            var dependencyObject = obj as DependencyObject;
            if (dependencyObject != null && !(obj is FrameworkElement) && enclosing != null)
            {
                dependencyObject.InheritanceContext = enclosing;
            }
            Fill(obj, xml, context, obj as FrameworkElement ?? enclosing);
            return obj;
        }

        /// <summary>Creates a template's content: its own names, the templated parent for TemplateBinding.</summary>
        private static object Instantiate(XElement body, Context outer, object templatedParent)
        {
            var context = new Context { Component = outer.Component, TemplatedParent = templatedParent };
            context.Resources.AddRange(outer.Resources);
            var obj = CreateElement(body, context, null);
            var element = obj as FrameworkElement;
            if (element != null)
            {
                element.NameScope = context.Names;
            }
            return obj;
        }

        /// <summary>
        /// The templatedParent argument is ignored here, and a template body's factory builds its
        /// context with a null templated parent, so a {TemplateBinding} gets no source from it,
        /// while on the platform it reads the control the template is applied to.
        /// </summary>
        internal static object Instantiate(FrameworkTemplate template, object templatedParent)
        {
            return template.CreateContent();
        }

        private static void Fill(object obj, XElement xml, Context context, FrameworkElement enclosing)
        {
            var element = obj as FrameworkElement;
            if (element != null)
            {
                context.Resources.Insert(0, element.Resources);
            }
            // Resources first, so attribute values can name them.
            foreach (var child in xml.Elements().Where(e => e.Name.LocalName.EndsWith(".Resources")))
            {
                SetPropertyElement(obj, child, context, enclosing);
            }
            foreach (var attribute in xml.Attributes())
            {
                SetAttribute(obj, attribute, context, enclosing, xml);
            }
            var content = new List<object>();
            foreach (var node in xml.Nodes())
            {
                var child = node as XElement;
                if (child == null)
                {
                    var text = (node as XText)?.Value.Trim();
                    if (!string.IsNullOrEmpty(text))
                    {
                        content.Add(text);
                    }
                    continue;
                }
                if (IsIgnorable(child.Name, xml))
                {
                    continue;
                }
                if (child.Name.LocalName.Contains("."))
                {
                    if (!child.Name.LocalName.EndsWith(".Resources"))
                    {
                        SetPropertyElement(obj, child, context, enclosing);
                    }
                    continue;
                }
                var created = CreateElement(child, context, enclosing);
                var key = child.Attribute(XName.Get("Key", XamlNs))?.Value;
                var dictionary = obj as IDictionary<object, object>;
                if (dictionary != null)
                {
                    dictionary[key ?? (object)(created as Style)?.TargetType ?? created.GetType()] = created;
                    continue;
                }
                content.Add(created);
            }
            if (content.Count > 0)
            {
                var contentProperty = ContentPropertyOf(obj.GetType());
                if (contentProperty == null)
                {
                    throw new InvalidOperationException("XAML: " + obj.GetType().Name + " takes no content");
                }
                SetOrAdd(obj, contentProperty, content);
            }
        }

        private static bool IsIgnorable(XName name, XElement scope)
        {
            var ignorable = scope.AncestorsAndSelf().Select(e => e.Attribute(XName.Get("Ignorable", "http://schemas.openxmlformats.org/markup-compatibility/2006"))).FirstOrDefault(a => a != null);
            if (ignorable == null || name.Namespace == XNamespace.None)
            {
                return false;
            }
            return ignorable.Value.Split(' ').Any(prefix => scope.GetNamespaceOfPrefix(prefix) == name.Namespace);
        }

        private static PropertyInfo ContentPropertyOf(Type type)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var attribute = t.GetCustomAttribute<ContentPropertyAttribute>(false);
                if (attribute != null)
                {
                    return type.GetProperty(attribute.Name, BindingFlags.Public | BindingFlags.Instance);
                }
            }
            return null;
        }

        private static void SetOrAdd(object obj, PropertyInfo property, IList<object> values)
        {
            var current = property.GetValue(obj);
            if (current is IList && !(current is string) && !(property.PropertyType == typeof(object)))
            {
                foreach (var value in values)
                {
                    ((IList)current).Add(value);
                }
                return;
            }
            var addMethod = current?.GetType().GetMethod("Add");
            if (addMethod != null && addMethod.GetParameters().Length == 1 && property.PropertyType != typeof(object))
            {
                foreach (var value in values)
                {
                    addMethod.Invoke(current, new[] { value });
                }
                return;
            }
            SetProperty(obj, property.Name, values.Count == 1 ? values[0] : string.Join(" ", values), null);
        }

        private static void SetPropertyElement(object obj, XElement xml, Context context, FrameworkElement enclosing)
        {
            var parts = xml.Name.LocalName.Split('.');
            var ownerType = ResolveType(xml.Name.Namespace + parts[0], xml);
            var values = new List<object>();
            foreach (var e in xml.Elements())
            {
                var value = CreateElement(e, context, enclosing);
                values.Add(value);
                // Resources read so far can be named by the ones after them.
                var key = e.Attribute(XName.Get("Key", XamlNs))?.Value;
                if (key != null && parts[1] == "Resources")
                {
                    context.Resources.Add(new ResourceDictionary { [key] = value });
                }
                if (value is ResourceDictionary && parts[1] == "Resources")
                {
                    context.Resources.Add((ResourceDictionary)value);
                }
            }
            if (ownerType.IsInstanceOfType(obj) && obj.GetType().GetProperty(parts[1]) != null)
            {
                var property = obj.GetType().GetProperty(parts[1]);
                var resources = property.GetValue(obj) as ResourceDictionary;
                if (resources != null)
                {
                    foreach (var pair in xml.Elements().Zip(values, (x, v) => new { x, v }))
                    {
                        if (pair.v is ResourceDictionary)
                        {
                            resources.MergedDictionaries.Add((ResourceDictionary)pair.v);
                            continue;
                        }
                        resources[pair.x.Attribute(XName.Get("Key", XamlNs))?.Value ?? (object)(pair.v as Style)?.TargetType] = pair.v;
                    }
                    return;
                }
                SetOrAdd(obj, property, values);
                return;
            }
            // An attached collection (Interaction.Behaviors): its Get method gives the collection.
            var getter = ownerType.GetMethod("Get" + parts[1], BindingFlags.Public | BindingFlags.Static);
            if (getter != null && typeof(IList).IsAssignableFrom(getter.ReturnType))
            {
                var list = (IList)getter.Invoke(null, new[] { obj });
                foreach (var value in values)
                {
                    list.Add(value);
                }
                return;
            }
            var dp = DependencyProperty.Find(ownerType, parts[1]);
            ((DependencyObject)obj).SetValue(dp, values.FirstOrDefault());
        }

        private static void SetAttribute(object obj, XAttribute attribute, Context context, FrameworkElement enclosing, XElement xml)
        {
            if (attribute.IsNamespaceDeclaration || IsIgnorable(attribute.Name, xml))
            {
                return;
            }
            var name = attribute.Name;
            if (name.NamespaceName == XamlNs)
            {
                if (name.LocalName == "Name")
                {
                    context.Names[attribute.Value] = obj;
                    var named = obj as FrameworkElement;
                    if (named != null)
                    {
                        named.Name = attribute.Value;
                    }
                }
                return;
            }
            if (name.NamespaceName.Length > 0 && name.NamespaceName != PresentationNs && !name.NamespaceName.StartsWith("using:"))
            {
                return;
            }
            var value = ParseValue(attribute.Value, context, xml, obj);
            if (name.LocalName.Contains("."))
            {
                var parts = name.LocalName.Split('.');
                var owner = ResolveType(xml.GetNamespaceOfPrefix(xml.GetPrefixOfNamespace(name.Namespace) ?? "") + parts[0], xml);
                if (name.Namespace == XNamespace.None)
                {
                    owner = ResolveType(XName.Get(parts[0], xml.GetDefaultNamespace().NamespaceName), xml);
                }
                SetAttached(obj, owner, parts[1], value);
                return;
            }
            var eventInfo = obj.GetType().GetEvent(name.LocalName);
            if (eventInfo != null)
            {
                var handler = Delegate.CreateDelegate(eventInfo.EventHandlerType, context.Component, attribute.Value);
                eventInfo.AddEventHandler(obj, handler);
                return;
            }
            if (name.LocalName == "TargetType" && obj is Style)
            {
                ((Style)obj).TargetType = ResolveTypeName(attribute.Value, xml);
                return;
            }
            if (name.LocalName == "Property" && obj is Setter)
            {
                var style = xml.Parent?.Parent;
                var target = ResolveTypeName(style?.Attribute("TargetType")?.Value, xml);
                ((Setter)obj).Property = target == null ? null : DependencyProperty.Find(target, attribute.Value);
                return;
            }
            SetProperty(obj, name.LocalName, value, context);
        }

        private static Type ResolveTypeName(string text, XElement scope)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            var parts = text.Split(':');
            var ns = parts.Length == 2 ? scope.GetNamespaceOfPrefix(parts[0]) : scope.GetDefaultNamespace();
            return ResolveType(ns + parts.Last(), scope);
        }

        private static void SetAttached(object obj, Type owner, string property, object value)
        {
            var setter = owner.GetMethod("Set" + property, BindingFlags.Public | BindingFlags.Static);
            var dp = DependencyProperty.Find(owner, property);
            if (value is BindingBase || setter == null)
            {
                ((DependencyObject)obj).SetValue(dp, value);
                return;
            }
            var type = setter.GetParameters()[1].ParameterType;
            setter.Invoke(null, new[] { obj, ConvertValue(value, type) });
        }

        private static void SetProperty(object obj, string name, object value, Context context)
        {
            var property = obj.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy);
            var dependencyObject = obj as DependencyObject;
            var dp = dependencyObject == null ? null : DependencyProperty.Find(obj.GetType(), name);
            if (value is BindingBase && dp != null)
            {
                dependencyObject.SetValue(dp, value);
                return;
            }
            if (value is BindingBase)
            {
                throw new InvalidOperationException("XAML: " + obj.GetType().Name + "." + name + " is not a dependency property and cannot be bound");
            }
            // An app type's value is set through the member its metadata provider gives.
            var member = AppXamlType(obj.GetType())?.GetMember(name);
            if (member != null && !member.IsReadOnly)
            {
                member.SetValue(obj, ConvertValue(value, member.Type.UnderlyingType));
                return;
            }
            if (property == null)
            {
                if (dp == null)
                {
                    throw new InvalidOperationException("XAML: " + obj.GetType().Name + " has no property " + name);
                }
                dependencyObject.SetValue(dp, ConvertValue(value, dp.PropertyType));
                return;
            }
            property.SetValue(obj, ConvertValue(value, property.PropertyType));
        }

        private static object ParseValue(string text, Context context, XElement scope, object target)
        {
            if (!text.StartsWith("{") || text.StartsWith("{}"))
            {
                return text.StartsWith("{}") ? text.Substring(2) : text;
            }
            var inner = text.Substring(1, text.Length - 2).Trim();
            var space = inner.IndexOf(' ');
            var kind = space < 0 ? inner : inner.Substring(0, space);
            var rest = space < 0 ? "" : inner.Substring(space + 1).Trim();
            switch (kind)
            {
                // ThemeResource is looked up once here, like StaticResource, and is not looked up
                // again when the theme changes, as it is on the platform. A key found nowhere
                // gives null instead of the platform's parse error.
                case "StaticResource":
                case "ThemeResource":
                    return FindResource(rest, context);
                case "x:Null":
                    return null;
                case "TemplateBinding":
                    return new Binding { Source = context.TemplatedParent, Path = new PropertyPath(rest) };
                case "Binding":
                    var binding = new Binding();
                    foreach (var part in SplitArguments(rest))
                    {
                        var eq = part.IndexOf('=');
                        var key = eq < 0 ? "Path" : part.Substring(0, eq).Trim();
                        var value = eq < 0 ? part.Trim() : part.Substring(eq + 1).Trim();
                        // Binding keys other than these eight, such as RelativeSource or
                        // UpdateSourceTrigger, are skipped without error, though the platform's
                        // Binding accepts them.
                        switch (key)
                        {
                            case "Path": binding.Path = new PropertyPath(value); break;
                            case "Mode": binding.Mode = (BindingMode)Enum.Parse(typeof(BindingMode), value); break;
                            case "Converter": binding.Converter = (IValueConverter)ParseValue(value, context, scope, target); break;
                            case "ConverterParameter": binding.ConverterParameter = value; break;
                            case "ElementName": binding.ElementName = value; break;
                            case "Source": binding.Source = ParseValue(value, context, scope, target); break;
                            case "TargetNullValue": binding.TargetNullValue = value; break;
                            case "FallbackValue": binding.FallbackValue = value; break;
                        }
                    }
                    return binding;
            }
            // Markup extensions other than these five throw here, including ones the platform
            // reads, such as {RelativeSource} or {CustomResource}.
            throw new InvalidOperationException("XAML: unknown markup extension " + text);
        }

        private static IEnumerable<string> SplitArguments(string text)
        {
            var depth = 0;
            var start = 0;
            for (var i = 0; i < text.Length; i++)
            {
                if (text[i] == '{') depth++;
                else if (text[i] == '}') depth--;
                else if (text[i] == ',' && depth == 0)
                {
                    yield return text.Substring(start, i - start);
                    start = i + 1;
                }
            }
            if (start < text.Length)
            {
                yield return text.Substring(start);
            }
        }

        private static object FindResource(string key, Context context)
        {
            foreach (var dictionary in context.Resources)
            {
                object value;
                if (dictionary.TryGetValue(key, out value))
                {
                    return value;
                }
            }
            var resources = Application.Current?.Resources;
            if (resources != null && resources.ContainsKey(key))
            {
                return resources[key];
            }
            return null;
        }

        /// <summary>Turns an attribute's text (or a bound value) into the property's type.</summary>
        public static object ConvertValue(object value, Type type)
        {
            if (value == null)
            {
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            }
            if (type.IsInstanceOfType(value))
            {
                return value;
            }
            type = Nullable.GetUnderlyingType(type) ?? type;
            var text = value as string;
            if (text == null)
            {
                if (type == typeof(string))
                {
                    return value.ToString();
                }
                return value is IConvertible && typeof(IConvertible).IsAssignableFrom(type) && !type.IsEnum ? Convert.ChangeType(value, type, CultureInfo.InvariantCulture) : value;
            }
            if (type.IsEnum)
            {
                return Enum.Parse(type, text, true);
            }
            if (type == typeof(double))
            {
                return text == "Auto" ? double.NaN : double.Parse(text, CultureInfo.InvariantCulture);
            }
            if (type == typeof(Thickness))
            {
                var n = text.Split(',', ' ').Where(p => p.Length > 0).Select(p => double.Parse(p, CultureInfo.InvariantCulture)).ToArray();
                return n.Length == 1 ? new Thickness(n[0]) : n.Length == 2 ? new Thickness(n[0], n[1], n[0], n[1]) : new Thickness(n[0], n[1], n[2], n[3]);
            }
            if (type == typeof(GridLength))
            {
                // Star and Auto lengths become plain pixel lengths here, unlike on the platform:
                // "2*" gives 2 pixels, while "*" and "Auto" fail to parse and give 1 pixel with
                // IsAuto false.
                return new GridLength(double.TryParse(text.TrimEnd('*'), NumberStyles.Float, CultureInfo.InvariantCulture, out var pixels) ? pixels : 1);
            }
            if (type == typeof(Color))
            {
                return Color.Parse(text);
            }
            if (typeof(Brush).IsAssignableFrom(type))
            {
                return new SolidColorBrush(Color.Parse(text));
            }
            if (type == typeof(FontFamily))
            {
                return new FontFamily(text);
            }
            if (type == typeof(Uri))
            {
                return new Uri(text, UriKind.RelativeOrAbsolute);
            }
            if (typeof(ImageSource).IsAssignableFrom(type))
            {
                return new BitmapImage(new Uri(text, UriKind.RelativeOrAbsolute));
            }
            if (typeof(Geometry).IsAssignableFrom(type))
            {
                return new PathGeometry { Markup = text };
            }
            if (typeof(IconElement).IsAssignableFrom(type))
            {
                return new SymbolIcon((Symbol)Enum.Parse(typeof(Symbol), text, true));
            }
            if (type == typeof(object))
            {
                return text;
            }
            return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text);
        }
    }
}

// Stand-in for the phone platform: {Binding} against the DataContext (Path, Mode, Converter,
// ConverterParameter, ElementName, Source), following INotifyPropertyChanged.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Windows.UI.Xaml.Data
{
    public enum BindingMode
    {
        OneWay = 1,
        OneTime = 2,
        TwoWay = 3,
    }

    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, string language);
        object ConvertBack(object value, Type targetType, object parameter, string language);
    }

    public class BindingBase : DependencyObject { }

    public static class BindingOperations
    {
        public static void SetBinding(DependencyObject target, DependencyProperty dp, BindingBase binding)
        {
            target.SetValue(dp, binding);
        }
    }

    public enum RelativeSourceMode
    {
        None = 0,
        TemplatedParent = 1,
        Self = 2,
    }

    public class RelativeSource : DependencyObject
    {
        public RelativeSourceMode Mode { get; set; }
    }

    public class PropertyPath : DependencyObject
    {
        public PropertyPath(string path) { Path = path; }
        public string Path { get; private set; }
    }

    public class Binding : BindingBase
    {
        public PropertyPath Path { get; set; }
        public BindingMode Mode { get; set; } = BindingMode.OneWay;
        public IValueConverter Converter { get; set; }
        public object ConverterParameter { get; set; }
        public string ConverterLanguage { get; set; }
        public string ElementName { get; set; }
        public object Source { get; set; }
        /// <summary>
        /// RootSource never reads RelativeSource, so a Self or TemplatedParent binding still
        /// resolves against the DataContext. The platform binds those to the element itself or to
        /// its templated parent.
        /// </summary>
        public RelativeSource RelativeSource { get; set; }
        public object FallbackValue { get; set; }
        public object TargetNullValue { get; set; }
    }

    /// <summary>One binding on one target property: reads the source path, follows its changes and, two-way, writes back.</summary>
    internal sealed class BindingExpression
    {
        private static readonly ConditionalWeakTable<DependencyObject, List<BindingExpression>> all = new ConditionalWeakTable<DependencyObject, List<BindingExpression>>();

        private readonly DependencyObject target;
        private readonly DependencyProperty property;
        private readonly Binding binding;
        private readonly List<Action> unsubscribe = new List<Action>();
        private object leaf;
        private PropertyInfo leafProperty;
        private bool updating;

        private BindingExpression(DependencyObject target, DependencyProperty property, Binding binding)
        {
            this.target = target;
            this.property = property;
            this.binding = binding;
        }

        internal static void Attach(DependencyObject target, DependencyProperty property, Binding binding)
        {
            var list = all.GetOrCreateValue(target);
            lock (list)
            {
                list.RemoveAll(e => e.property == property);
                var expression = new BindingExpression(target, property, binding);
                list.Add(expression);
                expression.Update();
            }
        }

        /// <summary>The element's DataContext (or, for ElementName bindings, its place in the tree) may have changed: its bindings read their sources again.</summary>
        internal static void Refresh(DependencyObject target, bool elementNameOnly = false)
        {
            List<BindingExpression> list;
            if (all.TryGetValue(target, out list))
            {
                foreach (var expression in list.Where(e => !elementNameOnly || !string.IsNullOrEmpty(e.binding.ElementName)).ToList())
                {
                    expression.Update();
                }
            }
        }

        /// <summary>A value was set on a bound property from outside: two-way writes it back, one-way lets the binding go.</summary>
        internal static void TargetChanged(DependencyObject target, DependencyProperty property, object value)
        {
            List<BindingExpression> list;
            if (!all.TryGetValue(target, out list))
            {
                return;
            }
            var expression = list.FirstOrDefault(e => e.property == property);
            if (expression == null || expression.updating)
            {
                return;
            }
            if (expression.binding.Mode == BindingMode.TwoWay)
            {
                // The value is written back on every set. On the platform, a two-way binding on
                // TextBox.Text updates its source only when the box loses focus.
                expression.WriteBack(value);
            }
            else
            {
                expression.Detach();
                list.Remove(expression);
            }
        }

        private object RootSource()
        {
            if (binding.Source != null)
            {
                return binding.Source;
            }
            if (!string.IsNullOrEmpty(binding.ElementName))
            {
                for (var e = target; e != null; e = e.InheritanceParent)
                {
                    var found = (e as FrameworkElement)?.FindName(binding.ElementName);
                    if (found != null)
                    {
                        return found;
                    }
                }
                return null;
            }
            return target.GetValue(FrameworkElement.DataContextProperty);
        }

        private void Detach()
        {
            foreach (var action in unsubscribe)
            {
                action();
            }
            unsubscribe.Clear();
        }

        private void Update()
        {
            Detach();
            var value = RootSource();
            var steps = (binding.Path?.Path ?? "").Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            leaf = null;
            leafProperty = null;
            // A path that cannot be followed (no source yet, a missing step) leaves the target as it is.
            var resolved = value != null || binding.Source != null;
            for (var i = 0; i < steps.Length && resolved; i++)
            {
                if (value == null)
                {
                    resolved = false;
                    break;
                }
                Follow(value);
                // Each step is looked up only as a public instance property named exactly by the
                // text between dots. Indexer steps such as Items[0] and attached-property steps in
                // parentheses, which the platform accepts, fail here and leave the path
                // unresolved.
                var info = value.GetType().GetProperty(steps[i].Trim(), BindingFlags.Public | BindingFlags.Instance);
                if (info == null)
                {
                    resolved = false;
                    break;
                }
                leaf = value;
                leafProperty = info;
                value = info.GetValue(value);
            }
            if (!resolved)
            {
                if (binding.FallbackValue == null)
                {
                    return;
                }
                value = binding.FallbackValue;
            }
            if (value == null && binding.TargetNullValue != null)
            {
                value = binding.TargetNullValue;
            }
            if (binding.Converter != null)
            {
                value = binding.Converter.Convert(value, property.PropertyType, binding.ConverterParameter, binding.ConverterLanguage);
            }
            updating = true;
            try
            {
                target.SetValueCore(property, Markup.XamlLoader.ConvertValue(value, property.PropertyType));
            }
            catch (Exception ex)
            {
                // As the platform does, a failed update is reported and the binding goes on.
                Console.Error.WriteLine("binding error: " + property + ": " + ex.GetBaseException().Message);
            }
            finally
            {
                updating = false;
            }
        }

        private void Follow(object step)
        {
            if (binding.Mode == BindingMode.OneTime)
            {
                return;
            }
            var notifying = step as INotifyPropertyChanged;
            if (notifying != null)
            {
                // Any PropertyChanged raised by a step reads the whole path again, whatever
                // property it names. The platform reacts only to the step's own property name or
                // to an empty name.
                PropertyChangedEventHandler handler = (s, e) => Update();
                notifying.PropertyChanged += handler;
                unsubscribe.Add(() => notifying.PropertyChanged -= handler);
            }
            var element = step as DependencyObject;
            if (element != null)
            {
                EventHandler<DependencyPropertyChangedEventArgs> handler = (s, e) => Update();
                element.PropertyValueChanged += handler;
                unsubscribe.Add(() => element.PropertyValueChanged -= handler);
            }
        }

        private void WriteBack(object value)
        {
            if (leaf == null || leafProperty == null || !leafProperty.CanWrite)
            {
                return;
            }
            if (binding.Converter != null)
            {
                value = binding.Converter.ConvertBack(value, leafProperty.PropertyType, binding.ConverterParameter, binding.ConverterLanguage);
            }
            updating = true;
            try
            {
                leafProperty.SetValue(leaf, Markup.XamlLoader.ConvertValue(value, leafProperty.PropertyType));
            }
            finally
            {
                updating = false;
            }
        }
    }
}

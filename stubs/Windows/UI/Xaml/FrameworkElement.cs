// Stand-in for the phone platform: the element tree, DataContext inheritance, resources and
// Loaded/Unloaded when an element joins or leaves the window's content. No layout or rendering.
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.Foundation;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;

namespace Windows.UI.Xaml
{
    /// <summary>
    /// Element tree without layout. AddChild sets Parent, passes the inherited DataContext and
    /// ElementName lookups down the new branch, then raises Loaded if this parent is already
    /// loaded, and RemoveChild undoes this. A DataContext change refreshes bindings on the element,
    /// on its attached dependents and on every child that has no local DataContext. Sizes come only
    /// from the set Width and Height.
    /// </summary>
    public enum Visibility
    {
        Visible = 0,
        Collapsed = 1,
    }

    public enum HorizontalAlignment { Left, Center, Right, Stretch }
    public enum VerticalAlignment { Top, Center, Bottom, Stretch }
    public enum TextWrapping { NoWrap = 1, Wrap = 2, WrapWholeWords = 3 }

    public struct Thickness
    {
        public Thickness(double uniformLength) : this(uniformLength, uniformLength, uniformLength, uniformLength) { }

        public Thickness(double left, double top, double right, double bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public double Left;
        public double Top;
        public double Right;
        public double Bottom;
    }

    /// <summary>
    /// Only pixel and Auto lengths exist here, while the platform's GridLength also has star sizing
    /// and a GridUnitType.
    /// </summary>
    public struct GridLength
    {
        public GridLength(double pixels) { Value = pixels; IsAuto = false; }
        public double Value;
        public bool IsAuto;

        public static GridLength Auto
        {
            get { return new GridLength { Value = 1, IsAuto = true }; }
        }
    }

    public class RoutedEventArgs : EventArgs { }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class UIElement : DependencyObject
    {
        public static readonly DependencyProperty VisibilityProperty = DependencyProperty.Register("Visibility", typeof(Visibility), typeof(UIElement), new PropertyMetadata(Visibility.Visible));
        public static readonly DependencyProperty OpacityProperty = DependencyProperty.Register("Opacity", typeof(double), typeof(UIElement), new PropertyMetadata(1.0));
        public static readonly DependencyProperty IsHitTestVisibleProperty = DependencyProperty.Register("IsHitTestVisible", typeof(bool), typeof(UIElement), new PropertyMetadata(true));

        public Visibility Visibility
        {
            get { return (Visibility)GetValue(VisibilityProperty); }
            set { SetValue(VisibilityProperty, value); }
        }

        public double Opacity
        {
            get { return (double)GetValue(OpacityProperty); }
            set { SetValue(OpacityProperty, value); }
        }

        public bool IsHitTestVisible
        {
            get { return (bool)GetValue(IsHitTestVisibleProperty); }
            set { SetValue(IsHitTestVisibleProperty, value); }
        }

        public Transform RenderTransform { get; set; }
        public Point RenderTransformOrigin { get; set; }
        public RectangleGeometry Clip { get; set; }
        public bool UseLayoutRounding { get; set; } = true;

        /// <summary>
        /// This does nothing, while the platform runs a layout pass at once.
        /// </summary>
        public void UpdateLayout() { }

        public event EventHandler<Input.TappedRoutedEventArgs> Tapped;
        public event EventHandler<Input.PointerRoutedEventArgs> PointerEntered;
        public event EventHandler<Input.PointerRoutedEventArgs> PointerExited;

        /// <summary>The device side: a user taps the element (a tap on an enabled button clicks it).</summary>
        public void Tap()
        {
            Core.CoreDispatcher.Current.RunFromDevice(() =>
            {
                var button = this as Controls.Primitives.ButtonBase;
                if (button == null)
                {
                    RaiseTapped();
                }
                else if (button.IsEnabled)
                {
                    button.OnClick();
                }
            });
        }

        internal void RaiseTapped()
        {
            var args = new Input.TappedRoutedEventArgs();
            // The tap goes up the tree until an element handles it.
            for (var element = this; element != null && !args.Handled; element = (element as FrameworkElement)?.Parent as UIElement)
            {
                element.Tapped?.Invoke(element, args);
            }
        }

        /// <summary>The elements directly below this one.</summary>
        internal virtual IEnumerable<UIElement> LogicalChildren
        {
            get { return Enumerable.Empty<UIElement>(); }
        }
    }

    public class FrameworkElement : UIElement
    {
        public static readonly DependencyProperty DataContextProperty = CreateDataContextProperty();
        public static readonly DependencyProperty WidthProperty = DependencyProperty.Register("Width", typeof(double), typeof(FrameworkElement), new PropertyMetadata(double.NaN));
        public static readonly DependencyProperty HeightProperty = DependencyProperty.Register("Height", typeof(double), typeof(FrameworkElement), new PropertyMetadata(double.NaN));
        public static readonly DependencyProperty MarginProperty = DependencyProperty.Register("Margin", typeof(Thickness), typeof(FrameworkElement), new PropertyMetadata(default(Thickness)));
        public static readonly DependencyProperty TagProperty = DependencyProperty.Register("Tag", typeof(object), typeof(FrameworkElement), new PropertyMetadata(null));
        public static readonly DependencyProperty RequestedThemeProperty = DependencyProperty.Register("RequestedTheme", typeof(ElementTheme), typeof(FrameworkElement), new PropertyMetadata(ElementTheme.Default));
        public static readonly DependencyProperty NameProperty = DependencyProperty.Register("Name", typeof(string), typeof(FrameworkElement), new PropertyMetadata(""));

        private static DependencyProperty CreateDataContextProperty()
        {
            var property = DependencyProperty.Register("DataContext", typeof(object), typeof(FrameworkElement), new PropertyMetadata(null));
            property.Inherits = true;
            return property;
        }

        private ResourceDictionary resources;
        private bool isLoaded;

        public object DataContext
        {
            get { return GetValue(DataContextProperty); }
            set { SetValue(DataContextProperty, value); }
        }

        public double Width
        {
            get { return (double)GetValue(WidthProperty); }
            set { SetValue(WidthProperty, value); }
        }

        public double Height
        {
            get { return (double)GetValue(HeightProperty); }
            set { SetValue(HeightProperty, value); }
        }

        /// <summary>
        /// This is the set Width, or 0 when unset, while the platform gives the size that layout
        /// produced.
        /// </summary>
        public double ActualWidth { get { return double.IsNaN(Width) ? 0 : Width; } }
        public double ActualHeight { get { return double.IsNaN(Height) ? 0 : Height; } }

        public Thickness Margin
        {
            get { return (Thickness)GetValue(MarginProperty); }
            set { SetValue(MarginProperty, value); }
        }

        public object Tag
        {
            get { return GetValue(TagProperty); }
            set { SetValue(TagProperty, value); }
        }

        public ElementTheme RequestedTheme
        {
            get { return (ElementTheme)GetValue(RequestedThemeProperty); }
            set { SetValue(RequestedThemeProperty, value); }
        }

        public string Name
        {
            get { return (string)GetValue(NameProperty); }
            set { SetValue(NameProperty, value); }
        }

        /// <summary>
        /// These default to Left and Top here, while the platform's elements default to Stretch.
        /// </summary>
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }

        public ResourceDictionary Resources
        {
            get { return resources ?? (resources = new ResourceDictionary()); }
            set { resources = value; }
        }

        public DependencyObject Parent { get; internal set; }

        public event RoutedEventHandler Loaded;
        public event RoutedEventHandler Unloaded;
        /// <summary>
        /// This class never raises SizeChanged, while the platform raises it when layout changes an
        /// element's size.
        /// </summary>
        public event SizeChangedEventHandler SizeChanged;

        internal override DependencyObject InheritanceParent
        {
            get { return Parent; }
        }

        /// <summary>The names given by x:Name in the XAML this element was loaded from.</summary>
        internal Dictionary<string, object> NameScope { get; set; }

        public object FindName(string name)
        {
            for (DependencyObject e = this; e != null; e = (e as FrameworkElement)?.Parent)
            {
                var scope = (e as FrameworkElement)?.NameScope;
                object found;
                if (scope != null && scope.TryGetValue(name, out found))
                {
                    return found;
                }
            }
            return null;
        }

        public void SetBinding(DependencyProperty dp, BindingBase binding)
        {
            SetValue(dp, binding);
        }

        /// <summary>Makes an element a child of this one: it inherits DataContext and joins the live tree if this is in it.</summary>
        internal void AddChild(object child)
        {
            var element = child as FrameworkElement;
            if (element == null)
            {
                return;
            }
            element.Parent = this;
            element.OnInheritedChanged();
            element.OnJoinedTree();
            if (isLoaded && !DeferLoaded)
            {
                element.RaiseLoaded();
            }
        }

        internal void RemoveChild(object child)
        {
            var element = child as FrameworkElement;
            if (element == null || element.Parent != this)
            {
                return;
            }
            element.Parent = null;
            if (element.isLoaded)
            {
                element.RaiseUnloaded();
            }
            element.OnInheritedChanged();
        }

        internal override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == DataContextProperty)
            {
                RefreshBindings();
                foreach (var child in LogicalChildren.OfType<FrameworkElement>())
                {
                    child.OnInheritedChanged();
                }
            }
        }

        /// <summary>The inherited DataContext may have changed: bindings that read it look again.</summary>
        internal void OnInheritedChanged()
        {
            if (ReadLocalValue(DataContextProperty) != DependencyProperty.UnsetValue)
            {
                return;
            }
            RefreshBindings();
            foreach (var child in LogicalChildren.OfType<FrameworkElement>())
            {
                child.OnInheritedChanged();
            }
        }

        /// <summary>This element joined a tree: ElementName bindings in it look for their element again.</summary>
        private void OnJoinedTree()
        {
            BindingExpression.Refresh(this, elementNameOnly: true);
            foreach (var child in LogicalChildren.OfType<FrameworkElement>())
            {
                child.OnJoinedTree();
            }
        }

        /// <summary>The bindings that read this element's DataContext look again: its own, and those of the behaviors and actions attached to it.</summary>
        private void RefreshBindings()
        {
            BindingExpression.Refresh(this);
            foreach (var dependent in InheritanceDependents.ToList())
            {
                BindingExpression.Refresh(dependent);
            }
        }

        /// <summary>While set, a new child joins the tree without its Loaded (the frame raises it after OnNavigatedTo).</summary>
        internal bool DeferLoaded { get; set; }

        internal bool IsLoadedInTree
        {
            get { return isLoaded; }
        }

        internal void RaiseLoaded()
        {
            if (isLoaded)
            {
                return;
            }
            isLoaded = true;
            // A control gets its template when it joins the tree, before it is loaded.
            (this as Controls.Control)?.ApplyTemplate();
            foreach (var child in LogicalChildren.OfType<FrameworkElement>().ToList())
            {
                child.RaiseLoaded();
            }
            Loaded?.Invoke(this, new RoutedEventArgs());
        }

        internal void RaiseUnloaded()
        {
            if (!isLoaded)
            {
                return;
            }
            isLoaded = false;
            foreach (var child in LogicalChildren.OfType<FrameworkElement>().ToList())
            {
                child.RaiseUnloaded();
            }
            Unloaded?.Invoke(this, new RoutedEventArgs());
        }
    }

    public sealed class SizeChangedEventArgs : RoutedEventArgs
    {
    }

    public delegate void SizeChangedEventHandler(object sender, SizeChangedEventArgs e);
}

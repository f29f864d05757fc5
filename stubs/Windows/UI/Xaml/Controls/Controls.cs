// Stand-in for the phone platform: Windows.UI.Xaml.Controls (values, tree and events only; no
// layout, rendering or input).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Windows.Foundation;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Media;

namespace Windows.UI.Xaml.Controls
{
    public enum Orientation { Vertical = 0, Horizontal = 1 }
    public enum ListViewReorderMode { Disabled = 0, Enabled = 1 }
    public enum ContentDialogResult { None = 0, Primary = 1, Secondary = 2 }

    public class Control : FrameworkElement
    {
        public static readonly DependencyProperty ForegroundProperty = DependencyProperty.Register("Foreground", typeof(Brush), typeof(Control), new PropertyMetadata(null));
        public static readonly DependencyProperty BackgroundProperty = DependencyProperty.Register("Background", typeof(Brush), typeof(Control), new PropertyMetadata(null));
        public static readonly DependencyProperty IsEnabledProperty = DependencyProperty.Register("IsEnabled", typeof(bool), typeof(Control), new PropertyMetadata(true));

        private UIElement templateRoot;

        public Brush Foreground
        {
            get { return (Brush)GetValue(ForegroundProperty); }
            set { SetValue(ForegroundProperty, value); }
        }

        public Brush Background
        {
            get { return (Brush)GetValue(BackgroundProperty); }
            set { SetValue(BackgroundProperty, value); }
        }

        public bool IsEnabled
        {
            get { return (bool)GetValue(IsEnabledProperty); }
            set { SetValue(IsEnabledProperty, value); }
        }

        public Brush BorderBrush { get; set; }
        public Thickness BorderThickness { get; set; }
        public Thickness Padding { get; set; }
        public double FontSize { get; set; } = 15;
        public FontFamily FontFamily { get; set; }
        public ControlTemplate Template { get; set; }
        protected object DefaultStyleKey { get; set; }

        /// <summary>Builds the control's template once: its own, else the default one for DefaultStyleKey.</summary>
        public bool ApplyTemplate()
        {
            if (templateRoot != null)
            {
                return false;
            }
            var template = Template ?? XamlLoader.DefaultTemplate(DefaultStyleKey as Type ?? GetType());
            templateRoot = template?.CreateContent() as UIElement;
            if (templateRoot == null)
            {
                return false;
            }
            AddChild(templateRoot);
            OnApplyTemplate();
            return true;
        }

        protected virtual void OnApplyTemplate() { }

        protected DependencyObject GetTemplateChild(string childName)
        {
            return (templateRoot as FrameworkElement)?.FindName(childName) as DependencyObject;
        }

        internal override IEnumerable<UIElement> LogicalChildren
        {
            get { return templateRoot == null ? base.LogicalChildren : new[] { templateRoot }; }
        }
    }

    public sealed class ControlTemplate : FrameworkTemplate
    {
        public Type TargetType { get; set; }
    }

    [ContentProperty(Name = "Content")]
    public class ContentControl : Control
    {
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(ContentControl), new PropertyMetadata(null, OnContentChanged));

        public object Content
        {
            get { return GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }

        private static void OnContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (ContentControl)d;
            control.RemoveChild(e.OldValue);
            control.AddChild(e.NewValue);
        }

        internal override IEnumerable<UIElement> LogicalChildren
        {
            get { return base.LogicalChildren.Concat(Content is UIElement ? new[] { (UIElement)Content } : new UIElement[0]); }
        }
    }

    [ContentProperty(Name = "Content")]
    public class UserControl : Control
    {
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(UIElement), typeof(UserControl), new PropertyMetadata(null, OnContentChanged));

        public UIElement Content
        {
            get { return (UIElement)GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }

        private static void OnContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (UserControl)d;
            control.RemoveChild(e.OldValue);
            control.AddChild(e.NewValue);
        }

        internal override IEnumerable<UIElement> LogicalChildren
        {
            get { return Content == null ? base.LogicalChildren : new[] { Content }; }
        }
    }

    public sealed class UIElementCollection : Collection<UIElement>
    {
        private readonly FrameworkElement owner;

        internal UIElementCollection(FrameworkElement owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, UIElement item)
        {
            base.InsertItem(index, item);
            owner.AddChild(item);
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            owner.RemoveChild(item);
        }

        protected override void SetItem(int index, UIElement item)
        {
            owner.RemoveChild(this[index]);
            base.SetItem(index, item);
            owner.AddChild(item);
        }

        protected override void ClearItems()
        {
            var items = this.ToList();
            base.ClearItems();
            foreach (var item in items)
            {
                owner.RemoveChild(item);
            }
        }
    }

    [ContentProperty(Name = "Children")]
    public class Panel : FrameworkElement
    {
        public Panel()
        {
            Children = new UIElementCollection(this);
        }

        public UIElementCollection Children { get; private set; }
        public Brush Background { get; set; }

        internal override IEnumerable<UIElement> LogicalChildren
        {
            get { return Children; }
        }
    }

    public class Grid : Panel
    {
        public static readonly DependencyProperty ColumnProperty = DependencyProperty.RegisterAttached("Column", typeof(int), typeof(Grid), new PropertyMetadata(0));

        public static void SetColumn(FrameworkElement element, int value) { element.SetValue(ColumnProperty, value); }
        public ColumnDefinitionCollection ColumnDefinitions { get; } = new ColumnDefinitionCollection();
    }

    public sealed class ColumnDefinition : DependencyObject { public GridLength Width { get; set; } }
    public sealed class ColumnDefinitionCollection : List<ColumnDefinition> { }

    public class StackPanel : Panel
    {
        public Orientation Orientation { get; set; }
    }

    [ContentProperty(Name = "Child")]
    public class Border : FrameworkElement
    {
        private UIElement child;

        public UIElement Child
        {
            get { return child; }
            set
            {
                RemoveChild(child);
                child = value;
                AddChild(child);
            }
        }

        public Brush Background { get; set; }
        public Brush BorderBrush { get; set; }
        public Thickness BorderThickness { get; set; }
        public Thickness Padding { get; set; }

        internal override IEnumerable<UIElement> LogicalChildren
        {
            get { return child == null ? base.LogicalChildren : new[] { child }; }
        }
    }

    /// <summary>
    /// In this stub Text is the content property, so element content in XAML becomes the text; the
    /// platform's TextBlock takes Inlines as its content.
    /// </summary>
    [ContentProperty(Name = "Text")]
    public class TextBlock : FrameworkElement
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(TextBlock), new PropertyMetadata(""));
        public static readonly DependencyProperty ForegroundProperty = DependencyProperty.Register("Foreground", typeof(Brush), typeof(TextBlock), new PropertyMetadata(null));

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public Brush Foreground
        {
            get { return (Brush)GetValue(ForegroundProperty); }
            set { SetValue(ForegroundProperty, value); }
        }

        public double FontSize { get; set; } = 15;
        public FontFamily FontFamily { get; set; }
        public TextWrapping TextWrapping { get; set; }
    }

    public class TextBox : Control
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(TextBox), new PropertyMetadata(""));

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public object Header { get; set; }
        public bool AcceptsReturn { get; set; }
        public TextWrapping TextWrapping { get; set; }
        public Input.InputScope InputScope { get; set; }
    }

    public sealed class Image : FrameworkElement
    {
        public static readonly DependencyProperty SourceProperty = DependencyProperty.Register("Source", typeof(ImageSource), typeof(Image), new PropertyMetadata(null));

        public ImageSource Source
        {
            get { return (ImageSource)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        public Stretch Stretch { get; set; }
    }

    public class Button : ButtonBase { }

    public sealed class ToggleSwitch : Control
    {
        public static readonly DependencyProperty IsOnProperty = DependencyProperty.Register("IsOn", typeof(bool), typeof(ToggleSwitch), new PropertyMetadata(false));

        public bool IsOn
        {
            get { return (bool)GetValue(IsOnProperty); }
            set { SetValue(IsOnProperty, value); }
        }

        public object Header { get; set; }
    }

    public class IconElement : FrameworkElement
    {
        public Brush Foreground { get; set; }
    }

    public sealed class FontIcon : IconElement
    {
        public string Glyph { get; set; }
        public FontFamily FontFamily { get; set; }
        public double FontSize { get; set; } = 20;
    }

    public enum Symbol { Back = 57618 }

    public sealed class SymbolIcon : IconElement
    {
        public SymbolIcon() { }
        public SymbolIcon(Symbol symbol) { Symbol = symbol; }
        public Symbol Symbol { get; set; }
    }

    public class AppBarButton : Button
    {
        public static readonly DependencyProperty LabelProperty = DependencyProperty.Register("Label", typeof(string), typeof(AppBarButton), new PropertyMetadata(""));
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register("Icon", typeof(IconElement), typeof(AppBarButton), new PropertyMetadata(null));

        public string Label
        {
            get { return (string)GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }

        public IconElement Icon
        {
            get { return (IconElement)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }
    }

    public sealed class AppBarToggleButton : ToggleButton
    {
        public string Label { get; set; }
        public IconElement Icon { get; set; }
    }

    public class AppBar : ContentControl
    {
    }

    [ContentProperty(Name = "PrimaryCommands")]
    public sealed class CommandBar : AppBar
    {
        public CommandBar()
        {
            PrimaryCommands = new ElementCollection(this);
        }

        public IList<ICommandBarElement> PrimaryCommands { get; private set; }

        internal override IEnumerable<UIElement> LogicalChildren
        {
            get { return PrimaryCommands.OfType<UIElement>(); }
        }

        private sealed class ElementCollection : Collection<ICommandBarElement>
        {
            private readonly CommandBar owner;
            public ElementCollection(CommandBar owner) { this.owner = owner; }
            protected override void InsertItem(int index, ICommandBarElement item) { base.InsertItem(index, item); owner.AddChild(item); }
        }
    }

    public interface ICommandBarElement { }

    public class DataTemplateSelector
    {
        public DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            return SelectTemplateCore(item, container);
        }

        protected virtual DataTemplate SelectTemplateCore(object item, DependencyObject container)
        {
            return null;
        }

        protected virtual DataTemplate SelectTemplateCore(object item)
        {
            return SelectTemplateCore(item, null);
        }
    }

    public sealed class ItemCollection : ObservableCollection<object> { }

    /// <summary>
    /// Shows its items (ItemsSource, else Items): each one gets its template's content with the
    /// item as DataContext, and joins the tree.
    /// </summary>
    [ContentProperty(Name = "Items")]
    public class ItemsControl : Control
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(object), typeof(ItemsControl), new PropertyMetadata(null, OnItemsSourceChanged));
        public static readonly DependencyProperty ItemTemplateProperty = DependencyProperty.Register("ItemTemplate", typeof(DataTemplate), typeof(ItemsControl), new PropertyMetadata(null));

        private readonly List<UIElement> containers = new List<UIElement>();

        public ItemsControl()
        {
            Items = new ItemCollection();
            Items.CollectionChanged += (s, e) => Realize();
        }

        public object ItemsSource
        {
            get { return GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        public ItemCollection Items { get; private set; }
        public DataTemplateSelector ItemTemplateSelector { get; set; }

        /// <summary>The elements shown for the items, in order.</summary>
        internal IReadOnlyList<UIElement> Containers
        {
            get { lock (containers) { return containers.ToList(); } }
        }

        private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (ItemsControl)d;
            var old = e.OldValue as INotifyCollectionChanged;
            if (old != null)
            {
                old.CollectionChanged -= control.OnSourceCollectionChanged;
            }
            var source = e.NewValue as INotifyCollectionChanged;
            if (source != null)
            {
                source.CollectionChanged += control.OnSourceCollectionChanged;
            }
            control.Realize();
            control.OnItemsSourceChanged();
        }

        private void OnSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Realize();
        }

        internal virtual void OnItemsSourceChanged() { }

        /// <summary>Whether the item at this index is shown (a pivot shows only its selected item, as it loads items lazily).</summary>
        internal virtual bool IsRealized(int index)
        {
            return true;
        }

        internal void Realize()
        {
            var source = ItemsSource as IEnumerable ?? Items;
            object[] items;
            while (true)
            {
                try
                {
                    items = source.Cast<object>().ToArray();
                    break;
                }
                catch (InvalidOperationException)
                {
                    // The source changed while it was read: read it again.
                }
            }
            // An item keeps the element it already has; the others are made anew or let go.
            List<UIElement> old;
            lock (containers)
            {
                old = containers.ToList();
                containers.Clear();
            }
            var kept = new List<UIElement>();
            for (var i = 0; i < items.Length; i++)
            {
                if (!IsRealized(i))
                {
                    continue;
                }
                var item = items[i];
                var container = item as UIElement ?? old.OfType<FrameworkElement>().FirstOrDefault(c => c.ReadLocalValue(DataContextProperty) == item && !kept.Contains(c));
                var isNew = container == null || !old.Contains(container);
                if (container == null)
                {
                    var template = ItemTemplateSelector?.SelectTemplate(item, this) ?? ItemTemplate;
                    // The template's content itself joins the tree as the item's element here,
                    // while the platform wraps each item in a generated container, such as a
                    // ListViewItem in a list.
                    var content = template?.LoadContent() as FrameworkElement;
                    if (content != null)
                    {
                        content.DataContext = item;
                        container = content;
                    }
                }
                if (container != null)
                {
                    kept.Add(container);
                    lock (containers)
                    {
                        containers.Add(container);
                    }
                    if (isNew)
                    {
                        AddChild(container);
                    }
                }
            }
            foreach (var container in old.Where(c => !kept.Contains(c)))
            {
                RemoveChild(container);
            }
        }

        internal override IEnumerable<UIElement> LogicalChildren
        {
            get { return base.LogicalChildren.Concat(Containers); }
        }
    }

    public class ListViewBase : Selector
    {
        public static readonly DependencyProperty ReorderModeProperty = DependencyProperty.Register("ReorderMode", typeof(ListViewReorderMode), typeof(ListViewBase), new PropertyMetadata(ListViewReorderMode.Disabled));

        public ListViewReorderMode ReorderMode
        {
            get { return (ListViewReorderMode)GetValue(ReorderModeProperty); }
            set { SetValue(ReorderModeProperty, value); }
        }


        /// <summary>
        /// Does nothing in this stub, unlike the platform, which scrolls the list until the item is
        /// in view.
        /// </summary>
        public void ScrollIntoView(object item) { }

        private bool isLoadingFirstPage;

        internal override void OnItemsSourceChanged()
        {
            LoadFirstPage();
        }

        internal void LoadFirstPage()
        {
            // The shown list asks an empty incremental source for its first page, as the phone's
            // list does when it appears.
            var incremental = ItemsSource as Data.ISupportIncrementalLoading;
            if (!IsLoadedInTree || isLoadingFirstPage || incremental == null || !incremental.HasMoreItems || (ItemsSource as ICollection)?.Count > 0)
            {
                return;
            }
            isLoadingFirstPage = true;
            // The first page is a fixed 20 items in this stub; the platform picks the count from
            // how much of the list is visible.
            incremental.LoadMoreItemsAsync(20).AsTask().ContinueWith(t => isLoadingFirstPage = false);
        }
    }

    public class ListView : ListViewBase
    {
        public ListView()
        {
            Loaded += (s, e) => LoadFirstPage();
        }
    }
    public class GridView : ListViewBase { }
    public class FlipView : Selector { }

    public sealed class Pivot : ItemsControl
    {
        /// <summary>
        /// This stub stores Pivot's SelectedIndex and SelectedItem apart, and a change of index
        /// only shows the newly selected item; the platform keeps the two in step and raises
        /// SelectionChanged.
        /// </summary>
        public static readonly DependencyProperty SelectedIndexProperty = DependencyProperty.Register("SelectedIndex", typeof(int), typeof(Pivot), new PropertyMetadata(0, (d, e) => ((Pivot)d).Realize()));
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(Pivot), new PropertyMetadata(null));

        public int SelectedIndex
        {
            get { return (int)GetValue(SelectedIndexProperty); }
            set { SetValue(SelectedIndexProperty, value); }
        }

        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        public object Title { get; set; }

        internal override bool IsRealized(int index)
        {
            return index == SelectedIndex;
        }
    }

    public sealed class PivotItem : ContentControl
    {
        public object Header { get; set; }
    }

    public class ContentDialog : ContentControl
    {
        public object Title { get; set; }
        public string PrimaryButtonText { get; set; }
        public string SecondaryButtonText { get; set; }
        public bool FullSizeDesired { get; set; }
        public bool IsPrimaryButtonEnabled { get; set; } = true;
        public bool IsSecondaryButtonEnabled { get; set; } = true;
        public event TypedEventHandler<ContentDialog, ContentDialogButtonClickEventArgs> PrimaryButtonClick;
        public event TypedEventHandler<ContentDialog, ContentDialogButtonClickEventArgs> SecondaryButtonClick;

        private TaskCompletionSource<ContentDialogResult> answer;

        /// <summary>The dialog on the screen, where the device side finds it until it is answered.</summary>
        public static ContentDialog Showing { get; private set; }

        /// <summary>The phone shows the dialog (the stand-in prints its title) until one of its buttons is tapped.</summary>
        public IAsyncOperation<ContentDialogResult> ShowAsync()
        {
            // A second dialog simply replaces Showing in this stub, while the platform throws when
            // a ContentDialog is shown while another is still open.
            Console.WriteLine("dialog: " + Title);
            answer = new TaskCompletionSource<ContentDialogResult>();
            Showing = this;
            return answer.Task.AsAsyncOperation();
        }

        /// <summary>The device side: a user taps the button with this text; its click handler may keep the dialog open.</summary>
        public void Choose(string buttonText)
        {
            Core.CoreDispatcher.Current.RunFromDevice(() =>
            {
                var primary = buttonText == PrimaryButtonText;
                if (!primary && buttonText != SecondaryButtonText)
                {
                    throw new ArgumentException("The dialog has no button " + buttonText);
                }
                var args = new ContentDialogButtonClickEventArgs();
                (primary ? PrimaryButtonClick : SecondaryButtonClick)?.Invoke(this, args);
                if (!args.Cancel)
                {
                    Close(primary ? ContentDialogResult.Primary : ContentDialogResult.Secondary);
                }
            });
        }

        public void Hide()
        {
            Close(ContentDialogResult.None);
        }

        private void Close(ContentDialogResult result)
        {
            if (Showing == this)
            {
                Showing = null;
            }
            answer?.TrySetResult(result);
        }
    }

    public sealed class ContentDialogButtonClickEventArgs
    {
        public bool Cancel { get; set; }
    }
}

namespace Windows.UI.Xaml.Controls.Primitives
{
    public enum ComponentResourceLocation
    {
        Application = 0,
        Nested = 1,
    }

    public class ButtonBase : ContentControl, ICommandBarElement
    {
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(ButtonBase), new PropertyMetadata(null));
        public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register("CommandParameter", typeof(object), typeof(ButtonBase), new PropertyMetadata(null));

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        public event RoutedEventHandler Click;

        /// <summary>A tap on the button: its Click, then its command.</summary>
        internal virtual void OnClick()
        {
            Click?.Invoke(this, new RoutedEventArgs());
            if (Command != null && Command.CanExecute(CommandParameter))
            {
                Command.Execute(CommandParameter);
            }
        }
    }

    public class ToggleButton : ButtonBase
    {
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool?), typeof(ToggleButton), new PropertyMetadata(false));

        public bool? IsChecked
        {
            get { return (bool?)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        internal override void OnClick()
        {
            IsChecked = !(IsChecked ?? false);
            base.OnClick();
        }
    }

    public class Selector : ItemsControl
    {
        /// <summary>
        /// This stub stores SelectedIndex and SelectedItem independently, so setting one leaves the
        /// other as it was; on the platform setting either updates the other.
        /// </summary>
        public static readonly DependencyProperty SelectedIndexProperty = DependencyProperty.Register("SelectedIndex", typeof(int), typeof(Selector), new PropertyMetadata(-1));
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(Selector), new PropertyMetadata(null));

        public int SelectedIndex
        {
            get { return (int)GetValue(SelectedIndexProperty); }
            set { SetValue(SelectedIndexProperty, value); }
        }

        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

    }
}

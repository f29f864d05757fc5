// Stand-in for the phone platform: input event arguments and input scopes (no input device).
using System.Collections.Generic;

namespace Windows.UI.Xaml.Input
{
    /// <summary>
    /// Input event arguments with a settable Handled flag, and input scopes whose name enum has
    /// only five of the platform's members.
    /// </summary>
    public sealed class TappedRoutedEventArgs : RoutedEventArgs
    {
        public bool Handled { get; set; }
    }

    public sealed class HoldingRoutedEventArgs : RoutedEventArgs
    {
        public bool Handled { get; set; }
    }

    public sealed class PointerRoutedEventArgs : RoutedEventArgs
    {
        public bool Handled { get; set; }
    }

    public enum InputScopeNameValue
    {
        Default = 0,
        Url = 1,
        Number = 29,
        Search = 50,
        Chat = 49,
    }

    public sealed class InputScopeName
    {
        public InputScopeName() { }
        public InputScopeName(InputScopeNameValue nameValue) { NameValue = nameValue; }
        public InputScopeNameValue NameValue { get; set; }
    }

    public sealed class InputScope : DependencyObject
    {
        public IList<InputScopeName> Names { get; } = new List<InputScopeName>();
    }
}

// Stand-in for the phone platform: what the phone does outside the app prints one line.
using System;
using System.Threading.Tasks;
using Windows.Foundation;

namespace Windows.System
{
    public static class Launcher
    {
        public static IAsyncOperation<bool> LaunchUriAsync(Uri uri)
        {
            Console.WriteLine("launch: " + uri);
            return Task.FromResult(true).AsAsyncOperation();
        }
    }
}

namespace Windows.UI.Popups
{
    public delegate void UICommandInvokedHandler(IUICommand command);

    public interface IUICommand
    {
        object Id { get; set; }
        UICommandInvokedHandler Invoked { get; set; }
        string Label { get; set; }
    }

    public sealed class UICommand : IUICommand
    {
        public UICommand(string label, UICommandInvokedHandler action) : this(label, action, null) { }

        public UICommand(string label, UICommandInvokedHandler action, object commandId)
        {
            Label = label;
            Invoked = action;
            Id = commandId;
        }

        public object Id { get; set; }
        public UICommandInvokedHandler Invoked { get; set; }
        public string Label { get; set; }
    }

    /// <summary>Prints the message and answers with its default command.</summary>
    public sealed class MessageDialog
    {
        public MessageDialog(string content) : this(content, "") { }

        public MessageDialog(string content, string title)
        {
            Content = content;
            Title = title;
        }

        public string Content { get; set; }
        public string Title { get; set; }
        public global::System.Collections.Generic.IList<IUICommand> Commands { get; } = new global::System.Collections.Generic.List<IUICommand>();
        public uint DefaultCommandIndex { get; set; }
        public uint CancelCommandIndex { get; set; }

        public IAsyncOperation<IUICommand> ShowAsync()
        {
            Console.WriteLine("dialog: " + Title + " " + Content);
            IUICommand chosen = Commands.Count > DefaultCommandIndex ? Commands[(int)DefaultCommandIndex] : null;
            chosen?.Invoked?.Invoke(chosen);
            return Task.FromResult(chosen).AsAsyncOperation();
        }
    }
}

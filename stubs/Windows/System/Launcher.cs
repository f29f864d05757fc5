// Stand-in for the phone platform: what the phone does outside the app prints one line; a message
// dialog prints and waits for the device side to pick one of its commands.
using System;
using System.Linq;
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

    /// <summary>Prints the message and stays open until the device side picks one of its commands.</summary>
    public sealed class MessageDialog
    {
        private TaskCompletionSource<IUICommand> answer;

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

        /// <summary>The dialog on the screen, where the device side finds it until it is answered.</summary>
        public static MessageDialog Showing { get; private set; }

        public IAsyncOperation<IUICommand> ShowAsync()
        {
            Console.WriteLine("dialog: " + Title + " " + Content);
            answer = new TaskCompletionSource<IUICommand>();
            Showing = this;
            return answer.Task.AsAsyncOperation();
        }

        /// <summary>The device side: a user picks the command with this label.</summary>
        public void Choose(string label)
        {
            global::Windows.UI.Core.CoreDispatcher.Current.RunFromDevice(() =>
            {
                var chosen = Commands.First(c => c.Label == label);
                Showing = null;
                chosen.Invoked?.Invoke(chosen);
                answer.SetResult(chosen);
            });
        }
    }
}

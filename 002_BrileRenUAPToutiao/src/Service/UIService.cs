/*
 * Shows three kinds of popup UI: toast notifications and text-input prompts from the Coding4Fun
 * toolkit, and message dialogs from Windows.UI.Popups. Toast and input prompts take their colours
 * from the application's theme brushes, then show and return at once. Their outcome reaches the
 * caller only through the optional callback attached to Completed. The message-dialog methods
 * instead turn a button press into an awaitable MessageBoxResult by completing a
 * TaskCompletionSource from the command handlers. No state is kept between calls, and each call
 * builds a new control.
 */
using Coding4Fun.Toolkit.Controls;
using System;
using System.Threading.Tasks;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;

namespace BrileRen.UAP.Toutiao.Service
{
    public class UIService
    {
        public void ShowToastPrompt(
            string title,
            string message,
            BitmapImage imageSource = null,
            Action<object, PopUpEventArgs<string, PopUpResult>> action = null)
        {
            ToastPrompt toastPrompt = new ToastPrompt();
            toastPrompt.Title = title;
            toastPrompt.Message = message;
            toastPrompt.Background = (Application.Current.Resources["PhoneAccentBrush"] as SolidColorBrush);

            if (imageSource == null)
            {
                // Without a caller-supplied image, the packaged app icon is used.
                toastPrompt.ImageSource = new BitmapImage(new Uri("ms-appx:/Assets/miniIcon.png"));
            }
            else
            {
                toastPrompt.ImageSource = imageSource;
            }

            if (action != null)
            {
                // The action has the same signature as the Completed handler, so it is wrapped in
                // that delegate type and receives the prompt's string value and PopUpResult.
                toastPrompt.Completed += new EventHandler<Coding4Fun.Toolkit.Controls.PopUpEventArgs<String, PopUpResult>>(action);
            }

            toastPrompt.Show();
        }

        public void ShowInputPrompt(
            string title,
            string message,
            string value = "",
            Action<object, PopUpEventArgs<string, PopUpResult>> action = null,
            InputScope inputScope = null
            )
        {
            InputPrompt inputPrompt = new InputPrompt();
            inputPrompt.Title = title;
            inputPrompt.Message = message;
            inputPrompt.Value = value;
            // InputScope is set only when one is given, so a null leaves the prompt's own default.
            if (inputScope != null)
            {
                inputPrompt.InputScope = inputScope;
            }

            inputPrompt.Background = (Application.Current.Resources["PhoneBackgroundBrush"] as SolidColorBrush);
            inputPrompt.Foreground = (Application.Current.Resources["PhoneForegroundBrush"] as SolidColorBrush);
            // Each action button gets the same theme brushes as the prompt, and the foreground
            // brush is also used for its border.
            foreach (var btn in inputPrompt.ActionPopUpButtons)
            {
                btn.Background = (Application.Current.Resources["PhoneBackgroundBrush"] as SolidColorBrush);
                btn.Foreground = (Application.Current.Resources["PhoneForegroundBrush"] as SolidColorBrush);
                btn.BorderBrush = (Application.Current.Resources["PhoneForegroundBrush"] as SolidColorBrush);
            }

            if (action != null)
            {
                inputPrompt.Completed += new EventHandler<Coding4Fun.Toolkit.Controls.PopUpEventArgs<String, PopUpResult>>(action);
            }

            inputPrompt.Show();
        }

        public async Task<MessageBoxResult> ShowMessageDialog(
            string messageBoxText)
        {
            if (messageBoxText == null)
            {
                throw new ArgumentNullException("messageBoxText is null");
            }

            // The command handler completes this source, and the method awaits its task to learn
            // which button was pressed.
            var tcs = new TaskCompletionSource<MessageBoxResult>();

            var dialog = new MessageDialog(messageBoxText);
            dialog.Commands.Add(new UICommand(
                               "确定",
                               new UICommandInvokedHandler((command) =>
                               {
                                   // command.Id is the MessageBoxResult passed as the UICommand's
                                   // third argument, so this cast recovers MessageBoxResult.OK.
                                   tcs.SetResult((MessageBoxResult)command.Id);
                               }), MessageBoxResult.OK));
            dialog.DefaultCommandIndex = 0;
            // With the default and cancel indexes both 0, Enter and Escape both choose the single
            // OK button.
            dialog.CancelCommandIndex = 0;
            await dialog.ShowAsync();

            // The result comes from the handler's SetResult, not from the value ShowAsync returns.
            return await tcs.Task;
        }

        public async Task<MessageBoxResult> ShowMessageDialog(
            string messageBoxText,
            string caption,
            MessageBoxButton button)
        {
            UICommandInvokedHandler uICommandInvokedHandler = null;
            if (messageBoxText == null)
            {
                throw new ArgumentNullException("messageBoxText is null");
            }

            if (caption == null)
            {
                throw new ArgumentNullException("caption is null");
            }


            // Only OK and OKCancel are accepted, and any other value throws ArgumentException.
            if (button != MessageBoxButton.OK && button != MessageBoxButton.OKCancel)
            {
                throw new ArgumentException("button is null");
            }

            var tcs = new TaskCompletionSource<MessageBoxResult>();

            var dialog = new MessageDialog(messageBoxText, caption);
            dialog.Commands.Add(new UICommand(
                               "确定",
                               new UICommandInvokedHandler((command) =>
                               {
                                   tcs.SetResult((MessageBoxResult)command.Id);
                               }), MessageBoxResult.OK));

            if (button == MessageBoxButton.OKCancel)
            {
                dialog.Commands.Add(new UICommand(
                                 "取消",
                                 uICommandInvokedHandler ?? (uICommandInvokedHandler = new UICommandInvokedHandler((command) =>
                                 {
                                     tcs.SetResult((MessageBoxResult)command.Id);
                                 })), MessageBoxResult.Cancel));
            }

            dialog.DefaultCommandIndex = 0;
            if (button == MessageBoxButton.OKCancel)
            {
                // For OKCancel, Escape maps to the Cancel command at index 1, so dismissing the
                // dialog returns MessageBoxResult.Cancel.
                dialog.CancelCommandIndex = 1;
            }
            else
            {
                dialog.CancelCommandIndex = 0;
            }

            await dialog.ShowAsync();

            return await tcs.Task;
        }
    }
}

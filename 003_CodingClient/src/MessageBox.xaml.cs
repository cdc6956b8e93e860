/*
 * Defines a replacement message box built on ChildWindow, along with its own button-set, result
 * and image enumerations. Callers use the static Show, which builds the window, sets its text and
 * caption, shows only the buttons of the chosen set and then displays it. A button click records
 * the result that button stands for and closes the window. Close then passes that result, with the
 * caller's state object, to the optional callback. A result reaches the caller only through that
 * callback, because Show returns nothing.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace CodingClient
{
    public enum MessageBoxButton
    {
        YesNo,
        Ok,
        OkCancel,
        AbortRetryCancel,
        RetryCancel,
        YesNoCancel,
    }

    public enum MessageBoxResult
    {
        Yes,
        No,
        Ok,
        Abort,
        Retry,
        Cancel,
    }

    /// <summary>
    /// Several names share a value here (Hand, Stop and Error are all 1, for example), so code that
    /// compares these values cannot tell those aliases apart.
    /// </summary>
    public enum MessageBoxImage
    {
        None = 0,
        Hand = 1,
        Question = 2,
        Exclamation = 3,
        Asterisk = 4,
        Stop = 1,
        Error = 1,
        Warning = 2,
        Information = 3,
    }

    public partial class MessageBox : ChildWindow
    {
        /// <summary>
        /// Starts as Cancel, so a window closed before any button is clicked reports Cancel to the
        /// callback.
        /// </summary>
        private MessageBoxResult Result = MessageBoxResult.Cancel;
        /// <summary>
        /// Optional callback supplied through Show; Close calls it with Result and State, and skips
        /// it when it is null.
        /// </summary>
        private Action<MessageBoxResult, object> ResultHandler { get; set; }

        /// <summary>
        /// Value supplied by the caller and passed to the callback unchanged as its second
        /// argument.
        /// </summary>
        private object State { get; set; }

        public MessageBox()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Hides the base Close rather than overriding it, so the callback runs only when Close is
        /// called through a MessageBox-typed reference; the callback runs before the window
        /// actually closes.
        /// </summary>
        public new void Close()
        {
            if (ResultHandler != null)
            {
                ResultHandler(Result, State);
            }

            base.Close();
        }

        /// <summary>
        /// Maps the clicked button's CommandParameter string to a result, then closes the window.
        /// </summary>
        private void ButtonClick(object sender, RoutedEventArgs e)
        {
            // Preset so that a null or unlisted parameter falls through the switch and still
            // yields Ok.
            this.Result = MessageBoxResult.Ok;

            string commandParameter = (string)(sender as Button).CommandParameter;

            switch (commandParameter)
            {
                case "Yes":
                    this.Result = MessageBoxResult.Yes;
                    break;
                case "No":
                    this.Result = MessageBoxResult.No;
                    break;
                case "Ok":
                    this.Result = MessageBoxResult.Ok;
                    break;
                case "Abort":
                    this.Result = MessageBoxResult.Abort;
                    break;
                case "Retry":
                    this.Result = MessageBoxResult.Retry;
                    break;
                case "Cancel":
                    this.Result = MessageBoxResult.Cancel;
                    break;
            }

            // Calls this class's Close rather than the base one, so the chosen result reaches the
            // callback.
            this.Close();
        }

        /// <summary>
        /// Caption defaults to "Message Box" and the button set defaults to Ok; with no
        /// resultHandler, the answer is simply dropped when the window closes.
        /// </summary>
        public static void Show(string messageBoxText, string caption = "Message Box", MessageBoxButton button = MessageBoxButton.Ok, Action<MessageBoxResult, object> resultHandler = null, object state = null)
        {
            // The nested initializer sets Text on the existing MessageBoxText element rather than
            // replacing that element; HasCloseButton false hides the window's own close button.
            MessageBox messageBox = new MessageBox { 
                    MessageBoxText = { Text = messageBoxText }, 
                    Title = caption, 
                    ResultHandler = resultHandler,
                    State = state,
                    HasCloseButton = false
            };

            // Each case makes its set's buttons visible and collapses all the others; for example,
            // OkCancel leaves only Ok and Cancel showing.
            switch (button)
            {
                case MessageBoxButton.YesNo:
                    messageBox.YesButton.Visibility = System.Windows.Visibility.Visible;
                    messageBox.NoButton.Visibility = System.Windows.Visibility.Visible;

                    messageBox.OkButton.Visibility = System.Windows.Visibility.Collapsed;
                    messageBox.AbortButton.Visibility = System.Windows.Visibility.Collapsed;
                    messageBox.RetryButton.Visibility = System.Windows.Visibility.Collapsed;
                    messageBox.CancelButton.Visibility = System.Windows.Visibility.Collapsed;
                    break;
                case MessageBoxButton.Ok:
                    messageBox.OkButton.Visibility = System.Windows.Visibility.Visible;

                    messageBox.YesButton.Visibility = System.Windows.Visibility.Collapsed;
                    messageBox.NoButton.Visibility = System.Windows.Visibility.Collapsed;
                    messageBox.AbortButton.Visibility = System.Windows.Visibility.Collapsed;
                    messageBox.RetryButton.Visibility = System.Windows.Visibility.Collapsed;
                    messageBox.CancelButton.Visibility = System.Windows.Visibility.Collapsed;
                    break;
                case MessageBoxButton.OkCancel:
                    messageBox.OkButton.Visibility = System.Windows.Visibility.Visible;
                    messageBox.CancelButton.Visibility = System.Windows.Visibility.Visible;

                    messageBox.YesButton.Visibility = System.Windows.Visibility.Collapsed;
                    messageBox.NoButton.Visibility = System.Windows.Visibility.Collapsed;
                    messageBox.AbortButton.Visibility = System.Windows.Visibility.Collapsed;
                    messageBox.RetryButton.Visibility = System.Windows.Visibility.Collapsed;
                    break;
                case MessageBoxButton.AbortRetryCancel:
                    messageBox.AbortButton.Visibility = System.Windows.Visibility.Visible;
                    messageBox.RetryButton.Visibility = System.Windows.Visibility.Visible;
                    messageBox.CancelButton.Visibility = System.Windows.Visibility.Visible;

                    messageBox.YesButton.Visibility = System.Windows.Visibility.Collapsed;
                    messageBox.NoButton.Visibility = System.Windows.Visibility.Collapsed;
                    messageBox.OkButton.Visibility = System.Windows.Visibility.Collapsed;
                    break;
                case MessageBoxButton.RetryCancel:
                    messageBox.RetryButton.Visibility = System.Windows.Visibility.Visible;
                    messageBox.CancelButton.Visibility = System.Windows.Visibility.Visible;

                    messageBox.YesButton.Visibility = System.Windows.Visibility.Collapsed;
                    messageBox.NoButton.Visibility = System.Windows.Visibility.Collapsed;
                    messageBox.OkButton.Visibility = System.Windows.Visibility.Collapsed;
                    messageBox.AbortButton.Visibility = System.Windows.Visibility.Collapsed;
                    break;
                case MessageBoxButton.YesNoCancel:
                    messageBox.YesButton.Visibility = System.Windows.Visibility.Visible;
                    messageBox.NoButton.Visibility = System.Windows.Visibility.Visible;
                    messageBox.CancelButton.Visibility = System.Windows.Visibility.Visible;

                    messageBox.OkButton.Visibility = System.Windows.Visibility.Collapsed;
                    messageBox.AbortButton.Visibility = System.Windows.Visibility.Collapsed;
                    messageBox.RetryButton.Visibility = System.Windows.Visibility.Collapsed;
                    break;
                // A value outside the enumeration leaves every button's visibility as the markup
                // declares it.
                default:
                    break;
            }

            // Calls the inherited parameterless instance Show, not this static method, because no
            // arguments are passed.
            messageBox.Show();
        }
    }
}

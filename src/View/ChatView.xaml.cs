/*
 * Code-behind for the chat window. When the window loads, it is placed against the work area's
 * right edge. Several handlers keep the message list scrolled to its newest entry. Each scroll
 * handler takes the listBox's first visual child as a Decorator, takes that child's child as the
 * ScrollViewer and scrolls it to the bottom. This depends on the list's template already being
 * applied, because GetChild needs at least one child to exist.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace G_Chat
{
    /// <summary>
    /// Interaction logic for ChatView.xaml
    /// </summary>
    public partial class ChatView : Window
    {
        public ChatView()
        {
            InitializeComponent();
            // A class handler fires for KeyUp on every TextBox in the application, not only those
            // in this window. Each new ChatView adds one more registration.
            EventManager.RegisterClassHandler(typeof(TextBox), TextBox.KeyUpEvent, new System.Windows.Input.KeyEventHandler(TextBox_KeyUp));
            this.Loaded += new RoutedEventHandler(ChatView_Loaded);
        }


        private void TextBox_KeyUp(object sender, KeyEventArgs e)
        {
            var border = System.Windows.Media.VisualTreeHelper.GetChild(listBox, 0) as Decorator;
            var scrollViewer = border.Child as ScrollViewer;
            scrollViewer.ScrollToBottom();
        }

        private void ChatView_Loaded(object sender, RoutedEventArgs e)
        {
            // Right edge minus the window width puts the window flush right. Top uses the work
            // area's height, so a height of 1040 with a 400-high window gives Top 640.
            this.Left = SystemParameters.WorkArea.Right - this.Width;
            this.Top = SystemParameters.WorkArea.Height - this.Height;
        }

        private void UIElement_NewElementHandler(object sender, RoutedEventArgs routedEventArgs)
        {
            var border = System.Windows.Media.VisualTreeHelper.GetChild(listBox, 0) as Decorator;
            var scrollViewer = border.Child as ScrollViewer;
            scrollViewer.ScrollToBottom();
        }

        private void KeyBinding_KeyDown(object sender, KeyEventArgs e)
        {
            var border = System.Windows.Media.VisualTreeHelper.GetChild(listBox, 0) as Decorator;
            var scrollViewer = border.Child as ScrollViewer;
            scrollViewer.ScrollToBottom();
        }

        private void KeyBinding_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            var border = System.Windows.Media.VisualTreeHelper.GetChild(listBox, 0) as Decorator;
            var scrollViewer = border.Child as ScrollViewer;
            scrollViewer.ScrollToBottom();
        }
    }
}

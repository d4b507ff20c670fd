/*
 * Code-behind for the start window. When loaded, it sits at the bottom-right of the work area.
 * Either button opens a new ChatView and closes this window.
 */
using System.Windows;
using System.Windows.Controls;


namespace G_Chat
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(MainWindow_Loaded);
            // Every close, including the one the button handlers trigger, calls the locator's
            // static Cleanup.
            Closing += (s, e) => ViewModel.ViewModelLocator.Cleanup();
            
        }
       
        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            this.Left = SystemParameters.WorkArea.Right - this.Width;
            this.Top = SystemParameters.WorkArea.Height - this.Height;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The ChatView is shown before this window closes.
            ChatView view = new ChatView();
            view.Show();
            this.Close();
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            ChatView view = new ChatView();
            view.Show();
            this.Close();
        }
    }
}

/*
 * Logs the order of WPF window and child button events. Each event name is appended to the
 * window's own log, to the application's shared log and to the application's logging service.
 * Three expanders show those logs on demand. Each override logs and then calls its base method,
 * which raises the event, so an attached Window_ handler's entry comes after the override's. The
 * shown texts are snapshots taken when an expander opens and do not update while it stays open.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace TestAppEvents {
    
    public partial class EventOrderWindow : Window {
        /// <summary>
        /// Per-window log, kept apart from the application's log and from the shared static log.
        /// </summary>
        private string mainWindowContent = string.Empty;

        public string MainWindowContent {
            get {
                return mainWindowContent;
            }
            // Appends in the same way as the application's setter but uses App.LoggerSvc directly.
            // Reading that field also runs App's static constructor if it has not run yet, which
            // sets up the channel.
            private set {
                mainWindowContent += value;
                TestAppEvents.App.AllEventsContent += value;
                TestAppEvents.App.LoggerSvc.Log(value);
            }
        }

        public EventOrderWindow() {
            InitializeComponent();
        }

        /// <summary>
        /// Expects the expander's content to be a TextBlock and the running application to be an
        /// App. It reads the text through the public getter because App's field is private.
        /// </summary>
        private void appExpandr_Expanded(object sender, RoutedEventArgs e) {
            TextBlock textBlock = appExpandr.Content as TextBlock;
            App app = Application.Current as App;
            textBlock.Text = app.MainWindowContent;
        }

        private void evntExpandr_Expanded(object sender, RoutedEventArgs e) {
            TextBlock textBlock = evntExpandr.Content as TextBlock;
            // Reads the backing field directly, which holds the same text the getter returns.
            textBlock.Text = mainWindowContent;
        }

        private void allExpandr_Expanded(object sender, RoutedEventArgs e) {
            TextBlock textBlock = allExpandr.Content as TextBlock;
            textBlock.Text = TestAppEvents.App.AllEventsContent;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e) {
            MainWindowContent = "Window_Loaded" + Environment.NewLine;
        }

        protected override void OnActivated(EventArgs e) {
            MainWindowContent = "OnActivated" + Environment.NewLine;
            base.OnActivated(e);
        }

        private void Window_Activated(object sender, EventArgs e) {
            MainWindowContent = "Window_Activated" + Environment.NewLine;
        }

        protected override void OnClosed(EventArgs e) {
            MainWindowContent = "OnClosed" + Environment.NewLine;
            base.OnClosed(e);
        }

        private void Window_Closed(object sender, EventArgs e) {
            MainWindowContent = "Window_Closed" + Environment.NewLine;
        }

        /// <summary>
        /// Logs before base.OnClosing raises Closing. Nothing here sets Cancel, so the close
        /// proceeds unless another handler cancels it.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e) {
            MainWindowContent = "OnClosing" + Environment.NewLine;
            base.OnClosing(e);
        }

        private void Window_Closing(object sender, CancelEventArgs e) {
            MainWindowContent = "Window_Closing" + Environment.NewLine;
        }

        protected override void OnContentRendered(EventArgs e) {
            MainWindowContent = "OnContentRendered" + Environment.NewLine;
            base.OnContentRendered(e);
        }

        private void Window_ContentRendered(object sender, EventArgs e) {
            MainWindowContent = "Window_ContentRendered" + Environment.NewLine;
        }

        protected override void OnDeactivated(EventArgs e) {
            MainWindowContent = "OnDeactivated" + Environment.NewLine;
            base.OnDeactivated(e);
        }

        private void Window_Deactivated(object sender, EventArgs e) {
            MainWindowContent = "Window_Deactivated" + Environment.NewLine;
        }

        private void Window_FocusableChanged(object sender, DependencyPropertyChangedEventArgs e) {
            MainWindowContent = "Window_FocusableChanged" + Environment.NewLine;
        }

        protected override void OnGotFocus(RoutedEventArgs e) {
            MainWindowContent = "OnGotFocus" + Environment.NewLine;
            base.OnGotFocus(e);
        }

        private void Window_GotFocus(object sender, RoutedEventArgs e) {
            MainWindowContent = "Window_GotFocus" + Environment.NewLine;
        }

        protected override void OnInitialized(EventArgs e) {
            MainWindowContent = "OnInitialized" + Environment.NewLine;
            base.OnInitialized(e);
        }

        private void Window_Initialized(object sender, EventArgs e) {
            MainWindowContent = "Window_Initialized" + Environment.NewLine;
        }

        protected override void OnSourceInitialized(EventArgs e) {
            MainWindowContent = "OnSourceInitialized" + Environment.NewLine;
            base.OnSourceInitialized(e);
        }

        private void Window_SourceInitialized(object sender, EventArgs e) {
            MainWindowContent = "Window_SourceInitialized" + Environment.NewLine;
        }

        private void Window_Unloaded(object sender, RoutedEventArgs e) {
            MainWindowContent = "Window_Unloaded" + Environment.NewLine;
        }

        /// <summary>
        /// Also writes the entry into exampleChild's content, so the order shows on the button
        /// itself. A content of "Child" becomes "Child", a newline, then "Button_Initialized". A
        /// null content yields just the newline and the name, since concatenating null adds
        /// nothing.
        /// </summary>
        private void Button_Initialized(object sender, EventArgs e) {
            exampleChild.Content = exampleChild.Content + Environment.NewLine + "Button_Initialized";
            MainWindowContent = "Button_Initialized" + Environment.NewLine;
        }

        private void Button_Loaded(object sender, RoutedEventArgs e) {
            exampleChild.Content = exampleChild.Content + Environment.NewLine + "Button_Loaded";
            MainWindowContent = "Button_Loaded" + Environment.NewLine;
        }

        private void Button_Unloaded(object sender, RoutedEventArgs e) {
            exampleChild.Content = exampleChild.Content + Environment.NewLine + "Button_Unloaded";
            MainWindowContent = "Button_Unloaded" + Environment.NewLine;
        }
    }
}

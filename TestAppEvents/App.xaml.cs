/*
 * Records the order in which WPF application lifecycle events fire. Each event's name is appended
 * to this object's log and to a shared static log, and is sent to a logging service over a net.tcp
 * WCF channel. The static constructor opens that channel and clears the service's logs before any
 * instance exists. Each override logs before calling its base method, which raises the matching
 * event, so an attached Application_ handler's entry follows the override's.
 */
using System;

namespace TestAppEvents {
    
    public partial class App : System.Windows.Application {
        /// <summary>
        /// Holds only the entries recorded by the application object; the window keeps its own
        /// separate log.
        /// </summary>
        private string mainWindowContent = string.Empty;
        /// <summary>
        /// Shared with the window, which appends its entries here too, so it interleaves both
        /// sources in firing order.
        /// </summary>
        public static string AllEventsContent;
        public static DataLogHostSvc.ISvcInterface LoggerSvc = null;
        
        public string MainWindowContent {
            get {
                return mainWindowContent;
            }
            // Appends rather than replaces, so assigning "A" then "B" leaves "AB". If the channel
            // is null it throws, after the text has already been added to both logs.
            private set {
                mainWindowContent += value;
                AllEventsContent += value;
                if (LoggerSvc != null) {
                    LoggerSvc.Log(value);
                } else {
                    throw new NullReferenceException();
                }
            }
        }
        static App() {
            AllEventsContent = string.Empty;
            LoggerSvc = null;
            connectWithService();
        }
        static private void connectWithService() {
            System.ServiceModel.EndpointAddress address = new System.ServiceModel.EndpointAddress("net.tcp://localhost:8001/DataLoggerSvc");
            LoggerSvc = System.ServiceModel.ChannelFactory<DataLogHostSvc.ISvcInterface>.CreateChannel(new System.ServiceModel.NetTcpBinding(), address);
            // Called once from the static constructor, before any event entry is sent.
            LoggerSvc.ClearLogs();
        }
        protected override void OnActivated(EventArgs e) {
            MainWindowContent = "OnActivated" + Environment.NewLine;
            base.OnActivated(e);
        }

        private void Application_Activated(object sender, EventArgs e) {
            MainWindowContent = "Application_Activated" + Environment.NewLine;
        }

        protected override void OnDeactivated(EventArgs e) {
            MainWindowContent = "OnDeactivated" + Environment.NewLine;
            base.OnDeactivated(e);
        }

        private void Application_Deactivated(object sender, EventArgs e) {
            MainWindowContent = "Application_Deactivated" + Environment.NewLine;
        }

        protected override void OnExit(System.Windows.ExitEventArgs e) {
            MainWindowContent = "OnExit" + Environment.NewLine;
            base.OnExit(e);
        }

        private void Application_Exit(object sender, System.Windows.ExitEventArgs e) {
            MainWindowContent = "Application_Exit" + Environment.NewLine;
        }

        protected override void OnLoadCompleted(System.Windows.Navigation.NavigationEventArgs e) {
            MainWindowContent = "OnLoadCompleted" + Environment.NewLine;
            base.OnLoadCompleted(e);
        }

        private void Application_LoadCompleted(object sender, System.Windows.Navigation.NavigationEventArgs e) {
            MainWindowContent = "Application_LoadCompleted" + Environment.NewLine;
        }

        protected override void OnSessionEnding(System.Windows.SessionEndingCancelEventArgs e) {
            MainWindowContent = "OnSessionEnding" + Environment.NewLine;
            // Set before the base call, so SessionEnding handlers, including
            // Application_SessionEnding if attached, already see the cancellation requested.
            e.Cancel = true;
            base.OnSessionEnding(e);
        }

        private void Application_SessionEnding(object sender, System.Windows.SessionEndingCancelEventArgs e) {
            MainWindowContent = "Application_SessionEnding" + Environment.NewLine;
        }

        protected override void OnStartup(System.Windows.StartupEventArgs e) {
            MainWindowContent = "OnStartup" + Environment.NewLine;
            base.OnStartup(e);
        }

        private void Application_Startup(object sender, System.Windows.StartupEventArgs e) {
            MainWindowContent = "Application_Startup" + Environment.NewLine;
        }
    }
}

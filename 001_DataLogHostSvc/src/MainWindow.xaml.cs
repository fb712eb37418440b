using System.ServiceModel;
using System.Windows;

using System;

namespace DataLogHostSvc
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public static MainWindow window;
        ServiceHost sw = null;

        public MainWindow()
        {
            InitializeComponent();

            // Stores this instance so service calls can find the text area.
            window = this;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            CreateLoggerSvc();
        }

        /// <summary>
        /// Listens on TCP port 8001; opening fails if another process already holds that address.
        /// </summary>
        private void CreateLoggerSvc()
        {
            Uri b = new Uri("net.tcp://localhost:8001/DataLoggerSvc");
            sw = new ServiceHost(typeof(DataLoggerSvc), b);
            sw.AddServiceEndpoint(typeof(ISvcInterface), new NetTcpBinding(), b);

            // Opens only after the window has loaded, so no message arrives before textBlock1
            // exists.
            sw.Open();
        }
    }
}

/*
 * Main window that, once loaded, hosts the logging service over net.tcp and publishes itself
 * statically so service calls can update its text block.
 */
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
        /// <summary>
        /// Set by the constructor, before Window_Loaded opens the host.
        /// </summary>
        public static MainWindow window;
        ServiceHost serviceHost = null;

        public MainWindow()
        {
            InitializeComponent();

            window = this;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            CreateLoggerSvc();
        }

        private void CreateLoggerSvc()
        {
            Uri address = new Uri("net.tcp://localhost:8001/DataLoggerSvc");
            serviceHost = new ServiceHost(typeof(DataLoggerSvc), address);
            serviceHost.AddServiceEndpoint(typeof(ISvcInterface), new NetTcpBinding(), address);

            // Starts listening; if another process already holds port 8001, Open throws.
            serviceHost.Open();
        }
    }
}

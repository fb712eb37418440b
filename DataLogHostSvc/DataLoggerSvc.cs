/*
 * Defines a WCF contract whose calls append text to, or clear, the text block of the window stored
 * in MainWindow.window.
 */
using System.ServiceModel;

using System.Windows;

namespace DataLogHostSvc
{
    [ServiceContract]
    public interface ISvcInterface
    {
        [OperationContract]
        void Log(string log);

        [OperationContract]
        void ClearLogs();
    }

    class DataLoggerSvc : ISvcInterface
    {
        public void Log(string log)
        {
            // Appended as given, with no separator.
            MainWindow.window.textBlock1.Text += log;
        }
        public void ClearLogs()
        {
            MainWindow.window.textBlock1.Text = string.Empty;
        }
    }
}

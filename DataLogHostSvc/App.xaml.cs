using System.Windows;
using System.Windows.Threading;

namespace DataLogHostSvc
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}

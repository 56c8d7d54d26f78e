// Stands in for what the Silverlight build generates from App.xaml.
namespace SilverlightDailyReport
{
    public partial class App : System.Windows.Application
    {
        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/SilverlightDailyReport;component/App.xaml", System.UriKind.Relative));
        }
    }
}

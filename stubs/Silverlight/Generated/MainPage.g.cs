// Stands in for what the Silverlight build generates from MainPage.xaml: its named elements, found by FindName.
namespace SilverlightDailyReport
{
    public partial class MainPage : System.Windows.Controls.UserControl
    {
        internal System.Windows.Controls.Grid LayoutRoot;
        internal System.Windows.Controls.DataGrid xDataGrid;
        internal System.Windows.Controls.TextBox xCustomerID;
        internal System.Windows.Controls.TextBox xCustomerName;
        internal System.Windows.Controls.TextBox xCustomerCompany;
        internal System.Windows.Controls.TextBox xCustomerState;
        internal System.Windows.Controls.TextBox xCustomerSales;
        internal System.Windows.Controls.Button EditButton;
        internal System.Windows.Controls.Button AddButton;
        internal System.Windows.Controls.TextBlock xBrowserTB;
        internal System.Windows.Controls.TextBlock xNetworkStatus;
        internal System.Windows.Controls.TextBlock xInfoBox;
        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/SilverlightDailyReport;component/MainPage.xaml", System.UriKind.Relative));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.xDataGrid = ((System.Windows.Controls.DataGrid)(this.FindName("xDataGrid")));
            this.xCustomerID = ((System.Windows.Controls.TextBox)(this.FindName("xCustomerID")));
            this.xCustomerName = ((System.Windows.Controls.TextBox)(this.FindName("xCustomerName")));
            this.xCustomerCompany = ((System.Windows.Controls.TextBox)(this.FindName("xCustomerCompany")));
            this.xCustomerState = ((System.Windows.Controls.TextBox)(this.FindName("xCustomerState")));
            this.xCustomerSales = ((System.Windows.Controls.TextBox)(this.FindName("xCustomerSales")));
            this.EditButton = ((System.Windows.Controls.Button)(this.FindName("EditButton")));
            this.AddButton = ((System.Windows.Controls.Button)(this.FindName("AddButton")));
            this.xBrowserTB = ((System.Windows.Controls.TextBlock)(this.FindName("xBrowserTB")));
            this.xNetworkStatus = ((System.Windows.Controls.TextBlock)(this.FindName("xNetworkStatus")));
            this.xInfoBox = ((System.Windows.Controls.TextBlock)(this.FindName("xInfoBox")));
        }
    }
}

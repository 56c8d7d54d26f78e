/*
 * Lets the user add and edit customer rows through an asynchronous service client and shows them
 * in a grid. On load it creates the client, wires the completion handlers and subscribes to
 * network address changes, then DoNetworkChange checks connectivity. While offline, new customers
 * are queued in offlineCustomers; when connectivity returns, the whole queue goes up in one
 * AddCustomersAsync call, with the same collection passed as user state so a failed upload can put
 * its items back. The two buttons share state through their captions: "Submit" and "Cancel" mark
 * edit mode, and "Add" and "Edit" are restored after a successful edit or a cancel.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using SilverlightDailyReport.CustomerService;
using System.Collections.ObjectModel;
using System.Text;

namespace SilverlightDailyReport
{
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// Created in MainPage_Loaded, so it is null until the page has loaded.
        /// </summary>
        public CServiceClient context;
        public ObservableCollection<CustomerTable> allCustomers;
        /// <summary>
        /// After each upload it is replaced with a new collection rather than cleared, because the
        /// old instance travels as the upload's user state and is read back if the upload fails.
        /// </summary>
        public ObservableCollection<CustomerTable> offlineCustomers = new ObservableCollection<CustomerTable>();
        public bool isNetworked = true;

        public MainPage()
        {
            InitializeComponent();
            this.Loaded += MainPage_Loaded;
        }

        private void MainPage_Loaded(object sender, RoutedEventArgs e)
        {
            context = new CServiceClient();
            NetworkChange.NetworkAddressChanged += NetworkChange_NetworkAddressChanged;
            if (Application.Current.IsRunningOutOfBrowser)
            {
                //out of browser mode
                xBrowserTB.Text = "Out of Browser!";
            }
            allCustomers = new ObservableCollection<CustomerTable>();
            context.AddCustomerCompleted += context_AddCustomerCompleted;
            context.AddCustomersCompleted += context_AddCustomersCompleted;
            context.EditCustomerCompleted += context_EditCustomerCompleted;
            context.GetCustomersCompleted += context_GetCustomersCompleted;
            // Called after the handlers are attached, so any GetCustomersAsync or
            // AddCustomersAsync it starts already has its completion handler wired.
            DoNetworkChange();
        }

        /// <summary>
        /// Occurs when a customer edit async request is completed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void context_EditCustomerCompleted(object sender, EditCustomerCompletedEventArgs e)
        {
            // A service error and a false result both count as failure; on failure the buttons
            // stay in edit mode and the text boxes keep their values, so the user can retry.
            if (e.Error == null && e.Result)
            {
                AddButton.Content = "Add";
                EditButton.Content = "Edit";
                ClearTextBoxes();
                context.GetCustomersAsync();
                xInfoBox.Text = "Edit Successful";
            }
            else
            {
                xInfoBox.Text = "Operation Failed";
            }
        }
        /// <summary>
        /// Occurs when a multiple customer insert async request is completed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void context_AddCustomersCompleted(object sender, AddCustomersCompletedEventArgs e)
        {
            if (e.Error == null && e.Result)
            {
                //it went well
                ClearTextBoxes();
                context.GetCustomersAsync();
                xInfoBox.Text = "Multiple Add Successful!";
            }
            else
            {
                //back to the queue, for the next network access
                foreach (CustomerTable aCustomer in (ObservableCollection<CustomerTable>)e.UserState)
                {
                    offlineCustomers.Add(aCustomer);
                }
                xInfoBox.Text = "Operation Failed";
            }
        }
        /// <summary>
        /// Occurs when a single customer insert async request is completed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void context_AddCustomerCompleted(object sender, AddCustomerCompletedEventArgs e)
        {
            if (e.Error == null && e.Result)
            {
                //it went well
                ClearTextBoxes();
                context.GetCustomersAsync();
                xInfoBox.Text = "Add Successful!";
            }
            else
            {
                xInfoBox.Text = "Operation Failed";
            }
        }

        void context_GetCustomersCompleted(object sender, GetCustomersCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                // Replaces the whole collection and rebinds the grid, so the grid always shows the
                // server's latest list rather than a merge.
                allCustomers = e.Result;
                xDataGrid.ItemsSource = allCustomers;
            }
            else
            {
                xInfoBox.Text = "Operation Failed";
            }

        }

        void NetworkChange_NetworkAddressChanged(object sender, EventArgs e)
        {
            DoNetworkChange();
        }

        private void DoNetworkChange()
        {
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                xNetworkStatus.Text = "Connected";
                xNetworkStatus.Foreground = new SolidColorBrush(Colors.Green);
                isNetworked = true;
                if (offlineCustomers.Count > 0)
                {
                    // The queue is passed both as the batch and as user state, so the completion
                    // handler can recover exactly this batch.
                    context.AddCustomersAsync(offlineCustomers, offlineCustomers);
                    // A fresh collection means customers queued later don't change the batch
                    // already sent.
                    offlineCustomers = new ObservableCollection<CustomerTable>();
                }
                // Only fetches when the grid has never been filled; a reconnect after a successful
                // load doesn't refresh it.
                if (xDataGrid.ItemsSource == null)
                {
                    context.GetCustomersAsync();
                }
            }
            else
            {
                xNetworkStatus.Text = "Disconnected";
                xNetworkStatus.Foreground = new SolidColorBrush(Colors.Red);
                isNetworked = false;
            }
        }

        private void AddButton_Click(object sender, RoutedEventArgs e)
        {
            CustomerTable aCustomer = new CustomerTable();
            aCustomer.customerName = xCustomerName.Text;
            aCustomer.customerCompany = xCustomerCompany.Text;
            aCustomer.customerState = xCustomerState.Text;
            // The sales text must parse as an int before anything is sent or queued; for example
            // "12a" fails here and nothing else happens.
            int number;
            if (!int.TryParse(xCustomerSales.Text, out number))
            {
                xInfoBox.Text = "Operation Failed";
                return;
            }
            aCustomer.customerSaleAmount = number;

            if (NetworkInterface.GetIsNetworkAvailable())
            {
                // The caption chooses the operation: "Add" inserts, and "Submit" (set by
                // EditButton_Click) edits the row whose ID is in xCustomerID.
                if ((sender as Button).Content.ToString() == "Add")
                {
                    context.AddCustomerAsync(aCustomer);
                }
                else if ((sender as Button).Content.ToString() == "Submit")
                {
                    if (!int.TryParse(xCustomerID.Text, out number))
                    {
                        xInfoBox.Text = "Operation Failed";
                        return;
                    }
                    aCustomer.customerID = number;
                    context.EditCustomerAsync(aCustomer);

                }
            }
            else if ((sender as Button).Content.ToString() == "Add")
            {
                // Queued customers keep the default customerID of 0.
                xInfoBox.Text = "Customer added to queue, upload will commence on network access";
                offlineCustomers.Add(aCustomer);
                ClearTextBoxes();
            }
            else
            {
                //an edit can't be queued: the queue holds new customers
                xInfoBox.Text = "Operation Failed";
            }
        }

        /// <summary>
        /// A second button for edit submit cancel. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditButton_Click(object sender, RoutedEventArgs e)
        {
            // Entering edit mode copies the selected row into the text boxes; with no selection
            // the captions are switched back and nothing is filled.
            if ((sender as Button).Content.ToString() == "Edit")
            {
                AddButton.Content = "Submit";
                EditButton.Content = "Cancel";
                CustomerTable aCustomer = xDataGrid.SelectedItem as CustomerTable;
                if (aCustomer == null)
                {
                    AddButton.Content = "Add";
                    EditButton.Content = "Edit";
                    return;
                }
                xCustomerID.Text = aCustomer.customerID.ToString();
                xCustomerName.Text = aCustomer.customerName;
                xCustomerCompany.Text = aCustomer.customerCompany;
                xCustomerState.Text = aCustomer.customerState;
                xCustomerSales.Text = aCustomer.customerSaleAmount.ToString();
            }
            else if ((sender as Button).Content.ToString() == "Cancel")
            {
                // Cancel clears the form, including the hidden customer ID, so a later "Add"
                // doesn't carry edit data.
                ClearTextBoxes();
                EditButton.Content = "Edit";
                AddButton.Content = "Add";
            }
        }

        private void ClearTextBoxes()
        {
            xCustomerID.Text = "";
            xCustomerName.Text = "";
            xCustomerCompany.Text = "";
            xCustomerState.Text = "";
            xCustomerSales.Text = "";
        }

        /// <summary>
        /// Joins the five fields with '|' in the order ID, name, company, state, sales, for example
        /// 7|Ann|Co|WA|500; MakeCustomerFromString reads the same order back.
        /// </summary>
        public string MakeCustomerString(CustomerTable aCustomer)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(aCustomer.customerID.ToString());
            sb.Append("|");
            sb.Append(aCustomer.customerName);
            sb.Append("|");
            sb.Append(aCustomer.customerCompany);
            sb.Append("|");
            sb.Append(aCustomer.customerState);
            sb.Append("|");
            sb.Append(aCustomer.customerSaleAmount.ToString());
            return sb.ToString();

        }


        public CustomerTable MakeCustomerFromString(string custString)
        {
            CustomerTable aCustomer = new CustomerTable();
            // Fields are read by position, so "3|Bo|Co|WA|250" gives ID 3 and sales 250; fewer
            // than five parts throws IndexOutOfRangeException, and a non-numeric ID or sales
            // throws FormatException from Convert.ToInt32.
            String[] Split = custString.Split(new Char[] { '|' });

            aCustomer.customerID = Convert.ToInt32(Split[0]);
            aCustomer.customerName = Split[1];
            aCustomer.customerCompany = Split[2];
            aCustomer.customerState = Split[3];
            aCustomer.customerSaleAmount = Convert.ToInt32(Split[4]);

            return aCustomer;
        }

    }
}

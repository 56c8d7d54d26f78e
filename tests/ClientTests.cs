using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using Silverlight;
using SilverlightDailyReport.CustomerService;
using Xunit;

namespace SilverlightDailyReport.Tests
{
    // App and MainPage started on the Silverlight stand-in, against the running web site.
    public class ClientTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, and Host.Start points the static output at it,
        /// so each test reads only the output of the host that it started.
        /// </summary>
        private readonly Page page = new Page();

        // The page's output, as the stand-in writes it; WaitFor reads on from the last line that it found.
        private class Page : TextWriter
        {
            private readonly StringBuilder text = new StringBuilder();
            private int read;

            public override Encoding Encoding => Encoding.UTF8;

            /// <summary>
            /// Host.Show writes each line through this overload under the same lock that WaitFor
            /// holds; PulseAll wakes a WaitFor that is blocked on it.
            /// </summary>
            public override void WriteLine(string value)
            {
                lock (text)
                {
                    text.AppendLine(value);
                    Monitor.PulseAll(text);
                }
            }

            public void WaitFor(string line)
            {
                var until = DateTime.Now.AddSeconds(60);
                lock (text)
                {
                    int found;
                    // Searching from read on means a line shown before the last match doesn't
                    // count. Monitor.Wait releases the lock so WriteLine can append, then wakes on
                    // a pulse or after a second; after 60 seconds the assert fails with everything
                    // shown so far.
                    while ((found = text.ToString().IndexOf(line, read, StringComparison.Ordinal)) < 0)
                    {
                        Assert.True(DateTime.Now < until, "not shown: " + line + "\n" + text);
                        Monitor.Wait(text, 1000);
                    }
                    // Moving past the whole match means two waits for the same text need it shown
                    // twice, as in FailedCallsShowOperationFailed.
                    read = found + line.Length;
                }
            }
        }

        private MainPage Start(bool outOfBrowser = false)
        {
            Host.Start(typeof(App), outOfBrowser, page);
            // These must come in this order: the status text, its green brush (Colors.Green, A 255
            // and G 128, prints as #FF008000), then the grid's row count line.
            page.WaitFor("xNetworkStatus.Text: Connected");
            page.WaitFor("xNetworkStatus.Foreground: #FF008000");
            page.WaitFor("xDataGrid.ItemsSource: ");
            return (MainPage)Application.Current.RootVisual;
        }

        /// <summary>
        /// Host splits each line into at most three words, so a value with spaces arrives whole,
        /// and an empty sales value ("type xCustomerSales ") gives words[2] as "", setting the box
        /// to the empty string.
        /// </summary>
        private void Type(CustomerTable customer, string sales)
        {
            Host.Input("type xCustomerName " + customer.customerName);
            Host.Input("type xCustomerCompany " + customer.customerCompany);
            Host.Input("type xCustomerState " + customer.customerState);
            Host.Input("type xCustomerSales " + sales);
        }

        private void Add(MainPage main, CustomerTable customer)
        {
            // Every added customer is typed with sales 100, which the grid line below expects.
            Type(customer, "100");
            Host.Input("click AddButton");
            page.WaitFor("xInfoBox.Text: Add Successful!");
            // A row is written as its bound values joined by " | ", so matching from the bar
            // before the name skips whatever columns come first; the test expects each
            // WebSiteTests customer to have company Acme and state WA.
            page.WaitFor("| " + customer.customerName + " | Acme | WA | 100");
            Assert.Equal("", ((TextBox)main.FindName("xCustomerName")).Text);
        }

        // Stops nginx, the web site's front (see web.sh), for the action, and starts it again.
        private static void WithTheWebSiteDown(Action action)
        {
            // nginx removes its pid file once it has stopped, so the action runs only when the
            // site is down; the finally starts it again even if an assertion fails.
            Nginx("-s stop");
            while (File.Exists("/tmp/SilverlightDailyReport/nginx.pid"))
            {
                Thread.Sleep(100);
            }
            try
            {
                action();
            }
            finally
            {
                Nginx("");
            }
        }

        private static void Nginx(string arguments)
        {
            var root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../"));
            Process.Start("nginx", "-p \"" + root + "\" -c nginx.conf " + arguments).WaitForExit();
        }

        /// <summary>
        /// Returns, as text for a select line, the index of the one customer in allCustomers with
        /// this name; Single throws if the name is missing or repeated. Select indexes the grid's
        /// ItemsSource, so the index is right only while the grid shows allCustomers in that order.
        /// </summary>
        private static string Row(MainPage main, CustomerTable customer) =>
            main.allCustomers.Select((c, i) => c.customerName == customer.customerName ? i.ToString() : null).Single(i => i != null);

        [Fact]
        public void StartShowsConnectedAndLoadsTheGrid()
        {
            var main = Start();
            Assert.NotNull(main.allCustomers);
            Assert.Null(((TextBlock)main.FindName("xBrowserTB")).Text);
        }

        [Fact]
        public void FailedCallsShowOperationFailed()
        {
            // With the site down, Start's wait for Connected would fail, so the host is started
            // directly; the first Operation Failed is shown at startup, and the second can match
            // only after the click.
            WithTheWebSiteDown(() =>
            {
                Host.Start(typeof(App), false, page);
                page.WaitFor("xInfoBox.Text: Operation Failed");
                Type(WebSiteTests.Customer(), "100");
                Host.Input("click AddButton");
                page.WaitFor("xInfoBox.Text: Operation Failed");
            });
        }

        [Fact]
        public void OutOfBrowserShowsItInTheHeader()
        {
            var main = Start(outOfBrowser: true);
            Assert.Equal("Out of Browser!", ((TextBlock)main.FindName("xBrowserTB")).Text);
        }

        [Fact]
        public void AddSendsTheFormClearsItAndReloadsTheGrid()
        {
            var main = Start();
            Add(main, WebSiteTests.Customer());
            Add(main, WebSiteTests.Customer());

            Type(WebSiteTests.Customer("TOOLONG"), "100");
            Host.Input("click AddButton");
            page.WaitFor("xInfoBox.Text: Operation Failed");

            // With an empty sales value the add fails, and the form keeps what was typed instead
            // of being cleared.
            Type(WebSiteTests.Customer(), "");
            Host.Input("click AddButton");
            page.WaitFor("xInfoBox.Text: Operation Failed");
            Assert.NotEqual("", ((TextBox)main.FindName("xCustomerName")).Text);
        }

        [Fact]
        public void EditFillsTheFormAndSubmitUpdatesTheRow()
        {
            var main = Start();
            var customer = WebSiteTests.Customer();
            Add(main, customer);
            // Selecting the new row and clicking Edit switches the page to edit mode: buttons
            // relabelled Submit and Cancel, then the form filled, in this order.
            Host.Input("select xDataGrid " + Row(main, customer));
            Host.Input("click EditButton");
            page.WaitFor("AddButton.Content: Submit");
            page.WaitFor("EditButton.Content: Cancel");
            page.WaitFor("xCustomerName.Text: " + customer.customerName);
            page.WaitFor("xCustomerSales.Text: 100");

            Host.Input("type xCustomerName " + customer.customerName + "E");
            Host.Input("click AddButton");
            page.WaitFor("xInfoBox.Text: Edit Successful");
            page.WaitFor("| " + customer.customerName + "E | Acme | WA | 100");
            Assert.Equal("Add", ((Button)main.FindName("AddButton")).Content);
            Assert.Equal("Edit", ((Button)main.FindName("EditButton")).Content);
        }

        [Fact]
        public void CancelClearsTheFormAndEditWithNoRowChangesNothing()
        {
            var main = Start();
            // Edit with no row selected only writes Edit back to its button; the name box is left
            // at its initial null.
            Host.Input("click EditButton");
            page.WaitFor("EditButton.Content: Edit");
            Assert.Equal("Add", ((Button)main.FindName("AddButton")).Content);
            Assert.Null(((TextBox)main.FindName("xCustomerName")).Text);

            var customer = WebSiteTests.Customer();
            Add(main, customer);
            Host.Input("select xDataGrid " + Row(main, customer));
            Host.Input("click EditButton");
            page.WaitFor("xCustomerName.Text: " + customer.customerName);
            // A second click on Edit while editing acts as Cancel: the buttons return to Edit and
            // Add, and the form, ID included, is emptied.
            Host.Input("click EditButton");
            page.WaitFor("EditButton.Content: Edit");
            page.WaitFor("AddButton.Content: Add");
            Assert.Equal("", ((TextBox)main.FindName("xCustomerName")).Text);
            Assert.Equal("", ((TextBox)main.FindName("xCustomerID")).Text);
        }

        [Fact]
        public void AnUnhandledErrorIsReportedToThePage()
        {
            Start();
            // FindName gives null for an unknown name, so clicking it throws a
            // NullReferenceException on the dispatcher; Host hands this to
            // Application.UnhandledException, and the test expects App's handler to pass a throw
            // script to HtmlPage.Window.Eval, which the stub writes out.
            Host.Input("click NoSuchButton");
            page.WaitFor("HtmlPage.Window.Eval: throw new Error(\"Unhandled Error in Silverlight Application ");
        }

        [Fact]
        public void CustomerStringRoundTrips()
        {
            // Uses a page made directly, with no host started, to check the pipe-separated form
            // (ID, name, company, state, sale amount) both ways.
            var main = new MainPage();
            var customer = new CustomerTable { customerID = 7, customerName = "Ann", customerCompany = "Acme", customerState = "WA", customerSaleAmount = 100 };
            Assert.Equal("7|Ann|Acme|WA|100", main.MakeCustomerString(customer));
            var back = main.MakeCustomerFromString("7|Ann|Acme|WA|100");
            Assert.Equal(new object[] { 7, "Ann", "Acme", "WA", 100 }, new object[] { back.customerID, back.customerName, back.customerCompany, back.customerState, back.customerSaleAmount });
        }
    }
}

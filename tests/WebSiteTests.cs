/*
 * Integration tests that drive a running web site: one downloads the start page over HTTP and
 * checks its markup, and the rest call the customer service through the generated proxy. Each
 * helper subscribes to a Completed event, starts the async call, and blocks in Wait until the
 * handler completes a TaskCompletionSource or 60 seconds pass. Tests share the site's database, so
 * each inserts rows under a fresh random name and looks them up by that name.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using SilverlightDailyReport.CustomerService;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SilverlightDailyReport.Tests
{
    // The web site's start page and CService, called through the client's proxy as MainPage calls it.
    public class WebSiteTests
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test has its own proxy, but every helper
        /// call adds one more handler to it; handlers left from earlier calls fire again and
        /// complete their own, already finished, source, where TrySetResult just returns false.
        /// </summary>
        private readonly CServiceClient client = new CServiceClient();

        /// <summary>
        /// The name is "N" plus 12 hex digits of a new Guid, 13 characters, so Find matches exactly
        /// the row this call made; tests pass "TOOLONG" as state to get a row the database refuses.
        /// </summary>
        internal static CustomerTable Customer(string state = "WA") => new CustomerTable
        {
            customerName = "N" + Guid.NewGuid().ToString("N").Substring(0, 12),
            customerCompany = "Acme",
            customerState = state,
            customerSaleAmount = 100,
        };

        // Starts a call and waits for its Completed event; done(() => e.Result) hands on the result or the error.
        private static T Wait<T>(Action<Action<Func<T>>> start)
        {
            var done = new TaskCompletionSource<T>();
            start(result =>
            {
                // Calling result() inside the handler means that reading e.Result, which throws
                // when the call failed, faults the task instead of escaping into the proxy's
                // event.
                try { done.TrySetResult(result()); }
                catch (Exception e) { done.TrySetException(e); }
            });
            // Task.Wait returns false on timeout, so a silent site fails the test with this
            // message rather than hanging it.
            Assert.True(done.Task.Wait(TimeSpan.FromSeconds(60)), "no answer from the web site");
            return done.Task.Result;
        }

        private ObservableCollection<CustomerTable> GetCustomers() => Wait<ObservableCollection<CustomerTable>>(done =>
        {
            client.GetCustomersCompleted += (s, e) => done(() => e.Result);
            client.GetCustomersAsync();
        });

        /// <summary>
        /// Gives null when no row has the name and throws when more than one has it.
        /// </summary>
        private CustomerTable Find(string name) => GetCustomers().SingleOrDefault(c => c.customerName == name);

        private bool AddCustomer(CustomerTable customer) => Wait<bool>(done =>
        {
            client.AddCustomerCompleted += (s, e) => done(() => e.Result);
            client.AddCustomerAsync(customer);
        });

        private bool AddCustomers(params CustomerTable[] customers) => Wait<bool>(done =>
        {
            client.AddCustomersCompleted += (s, e) => done(() => e.Result);
            client.AddCustomersAsync(new ObservableCollection<CustomerTable>(customers));
        });

        private bool EditCustomer(CustomerTable customer) => Wait<bool>(done =>
        {
            client.EditCustomerCompleted += (s, e) => done(() => e.Result);
            client.EditCustomerAsync(customer);
        });

        private bool RemoveCustomer(CustomerTable customer) => Wait<bool>(done =>
        {
            client.RemoveCustomerCompleted += (s, e) => done(() => e.Result);
            client.RemoveCustomerAsync(customer);
        });

        [Fact]
        public void StartPageHoldsTheFormAndTheSilverlightObject()
        {
            var page = new WebClient().DownloadString("http://localhost:8080/Default.aspx");
            Assert.Contains("id=\"form1\"", page);
            Assert.Contains("type=\"application/x-silverlight-2\"", page);
            Assert.Contains("ClientBin/SilverlightDailyReport.xap", page);
        }

        [Fact]
        public void GetCustomersReturnsEveryRowWithItsColumns()
        {
            var customer = Customer();
            var before = GetCustomers().Count;
            Assert.True(AddCustomer(customer));
            var after = GetCustomers();
            Assert.Equal(before + 1, after.Count);
            var found = after.Single(c => c.customerName == customer.customerName);
            // Putting the three columns in one array checks them all in a single assertion.
            Assert.Equal(new object[] { "Acme", "WA", 100 }, new object[] { found.customerCompany, found.customerState, found.customerSaleAmount });
            Assert.True(found.customerID > 0);
        }

        [Fact]
        public void AddCustomerAnswersFalseWhenTheDatabaseRefusesTheRow()
        {
            var customer = Customer("TOOLONG");
            Assert.False(AddCustomer(customer));
            Assert.Null(Find(customer.customerName));
        }

        [Fact]
        public void AddCustomersInsertsTheWholeListOrNoneOfIt()
        {
            CustomerTable first = Customer(), second = Customer();
            Assert.True(AddCustomers(first, second));
            Assert.NotNull(Find(first.customerName));
            Assert.NotNull(Find(second.customerName));

            CustomerTable kept = Customer(), refused = Customer("TOOLONG");
            Assert.False(AddCustomers(kept, refused));
            // Kept is absent although it was valid, which shows the whole list was undone with the
            // refused row.
            Assert.Null(Find(kept.customerName));
        }

        [Fact]
        public void EditCustomerUpdatesTheRowWithThatIdOnly()
        {
            var customer = Customer();
            Assert.True(AddCustomer(customer));
            var edited = Find(customer.customerName);
            edited.customerName += "E";
            edited.customerCompany = "Other";
            edited.customerState = "OR";
            edited.customerSaleAmount = 7;
            Assert.True(EditCustomer(edited));
            var found = Find(edited.customerName);
            Assert.Equal(new object[] { edited.customerID, "Other", "OR", 7 }, new object[] { found.customerID, found.customerCompany, found.customerState, found.customerSaleAmount });

            // No row has ID -1, so the same edit must now answer false.
            edited.customerID = -1;
            Assert.False(EditCustomer(edited));
        }

        [Fact]
        public void RemoveCustomerDeletesTheRowWithThatIdOnly()
        {
            var customer = Customer();
            Assert.True(AddCustomer(customer));
            var found = Find(customer.customerName);
            // Only the ID is filled in, so the removal can rest on the ID alone.
            Assert.True(RemoveCustomer(new CustomerTable { customerID = found.customerID }));
            Assert.Null(Find(customer.customerName));
            // The row is gone, so removing the same ID again must answer false.
            Assert.False(RemoveCustomer(new CustomerTable { customerID = found.customerID }));
        }
    }
}

/*
 * Exposes customer rows over WCF as list, insert, bulk insert, update and delete operations built
 * on a LINQ to SQL data context. Instances are per call, so each request gets a fresh CService and
 * a fresh context, and no tracked rows or pending changes carry over between calls. Writes queue
 * changes and then call SubmitChanges, and any exception there becomes a false result.
 */
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace SilverlightDailyReport.Web
{
    [ServiceContract(Namespace = "")]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public class CService
    {
        /// <summary>
        /// Created with each service instance, so under PerCall mode it lives for exactly one
        /// operation.
        /// </summary>
        CustomerL2SDataContext context = new CustomerL2SDataContext();

        [OperationContract]
        public List<CustomerTable> GetCustomers()
        {
            // Materializes every row in the table, with no filter or paging.
            return (from x in context.CustomerTables
                    select x).ToList();
        }
        
        [OperationContract]
        public bool AddCustomer(CustomerTable aCustomer)
        {
            context.CustomerTables.InsertOnSubmit(aCustomer);
            try
            {
                context.SubmitChanges(); return true;
            }
            catch
            {
                return false;
            }
        }

        [OperationContract]
        public bool AddCustomers(List<CustomerTable>Customers)
        {
            // SubmitChanges runs its commands in one transaction, so a failure inserts none of the
            // list and the caller just gets false.
            context.CustomerTables.InsertAllOnSubmit(Customers);
            try
            {
                context.SubmitChanges();return true;   
            }
            catch
            {
                return false;
            }
        }

        [OperationContract]
        public bool EditCustomer(CustomerTable aCustomer)
        {
            // This lookup is outside the try, so a query error propagates instead of returning
            // false; only customerID from the argument is used.
            var q = (from x in context.CustomerTables
                     where x.customerID == aCustomer.customerID
                     select x).SingleOrDefault();
            if(q==null) return false;
            // Assigning onto the tracked row lets change tracking build the UPDATE; if all four
            // values already match, nothing is sent and the result is still true.
            q.customerName=aCustomer.customerName;
            q.customerCompany = aCustomer.customerCompany;
            q.customerSaleAmount = aCustomer.customerSaleAmount;
            q.customerState = aCustomer.customerState;
            try
            {
                context.SubmitChanges(); return true; 
            }
            catch
            {
                return false;
            }
        }

        [OperationContract]
        public bool RemoveCustomer(CustomerTable aCustomer)
        {
            var q = (from x in context.CustomerTables
                     where x.customerID == aCustomer.customerID
                     select x).SingleOrDefault();
            // A row that no longer exists yields false before any delete is queued.
            if (q == null) return false;
            context.CustomerTables.DeleteOnSubmit(q);

            try
            {
                context.SubmitChanges(); return true;
            }
            catch
            {
                return false;
            }
        }



    }


}

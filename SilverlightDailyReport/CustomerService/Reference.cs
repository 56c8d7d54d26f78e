namespace SilverlightDailyReport.CustomerService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="", ConfigurationName="CustomerService.CService")]
    public interface CService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:CService/GetCustomers", ReplyAction="urn:CService/GetCustomersResponse")]
        System.IAsyncResult BeginGetCustomers(System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<CustomerTable> EndGetCustomers(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:CService/AddCustomer", ReplyAction="urn:CService/AddCustomerResponse")]
        System.IAsyncResult BeginAddCustomer(CustomerTable aCustomer, System.AsyncCallback callback, object asyncState);
        
        bool EndAddCustomer(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:CService/AddCustomers", ReplyAction="urn:CService/AddCustomersResponse")]
        System.IAsyncResult BeginAddCustomers(System.Collections.ObjectModel.ObservableCollection<CustomerTable> Customers, System.AsyncCallback callback, object asyncState);
        
        bool EndAddCustomers(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:CService/EditCustomer", ReplyAction="urn:CService/EditCustomerResponse")]
        System.IAsyncResult BeginEditCustomer(CustomerTable aCustomer, System.AsyncCallback callback, object asyncState);
        
        bool EndEditCustomer(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:CService/RemoveCustomer", ReplyAction="urn:CService/RemoveCustomerResponse")]
        System.IAsyncResult BeginRemoveCustomer(CustomerTable aCustomer, System.AsyncCallback callback, object asyncState);
        
        bool EndRemoveCustomer(System.IAsyncResult result);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class GetCustomersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetCustomersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.ObjectModel.ObservableCollection<CustomerTable> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.ObjectModel.ObservableCollection<CustomerTable>)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class AddCustomerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public AddCustomerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class AddCustomersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public AddCustomersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class EditCustomerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public EditCustomerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class RemoveCustomerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public RemoveCustomerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class CServiceClient : System.ServiceModel.ClientBase<SilverlightDailyReport.CustomerService.CService>, SilverlightDailyReport.CustomerService.CService {
        
        private System.ServiceModel.ClientBase<CService>.BeginOperationDelegate onBeginGetCustomersDelegate;
        
        private System.ServiceModel.ClientBase<CService>.EndOperationDelegate onEndGetCustomersDelegate;
        
        private System.Threading.SendOrPostCallback onGetCustomersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<CService>.BeginOperationDelegate onBeginAddCustomerDelegate;
        
        private System.ServiceModel.ClientBase<CService>.EndOperationDelegate onEndAddCustomerDelegate;
        
        private System.Threading.SendOrPostCallback onAddCustomerCompletedDelegate;
        
        private System.ServiceModel.ClientBase<CService>.BeginOperationDelegate onBeginAddCustomersDelegate;
        
        private System.ServiceModel.ClientBase<CService>.EndOperationDelegate onEndAddCustomersDelegate;
        
        private System.Threading.SendOrPostCallback onAddCustomersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<CService>.BeginOperationDelegate onBeginEditCustomerDelegate;
        
        private System.ServiceModel.ClientBase<CService>.EndOperationDelegate onEndEditCustomerDelegate;
        
        private System.Threading.SendOrPostCallback onEditCustomerCompletedDelegate;
        
        private System.ServiceModel.ClientBase<CService>.BeginOperationDelegate onBeginRemoveCustomerDelegate;
        
        private System.ServiceModel.ClientBase<CService>.EndOperationDelegate onEndRemoveCustomerDelegate;
        
        private System.Threading.SendOrPostCallback onRemoveCustomerCompletedDelegate;
        
        private System.ServiceModel.ClientBase<CService>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<CService>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<CService>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<CService>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public CServiceClient() {
        }
        
        public CServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public CServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpC" +
                            "ookieContainerBindingElement.");
                }
            }
        }
        
        public event System.EventHandler<GetCustomersCompletedEventArgs> GetCustomersCompleted;
        
        public event System.EventHandler<AddCustomerCompletedEventArgs> AddCustomerCompleted;
        
        public event System.EventHandler<AddCustomersCompletedEventArgs> AddCustomersCompleted;
        
        public event System.EventHandler<EditCustomerCompletedEventArgs> EditCustomerCompleted;
        
        public event System.EventHandler<RemoveCustomerCompletedEventArgs> RemoveCustomerCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SilverlightDailyReport.CustomerService.CService.BeginGetCustomers(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCustomers(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<CustomerTable> SilverlightDailyReport.CustomerService.CService.EndGetCustomers(System.IAsyncResult result) {
            return base.Channel.EndGetCustomers(result);
        }
        
        private System.IAsyncResult OnBeginGetCustomers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((SilverlightDailyReport.CustomerService.CService)(this)).BeginGetCustomers(callback, asyncState);
        }
        
        private object[] OnEndGetCustomers(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<CustomerTable> retVal = ((SilverlightDailyReport.CustomerService.CService)(this)).EndGetCustomers(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCustomersCompleted(object state) {
            if ((this.GetCustomersCompleted != null)) {
                System.ServiceModel.ClientBase<CService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<CService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCustomersCompleted(this, new GetCustomersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCustomersAsync() {
            this.GetCustomersAsync(null);
        }
        
        public void GetCustomersAsync(object userState) {
            if ((this.onBeginGetCustomersDelegate == null)) {
                this.onBeginGetCustomersDelegate = new System.ServiceModel.ClientBase<CService>.BeginOperationDelegate(this.OnBeginGetCustomers);
            }
            if ((this.onEndGetCustomersDelegate == null)) {
                this.onEndGetCustomersDelegate = new System.ServiceModel.ClientBase<CService>.EndOperationDelegate(this.OnEndGetCustomers);
            }
            if ((this.onGetCustomersCompletedDelegate == null)) {
                this.onGetCustomersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCustomersCompleted);
            }
            base.InvokeAsync(this.onBeginGetCustomersDelegate, null, this.onEndGetCustomersDelegate, this.onGetCustomersCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SilverlightDailyReport.CustomerService.CService.BeginAddCustomer(CustomerTable aCustomer, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddCustomer(aCustomer, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool SilverlightDailyReport.CustomerService.CService.EndAddCustomer(System.IAsyncResult result) {
            return base.Channel.EndAddCustomer(result);
        }
        
        private System.IAsyncResult OnBeginAddCustomer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            CustomerTable aCustomer = ((CustomerTable)(inValues[0]));
            return ((SilverlightDailyReport.CustomerService.CService)(this)).BeginAddCustomer(aCustomer, callback, asyncState);
        }
        
        private object[] OnEndAddCustomer(System.IAsyncResult result) {
            bool retVal = ((SilverlightDailyReport.CustomerService.CService)(this)).EndAddCustomer(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAddCustomerCompleted(object state) {
            if ((this.AddCustomerCompleted != null)) {
                System.ServiceModel.ClientBase<CService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<CService>.InvokeAsyncCompletedEventArgs)(state));
                this.AddCustomerCompleted(this, new AddCustomerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddCustomerAsync(CustomerTable aCustomer) {
            this.AddCustomerAsync(aCustomer, null);
        }
        
        public void AddCustomerAsync(CustomerTable aCustomer, object userState) {
            if ((this.onBeginAddCustomerDelegate == null)) {
                this.onBeginAddCustomerDelegate = new System.ServiceModel.ClientBase<CService>.BeginOperationDelegate(this.OnBeginAddCustomer);
            }
            if ((this.onEndAddCustomerDelegate == null)) {
                this.onEndAddCustomerDelegate = new System.ServiceModel.ClientBase<CService>.EndOperationDelegate(this.OnEndAddCustomer);
            }
            if ((this.onAddCustomerCompletedDelegate == null)) {
                this.onAddCustomerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddCustomerCompleted);
            }
            base.InvokeAsync(this.onBeginAddCustomerDelegate, new object[] {
                        aCustomer}, this.onEndAddCustomerDelegate, this.onAddCustomerCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SilverlightDailyReport.CustomerService.CService.BeginAddCustomers(System.Collections.ObjectModel.ObservableCollection<CustomerTable> Customers, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddCustomers(Customers, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool SilverlightDailyReport.CustomerService.CService.EndAddCustomers(System.IAsyncResult result) {
            return base.Channel.EndAddCustomers(result);
        }
        
        private System.IAsyncResult OnBeginAddCustomers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.ObjectModel.ObservableCollection<CustomerTable> Customers = ((System.Collections.ObjectModel.ObservableCollection<CustomerTable>)(inValues[0]));
            return ((SilverlightDailyReport.CustomerService.CService)(this)).BeginAddCustomers(Customers, callback, asyncState);
        }
        
        private object[] OnEndAddCustomers(System.IAsyncResult result) {
            bool retVal = ((SilverlightDailyReport.CustomerService.CService)(this)).EndAddCustomers(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAddCustomersCompleted(object state) {
            if ((this.AddCustomersCompleted != null)) {
                System.ServiceModel.ClientBase<CService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<CService>.InvokeAsyncCompletedEventArgs)(state));
                this.AddCustomersCompleted(this, new AddCustomersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddCustomersAsync(System.Collections.ObjectModel.ObservableCollection<CustomerTable> Customers) {
            this.AddCustomersAsync(Customers, null);
        }
        
        public void AddCustomersAsync(System.Collections.ObjectModel.ObservableCollection<CustomerTable> Customers, object userState) {
            if ((this.onBeginAddCustomersDelegate == null)) {
                this.onBeginAddCustomersDelegate = new System.ServiceModel.ClientBase<CService>.BeginOperationDelegate(this.OnBeginAddCustomers);
            }
            if ((this.onEndAddCustomersDelegate == null)) {
                this.onEndAddCustomersDelegate = new System.ServiceModel.ClientBase<CService>.EndOperationDelegate(this.OnEndAddCustomers);
            }
            if ((this.onAddCustomersCompletedDelegate == null)) {
                this.onAddCustomersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddCustomersCompleted);
            }
            base.InvokeAsync(this.onBeginAddCustomersDelegate, new object[] {
                        Customers}, this.onEndAddCustomersDelegate, this.onAddCustomersCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SilverlightDailyReport.CustomerService.CService.BeginEditCustomer(CustomerTable aCustomer, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEditCustomer(aCustomer, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool SilverlightDailyReport.CustomerService.CService.EndEditCustomer(System.IAsyncResult result) {
            return base.Channel.EndEditCustomer(result);
        }
        
        private System.IAsyncResult OnBeginEditCustomer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            CustomerTable aCustomer = ((CustomerTable)(inValues[0]));
            return ((SilverlightDailyReport.CustomerService.CService)(this)).BeginEditCustomer(aCustomer, callback, asyncState);
        }
        
        private object[] OnEndEditCustomer(System.IAsyncResult result) {
            bool retVal = ((SilverlightDailyReport.CustomerService.CService)(this)).EndEditCustomer(result);
            return new object[] {
                    retVal};
        }
        
        private void OnEditCustomerCompleted(object state) {
            if ((this.EditCustomerCompleted != null)) {
                System.ServiceModel.ClientBase<CService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<CService>.InvokeAsyncCompletedEventArgs)(state));
                this.EditCustomerCompleted(this, new EditCustomerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void EditCustomerAsync(CustomerTable aCustomer) {
            this.EditCustomerAsync(aCustomer, null);
        }
        
        public void EditCustomerAsync(CustomerTable aCustomer, object userState) {
            if ((this.onBeginEditCustomerDelegate == null)) {
                this.onBeginEditCustomerDelegate = new System.ServiceModel.ClientBase<CService>.BeginOperationDelegate(this.OnBeginEditCustomer);
            }
            if ((this.onEndEditCustomerDelegate == null)) {
                this.onEndEditCustomerDelegate = new System.ServiceModel.ClientBase<CService>.EndOperationDelegate(this.OnEndEditCustomer);
            }
            if ((this.onEditCustomerCompletedDelegate == null)) {
                this.onEditCustomerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEditCustomerCompleted);
            }
            base.InvokeAsync(this.onBeginEditCustomerDelegate, new object[] {
                        aCustomer}, this.onEndEditCustomerDelegate, this.onEditCustomerCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult SilverlightDailyReport.CustomerService.CService.BeginRemoveCustomer(CustomerTable aCustomer, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveCustomer(aCustomer, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool SilverlightDailyReport.CustomerService.CService.EndRemoveCustomer(System.IAsyncResult result) {
            return base.Channel.EndRemoveCustomer(result);
        }
        
        private System.IAsyncResult OnBeginRemoveCustomer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            CustomerTable aCustomer = ((CustomerTable)(inValues[0]));
            return ((SilverlightDailyReport.CustomerService.CService)(this)).BeginRemoveCustomer(aCustomer, callback, asyncState);
        }
        
        private object[] OnEndRemoveCustomer(System.IAsyncResult result) {
            bool retVal = ((SilverlightDailyReport.CustomerService.CService)(this)).EndRemoveCustomer(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRemoveCustomerCompleted(object state) {
            if ((this.RemoveCustomerCompleted != null)) {
                System.ServiceModel.ClientBase<CService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<CService>.InvokeAsyncCompletedEventArgs)(state));
                this.RemoveCustomerCompleted(this, new RemoveCustomerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RemoveCustomerAsync(CustomerTable aCustomer) {
            this.RemoveCustomerAsync(aCustomer, null);
        }
        
        public void RemoveCustomerAsync(CustomerTable aCustomer, object userState) {
            if ((this.onBeginRemoveCustomerDelegate == null)) {
                this.onBeginRemoveCustomerDelegate = new System.ServiceModel.ClientBase<CService>.BeginOperationDelegate(this.OnBeginRemoveCustomer);
            }
            if ((this.onEndRemoveCustomerDelegate == null)) {
                this.onEndRemoveCustomerDelegate = new System.ServiceModel.ClientBase<CService>.EndOperationDelegate(this.OnEndRemoveCustomer);
            }
            if ((this.onRemoveCustomerCompletedDelegate == null)) {
                this.onRemoveCustomerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemoveCustomerCompleted);
            }
            base.InvokeAsync(this.onBeginRemoveCustomerDelegate, new object[] {
                        aCustomer}, this.onEndRemoveCustomerDelegate, this.onRemoveCustomerCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                System.ServiceModel.ClientBase<CService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<CService>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<CService>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<CService>.EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                System.ServiceModel.ClientBase<CService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<CService>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<CService>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<CService>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override SilverlightDailyReport.CustomerService.CService CreateChannel() {
            return new CServiceClientChannel(this);
        }
        
        private class CServiceClientChannel : ChannelBase<SilverlightDailyReport.CustomerService.CService>, SilverlightDailyReport.CustomerService.CService {
            
            public CServiceClientChannel(System.ServiceModel.ClientBase<SilverlightDailyReport.CustomerService.CService> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginGetCustomers(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetCustomers", _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.ObjectModel.ObservableCollection<CustomerTable> EndGetCustomers(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<CustomerTable> _result = ((System.Collections.ObjectModel.ObservableCollection<CustomerTable>)(base.EndInvoke("GetCustomers", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginAddCustomer(CustomerTable aCustomer, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = aCustomer;
                System.IAsyncResult _result = base.BeginInvoke("AddCustomer", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndAddCustomer(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("AddCustomer", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginAddCustomers(System.Collections.ObjectModel.ObservableCollection<CustomerTable> Customers, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = Customers;
                System.IAsyncResult _result = base.BeginInvoke("AddCustomers", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndAddCustomers(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("AddCustomers", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginEditCustomer(CustomerTable aCustomer, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = aCustomer;
                System.IAsyncResult _result = base.BeginInvoke("EditCustomer", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndEditCustomer(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("EditCustomer", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginRemoveCustomer(CustomerTable aCustomer, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = aCustomer;
                System.IAsyncResult _result = base.BeginInvoke("RemoveCustomer", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndRemoveCustomer(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("RemoveCustomer", _args, result)));
                return _result;
            }
        }
    }
}

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Runtime.Serialization;
namespace SilverlightDailyReport.CustomerService {
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DataContractAttribute(Name="CustomerTable", Namespace="http://schemas.datacontract.org/2004/07/SilverlightDailyReport.Web")]
    public partial class CustomerTable : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string customerCompanyField;
        
        private int customerIDField;
        
        private string customerNameField;
        
        private int customerSaleAmountField;
        
        private string customerStateField;
        
        [DataMemberAttribute()]
        public string customerCompany {
            get {
                return this.customerCompanyField;
            }
            set {
                if ((object.ReferenceEquals(this.customerCompanyField, value) != true)) {
                    this.customerCompanyField = value;
                    this.RaisePropertyChanged("customerCompany");
                }
            }
        }
        
        [DataMemberAttribute()]
        public int customerID {
            get {
                return this.customerIDField;
            }
            set {
                if ((this.customerIDField.Equals(value) != true)) {
                    this.customerIDField = value;
                    this.RaisePropertyChanged("customerID");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string customerName {
            get {
                return this.customerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.customerNameField, value) != true)) {
                    this.customerNameField = value;
                    this.RaisePropertyChanged("customerName");
                }
            }
        }
        
        [DataMemberAttribute()]
        public int customerSaleAmount {
            get {
                return this.customerSaleAmountField;
            }
            set {
                if ((this.customerSaleAmountField.Equals(value) != true)) {
                    this.customerSaleAmountField = value;
                    this.RaisePropertyChanged("customerSaleAmount");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string customerState {
            get {
                return this.customerStateField;
            }
            set {
                if ((object.ReferenceEquals(this.customerStateField, value) != true)) {
                    this.customerStateField = value;
                    this.RaisePropertyChanged("customerState");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

/*
 * Maps one row of dbo.CustomerTable to an object whose properties LINQ to SQL change tracking can
 * observe. Every property setter follows the same sequence: it compares with the stored value,
 * calls the partial Changing hook, raises PropertyChanging, stores the value, raises
 * PropertyChanged with the property name, then calls the partial Changed hook. Assigning an equal
 * value skips the whole sequence, so no change is recorded.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace SilverlightDailyReport.Web
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CustomerTable")]
	public partial class CustomerTable : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every PropertyChanging event; its empty property name tells listeners only
		/// that the object is about to change, not which member.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _customerID;
		
		private string _customerName;
		
		private string _customerCompany;
		
		private string _customerState;
		
		private int _customerSaleAmount;
		
    #region Extensibility Method Declarations
    /// <summary>
    /// Hooks with no implementing part are removed by the compiler along with their calls.
    /// </summary>
    partial void OnCreated();
    partial void OncustomerIDChanging(int value);
    partial void OncustomerIDChanged();
    partial void OncustomerNameChanging(string value);
    partial void OncustomerNameChanged();
    partial void OncustomerCompanyChanging(string value);
    partial void OncustomerCompanyChanged();
    partial void OncustomerStateChanging(string value);
    partial void OncustomerStateChanged();
    partial void OncustomerSaleAmountChanging(int value);
    partial void OncustomerSaleAmountChanged();
    #endregion

		public CustomerTable()
		{
			OnCreated();
		}
		
		/// <summary>
		/// The database assigns this identity key; AutoSync.OnInsert reads the new value back into
		/// the object after a successful insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_customerID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int customerID
		{
			get
			{
				return this._customerID;
			}
			set
			{
				// For a string property the != test compares contents, so setting "Ann" over "Ann"
				// raises nothing.
				if ((this._customerID != value))
				{
					this.OncustomerIDChanging(value);
					this.SendPropertyChanging();
					this._customerID = value;
					this.SendPropertyChanged("customerID");
					this.OncustomerIDChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false matches the NOT NULL column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_customerName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string customerName
		{
			get
			{
				return this._customerName;
			}
			set
			{
				if ((this._customerName != value))
				{
					this.OncustomerNameChanging(value);
					this.SendPropertyChanging();
					this._customerName = value;
					this.SendPropertyChanged("customerName");
					this.OncustomerNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_customerCompany", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string customerCompany
		{
			get
			{
				return this._customerCompany;
			}
			set
			{
				if ((this._customerCompany != value))
				{
					this.OncustomerCompanyChanging(value);
					this.SendPropertyChanging();
					this._customerCompany = value;
					this.SendPropertyChanged("customerCompany");
					this.OncustomerCompanyChanged();
				}
			}
		}
		
		/// <summary>
		/// The column holds at most five characters of VarChar text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_customerState", DbType="VarChar(5) NOT NULL", CanBeNull=false)]
		public string customerState
		{
			get
			{
				return this._customerState;
			}
			set
			{
				if ((this._customerState != value))
				{
					this.OncustomerStateChanging(value);
					this.SendPropertyChanging();
					this._customerState = value;
					this.SendPropertyChanged("customerState");
					this.OncustomerStateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_customerSaleAmount", DbType="Int NOT NULL")]
		public int customerSaleAmount
		{
			get
			{
				return this._customerSaleAmount;
			}
			set
			{
				if ((this._customerSaleAmount != value))
				{
					this.OncustomerSaleAmountChanging(value);
					this.SendPropertyChanging();
					this._customerSaleAmount = value;
					this.SendPropertyChanged("customerSaleAmount");
					this.OncustomerSaleAmountChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before the field is written, so a tracker can snapshot the original values first.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new event arguments on each call, carrying the changed property's name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}

/*
 * Connects LINQ to SQL to the DRTest database and exposes its customer table as a queryable
 * Table<CustomerTable>. Every constructor passes through to DataContext and then calls OnCreated.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Configuration;

namespace SilverlightDailyReport.Web
{
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="DRTest")]
	public partial class CustomerL2SDataContext : DataContext
	{
		/// <summary>
		/// Static, so the mapping read from the CustomerTable attributes is built once and shared
		/// by every context instance.
		/// </summary>
		private static MappingSource mappingSource = new AttributeMappingSource();

		#region Extensibility Method Declarations
		partial void OnCreated();
		#endregion
		/// <summary>
		/// Reads the connection string named DRTestConnectionString from the application
		/// configuration.
		/// </summary>
		public CustomerL2SDataContext() : 
				base(global::System.Configuration.ConfigurationManager.ConnectionStrings["DRTestConnectionString"].ConnectionString, mappingSource)
		{
			OnCreated();
		}
		public CustomerL2SDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		public CustomerL2SDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}

		public CustomerL2SDataContext(string connection, MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}

		public CustomerL2SDataContext(System.Data.IDbConnection connection, MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}


		public System.Data.Linq.Table<CustomerTable> CustomerTables
		{
			get
			{
				// Each access returns the context's table for CustomerTable; queries composed on
				// it run against this context.
				return this.GetTable<CustomerTable>();
			}
		}

	}
}

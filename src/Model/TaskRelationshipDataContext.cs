/*
 * A LINQ to SQL context over the database named DataSource, exposing the task and model tables as
 * queryable Table<T> properties. Unless a constructor is given another mapping source, every
 * constructor passes the one static attribute-based source. Every constructor then calls
 * OnCreated, which does nothing unless another part of this partial class implements it.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using assembly_line_balance_demo_ga_dp_obrato_2013.Properties;

namespace assembly_line_balance_demo_ga_dp_obrato_2013.Model
{
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="DataSource")]
	public partial class TaskRelationshipDataContext : System.Data.Linq.DataContext
	{
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

		#region Extensibility Method Definitions
		partial void OnCreated();
		#endregion

		/// <summary>
		/// The parameterless form takes its connection string from the application settings.
		/// </summary>
		public TaskRelationshipDataContext() : 
				base(global::assembly_line_balance_demo_ga_dp_obrato_2013.Properties.Settings.Default.DataSourceConnectionString1, mappingSource)
		{
			OnCreated();
		}

		public TaskRelationshipDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}

		public TaskRelationshipDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}

		public TaskRelationshipDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}

		public TaskRelationshipDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}

		public System.Data.Linq.Table<Taskdb> Taskdbs
		{
			get
			{
				// GetTable returns the context's table object, and no query runs until that table
				// is enumerated, as GenerateModelList does with Modeldbs.
				return this.GetTable<Taskdb>();
			}
		}

		public System.Data.Linq.Table<Modeldb> Modeldbs
		{
			get
			{
				return this.GetTable<Modeldb>();
			}
		}
	}
}
#pragma warning restore 1591

namespace CymeTec.PBReports
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="pbdatabase")]
	public class EventDataClassDataContext : System.Data.Linq.DataContext
	{
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

		public EventDataClassDataContext() : 
				base(global::CymeTec.PBReports.Properties.Settings.Default.pbdatabaseConnectionString1, mappingSource) {
		}

		public EventDataClassDataContext(string connection) : 
				base(connection, mappingSource) {
		}

		public EventDataClassDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource) {
		}

		public EventDataClassDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource) {
		}

		public EventDataClassDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource) {
		}
        
		public System.Data.Linq.Table<ActiveX> ActiveXes
		{
			get
			{
				return this.GetTable<ActiveX>();
			}
		}
		
		public System.Data.Linq.Table<EventId> EventIds
		{
			get
			{
				return this.GetTable<EventId>();
			}
		}
		
		public System.Data.Linq.Table<PBRule> PBRules
		{
			get
			{
				return this.GetTable<PBRule>();
			}
		}
		
		public System.Data.Linq.Table<AppEntity> Applications
		{
			get
			{
				return this.GetTable<AppEntity>();
			}
		}
		
		public System.Data.Linq.Table<LocalUser> LocalUsers
		{
			get
			{
				return this.GetTable<LocalUser>();
			}
		}
		
		public System.Data.Linq.Table<Exclusion> Exclusions
		{
			get
			{
				return this.GetTable<Exclusion>();
			}
		}
		
		public System.Data.Linq.Table<Event> Events
		{
			get
			{
				return this.GetTable<Event>();
			}
		}
		
		public System.Data.Linq.Table<PBUser> PBUsers
		{
			get
			{
				return this.GetTable<PBUser>();
			}
		}
	}
}
#pragma warning restore 1591

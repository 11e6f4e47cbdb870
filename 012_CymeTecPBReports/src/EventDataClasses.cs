using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace CymeTec.PBReports
{
    /// <summary>
    /// The tables of EventDataClassDataContext (schema: pbdatabase.sql). Events links each event to
    /// its EventId, Application, PBUser, PBRule and ActiveX rows.
    /// </summary>
    [Table(Name = "Events")]
    public class Event
    {
        private EntityRef<EventId> _EventId;
        private EntityRef<AppEntity> _Application;
        private EntityRef<PBUser> _PBUser;
        private EntityRef<PBRule> _PBRule;
        private EntityRef<ActiveX> _ActiveX;

        [Column(DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public Guid EventUId { get; set; }

        [Column(DbType = "UniqueIdentifier")]
        public Guid? EventGuid { get; set; }

        [Column(DbType = "UniqueIdentifier")]
        public Guid? UserId { get; set; }

        [Column(DbType = "UniqueIdentifier")]
        public Guid? AppId { get; set; }

        [Column(DbType = "DateTime NOT NULL")]
        public DateTime TimeCreated { get; set; }

        [Column(DbType = "NVarChar(255)")]
        public string Computer { get; set; }

        [Column(DbType = "UniqueIdentifier")]
        public Guid? RuleId { get; set; }

        [Column(DbType = "NVarChar(MAX)")]
        public string Privilege { get; set; }

        [Column(DbType = "Int NOT NULL")]
        public int EventRecordId { get; set; }

        [Column(DbType = "NVarChar(MAX)")]
        public string Path { get; set; }

        [Column(DbType = "NVarChar(MAX)")]
        public string Arguments { get; set; }

        [Column(DbType = "UniqueIdentifier")]
        public Guid? ActiveXId { get; set; }

        [Column(DbType = "NVarChar(255)")]
        public string Response { get; set; }

        [Column(DbType = "NVarChar(255)")]
        public string Account { get; set; }

        [Association(Storage = "_EventId", ThisKey = "EventGuid", OtherKey = "EventGuid", IsForeignKey = true)]
        public EventId EventId
        {
            get { return _EventId.Entity; }
            set { _EventId.Entity = value; }
        }

        [Association(Storage = "_Application", ThisKey = "AppId", OtherKey = "AppId", IsForeignKey = true)]
        public AppEntity Application
        {
            get { return _Application.Entity; }
            set { _Application.Entity = value; }
        }

        [Association(Storage = "_PBUser", ThisKey = "UserId", OtherKey = "UserId", IsForeignKey = true)]
        public PBUser PBUser
        {
            get { return _PBUser.Entity; }
            set { _PBUser.Entity = value; }
        }

        [Association(Storage = "_PBRule", ThisKey = "RuleId", OtherKey = "RuleId", IsForeignKey = true)]
        public PBRule PBRule
        {
            get { return _PBRule.Entity; }
            set { _PBRule.Entity = value; }
        }

        [Association(Storage = "_ActiveX", ThisKey = "ActiveXId", OtherKey = "ActiveXId", IsForeignKey = true)]
        public ActiveX ActiveX
        {
            get { return _ActiveX.Entity; }
            set { _ActiveX.Entity = value; }
        }
    }

    [Table(Name = "EventId")]
    public class EventId
    {
        [Column(DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public Guid EventGuid { get; set; }

        [Column(Name = "EventId", DbType = "Int NOT NULL")]
        public int EventId1 { get; set; }

        [Column(DbType = "NVarChar(MAX)")]
        public string Message { get; set; }
    }

    [Table(Name = "PBRule")]
    public class PBRule
    {
        [Column(DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public Guid RuleId { get; set; }

        [Column(DbType = "NVarChar(255)")]
        public string RuleType { get; set; }

        [Column(DbType = "NVarChar(MAX)")]
        public string RuleName { get; set; }

        [Column(DbType = "NVarChar(255)")]
        public string RuleGuid { get; set; }

        [Column(DbType = "NVarChar(MAX)")]
        public string Justification { get; set; }

        [Column(DbType = "NVarChar(MAX)")]
        public string GPOName { get; set; }

        [Column(DbType = "NVarChar(255)")]
        public string GPOGuid { get; set; }

        [Column(DbType = "NVarChar(MAX)")]
        public string PrivilegesGranted { get; set; }
    }

    /// <summary>
    /// The Application table. Named AppEntity so that System.Windows.Forms.Application stays
    /// reachable in this namespace.
    /// </summary>
    [Table(Name = "Application")]
    public class AppEntity
    {
        [Column(DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public Guid AppId { get; set; }

        [Column(Name = "Application", DbType = "NVarChar(MAX)")]
        public string Application1 { get; set; }

        [Column(DbType = "NVarChar(255)")]
        public string Version { get; set; }

        [Column(DbType = "NVarChar(255)")]
        public string Hash { get; set; }

        [Column(DbType = "NVarChar(MAX)")]
        public string Vendor { get; set; }

        [Column(DbType = "NVarChar(MAX)")]
        public string ProductName { get; set; }

        [Column(DbType = "NVarChar(MAX)")]
        public string Publisher { get; set; }

        [Column(Name = "OriginalFilename", DbType = "NVarChar(MAX)")]
        public string OriginalFileName { get; set; }
    }

    [Table(Name = "PBUser")]
    public class PBUser
    {
        [Column(DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public Guid UserId { get; set; }

        [Column(DbType = "NVarChar(255)")]
        public string UserName { get; set; }

        [Column(DbType = "NVarChar(255)")]
        public string UserType { get; set; }

        [Column(DbType = "NVarChar(255)")]
        public string UserSid { get; set; }
    }

    [Table(Name = "ActiveX")]
    public class ActiveX
    {
        [Column(DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public Guid ActiveXId { get; set; }

        [Column(DbType = "NVarChar(MAX)")]
        public string SourceURL { get; set; }

        [Column(DbType = "NVarChar(MAX)")]
        public string Control { get; set; }

        [Column(DbType = "NVarChar(MAX)")]
        public string CLSIDMIME { get; set; }

        [Column(DbType = "NVarChar(255)")]
        public string Version { get; set; }
    }

    /// <summary>
    /// One excluded publisher, excluded application or flagged application per row; the grids of
    /// ExclusionsForm rely on this column order.
    /// </summary>
    [Table(Name = "Exclusions")]
    public class Exclusion
    {
        [Column(DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public Guid ExclusionId { get; set; }

        [Column(DbType = "NVarChar(MAX)")]
        public string Application { get; set; }

        [Column(DbType = "NVarChar(MAX)")]
        public string Publisher { get; set; }

        [Column(DbType = "NVarChar(MAX)")]
        public string Flagged { get; set; }
    }

    [Table(Name = "LocalUsers")]
    public class LocalUser
    {
        [Column(DbType = "NVarChar(255) NOT NULL", IsPrimaryKey = true)]
        public string UserSid { get; set; }

        [Column(DbType = "NVarChar(255) NOT NULL", IsPrimaryKey = true)]
        public string Computer { get; set; }

        [Column(DbType = "NVarChar(255)")]
        public string UserName { get; set; }

        [Column(DbType = "NVarChar(255)")]
        public string Domain { get; set; }

        [Column(DbType = "Bit")]
        public bool? AdminGroupMember { get; set; }

        [Column(DbType = "DateTime")]
        public DateTime? LastUpdate { get; set; }
    }
}

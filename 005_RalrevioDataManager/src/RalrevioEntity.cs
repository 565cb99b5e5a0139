/*
 * The database context of the web application and the sync service: one DbSet for each table the
 * code reads, keys and the relations whose column the names do not show. Tables carry the class
 * names. A new database gets the lookup rows of LookupRows.sql.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using MySql.Data.Entity;

namespace Ralrevio.DataManager
{
    public class RalrevioEntity : DbContext
    {
        /// <summary>
        /// Runs once per AppDomain before the type is first used, so the initializer is in place
        /// before any instance touches the database.
        /// </summary>
        static RalrevioEntity()
        {
            Database.SetInitializer(new RalrevioEntityInitializer());
        }

        /// <summary>
        /// The name= form makes EF take the connection string of that name from the config file and
        /// fail when it is missing, instead of building one by convention.
        /// </summary>
        public RalrevioEntity() : base("name=RalrevioEntity")
        {
        }

        public DbSet<AdminAccount> AdminAccounts { get; set; }
        public DbSet<BoardNote> BoardNotes { get; set; }
        public DbSet<ChartSprintHour> ChartSprintHours { get; set; }
        public DbSet<Tbl_Register> Tbl_Register { get; set; }
        public DbSet<Tbl_SprintNotes> Tbl_SprintNotes { get; set; }
        public DbSet<Tbl_Subscription> Tbl_Subscription { get; set; }
        public DbSet<tbl_Master> tbl_Master { get; set; }
        public DbSet<tbl_MasterType> tbl_MasterType { get; set; }
        public DbSet<tbl_PBL> tbl_PBL { get; set; }
        public DbSet<tbl_PBL_AcceptCriteria> tbl_PBL_AcceptCriteria { get; set; }
        public DbSet<tbl_PBL_WorkItemMapping> tbl_PBL_WorkItemMapping { get; set; }
        public DbSet<tbl_PBL_WorkItemTask> tbl_PBL_WorkItemTask { get; set; }
        public DbSet<tbl_Project> tbl_Project { get; set; }
        public DbSet<tbl_Project_MileStone> tbl_Project_MileStone { get; set; }
        public DbSet<tbl_Project_Persona> tbl_Project_Persona { get; set; }
        public DbSet<tbl_Project_Sprints> tbl_Project_Sprints { get; set; }
        public DbSet<tbl_Project_StakeHolders> tbl_Project_StakeHolders { get; set; }
        public DbSet<tbl_Project_TeamMembers> tbl_Project_TeamMembers { get; set; }
        public DbSet<tbl_Retrospect> tbl_Retrospect { get; set; }
        public DbSet<tbl_TeamMember> tbl_TeamMember { get; set; }
        public DbSet<tbl_User> tbl_User { get; set; }
        public DbSet<tbl_Version> tbl_Version { get; set; }

        protected override void OnModelCreating(DbModelBuilder mb)
        {
            mb.Conventions.Remove<PluralizingTableNameConvention>();
            // Keys are set explicitly because these names break EF's key convention, which looks
            // for Id or the class name plus Id. For tbl_PBL that convention would expect
            // tbl_PBLId, not PBLID. Entity<T> also adds types that have no DbSet, such as
            // Tbl_PBL_Attachment, to the model.
            mb.Entity<AdminAccount>().HasKey(e => e.AccountID);
            mb.Entity<BoardNote>().HasKey(e => e.NoteId);
            mb.Entity<ChartSprintHour>().HasKey(e => e.HoursID);
            mb.Entity<Tbl_AuthorizeNetResponse>().HasKey(e => e.ResponseID);
            mb.Entity<Tbl_PBL_Attachment>().HasKey(e => e.AttachmentID);
            mb.Entity<Tbl_Register>().HasKey(e => e.RegisterID);
            mb.Entity<Tbl_ReleaseBurnDownChartItems>().HasKey(e => e.ReleaseBurnDownChartItemID);
            mb.Entity<Tbl_SprintNotes>().HasKey(e => e.SprintNotesID);
            mb.Entity<Tbl_Subscription>().HasKey(e => e.SubscriptionID);
            mb.Entity<tbl_Master>().HasKey(e => e.MasterID);
            mb.Entity<tbl_MasterType>().HasKey(e => e.MasterTypeID);
            mb.Entity<tbl_PBL>().HasKey(e => e.PBLID);
            mb.Entity<tbl_PBL_AcceptCriteria>().HasKey(e => e.AcceptCriteriaID);
            mb.Entity<tbl_PBL_WorkItemTask>().HasKey(e => e.WorkItemTaskID);
            mb.Entity<tbl_Project>().HasKey(e => e.ProjectID);
            mb.Entity<tbl_Project_MileStone>().HasKey(e => e.MileStoneID);
            mb.Entity<tbl_Project_Persona>().HasKey(e => e.PersonaID);
            mb.Entity<tbl_Project_Sprints>().HasKey(e => e.SprintID);
            mb.Entity<tbl_Project_StakeHolders>().HasKey(e => e.StakeHolderID);
            mb.Entity<tbl_Project_TeamMembers>().HasKey(e => e.TeamMemberID);
            mb.Entity<tbl_Retrospect>().HasKey(e => e.RetrospectID);
            mb.Entity<tbl_TeamMember>().HasKey(e => e.TeamMemberID);
            mb.Entity<tbl_User>().HasKey(e => e.UserID);
            mb.Entity<tbl_Version>().HasKey(e => e.VersionID);

            // Navigations whose column the names do not show are left out; nothing reads them.
            mb.Entity<tbl_Project>().Ignore(e => e.tbl_Master).Ignore(e => e.tbl_Master1);
            mb.Entity<tbl_PBL>().Ignore(e => e.tbl_Master).Ignore(e => e.tbl_Master1).Ignore(e => e.tbl_Master2).Ignore(e => e.tbl_Master3)
                .Ignore(e => e.tbl_User).Ignore(e => e.tbl_User1);
            mb.Entity<tbl_Master>().Ignore(e => e.tbl_Project).Ignore(e => e.tbl_Project1)
                .Ignore(e => e.tbl_PBL).Ignore(e => e.tbl_PBL1).Ignore(e => e.tbl_PBL2).Ignore(e => e.tbl_PBL3);
            mb.Entity<tbl_User>().Ignore(e => e.tbl_PBL).Ignore(e => e.tbl_PBL1);

            var mapping = mb.Entity<tbl_PBL_WorkItemMapping>();
            mapping.HasKey(e => e.RelationShipID);
            mapping.Ignore(e => e.tbl_PBL_WorkItemMapping1).Ignore(e => e.tbl_PBL_WorkItemMapping2);
            // WorkitemID is the foreign key to tbl_PBL. Because the relation is required, EF's
            // cascade-delete convention removes the mapping rows together with their backlog item
            // in a database created from this model.
            mapping.HasRequired(e => e.tbl_PBL).WithMany(p => p.tbl_PBL_WorkItemMapping).HasForeignKey(e => e.WorkitemID);
            // AssignedTo is a required foreign key to tbl_User, so a task must name an existing
            // user; SyncWorkItemTask copies this value from the client unchanged.
            mb.Entity<tbl_PBL_WorkItemTask>().HasRequired(e => e.tbl_User).WithMany(u => u.tbl_PBL_WorkItemTask).HasForeignKey(e => e.AssignedTo);
            // Optional, so a retrospect may have no StatusID.
            mb.Entity<tbl_Retrospect>().HasOptional(e => e.tbl_Master).WithMany(m => m.tbl_Retrospect).HasForeignKey(e => e.StatusID);
            // WithMany() takes no collection: a task has no list of its chart rows, and only the
            // rows point to it.
            mb.Entity<ChartSprintHour>().HasRequired(e => e.tbl_PBL_WorkItemTask).WithMany().HasForeignKey(e => e.WorkItemTaskReID);
        }
    }

    /// <summary>Creates a missing database from the model and fills its lookup rows.</summary>
    public class RalrevioEntityInitializer : CreateDatabaseIfNotExists<RalrevioEntity>
    {
        /// <summary>
        /// Runs only when the initializer has just created the database. The whole embedded script
        /// goes to the server as a single command, and a missing resource makes the StreamReader
        /// constructor throw.
        /// </summary>
        protected override void Seed(RalrevioEntity context)
        {
            using (var sql = new StreamReader(typeof(RalrevioEntity).Assembly.GetManifestResourceStream("Ralrevio.DataManager.LookupRows.sql")))
                context.Database.ExecuteSqlCommand(sql.ReadToEnd());
        }
    }

    /// <summary>
    /// MySQL provider for EF6; the execution strategy reads every result into memory, as MySQL
    /// allows no second query while a reader is open.
    /// </summary>
    public class RalrevioDbConfiguration : MySqlEFConfiguration
    {
        public RalrevioDbConfiguration()
        {
            // Applies only to connections of the provider named MySql.Data.MySqlClient.
            SetExecutionStrategy("MySql.Data.MySqlClient", () => new BufferingStrategy());
        }

        private class BufferingStrategy : IDbExecutionStrategy
        {
            /// <summary>
            /// Reporting retries is what makes EF buffer results; the operations themselves are
            /// never retried.
            /// </summary>
            public bool RetriesOnFailure => true;
            /// <summary>
            /// Each operation runs once on the calling thread, and its exceptions pass through
            /// unchanged.
            /// </summary>
            public void Execute(Action operation) => operation();
            public TResult Execute<TResult>(Func<TResult> operation) => operation();
            /// <summary>
            /// The cancellation tokens are not passed on or checked.
            /// </summary>
            public Task ExecuteAsync(Func<Task> operation, CancellationToken cancellationToken) => operation();
            public Task<TResult> ExecuteAsync<TResult>(Func<Task<TResult>> operation, CancellationToken cancellationToken) => operation();
        }
    }
}

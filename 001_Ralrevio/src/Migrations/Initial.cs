/*
 * Defines the first schema migration: Up creates seventeen tables and Down drops the same
 * seventeen, returning the database to its earlier state. Initial is a partial class, so the same
 * type also carries the IMigrationMetadata Id and Target that Entity Framework uses to place this
 * step in its migration history. Every table gets a single identity primary key and nothing else.
 * No foreign keys, indexes or unique constraints are declared, so columns such as ProjectID or
 * WorkItemID only hold numbers that the database never checks against the table they name. Up and
 * Down must stay symmetric: a table added to one has to be handled in the other.
 */
namespace Ralrevio.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class Initial : DbMigration
    {
        /// <summary>
        /// Each CreateTable call becomes one CREATE TABLE, run in the order written, and the
        /// anonymous type's property names become the column names. A column is nullable unless
        /// nullable: false is given. c.String() without a length maps to nvarchar(max) on SQL
        /// Server, and c.Long() maps to bigint. identity: true lets the database assign increasing
        /// key values, so inserts must not set them.
        /// </summary>
        public override void Up()
        {
            // Key is an unbounded, nullable string with no unique index, so two rows may share a
            // Key and a lookup by Key can return several rows. Sequence and Colour are required.
            // The Created, Updated and LastUpdated trio recurs in most tables below: Created is
            // required, while the other two stay null until set.
            CreateTable(
                "dbo.GlobalData",
                c => new
                    {
                        GlobalDataID = c.Int(nullable: false, identity: true),
                        Setting = c.Int(),
                        Key = c.String(),
                        Value = c.String(),
                        Colour = c.Boolean(nullable: false),
                        Sequence = c.Int(nullable: false),
                        Created = c.DateTime(nullable: false),
                        Updated = c.Int(),
                        LastUpdated = c.DateTime(),
                    })
                .PrimaryKey(t => t.GlobalDataID);
            
            // ParentProjectID names another Project only by number, and nothing stops it naming a
            // missing row or the row itself. ArchivedBy is non-nullable even though ArchivedDate
            // is nullable, so a project that is not archived still has to store some ArchivedBy
            // number. Name is the only required text column.
            CreateTable(
                "dbo.Project",
                c => new
                    {
                        ProjectID = c.Int(nullable: false, identity: true),
                        Name = c.String(nullable: false),
                        ProjectManagerID = c.Int(),
                        Image = c.String(),
                        Status = c.Int(nullable: false),
                        StartDate = c.DateTime(nullable: false),
                        ArchivedDate = c.DateTime(),
                        Archived = c.Boolean(nullable: false),
                        ArchivedBy = c.Int(nullable: false),
                        Created = c.DateTime(nullable: false),
                        Updated = c.Int(),
                        LastUpdated = c.DateTime(),
                        Pillars = c.String(),
                        Aims = c.String(),
                        Strategy = c.String(),
                        Objectives = c.String(),
                        Description = c.String(),
                        ParentProjectID = c.Int(),
                    })
                .PrimaryKey(t => t.ProjectID);
            
            // Ties a project to a stakeholder and a persona through three required int columns.
            // With no unique index, the same ProjectID and StakeholderID pair may appear in more
            // than one row.
            CreateTable(
                "dbo.TeamMember",
                c => new
                    {
                        TeamMemberID = c.Int(nullable: false, identity: true),
                        ProjectID = c.Int(nullable: false),
                        StakeholderID = c.Int(nullable: false),
                        Active = c.Boolean(nullable: false),
                        PersonaID = c.Int(nullable: false),
                        Created = c.DateTime(nullable: false),
                        Updated = c.Int(),
                        LastUpdated = c.DateTime(),
                    })
                .PrimaryKey(t => t.TeamMemberID);
            
            // The key is bigint, so identity values may grow past int's 2,147,483,647. OrderID is
            // a required int with no uniqueness, so two milestones in one project can hold the
            // same position.
            CreateTable(
                "dbo.Milestone",
                c => new
                    {
                        MilestoneID = c.Long(nullable: false, identity: true),
                        ProjectID = c.Int(nullable: false),
                        Title = c.String(),
                        Complete = c.Boolean(nullable: false),
                        DueDate = c.DateTime(),
                        OrderID = c.Int(nullable: false),
                        Created = c.DateTime(nullable: false),
                        Updated = c.Int(),
                        LastUpdated = c.DateTime(),
                    })
                .PrimaryKey(t => t.MilestoneID);
            
            // KeyStakeholder and the Persona table below share one column layout: a bigint key, a
            // required ProjectID, a nullable Name, and a required Status flag and OrderID.
            CreateTable(
                "dbo.KeyStakeholder",
                c => new
                    {
                        KeyStakeholderID = c.Long(nullable: false, identity: true),
                        ProjectID = c.Int(nullable: false),
                        Name = c.String(),
                        Status = c.Boolean(nullable: false),
                        OrderID = c.Int(nullable: false),
                        Created = c.DateTime(nullable: false),
                        Updated = c.Int(),
                        LastUpdated = c.DateTime(),
                    })
                .PrimaryKey(t => t.KeyStakeholderID);
            
            CreateTable(
                "dbo.Persona",
                c => new
                    {
                        PersonaID = c.Long(nullable: false, identity: true),
                        ProjectID = c.Int(nullable: false),
                        Name = c.String(),
                        Status = c.Boolean(nullable: false),
                        OrderID = c.Int(nullable: false),
                        Created = c.DateTime(nullable: false),
                        Updated = c.Int(),
                        LastUpdated = c.DateTime(),
                    })
                .PrimaryKey(t => t.PersonaID);
            
            // Username and Password are both required, but no unique index covers Username, so the
            // database accepts two logins with the same name. This table has none of the Created
            // or Updated columns.
            CreateTable(
                "dbo.Login",
                c => new
                    {
                        UserID = c.Int(nullable: false, identity: true),
                        Username = c.String(nullable: false),
                        Password = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.UserID);
            
            // WorkItemNumber is required but not identity, so unlike WorkItemID the database never
            // generates it and nothing stops it repeating. Only ProjectID, WorkItemNumber,
            // Blocked, Priority and Created are required. Every reference column such as
            // MilestoneID or PersonaID may be null, so an item can be stored before it is linked
            // to anything.
            CreateTable(
                "dbo.WorkItem",
                c => new
                    {
                        WorkItemID = c.Int(nullable: false, identity: true),
                        WorkItemNumber = c.Int(nullable: false),
                        AppointedPersonaId = c.Int(),
                        EstimatedTimeUnits = c.Int(),
                        WorkItemClass = c.String(),
                        ProgressUnits = c.Int(),
                        PersonaID = c.Int(),
                        StakeholderID = c.Int(),
                        WorkItemContext1 = c.String(),
                        MilestoneID = c.Int(),
                        UrlID = c.Int(),
                        ResticctionID = c.Int(),
                        CommunicationID = c.Int(),
                        ProjectID = c.Int(nullable: false),
                        Status = c.Int(),
                        Blocked = c.Boolean(nullable: false),
                        Priority = c.Int(nullable: false),
                        Created = c.DateTime(nullable: false),
                        Updated = c.Int(),
                        LastUpdated = c.DateTime(),
                    })
                .PrimaryKey(t => t.WorkItemID);
            
            // Each task carries a required WorkItemID, but with no foreign key, deleting a
            // WorkItem row leaves its tasks in place. ProgressUnits is required here though
            // nullable on WorkItem, so every new task must supply a number, such as 0.
            CreateTable(
                "dbo.WorkItemTask",
                c => new
                    {
                        WorkItemTaskID = c.Int(nullable: false, identity: true),
                        WorkItemID = c.Int(nullable: false),
                        Description = c.String(),
                        Type = c.Int(nullable: false),
                        EsimatedTimeUnits = c.Int(),
                        Comment = c.String(),
                        Orderid = c.Int(nullable: false),
                        Status = c.Int(nullable: false),
                        Blocked = c.Boolean(nullable: false),
                        ProgressUnits = c.Int(nullable: false),
                        Created = c.DateTime(nullable: false),
                        Updated = c.Int(),
                        LastUpdated = c.DateTime(),
                    })
                .PrimaryKey(t => t.WorkItemTaskID);
            
            // Payment rows are keyed by bigint. UserId, Amount and Created are the only required
            // columns; every text field, including PaymentId and Token, is a nullable unbounded
            // string. Unlike most tables it has Created but no Updated or LastUpdated.
            CreateTable(
                "dbo.PayPals",
                c => new
                    {
                        PayPalID = c.Long(nullable: false, identity: true),
                        UserId = c.Int(nullable: false),
                        Resource = c.String(),
                        PaymentId = c.String(),
                        Status = c.String(),
                        Response = c.String(),
                        Token = c.String(),
                        PayerId = c.String(),
                        Created = c.DateTime(nullable: false),
                        Amount = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.PayPalID);
            
            // Each note stores both a ProjectID and a SprintID, and the database does not check
            // that the sprint belongs to that project. Type is a bit column, so it can separate
            // only two kinds of note, while Purpose is a separate required int.
            CreateTable(
                "dbo.RetrospectiveNote",
                c => new
                    {
                        RetrospectiveNoteID = c.Int(nullable: false, identity: true),
                        ProjectID = c.Int(nullable: false),
                        SprintID = c.Int(nullable: false),
                        Body = c.String(),
                        Type = c.Boolean(nullable: false),
                        Priority = c.Int(nullable: false),
                        Created = c.DateTime(nullable: false),
                        Updated = c.Int(),
                        LastUpdated = c.DateTime(),
                        Purpose = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.RetrospectiveNoteID);
            
            // StartDate and EndDate are both required, but no check constraint compares them, so
            // an EndDate earlier than StartDate is stored as given. MilestoneID is required here,
            // so every sprint must carry a milestone number, whereas a WorkItem may have none.
            CreateTable(
                "dbo.Sprint",
                c => new
                    {
                        SprintID = c.Int(nullable: false, identity: true),
                        Title = c.String(),
                        StartDate = c.DateTime(nullable: false),
                        EndDate = c.DateTime(nullable: false),
                        ProjectID = c.Int(nullable: false),
                        FacilitatorPersona = c.Boolean(nullable: false),
                        MilestoneID = c.Int(nullable: false),
                        Created = c.DateTime(nullable: false),
                        Updated = c.Int(),
                        LastUpdated = c.DateTime(),
                        Overheads = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.SprintID);
            
            // Most note fields are required ints, while GoforItNote and ScrumEventsNote are
            // nullable strings. A row cannot be inserted without values for every int note and for
            // Focus.
            CreateTable(
                "dbo.SprintNotes",
                c => new
                    {
                        SprintNotesID = c.Int(nullable: false, identity: true),
                        SprintID = c.Int(nullable: false),
                        SimplicityNote = c.Int(nullable: false),
                        ProgressMadeNote = c.Int(nullable: false),
                        ProcessesNote = c.Int(nullable: false),
                        RelationsEffectivityNote = c.Int(nullable: false),
                        GoforItNote = c.String(),
                        ScrumEventsNote = c.String(),
                        ScrumAspectByAspectNote = c.Int(nullable: false),
                        Focus = c.Boolean(nullable: false),
                        OverallNote = c.Int(nullable: false),
                        Created = c.DateTime(nullable: false),
                        Updated = c.Int(),
                        LastUpdated = c.DateTime(),
                    })
                .PrimaryKey(t => t.SprintNotesID);
            
            // StartDate and FinishDate are required, while StartDateDate and FinishDateDate are
            // separate nullable columns. This table has no Created or Updated columns.
            CreateTable(
                "dbo.Session",
                c => new
                    {
                        SessionID = c.Int(nullable: false, identity: true),
                        ProjectID = c.Int(nullable: false),
                        StartDate = c.DateTime(nullable: false),
                        StartDateDate = c.DateTime(),
                        FinishDate = c.DateTime(nullable: false),
                        FinishDateDate = c.DateTime(),
                        Status = c.Boolean(nullable: false),
                        Opening = c.String(),
                    })
                .PrimaryKey(t => t.SessionID);
            
            // Criteria belong to a WorkItem only through the required WorkItemID number. Completed
            // and OrderID are required, so each new criterion is stored with an explicit flag and
            // position.
            CreateTable(
                "dbo.AcceptCriteria",
                c => new
                    {
                        AcceptCriteriaID = c.Int(nullable: false, identity: true),
                        WorkItemID = c.Int(nullable: false),
                        Description = c.String(),
                        Completed = c.Boolean(nullable: false),
                        OrderID = c.Int(nullable: false),
                        Created = c.DateTime(nullable: false),
                        Updated = c.Int(),
                        LastUpdated = c.DateTime(),
                    })
                .PrimaryKey(t => t.AcceptCriteriaID);
            
            // A row ties ParentID to ChildID. ChildID is nullable, so a row may have a parent but
            // no child. Neither column says which table it refers to, and the database accepts
            // duplicate pairs and rows where ParentID equals ChildID.
            CreateTable(
                "dbo.RelationShip",
                c => new
                    {
                        RelationShipID = c.Int(nullable: false, identity: true),
                        ParentID = c.Int(nullable: false),
                        ChildID = c.Int(),
                        Ordering = c.Boolean(nullable: false),
                        Class = c.Int(nullable: false),
                        Created = c.DateTime(nullable: false),
                        Updated = c.Int(),
                        LastUpdated = c.DateTime(),
                        OrderID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.RelationShipID);
            
            // ByteLength is an int, so the largest length it can record is 2,147,483,647 bytes,
            // just under 2 GiB. ScrumMasterActionID and Archived are required, and File is a
            // nullable unbounded string.
            CreateTable(
                "dbo.Attachment",
                c => new
                    {
                        AttachmentID = c.Int(nullable: false, identity: true),
                        ScrumMasterActionID = c.Int(nullable: false),
                        File = c.String(),
                        Archived = c.Boolean(nullable: false),
                        ByteLength = c.Int(nullable: false),
                        Created = c.DateTime(nullable: false),
                        Updated = c.Int(),
                        LastUpdated = c.DateTime(),
                    })
                .PrimaryKey(t => t.AttachmentID);
            
        }
        
        /// <summary>
        /// Drops every table that Up created, in exactly the reverse order. No foreign keys link
        /// these tables, so no drop depends on an earlier one and the order only mirrors Up.
        /// DropTable removes a table's rows along with its structure, so rolling back deletes all
        /// data held in these tables.
        /// </summary>
        public override void Down()
        {
            DropTable("dbo.Attachment");
            DropTable("dbo.RelationShip");
            DropTable("dbo.AcceptCriteria");
            DropTable("dbo.Session");
            DropTable("dbo.SprintNotes");
            DropTable("dbo.Sprint");
            DropTable("dbo.RetrospectiveNote");
            DropTable("dbo.PayPals");
            DropTable("dbo.WorkItemTask");
            DropTable("dbo.WorkItem");
            DropTable("dbo.Login");
            DropTable("dbo.Persona");
            DropTable("dbo.KeyStakeholder");
            DropTable("dbo.Milestone");
            DropTable("dbo.TeamMember");
            DropTable("dbo.Project");
            DropTable("dbo.GlobalData");
        }
    }
}

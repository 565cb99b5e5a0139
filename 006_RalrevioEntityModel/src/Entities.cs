/*
 * Maps database tables onto Entity Framework entity objects and serves them through one object
 * context. Entities1 gets its connection from configuration, a connection string or a supplied
 * EntityConnection, turns on lazy loading, and hands out one cached ObjectSet per entity set for
 * queries and inserts. The sysdiagrams and tbl_Master classes keep column values in private fields
 * and send every write through tracking notifications, which is how SaveChanges learns what
 * changed. tbl_Master also reaches related rows through named relationships that the relationship
 * manager loads on first access while the entity is attached.
 */
using System;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.EntityClient;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Ralrevio.EntityModel
{
    #region Contexts
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class Entities1 : ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// Initializes a new Entities1 object using the connection string found in the 'Entities1' section of the application configuration file.
        /// </summary>
        public Entities1() : base("name=Entities1", "Entities1")
        {
            // The second base argument makes Entities1 the default container, which lets the
            // ObjectSet properties and AddObject calls below pass bare set names such as
            // tbl_Master instead of container-qualified ones. Lazy loading is switched on so
            // navigation properties such as tbl_Master.tbl_PBL fetch their rows on first access
            // instead of staying empty until Load is called.
            this.ContextOptions.LazyLoadingEnabled = true;
            // Runs after lazy loading is set, so an implementation of the hook sees the option
            // already on and can override it.
            OnContextCreated();
        }
    
        /// <summary>
        /// Initialize a new Entities1 object.
        /// </summary>
        public Entities1(string connectionString) : base(connectionString, "Entities1")
        {
            // connectionString may be a full entity connection string or the name=... form. Either
            // way the container stays Entities1, so the model it points at needs the same
            // unqualified set names. Every constructor repeats the same two steps, so contexts
            // built from any source behave alike.
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
    
        /// <summary>
        /// Initialize a new Entities1 object.
        /// </summary>
        public Entities1(EntityConnection connection) : base(connection, "Entities1")
        {
            // The caller keeps ownership of this connection: disposing a context built this way
            // does not dispose the connection, so the caller must dispose it after the context is
            // finished.
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
    
        #endregion
    
        #region Partial Methods
    
        /// <summary>
        /// Optional hook called at the end of every constructor. A partial declaration elsewhere in
        /// this class can give it a body that sets further options or attaches event handlers;
        /// without one, the calls are dropped and do nothing.
        /// </summary>
        partial void OnContextCreated();
    
        #endregion
    
        #region ObjectSet Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<tbl_Master> tbl_Master
        {
            get
            {
                // The set is created on the first read and cached in the field, so every later
                // read returns the same ObjectSet. The first access finds the field null and calls
                // CreateObjectSet; the second finds it filled and goes straight to the return.
                // Reading the property sends no query; queries built from the set run only when
                // enumerated, and their results attach to this context.
                if ((this._tbl_Master == null))
                {
                    // The string must name an entity set of the Entities1 container. A misspelled
                    // name is not caught at construction and throws the first time the property is
                    // read.
                    this._tbl_Master = base.CreateObjectSet<tbl_Master>("tbl_Master");
                }
                return this._tbl_Master;
            }
        }
        /// <summary>
        /// Backing cache for the tbl_Master property; it is null until that property is first read,
        /// then stays the same for the life of the context.
        /// </summary>
        private ObjectSet<tbl_Master> _tbl_Master;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<tbl_MasterType> tbl_MasterType
        {
            get
            {
                if ((this._tbl_MasterType == null))
                {
                    // Same create-once caching as tbl_Master. tbl_Master rows refer to these rows
                    // through the FK_tbl_Master_tbl_MasterType relationship exposed on each
                    // tbl_Master.
                    this._tbl_MasterType = base.CreateObjectSet<tbl_MasterType>("tbl_MasterType");
                }
                return this._tbl_MasterType;
            }
        }
        private ObjectSet<tbl_MasterType> _tbl_MasterType;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<tbl_PBL> tbl_PBL
        {
            get
            {
                if ((this._tbl_PBL == null))
                {
                    // Created on first read like the other sets. Five separate relationships on
                    // tbl_Master, tbl_PBL through tbl_PBL4, lead to rows of this set, and the set
                    // itself holds every row whichever relationship links it.
                    this._tbl_PBL = base.CreateObjectSet<tbl_PBL>("tbl_PBL");
                }
                return this._tbl_PBL;
            }
        }
        private ObjectSet<tbl_PBL> _tbl_PBL;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<tbl_PBL_AcceptCriteria> tbl_PBL_AcceptCriteria
        {
            get
            {
                if ((this._tbl_PBL_AcceptCriteria == null))
                {
                    // Cached on first access like the sets above. The literal passed to
                    // CreateObjectSet repeats the property name and must stay in step with the
                    // model if either is renamed.
                    this._tbl_PBL_AcceptCriteria = base.CreateObjectSet<tbl_PBL_AcceptCriteria>("tbl_PBL_AcceptCriteria");
                }
                return this._tbl_PBL_AcceptCriteria;
            }
        }
        private ObjectSet<tbl_PBL_AcceptCriteria> _tbl_PBL_AcceptCriteria;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<tbl_PBL_WorkItemMapping> tbl_PBL_WorkItemMapping
        {
            get
            {
                if ((this._tbl_PBL_WorkItemMapping == null))
                {
                    // Created lazily and then reused. The name given here is the same one
                    // AddTotbl_PBL_WorkItemMapping passes to AddObject, so both paths reach the
                    // same entity set.
                    this._tbl_PBL_WorkItemMapping = base.CreateObjectSet<tbl_PBL_WorkItemMapping>("tbl_PBL_WorkItemMapping");
                }
                return this._tbl_PBL_WorkItemMapping;
            }
        }
        private ObjectSet<tbl_PBL_WorkItemMapping> _tbl_PBL_WorkItemMapping;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<tbl_PBL_WorkItemTask> tbl_PBL_WorkItemTask
        {
            get
            {
                if ((this._tbl_PBL_WorkItemTask == null))
                {
                    // tbl_Master also reaches these rows through two relationships,
                    // FK_tbl_PBL_WorkItemTask_tbl_Master and FK_tbl_PBL_WorkItemTask_tbl_Master1;
                    // this set contains them all regardless of which one links them.
                    this._tbl_PBL_WorkItemTask = base.CreateObjectSet<tbl_PBL_WorkItemTask>("tbl_PBL_WorkItemTask");
                }
                return this._tbl_PBL_WorkItemTask;
            }
        }
        private ObjectSet<tbl_PBL_WorkItemTask> _tbl_PBL_WorkItemTask;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<tbl_Project> tbl_Project
        {
            get
            {
                if ((this._tbl_Project == null))
                {
                    // tbl_Master exposes two collections into this set, tbl_Project and
                    // tbl_Project1. Querying the set directly ignores those relationships.
                    this._tbl_Project = base.CreateObjectSet<tbl_Project>("tbl_Project");
                }
                return this._tbl_Project;
            }
        }
        private ObjectSet<tbl_Project> _tbl_Project;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<tbl_Project_MileStone> tbl_Project_MileStone
        {
            get
            {
                if ((this._tbl_Project_MileStone == null))
                {
                    // Built once per context on first access. Two contexts each get their own
                    // ObjectSet, and objects tracked by one are not tracked by the other.
                    this._tbl_Project_MileStone = base.CreateObjectSet<tbl_Project_MileStone>("tbl_Project_MileStone");
                }
                return this._tbl_Project_MileStone;
            }
        }
        private ObjectSet<tbl_Project_MileStone> _tbl_Project_MileStone;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<tbl_Project_Persona> tbl_Project_Persona
        {
            get
            {
                if ((this._tbl_Project_Persona == null))
                {
                    // Same lazy creation. Merely reading this property does not touch the
                    // database.
                    this._tbl_Project_Persona = base.CreateObjectSet<tbl_Project_Persona>("tbl_Project_Persona");
                }
                return this._tbl_Project_Persona;
            }
        }
        private ObjectSet<tbl_Project_Persona> _tbl_Project_Persona;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<tbl_Project_Sprints> tbl_Project_Sprints
        {
            get
            {
                if ((this._tbl_Project_Sprints == null))
                {
                    // Cached like the others. With lazy loading on, navigation properties of rows
                    // read from this set load on first access while this context is alive.
                    this._tbl_Project_Sprints = base.CreateObjectSet<tbl_Project_Sprints>("tbl_Project_Sprints");
                }
                return this._tbl_Project_Sprints;
            }
        }
        private ObjectSet<tbl_Project_Sprints> _tbl_Project_Sprints;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<tbl_Project_StakeHolders> tbl_Project_StakeHolders
        {
            get
            {
                if ((this._tbl_Project_StakeHolders == null))
                {
                    // The null check makes the first read create the set and every later read
                    // reuse it.
                    this._tbl_Project_StakeHolders = base.CreateObjectSet<tbl_Project_StakeHolders>("tbl_Project_StakeHolders");
                }
                return this._tbl_Project_StakeHolders;
            }
        }
        private ObjectSet<tbl_Project_StakeHolders> _tbl_Project_StakeHolders;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<tbl_Project_TeamMembers> tbl_Project_TeamMembers
        {
            get
            {
                if ((this._tbl_Project_TeamMembers == null))
                {
                    // Same pattern as the sets above; the field is shared only within this context
                    // instance.
                    this._tbl_Project_TeamMembers = base.CreateObjectSet<tbl_Project_TeamMembers>("tbl_Project_TeamMembers");
                }
                return this._tbl_Project_TeamMembers;
            }
        }
        private ObjectSet<tbl_Project_TeamMembers> _tbl_Project_TeamMembers;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<sysdiagrams> sysdiagrams
        {
            get
            {
                if ((this._sysdiagrams == null))
                {
                    // sysdiagrams, declared below, is keyed on diagram_id, so identity resolution
                    // for rows from this set goes by that value.
                    this._sysdiagrams = base.CreateObjectSet<sysdiagrams>("sysdiagrams");
                }
                return this._sysdiagrams;
            }
        }
        private ObjectSet<sysdiagrams> _sysdiagrams;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<tbl_User> tbl_User
        {
            get
            {
                if ((this._tbl_User == null))
                {
                    // Created on first access and cached for the rest of the context's life.
                    this._tbl_User = base.CreateObjectSet<tbl_User>("tbl_User");
                }
                return this._tbl_User;
            }
        }
        private ObjectSet<tbl_User> _tbl_User;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<tbl_Retrospect> tbl_Retrospect
        {
            get
            {
                if ((this._tbl_Retrospect == null))
                {
                    // tbl_Master reaches rows of this set through its tbl_Retrospect collection,
                    // which follows the FK_tbl_Retrospect_tbl_Master relationship.
                    this._tbl_Retrospect = base.CreateObjectSet<tbl_Retrospect>("tbl_Retrospect");
                }
                return this._tbl_Retrospect;
            }
        }
        private ObjectSet<tbl_Retrospect> _tbl_Retrospect;

        #endregion
    
        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tbl_Master EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotbl_Master(tbl_Master tbl_Master)
        {
            // Registers the object with this context in the Added state, so the next SaveChanges
            // inserts it; nothing reaches the database before then. Related objects reachable
            // through its navigation properties that are not yet tracked are added with it.
            // Passing null throws, and an object already attached to another context cannot be
            // added here.
            base.AddObject("tbl_Master", tbl_Master);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tbl_MasterType EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotbl_MasterType(tbl_MasterType tbl_MasterType)
        {
            // Same Added-state registration. Adding a tbl_MasterType together with tbl_Master rows
            // that point at it lets one SaveChanges insert both, with the referenced row ordered
            // first.
            base.AddObject("tbl_MasterType", tbl_MasterType);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tbl_PBL EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotbl_PBL(tbl_PBL tbl_PBL)
        {
            // The set name is passed as a string, so it must match the one used by the tbl_PBL
            // property.
            base.AddObject("tbl_PBL", tbl_PBL);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tbl_PBL_AcceptCriteria EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotbl_PBL_AcceptCriteria(tbl_PBL_AcceptCriteria tbl_PBL_AcceptCriteria)
        {
            // Same registration; the row is inserted only when SaveChanges runs on this context.
            base.AddObject("tbl_PBL_AcceptCriteria", tbl_PBL_AcceptCriteria);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tbl_PBL_WorkItemMapping EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotbl_PBL_WorkItemMapping(tbl_PBL_WorkItemMapping tbl_PBL_WorkItemMapping)
        {
            // Adds the object and any untracked related objects in the Added state.
            base.AddObject("tbl_PBL_WorkItemMapping", tbl_PBL_WorkItemMapping);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tbl_PBL_WorkItemTask EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotbl_PBL_WorkItemTask(tbl_PBL_WorkItemTask tbl_PBL_WorkItemTask)
        {
            // Same pattern; adding the same object twice to this context has no further effect on
            // what is inserted.
            base.AddObject("tbl_PBL_WorkItemTask", tbl_PBL_WorkItemTask);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tbl_Project EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotbl_Project(tbl_Project tbl_Project)
        {
            // Registers a tbl_Project for insertion on the next SaveChanges.
            base.AddObject("tbl_Project", tbl_Project);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tbl_Project_MileStone EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotbl_Project_MileStone(tbl_Project_MileStone tbl_Project_MileStone)
        {
            // Same pattern as the methods above, under the tbl_Project_MileStone set.
            base.AddObject("tbl_Project_MileStone", tbl_Project_MileStone);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tbl_Project_Persona EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotbl_Project_Persona(tbl_Project_Persona tbl_Project_Persona)
        {
            // Same Added-state registration under tbl_Project_Persona.
            base.AddObject("tbl_Project_Persona", tbl_Project_Persona);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tbl_Project_Sprints EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotbl_Project_Sprints(tbl_Project_Sprints tbl_Project_Sprints)
        {
            // Same Added-state registration under tbl_Project_Sprints.
            base.AddObject("tbl_Project_Sprints", tbl_Project_Sprints);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tbl_Project_StakeHolders EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotbl_Project_StakeHolders(tbl_Project_StakeHolders tbl_Project_StakeHolders)
        {
            // Same Added-state registration under tbl_Project_StakeHolders.
            base.AddObject("tbl_Project_StakeHolders", tbl_Project_StakeHolders);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tbl_Project_TeamMembers EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotbl_Project_TeamMembers(tbl_Project_TeamMembers tbl_Project_TeamMembers)
        {
            // Same Added-state registration under tbl_Project_TeamMembers.
            base.AddObject("tbl_Project_TeamMembers", tbl_Project_TeamMembers);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the sysdiagrams EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTosysdiagrams(sysdiagrams sysdiagrams)
        {
            // The diagram row is inserted with whatever diagram_id it carries when SaveChanges
            // runs.
            base.AddObject("sysdiagrams", sysdiagrams);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tbl_User EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotbl_User(tbl_User tbl_User)
        {
            // Same Added-state registration under tbl_User.
            base.AddObject("tbl_User", tbl_User);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the tbl_Retrospect EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotbl_Retrospect(tbl_Retrospect tbl_Retrospect)
        {
            // Same Added-state registration under tbl_Retrospect, the last set of this context.
            base.AddObject("tbl_Retrospect", tbl_Retrospect);
        }

        #endregion
    
    }
    
    #endregion
    
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CogModel", Name="sysdiagrams")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class sysdiagrams : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new sysdiagrams object.
        /// </summary>
        /// <param name="name">Initial value of the name property.</param>
        /// <param name="principal_id">Initial value of the principal_id property.</param>
        /// <param name="diagram_id">Initial value of the diagram_id property.</param>
        public static sysdiagrams Createsysdiagrams(global::System.String name, global::System.Int32 principal_id, global::System.Int32 diagram_id)
        {
            // Fills the three required columns and leaves version and definition, the nullable
            // ones, null. The values go through the property setters, so a null name throws here.
            // The object is detached, so nothing records these assignments as modifications.
            // Example: Createsysdiagrams("d", 1, 7) yields diagram_id 7, principal_id 1 and
            // version null.
            sysdiagrams sysdiagrams = new sysdiagrams();
            sysdiagrams.name = name;
            sysdiagrams.principal_id = principal_id;
            sysdiagrams.diagram_id = diagram_id;
            return sysdiagrams;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String name
        {
            get
            {
                return _name;
            }
            set
            {
                // Setter order matters. The Changing hook runs first, so a partial implementation
                // can throw and reject the value before anything is recorded.
                // ReportPropertyChanging lets the context capture the original value, which is why
                // it must come before the assignment. ReportPropertyChanged then marks the
                // property modified on an attached entity and raises PropertyChanged, after which
                // the Changed hook sees the new value.
                OnnameChanging(value);
                ReportPropertyChanging("name");
                // The false flag declares name non-nullable, so assigning null throws a
                // ConstraintException instead of storing it; the changing notification has already
                // been raised by that point.
                _name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("name");
                OnnameChanged();
            }
        }
        private global::System.String _name;
        partial void OnnameChanging(global::System.String value);
        partial void OnnameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 principal_id
        {
            get
            {
                return _principal_id;
            }
            set
            {
                Onprincipal_idChanging(value);
                ReportPropertyChanging("principal_id");
                // Value types need no null check, so the call passes the value through. This
                // setter has no equality guard, so assigning the current value again still reports
                // a change.
                _principal_id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("principal_id");
                Onprincipal_idChanged();
            }
        }
        private global::System.Int32 _principal_id;
        partial void Onprincipal_idChanging(global::System.Int32 value);
        partial void Onprincipal_idChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 diagram_id
        {
            get
            {
                return _diagram_id;
            }
            set
            {
                // diagram_id is the entity key. The guard turns reassigning the current value into
                // a no-op, which matters because reporting a change to the key of an entity the
                // context tracks as unchanged or modified throws. Example: if diagram_id is 7,
                // setting 7 again returns at once, while setting 8 on a saved, attached row fails.
                if (_diagram_id != value)
                {
                    Ondiagram_idChanging(value);
                    ReportPropertyChanging("diagram_id");
                    _diagram_id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("diagram_id");
                    Ondiagram_idChanged();
                }
            }
        }
        private global::System.Int32 _diagram_id;
        partial void Ondiagram_idChanging(global::System.Int32 value);
        partial void Ondiagram_idChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> version
        {
            get
            {
                return _version;
            }
            set
            {
                OnversionChanging(value);
                ReportPropertyChanging("version");
                // IsNullable=true on this column, so null is accepted and stored as is.
                _version = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("version");
                OnversionChanged();
            }
        }
        private Nullable<global::System.Int32> _version;
        partial void OnversionChanging(Nullable<global::System.Int32> value);
        partial void OnversionChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Byte[] definition
        {
            get
            {
                // Unlike the other getters, this read goes through StructuralObject.GetValidValue
                // instead of returning the field directly; a null definition still comes back as
                // null.
                return StructuralObject.GetValidValue(_definition);
            }
            set
            {
                OndefinitionChanging(value);
                ReportPropertyChanging("definition");
                // The true flag allows null, matching IsNullable=true on the attribute, so
                // clearing the definition is accepted.
                _definition = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("definition");
                OndefinitionChanged();
            }
        }
        private global::System.Byte[] _definition;
        partial void OndefinitionChanging(global::System.Byte[] value);
        partial void OndefinitionChanged();

        #endregion
    
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CogModel", Name="tbl_Master")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class tbl_Master : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new tbl_Master object.
        /// </summary>
        /// <param name="masterID">Initial value of the MasterID property.</param>
        /// <param name="masterTypeID">Initial value of the MasterTypeID property.</param>
        /// <param name="masterName">Initial value of the MasterName property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="createdOn">Initial value of the CreatedOn property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        public static tbl_Master Createtbl_Master(global::System.Int32 masterID, global::System.Int32 masterTypeID, global::System.String masterName, global::System.Int32 createdBy, global::System.DateTime createdOn, global::System.Boolean isActive)
        {
            // Sets every non-nullable column and leaves ModifiedBy, ModifiedOn and all
            // relationships empty. Example: Createtbl_Master(1, 2, "x", 3, someDate, true) gives
            // MasterID 1 and MasterTypeID 2 with no tbl_MasterType object attached. The object is
            // not tracked until it is added to a context.
            tbl_Master tbl_Master = new tbl_Master();
            // The key is set while the object is still detached, where the setter's restriction on
            // changing a tracked key does not apply.
            tbl_Master.MasterID = masterID;
            tbl_Master.MasterTypeID = masterTypeID;
            tbl_Master.MasterName = masterName;
            tbl_Master.CreatedBy = createdBy;
            tbl_Master.CreatedOn = createdOn;
            tbl_Master.IsActive = isActive;
            return tbl_Master;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 MasterID
        {
            get
            {
                return _MasterID;
            }
            set
            {
                // MasterID is the entity key, so the guard skips an unchanged assignment. With
                // MasterID 5, assigning 5 does nothing; assigning 6 after the row is attached and
                // saved throws, because tracked keys cannot change. On a row still in the Added
                // state, the change goes through.
                if (_MasterID != value)
                {
                    OnMasterIDChanging(value);
                    ReportPropertyChanging("MasterID");
                    _MasterID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MasterID");
                    OnMasterIDChanged();
                }
            }
        }
        private global::System.Int32 _MasterID;
        partial void OnMasterIDChanging(global::System.Int32 value);
        partial void OnMasterIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 MasterTypeID
        {
            get
            {
                return _MasterTypeID;
            }
            set
            {
                // Required integer with no equality guard, so assigning the same number still
                // raises both notifications and marks the property modified on an attached entity.
                OnMasterTypeIDChanging(value);
                ReportPropertyChanging("MasterTypeID");
                _MasterTypeID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MasterTypeID");
                OnMasterTypeIDChanged();
            }
        }
        private global::System.Int32 _MasterTypeID;
        partial void OnMasterTypeIDChanging(global::System.Int32 value);
        partial void OnMasterTypeIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String MasterName
        {
            get
            {
                return _MasterName;
            }
            set
            {
                OnMasterNameChanging(value);
                ReportPropertyChanging("MasterName");
                // Non-nullable string, so a null MasterName throws ConstraintException, including
                // when it is passed to Createtbl_Master.
                _MasterName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("MasterName");
                OnMasterNameChanged();
            }
        }
        private global::System.String _MasterName;
        partial void OnMasterNameChanging(global::System.String value);
        partial void OnMasterNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                OnCreatedByChanging(value);
                ReportPropertyChanging("CreatedBy");
                _CreatedBy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedBy");
                OnCreatedByChanged();
            }
        }
        private global::System.Int32 _CreatedBy;
        partial void OnCreatedByChanging(global::System.Int32 value);
        partial void OnCreatedByChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CreatedOn
        {
            get
            {
                return _CreatedOn;
            }
            set
            {
                OnCreatedOnChanging(value);
                ReportPropertyChanging("CreatedOn");
                // CreatedOn is required but, as a value type, can never be null; an object built
                // with new and never assigned holds DateTime.MinValue.
                _CreatedOn = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedOn");
                OnCreatedOnChanged();
            }
        }
        private global::System.DateTime _CreatedOn;
        partial void OnCreatedOnChanging(global::System.DateTime value);
        partial void OnCreatedOnChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ModifiedBy
        {
            get
            {
                return _ModifiedBy;
            }
            set
            {
                OnModifiedByChanging(value);
                ReportPropertyChanging("ModifiedBy");
                // ModifiedBy and ModifiedOn are the only nullable scalars of tbl_Master, so they
                // stay null until assigned and SetValidValue accepts null for them.
                _ModifiedBy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ModifiedBy");
                OnModifiedByChanged();
            }
        }
        private Nullable<global::System.Int32> _ModifiedBy;
        partial void OnModifiedByChanging(Nullable<global::System.Int32> value);
        partial void OnModifiedByChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ModifiedOn
        {
            get
            {
                return _ModifiedOn;
            }
            set
            {
                OnModifiedOnChanging(value);
                ReportPropertyChanging("ModifiedOn");
                // Same nullable handling as ModifiedBy; the factory never sets it.
                _ModifiedOn = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ModifiedOn");
                OnModifiedOnChanged();
            }
        }
        private Nullable<global::System.DateTime> _ModifiedOn;
        partial void OnModifiedOnChanging(Nullable<global::System.DateTime> value);
        partial void OnModifiedOnChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                OnIsActiveChanging(value);
                ReportPropertyChanging("IsActive");
                // Required flag; an object built with new holds false until the factory or the
                // caller sets it.
                _IsActive = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsActive");
                OnIsActiveChanged();
            }
        }
        private global::System.Boolean _IsActive;
        partial void OnIsActiveChanging(global::System.Boolean value);
        partial void OnIsActiveChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_Master_tbl_MasterType", "tbl_MasterType")]
        public tbl_MasterType tbl_MasterType
        {
            // XmlIgnore and SoapIgnore keep this property out of XML and SOAP serialization, while
            // DataMember keeps it in data-contract serialization, where IsReference=true on the
            // class lets cycles such as tbl_Master to tbl_MasterType and back serialize.
            get
            {
                // Looks up the relationship by its qualified name and target role on every access
                // and returns the single related object. With lazy loading on and the entity
                // attached, the first read queries the database. A detached object, or an unloaded
                // reference on a context with lazy loading off, returns null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_MasterType>("CogModel.FK_tbl_Master_tbl_MasterType", "tbl_MasterType").Value;
            }
            // Assigning sets or replaces the related tbl_MasterType, and assigning null removes
            // the relationship; the database sees it at SaveChanges.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_MasterType>("CogModel.FK_tbl_Master_tbl_MasterType", "tbl_MasterType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tbl_MasterType> tbl_MasterTypeReference
        {
            get
            {
                // Exposes the EntityReference itself instead of its value, which gives access to
                // Load, IsLoaded and EntityKey, so callers can load the related row explicitly or
                // set the relationship by key without fetching it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tbl_MasterType>("CogModel.FK_tbl_Master_tbl_MasterType", "tbl_MasterType");
            }
            set
            {
                // Null is ignored. A non-null value is handed to InitializeRelatedReference, which
                // data-contract deserialization uses to reconnect the reference it serialized; it
                // expects an EntityReference not yet attached to any entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tbl_MasterType>("CogModel.FK_tbl_Master_tbl_MasterType", "tbl_MasterType", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_PBL_tbl_Master", "tbl_PBL")]
        public EntityCollection<tbl_PBL> tbl_PBL
        {
            get
            {
                // Rows linked through FK_tbl_PBL_tbl_Master. Each read returns the same
                // EntityCollection. Enumerating it with lazy loading on and the entity attached
                // loads the rows first. Add and Remove change the relationship, not the rows, and
                // take effect in the database at SaveChanges.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tbl_PBL>("CogModel.FK_tbl_PBL_tbl_Master", "tbl_PBL");
            }
            set
            {
                // Only a non-null collection is accepted, and it goes to
                // InitializeRelatedCollection for deserialization; ordinary code adds to and
                // removes from the existing collection instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tbl_PBL>("CogModel.FK_tbl_PBL_tbl_Master", "tbl_PBL", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_PBL_tbl_Master1", "tbl_PBL")]
        public EntityCollection<tbl_PBL> tbl_PBL1
        {
            get
            {
                // Same target type as tbl_PBL but a different relationship,
                // FK_tbl_PBL_tbl_Master1, so each of the five tbl_PBL collections tracks its own
                // rows. Adding a row to tbl_PBL1 does not make it appear in tbl_PBL. A row can sit
                // in several of them if it refers to this master through more than one
                // relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tbl_PBL>("CogModel.FK_tbl_PBL_tbl_Master1", "tbl_PBL");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tbl_PBL>("CogModel.FK_tbl_PBL_tbl_Master1", "tbl_PBL", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_PBL_tbl_Master2", "tbl_PBL")]
        public EntityCollection<tbl_PBL> tbl_PBL2
        {
            get
            {
                // Follows FK_tbl_PBL_tbl_Master2. All five collections accept tbl_PBL, so adding
                // to the wrong numbered one links the row through a different relationship without
                // any error.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tbl_PBL>("CogModel.FK_tbl_PBL_tbl_Master2", "tbl_PBL");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tbl_PBL>("CogModel.FK_tbl_PBL_tbl_Master2", "tbl_PBL", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_PBL_tbl_Master3", "tbl_PBL")]
        public EntityCollection<tbl_PBL> tbl_PBL3
        {
            get
            {
                // Follows FK_tbl_PBL_tbl_Master3. The relationship name and the tbl_PBL role in
                // this call must match the navigation attribute above, or the manager throws on
                // access.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tbl_PBL>("CogModel.FK_tbl_PBL_tbl_Master3", "tbl_PBL");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tbl_PBL>("CogModel.FK_tbl_PBL_tbl_Master3", "tbl_PBL", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_PBL_tbl_Master4", "tbl_PBL")]
        public EntityCollection<tbl_PBL> tbl_PBL4
        {
            get
            {
                // Follows FK_tbl_PBL_tbl_Master4. Each collection loads separately, so touching
                // all five with lazy loading on issues one query per collection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tbl_PBL>("CogModel.FK_tbl_PBL_tbl_Master4", "tbl_PBL");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tbl_PBL>("CogModel.FK_tbl_PBL_tbl_Master4", "tbl_PBL", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_PBL_WorkItemTask_tbl_Master", "tbl_PBL_WorkItemTask")]
        public EntityCollection<tbl_PBL_WorkItemTask> tbl_PBL_WorkItemTask
        {
            get
            {
                // tbl_PBL_WorkItemTask rows reached through FK_tbl_PBL_WorkItemTask_tbl_Master.
                // Like the tbl_PBL collections, it has a numbered twin over a separate
                // relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tbl_PBL_WorkItemTask>("CogModel.FK_tbl_PBL_WorkItemTask_tbl_Master", "tbl_PBL_WorkItemTask");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tbl_PBL_WorkItemTask>("CogModel.FK_tbl_PBL_WorkItemTask_tbl_Master", "tbl_PBL_WorkItemTask", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_PBL_WorkItemTask_tbl_Master1", "tbl_PBL_WorkItemTask")]
        public EntityCollection<tbl_PBL_WorkItemTask> tbl_PBL_WorkItemTask1
        {
            get
            {
                // Second collection of the same type, over FK_tbl_PBL_WorkItemTask_tbl_Master1;
                // its contents are independent of tbl_PBL_WorkItemTask.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tbl_PBL_WorkItemTask>("CogModel.FK_tbl_PBL_WorkItemTask_tbl_Master1", "tbl_PBL_WorkItemTask");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tbl_PBL_WorkItemTask>("CogModel.FK_tbl_PBL_WorkItemTask_tbl_Master1", "tbl_PBL_WorkItemTask", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_Project_tbl_Master", "tbl_Project")]
        public EntityCollection<tbl_Project> tbl_Project
        {
            get
            {
                // tbl_Project rows linked through FK_tbl_Project_tbl_Master; loading and saving
                // work as for the collections above.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tbl_Project>("CogModel.FK_tbl_Project_tbl_Master", "tbl_Project");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tbl_Project>("CogModel.FK_tbl_Project_tbl_Master", "tbl_Project", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_Project_tbl_Master1", "tbl_Project")]
        public EntityCollection<tbl_Project> tbl_Project1
        {
            get
            {
                // tbl_Project1 follows FK_tbl_Project_tbl_Master1, separate from tbl_Project, and
                // loads on enumeration in the same way.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tbl_Project>("CogModel.FK_tbl_Project_tbl_Master1", "tbl_Project");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tbl_Project>("CogModel.FK_tbl_Project_tbl_Master1", "tbl_Project", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CogModel", "FK_tbl_Retrospect_tbl_Master", "tbl_Retrospect")]
        public EntityCollection<tbl_Retrospect> tbl_Retrospect
        {
            get
            {
                // tbl_Retrospect rows linked through FK_tbl_Retrospect_tbl_Master, the only
                // collection here that points at that type.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tbl_Retrospect>("CogModel.FK_tbl_Retrospect_tbl_Master", "tbl_Retrospect");
            }
            set
            {
                // As with every collection setter here, a null assignment is skipped silently, so
                // it cannot clear the relationship; removing items from the collection does that.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tbl_Retrospect>("CogModel.FK_tbl_Retrospect_tbl_Master", "tbl_Retrospect", value);
                }
            }
        }

        #endregion

    }
    
    #endregion
    
}

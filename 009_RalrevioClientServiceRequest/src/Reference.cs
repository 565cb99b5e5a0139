/*
 * Defines three data contracts that carry a backlog item and its child records between client and
 * service: the item itself, and arrays of linked work items and of acceptance criteria that ride
 * inside it. Every class follows one pattern. Values live in private fields behind properties, and
 * each setter compares the incoming value with the stored one; only when they differ does it write
 * the field and call RaisePropertyChanged. Each class also keeps unrecognised elements in
 * ExtensionData so they are sent back unchanged. DataMember attributes fix which elements must
 * appear, which are dropped when null, and the order in which they are written and read.
 */
namespace Ralrevio.Client.ServiceRequest {
    
    
    /// <summary>
    /// Root contract of the three. Its two array members pull PBLWorkItemModel and
    /// PBLAcceptCriteriaModel elements into the same message, so all three types are read and
    /// written together. DataContract rules govern DataContractSerializer. Serializable matters
    /// only to formatters that work on fields. DebuggerStepThrough makes the debugger step over
    /// these accessors.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ProjectBacklogModel", Namespace="http://Ralrevio-WeService.org/")]
    public class ProjectBacklogModel : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Holds elements read from the wire that match no member here, so extra data sent by the
        /// service comes back unchanged when this object is sent again. NonSerialized keeps it out
        /// of field-based formatters; DataContractSerializer reaches it through the ExtensionData
        /// property instead.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int PBLIDField;
        
        private int ProjectIDField;
        
        private int SprintIDField;
        
        /// <summary>
        /// OptionalField appears only on the string and array fields. It lets field-based
        /// deserialization accept data that lacks them and leave them null rather than fail.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OwnerNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OwnerEmailIDField;
        
        /// <summary>
        /// Value-typed fields such as this one carry no OptionalField, so field-based
        /// deserialization has no tolerance for their absence.
        /// </summary>
        private int OwnerIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TitleField;
        
        private int NoOfIterationField;
        
        private int WorkItemTypeIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkItemTypeNameField;
        
        private int AssignedToField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssignedToEmailIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssignedToNameField;
        
        private int TShirtSizeIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TShirtSizeNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        private int StoryPointNoField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StoryPointTypeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StoryPointValueField;
        
        private int StatusIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatusNameField;
        
        private int BusinessPriorityIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BusinessPriorityNameField;
        
        private int RiskIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RiskNameField;
        
        private int RelationShipTypeIDField;
        
        /// <summary>
        /// The three Nullable fields below can hold null, which the wire carries as a nil element.
        /// The plain int, bool and DateTime fields around them cannot, so they are always sent with
        /// some value.
        /// </summary>
        private System.Nullable<bool> FromMobileField;
        
        private System.Nullable<bool> HasSyncField;
        
        private System.Nullable<int> SyncIDField;
        
        private int CreatedByField;
        
        private System.DateTime CreatedOnField;
        
        private System.Nullable<int> ModifiedByField;
        
        private System.Nullable<System.DateTime> ModifiedOnField;
        
        private bool IsActiveField;
        
        /// <summary>
        /// Both child arrays start as null. Deserialization does not run a constructor, so a
        /// message without these elements leaves them null, not empty; callers must check for null
        /// before iterating.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private PBLWorkItemModel[] WorkItemTaskListModelField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private PBLAcceptCriteriaModel[] AcceptCriteriaListModelField;
        
        /// <summary>
        /// The setter stores the object without raising PropertyChanged, unlike every data member,
        /// so bindings never see a change here. Browsable(false) keeps it out of designers and
        /// property grids.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// The three members without an Order value are written before every ordered member, sorted
        /// by name. The wire sequence is therefore PBLID, ProjectID, SprintID, then OwnerName at
        /// Order 3 onward. IsRequired makes a message with no PBLID element throw a
        /// SerializationException instead of leaving 0.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int PBLID {
            get {
                return this.PBLIDField;
            }
            set {
                // int.Equals compares values, so assigning the current value, for example 7 over
                // 7, returns without writing or notifying. Handlers therefore see only real
                // changes.
                if ((this.PBLIDField.Equals(value) != true)) {
                    this.PBLIDField = value;
                    this.RaisePropertyChanged("PBLID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int ProjectID {
            get {
                return this.ProjectIDField;
            }
            set {
                if ((this.ProjectIDField.Equals(value) != true)) {
                    this.ProjectIDField = value;
                    this.RaisePropertyChanged("ProjectID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int SprintID {
            get {
                return this.SprintIDField;
            }
            set {
                if ((this.SprintIDField.Equals(value) != true)) {
                    this.SprintIDField = value;
                    this.RaisePropertyChanged("SprintID");
                }
            }
        }
        
        /// <summary>
        /// With EmitDefaultValue=false, a null OwnerName is left out of the message entirely rather
        /// than written as nil. An empty string is still written, because only null is the default
        /// for a string.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string OwnerName {
            get {
                return this.OwnerNameField;
            }
            set {
                // Strings are compared by reference, not by text. Setting the same instance again
                // is ignored, but a different instance holding equal text still overwrites the
                // field and raises OwnerName.
                if ((object.ReferenceEquals(this.OwnerNameField, value) != true)) {
                    this.OwnerNameField = value;
                    this.RaisePropertyChanged("OwnerName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string OwnerEmailID {
            get {
                return this.OwnerEmailIDField;
            }
            set {
                if ((object.ReferenceEquals(this.OwnerEmailIDField, value) != true)) {
                    this.OwnerEmailIDField = value;
                    this.RaisePropertyChanged("OwnerEmailID");
                }
            }
        }
        
        /// <summary>
        /// Ordered members are written by ascending Order, so OwnerID (5) follows OwnerName (3) and
        /// OwnerEmailID (4). Renumbering any Order changes the element sequence that is sent and
        /// read.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public int OwnerID {
            get {
                return this.OwnerIDField;
            }
            set {
                if ((this.OwnerIDField.Equals(value) != true)) {
                    this.OwnerIDField = value;
                    this.RaisePropertyChanged("OwnerID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string Title {
            get {
                return this.TitleField;
            }
            set {
                if ((object.ReferenceEquals(this.TitleField, value) != true)) {
                    this.TitleField = value;
                    this.RaisePropertyChanged("Title");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public int NoOfIteration {
            get {
                return this.NoOfIterationField;
            }
            set {
                if ((this.NoOfIterationField.Equals(value) != true)) {
                    this.NoOfIterationField = value;
                    this.RaisePropertyChanged("NoOfIteration");
                }
            }
        }
        
        /// <summary>
        /// Each ID here is a separate member from the name beside it, such as WorkItemTypeID and
        /// WorkItemTypeName, with separate notifications. Setting one never updates the other, so
        /// code that changes an ID must also set the matching name if both are shown.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public int WorkItemTypeID {
            get {
                return this.WorkItemTypeIDField;
            }
            set {
                if ((this.WorkItemTypeIDField.Equals(value) != true)) {
                    this.WorkItemTypeIDField = value;
                    this.RaisePropertyChanged("WorkItemTypeID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string WorkItemTypeName {
            get {
                return this.WorkItemTypeNameField;
            }
            set {
                if ((object.ReferenceEquals(this.WorkItemTypeNameField, value) != true)) {
                    this.WorkItemTypeNameField = value;
                    this.RaisePropertyChanged("WorkItemTypeName");
                }
            }
        }
        
        /// <summary>
        /// AssignedTo is a required plain int, so an item with no assignee still sends a number: 0
        /// unless set. The name and email members that follow are optional strings and are dropped
        /// when null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=10)]
        public int AssignedTo {
            get {
                return this.AssignedToField;
            }
            set {
                if ((this.AssignedToField.Equals(value) != true)) {
                    this.AssignedToField = value;
                    this.RaisePropertyChanged("AssignedTo");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string AssignedToEmailID {
            get {
                return this.AssignedToEmailIDField;
            }
            set {
                if ((object.ReferenceEquals(this.AssignedToEmailIDField, value) != true)) {
                    this.AssignedToEmailIDField = value;
                    this.RaisePropertyChanged("AssignedToEmailID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string AssignedToName {
            get {
                return this.AssignedToNameField;
            }
            set {
                if ((object.ReferenceEquals(this.AssignedToNameField, value) != true)) {
                    this.AssignedToNameField = value;
                    this.RaisePropertyChanged("AssignedToName");
                }
            }
        }
        
        /// <summary>
        /// Like the other ID/name pairs, TShirtSizeID and TShirtSizeName are sent independently; a
        /// message may carry the ID with no name at all.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=13)]
        public int TShirtSizeID {
            get {
                return this.TShirtSizeIDField;
            }
            set {
                if ((this.TShirtSizeIDField.Equals(value) != true)) {
                    this.TShirtSizeIDField = value;
                    this.RaisePropertyChanged("TShirtSizeID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string TShirtSizeName {
            get {
                return this.TShirtSizeNameField;
            }
            set {
                if ((object.ReferenceEquals(this.TShirtSizeNameField, value) != true)) {
                    this.TShirtSizeNameField = value;
                    this.RaisePropertyChanged("TShirtSizeName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        /// <summary>
        /// StoryPointNo is an int, while StoryPointType and StoryPointValue are strings. Nothing in
        /// this class converts between them or keeps them consistent.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=16)]
        public int StoryPointNo {
            get {
                return this.StoryPointNoField;
            }
            set {
                if ((this.StoryPointNoField.Equals(value) != true)) {
                    this.StoryPointNoField = value;
                    this.RaisePropertyChanged("StoryPointNo");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public string StoryPointType {
            get {
                return this.StoryPointTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.StoryPointTypeField, value) != true)) {
                    this.StoryPointTypeField = value;
                    this.RaisePropertyChanged("StoryPointType");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public string StoryPointValue {
            get {
                return this.StoryPointValueField;
            }
            set {
                if ((object.ReferenceEquals(this.StoryPointValueField, value) != true)) {
                    this.StoryPointValueField = value;
                    this.RaisePropertyChanged("StoryPointValue");
                }
            }
        }
        
        /// <summary>
        /// StatusID is always sent, while StatusName is dropped when null. A reader can therefore
        /// rely on the ID but not on the name being present.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=19)]
        public int StatusID {
            get {
                return this.StatusIDField;
            }
            set {
                if ((this.StatusIDField.Equals(value) != true)) {
                    this.StatusIDField = value;
                    this.RaisePropertyChanged("StatusID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=20)]
        public string StatusName {
            get {
                return this.StatusNameField;
            }
            set {
                if ((object.ReferenceEquals(this.StatusNameField, value) != true)) {
                    this.StatusNameField = value;
                    this.RaisePropertyChanged("StatusName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=21)]
        public int BusinessPriorityID {
            get {
                return this.BusinessPriorityIDField;
            }
            set {
                if ((this.BusinessPriorityIDField.Equals(value) != true)) {
                    this.BusinessPriorityIDField = value;
                    this.RaisePropertyChanged("BusinessPriorityID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=22)]
        public string BusinessPriorityName {
            get {
                return this.BusinessPriorityNameField;
            }
            set {
                if ((object.ReferenceEquals(this.BusinessPriorityNameField, value) != true)) {
                    this.BusinessPriorityNameField = value;
                    this.RaisePropertyChanged("BusinessPriorityName");
                }
            }
        }
        
        /// <summary>
        /// RiskID and BusinessPriorityID follow the same required-int rule: an unset value goes out
        /// as 0.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=23)]
        public int RiskID {
            get {
                return this.RiskIDField;
            }
            set {
                if ((this.RiskIDField.Equals(value) != true)) {
                    this.RiskIDField = value;
                    this.RaisePropertyChanged("RiskID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=24)]
        public string RiskName {
            get {
                return this.RiskNameField;
            }
            set {
                if ((object.ReferenceEquals(this.RiskNameField, value) != true)) {
                    this.RiskNameField = value;
                    this.RaisePropertyChanged("RiskName");
                }
            }
        }
        
        /// <summary>
        /// Required like the other IDs, so it is written as 0 when never set.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=25)]
        public int RelationShipTypeID {
            get {
                return this.RelationShipTypeIDField;
            }
            set {
                if ((this.RelationShipTypeIDField.Equals(value) != true)) {
                    this.RelationShipTypeIDField = value;
                    this.RaisePropertyChanged("RelationShipTypeID");
                }
            }
        }
        
        /// <summary>
        /// IsRequired on a Nullable&lt;bool&gt; means the element must be present but may carry
        /// nil. A null value is written as a nil element, because EmitDefaultValue keeps its
        /// default of true, and reading a message that omits the element throws.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=26)]
        public System.Nullable<bool> FromMobile {
            get {
                return this.FromMobileField;
            }
            set {
                // Nullable.Equals treats two nulls as equal, so null over null raises nothing.
                // Null to false, or false to null, counts as a change and notifies.
                if ((this.FromMobileField.Equals(value) != true)) {
                    this.FromMobileField = value;
                    this.RaisePropertyChanged("FromMobile");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=27)]
        public System.Nullable<bool> HasSync {
            get {
                return this.HasSyncField;
            }
            set {
                if ((this.HasSyncField.Equals(value) != true)) {
                    this.HasSyncField = value;
                    this.RaisePropertyChanged("HasSync");
                }
            }
        }
        
        /// <summary>
        /// SyncID is Nullable&lt;int&gt; here but a plain int in both child contracts. Code copying
        /// it between them needs its own rule for null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=28)]
        public System.Nullable<int> SyncID {
            get {
                return this.SyncIDField;
            }
            set {
                if ((this.SyncIDField.Equals(value) != true)) {
                    this.SyncIDField = value;
                    this.RaisePropertyChanged("SyncID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=29)]
        public int CreatedBy {
            get {
                return this.CreatedByField;
            }
            set {
                if ((this.CreatedByField.Equals(value) != true)) {
                    this.CreatedByField = value;
                    this.RaisePropertyChanged("CreatedBy");
                }
            }
        }
        
        /// <summary>
        /// A required non-nullable DateTime is always written; if never set, it goes out as
        /// DateTime.MinValue.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=30)]
        public System.DateTime CreatedOn {
            get {
                return this.CreatedOnField;
            }
            set {
                // DateTime.Equals compares ticks only. A value that differs just in Kind, such as
                // the same clock time marked Utc instead of Local, is treated as unchanged: the
                // field keeps its old Kind and no event fires.
                if ((this.CreatedOnField.Equals(value) != true)) {
                    this.CreatedOnField = value;
                    this.RaisePropertyChanged("CreatedOn");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=31)]
        public System.Nullable<int> ModifiedBy {
            get {
                return this.ModifiedByField;
            }
            set {
                if ((this.ModifiedByField.Equals(value) != true)) {
                    this.ModifiedByField = value;
                    this.RaisePropertyChanged("ModifiedBy");
                }
            }
        }
        
        /// <summary>
        /// Nullable, so an item never modified sends a nil ModifiedOn rather than a placeholder
        /// date. The setter's Equals uses the same ticks-only comparison once both sides have
        /// values.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=32)]
        public System.Nullable<System.DateTime> ModifiedOn {
            get {
                return this.ModifiedOnField;
            }
            set {
                if ((this.ModifiedOnField.Equals(value) != true)) {
                    this.ModifiedOnField = value;
                    this.RaisePropertyChanged("ModifiedOn");
                }
            }
        }
        
        /// <summary>
        /// A required bool, so it is always sent; false unless set.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=33)]
        public bool IsActive {
            get {
                return this.IsActiveField;
            }
            set {
                if ((this.IsActiveField.Equals(value) != true)) {
                    this.IsActiveField = value;
                    this.RaisePropertyChanged("IsActive");
                }
            }
        }
        
        /// <summary>
        /// Reference comparison means assigning a new array raises WorkItemTaskListModel even when
        /// its contents match. Changing elements inside the current array raises nothing on this
        /// object. A null array is omitted from the message.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=34)]
        public PBLWorkItemModel[] WorkItemTaskListModel {
            get {
                return this.WorkItemTaskListModelField;
            }
            set {
                if ((object.ReferenceEquals(this.WorkItemTaskListModelField, value) != true)) {
                    this.WorkItemTaskListModelField = value;
                    this.RaisePropertyChanged("WorkItemTaskListModel");
                }
            }
        }
        
        /// <summary>
        /// Each element carries its own PBLID, and nothing here copies this object's PBLID into it.
        /// The two values can disagree unless the caller sets them.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=35)]
        public PBLAcceptCriteriaModel[] AcceptCriteriaListModel {
            get {
                return this.AcceptCriteriaListModelField;
            }
            set {
                if ((object.ReferenceEquals(this.AcceptCriteriaListModelField, value) != true)) {
                    this.AcceptCriteriaListModelField = value;
                    this.RaisePropertyChanged("AcceptCriteriaListModel");
                }
            }
        }
        
        /// <summary>
        /// Raised synchronously by every data-member setter after the field is written, so a
        /// handler reading the property sees the new value.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Protected, so a subclass can raise notifications for its own members through this same
        /// event.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot cause a NullReferenceException.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                // Handlers run on the setter's thread. An exception thrown by one propagates out
                // of the property setter after the field has already changed.
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// Element type of ProjectBacklogModel.WorkItemTaskListModel. It uses the same setter and
    /// notification pattern as the parent, but its audit members differ: SyncID is a plain int, and
    /// CreatedOn and ModifiedOn are strings rather than dates.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="PBLWorkItemModel", Namespace="http://Ralrevio-WeService.org/")]
    public class PBLWorkItemModel : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Kept per element, so unknown elements inside each array entry survive a round trip
        /// independently of the parent's ExtensionData.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int RelationShipIDField;
        
        /// <summary>
        /// The two link IDs are nullable, so an entry may arrive with either side empty; only
        /// RelationShipID is guaranteed a number.
        /// </summary>
        private System.Nullable<int> AssociatedWorkItemIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssociatedWorkItemNameField;
        
        private System.Nullable<int> PBLIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PBLNameField;
        
        private System.Nullable<bool> FromMobileField;
        
        private System.Nullable<bool> HasSyncField;
        
        private int SyncIDField;
        
        private int CreatedByField;
        
        /// <summary>
        /// Dates here are plain text. No parsing or format check happens in this class, so whatever
        /// string is set is sent as is, and any conversion to a date is up to the caller.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreatedOnField;
        
        private System.Nullable<int> ModifiedByField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModifiedOnField;
        
        private bool IsActiveField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// The only member without an Order, so it is written first, before AssociatedWorkItemID at
        /// Order 1.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int RelationShipID {
            get {
                return this.RelationShipIDField;
            }
            set {
                if ((this.RelationShipIDField.Equals(value) != true)) {
                    this.RelationShipIDField = value;
                    this.RaisePropertyChanged("RelationShipID");
                }
            }
        }
        
        /// <summary>
        /// Required but nullable: the element must appear, yet it may be nil. A message omitting it
        /// fails to deserialize, while one sending nil yields null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public System.Nullable<int> AssociatedWorkItemID {
            get {
                return this.AssociatedWorkItemIDField;
            }
            set {
                if ((this.AssociatedWorkItemIDField.Equals(value) != true)) {
                    this.AssociatedWorkItemIDField = value;
                    this.RaisePropertyChanged("AssociatedWorkItemID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string AssociatedWorkItemName {
            get {
                return this.AssociatedWorkItemNameField;
            }
            set {
                if ((object.ReferenceEquals(this.AssociatedWorkItemNameField, value) != true)) {
                    this.AssociatedWorkItemNameField = value;
                    this.RaisePropertyChanged("AssociatedWorkItemName");
                }
            }
        }
        
        /// <summary>
        /// PBLID is Nullable&lt;int&gt; here but a plain int on ProjectBacklogModel. Comparing the
        /// two needs a null check first, since a null here never equals any parent ID.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public System.Nullable<int> PBLID {
            get {
                return this.PBLIDField;
            }
            set {
                if ((this.PBLIDField.Equals(value) != true)) {
                    this.PBLIDField = value;
                    this.RaisePropertyChanged("PBLID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string PBLName {
            get {
                return this.PBLNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PBLNameField, value) != true)) {
                    this.PBLNameField = value;
                    this.RaisePropertyChanged("PBLName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public System.Nullable<bool> FromMobile {
            get {
                return this.FromMobileField;
            }
            set {
                if ((this.FromMobileField.Equals(value) != true)) {
                    this.FromMobileField = value;
                    this.RaisePropertyChanged("FromMobile");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public System.Nullable<bool> HasSync {
            get {
                return this.HasSyncField;
            }
            set {
                if ((this.HasSyncField.Equals(value) != true)) {
                    this.HasSyncField = value;
                    this.RaisePropertyChanged("HasSync");
                }
            }
        }
        
        /// <summary>
        /// An unset SyncID is sent as 0, since an int cannot be null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public int SyncID {
            get {
                return this.SyncIDField;
            }
            set {
                if ((this.SyncIDField.Equals(value) != true)) {
                    this.SyncIDField = value;
                    this.RaisePropertyChanged("SyncID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public int CreatedBy {
            get {
                return this.CreatedByField;
            }
            set {
                if ((this.CreatedByField.Equals(value) != true)) {
                    this.CreatedByField = value;
                    this.RaisePropertyChanged("CreatedBy");
                }
            }
        }
        
        /// <summary>
        /// Unlike CreatedBy, a null CreatedOn is omitted rather than sent, and a message without it
        /// deserializes with CreatedOn left null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string CreatedOn {
            get {
                return this.CreatedOnField;
            }
            set {
                // Reference comparison again: a new string with the same date text still raises
                // CreatedOn.
                if ((object.ReferenceEquals(this.CreatedOnField, value) != true)) {
                    this.CreatedOnField = value;
                    this.RaisePropertyChanged("CreatedOn");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=10)]
        public System.Nullable<int> ModifiedBy {
            get {
                return this.ModifiedByField;
            }
            set {
                if ((this.ModifiedByField.Equals(value) != true)) {
                    this.ModifiedByField = value;
                    this.RaisePropertyChanged("ModifiedBy");
                }
            }
        }
        
        /// <summary>
        /// Same text-only treatment as CreatedOn; an empty string is sent, while null is dropped.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string ModifiedOn {
            get {
                return this.ModifiedOnField;
            }
            set {
                if ((object.ReferenceEquals(this.ModifiedOnField, value) != true)) {
                    this.ModifiedOnField = value;
                    this.RaisePropertyChanged("ModifiedOn");
                }
            }
        }
        
        /// <summary>
        /// Always written, false unless set, since a bool has no null state.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=12)]
        public bool IsActive {
            get {
                return this.IsActiveField;
            }
            set {
                if ((this.IsActiveField.Equals(value) != true)) {
                    this.IsActiveField = value;
                    this.RaisePropertyChanged("IsActive");
                }
            }
        }
        
        /// <summary>
        /// Raised only from RaisePropertyChanged below, once per changed member, with the member's
        /// name as the argument.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // The local copy guards against the event being cleared between the check and the
            // call.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// Element type of ProjectBacklogModel.AcceptCriteriaListModel: one criterion's text in
    /// AcceptCriteria, plus its own IDs and audit members. Its ModifiedOn is a non-nullable date,
    /// unlike in the other two contracts.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="PBLAcceptCriteriaModel", Namespace="http://Ralrevio-WeService.org/")]
    public class PBLAcceptCriteriaModel : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Per-element store for unrecognised elements, separate from the parent's, so data the
        /// service adds to a criterion is sent back with that same criterion.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int AcceptCriteriaIDField;
        
        private System.Nullable<int> PBLIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AcceptCriteriaField;
        
        /// <summary>
        /// FromMobile and HasSync are nullable here as in the other contracts, so three states
        /// (null, false, true) can be sent.
        /// </summary>
        private System.Nullable<bool> FromMobileField;
        
        private System.Nullable<bool> HasSyncField;
        
        private int SyncIDField;
        
        private int CreatedByField;
        
        private System.DateTime CreatedOnField;
        
        private System.Nullable<int> ModifiedByField;
        
        /// <summary>
        /// Non-nullable, so this field always holds a date; DateTime.MinValue until set or read
        /// from a message.
        /// </summary>
        private System.DateTime ModifiedOnField;
        
        private bool IsActiveField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// AcceptCriteriaID and PBLID carry no Order, so both are written first, sorted by name:
        /// AcceptCriteriaID, then PBLID, then AcceptCriteria at Order 2. No member uses Order 1,
        /// and such gaps are allowed.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int AcceptCriteriaID {
            get {
                return this.AcceptCriteriaIDField;
            }
            set {
                if ((this.AcceptCriteriaIDField.Equals(value) != true)) {
                    this.AcceptCriteriaIDField = value;
                    this.RaisePropertyChanged("AcceptCriteriaID");
                }
            }
        }
        
        /// <summary>
        /// Required but nullable, so a criterion not yet attached may send nil here; the element
        /// itself must still be present.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> PBLID {
            get {
                return this.PBLIDField;
            }
            set {
                if ((this.PBLIDField.Equals(value) != true)) {
                    this.PBLIDField = value;
                    this.RaisePropertyChanged("PBLID");
                }
            }
        }
        
        /// <summary>
        /// The criterion's text; when null it is left out of the message rather than sent as nil,
        /// and it reads back as null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string AcceptCriteria {
            get {
                return this.AcceptCriteriaField;
            }
            set {
                if ((object.ReferenceEquals(this.AcceptCriteriaField, value) != true)) {
                    this.AcceptCriteriaField = value;
                    this.RaisePropertyChanged("AcceptCriteria");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public System.Nullable<bool> FromMobile {
            get {
                return this.FromMobileField;
            }
            set {
                if ((this.FromMobileField.Equals(value) != true)) {
                    this.FromMobileField = value;
                    this.RaisePropertyChanged("FromMobile");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public System.Nullable<bool> HasSync {
            get {
                return this.HasSyncField;
            }
            set {
                if ((this.HasSyncField.Equals(value) != true)) {
                    this.HasSyncField = value;
                    this.RaisePropertyChanged("HasSync");
                }
            }
        }
        
        /// <summary>
        /// A required int, sent as 0 when unset; the parent's SyncID of the same name is nullable
        /// instead.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public int SyncID {
            get {
                return this.SyncIDField;
            }
            set {
                if ((this.SyncIDField.Equals(value) != true)) {
                    this.SyncIDField = value;
                    this.RaisePropertyChanged("SyncID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public int CreatedBy {
            get {
                return this.CreatedByField;
            }
            set {
                if ((this.CreatedByField.Equals(value) != true)) {
                    this.CreatedByField = value;
                    this.RaisePropertyChanged("CreatedBy");
                }
            }
        }
        
        /// <summary>
        /// Always written; an unset value goes out as DateTime.MinValue.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public System.DateTime CreatedOn {
            get {
                return this.CreatedOnField;
            }
            set {
                if ((this.CreatedOnField.Equals(value) != true)) {
                    this.CreatedOnField = value;
                    this.RaisePropertyChanged("CreatedOn");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public System.Nullable<int> ModifiedBy {
            get {
                return this.ModifiedByField;
            }
            set {
                if ((this.ModifiedByField.Equals(value) != true)) {
                    this.ModifiedByField = value;
                    this.RaisePropertyChanged("ModifiedBy");
                }
            }
        }
        
        /// <summary>
        /// A non-nullable DateTime here, unlike the parent's Nullable&lt;DateTime&gt; and the work
        /// item's string. A criterion never edited still sends a date, and copying a null parent
        /// value into it needs a fallback.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=9)]
        public System.DateTime ModifiedOn {
            get {
                return this.ModifiedOnField;
            }
            set {
                // Ticks-only comparison: a change in Kind alone is ignored and the old Kind is
                // kept.
                if ((this.ModifiedOnField.Equals(value) != true)) {
                    this.ModifiedOnField = value;
                    this.RaisePropertyChanged("ModifiedOn");
                }
            }
        }
        
        /// <summary>
        /// Always sent; false unless set.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=10)]
        public bool IsActive {
            get {
                return this.IsActiveField;
            }
            set {
                if ((this.IsActiveField.Equals(value) != true)) {
                    this.IsActiveField = value;
                    this.RaisePropertyChanged("IsActive");
                }
            }
        }
        
        /// <summary>
        /// Fires for every data member below except ExtensionData, whose setter never raises it.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // Reading the event once into a local keeps the null check and the call on the same
            // delegate.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                // Invoked synchronously on the setter's thread after the field write, so an
                // exception from a handler leaves the new value in place.
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

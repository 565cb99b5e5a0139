/*
 * The retrospective note contract that the SyncRetro request body carries, with the members of the
 * service's RetrospectiveModel, in the same pattern as the contracts of Reference.cs.
 */
namespace Ralrevio.Client.ServiceRequest {
    
    
    /// <summary>
    /// Data contract for one retrospective note as it is serialized to the service. The contract
    /// name and namespace in the attribute, not the CLR names, must match the service's XML.
    /// Through IExtensibleDataObject, elements this contract does not know are kept in
    /// ExtensionData on reading and written back on the next send, so a round trip does not lose
    /// them.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="RetrospectiveModel", Namespace="http://Ralrevio-WeService.org/")]
    public class RetrospectiveModel : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Marked NonSerialized so that the [Serializable] path skips it; the
        /// DataContractSerializer handles unknown elements through the ExtensionData property
        /// instead.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int RetrospectiveNoteIDField;
        
        private System.Nullable<int> ProjectIDField;
        
        private System.Nullable<int> SprintIDField;
        
        /// <summary>
        /// OptionalField matters only on the [Serializable] path: it lets a payload that lacks this
        /// field still load, while fields without it must be present there.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SprintNameField;
        
        private System.Nullable<int> StatusIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NoteField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatusNameField;
        
        private System.Nullable<bool> FromMobileField;
        
        private System.Nullable<bool> HasSyncField;
        
        private int SyncIDField;
        
        private int CreatedByField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreatedByEmailIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreatedByNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreatedDateField;
        
        private System.Nullable<int> ModifiedByField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModifiedByEmailIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModifiedByNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModifiedDateField;
        
        private bool IsActiveField;
        
        /// <summary>
        /// Hidden from designer property grids; it is not a DataMember and holds only the unknown
        /// elements.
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
        /// IsRequired makes the serializer throw when this element is missing on reading. With no
        /// Order it keeps the default and is written before the numbered members, which follow in
        /// order from 1 to 18.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int RetrospectiveNoteID {
            get {
                // Getters return the field directly; only the setters add behaviour.
                return this.RetrospectiveNoteIDField;
            }
            set {
                // Compares by value, so assigning the number already held raises no
                // PropertyChanged.
                if ((this.RetrospectiveNoteIDField.Equals(value) != true)) {
                    this.RetrospectiveNoteIDField = value;
                    this.RaisePropertyChanged("RetrospectiveNoteID");
                }
            }
        }
        
        /// <summary>
        /// For a nullable value, IsRequired still demands the element, but it may arrive as nil,
        /// which reads as null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public System.Nullable<int> ProjectID {
            get {
                return this.ProjectIDField;
            }
            set {
                // Nullable Equals treats two nulls as equal, so setting null over null raises
                // nothing.
                if ((this.ProjectIDField.Equals(value) != true)) {
                    this.ProjectIDField = value;
                    this.RaisePropertyChanged("ProjectID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public System.Nullable<int> SprintID {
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
        /// EmitDefaultValue=false leaves the element out when the value is null; because the member
        /// is not required, a missing element reads back as null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string SprintName {
            get {
                return this.SprintNameField;
            }
            set {
                // Compares references, so a different string instance with the same text counts as
                // a change and raises the event.
                if ((object.ReferenceEquals(this.SprintNameField, value) != true)) {
                    this.SprintNameField = value;
                    this.RaisePropertyChanged("SprintName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public System.Nullable<int> StatusID {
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string Note {
            get {
                return this.NoteField;
            }
            set {
                if ((object.ReferenceEquals(this.NoteField, value) != true)) {
                    this.NoteField = value;
                    this.RaisePropertyChanged("Note");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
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
        /// A plain int, unlike the nullable IDs, so it is always written, with 0 going out as 0.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=9)]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=10)]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string CreatedByEmailID {
            get {
                return this.CreatedByEmailIDField;
            }
            set {
                if ((object.ReferenceEquals(this.CreatedByEmailIDField, value) != true)) {
                    this.CreatedByEmailIDField = value;
                    this.RaisePropertyChanged("CreatedByEmailID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string CreatedByName {
            get {
                return this.CreatedByNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CreatedByNameField, value) != true)) {
                    this.CreatedByNameField = value;
                    this.RaisePropertyChanged("CreatedByName");
                }
            }
        }
        
        /// <summary>
        /// The date travels as text, so the serializer does not check its format.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string CreatedDate {
            get {
                return this.CreatedDateField;
            }
            set {
                if ((object.ReferenceEquals(this.CreatedDateField, value) != true)) {
                    this.CreatedDateField = value;
                    this.RaisePropertyChanged("CreatedDate");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=14)]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string ModifiedByEmailID {
            get {
                return this.ModifiedByEmailIDField;
            }
            set {
                if ((object.ReferenceEquals(this.ModifiedByEmailIDField, value) != true)) {
                    this.ModifiedByEmailIDField = value;
                    this.RaisePropertyChanged("ModifiedByEmailID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public string ModifiedByName {
            get {
                return this.ModifiedByNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ModifiedByNameField, value) != true)) {
                    this.ModifiedByNameField = value;
                    this.RaisePropertyChanged("ModifiedByName");
                }
            }
        }
        
        /// <summary>
        /// Text like CreatedDate; when null, EmitDefaultValue=false leaves it out of the message.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public string ModifiedDate {
            get {
                return this.ModifiedDateField;
            }
            set {
                if ((object.ReferenceEquals(this.ModifiedDateField, value) != true)) {
                    this.ModifiedDateField = value;
                    this.RaisePropertyChanged("ModifiedDate");
                }
            }
        }
        
        /// <summary>
        /// A required bool is always written, false included, and must be present when read.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=18)]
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
        /// Raised by each setter after its field has changed, carrying the property's name.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // Copying the handler to a local first means that a subscriber removed between the
            // null check and the call cannot cause a NullReferenceException.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                // Handlers run synchronously on the thread that set the property, before the
                // setter returns.
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

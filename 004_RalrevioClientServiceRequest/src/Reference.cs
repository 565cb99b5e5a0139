namespace Ralrevio.Client.ServiceRequest {
    using System.Runtime.Serialization;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Ralrevio-WeService.org/")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class SyncRetroRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int ProjectID;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int SprintID;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string SprintName;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int UserID;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public RetrospectiveModel[] model;
        
        public SyncRetroRequestBody() {
        }
        
        public SyncRetroRequestBody(int ProjectID, int SprintID, string SprintName, int UserID, RetrospectiveModel[] model) {
            this.ProjectID = ProjectID;
            this.SprintID = SprintID;
            this.SprintName = SprintName;
            this.UserID = UserID;
            this.model = model;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Ralrevio-WeService.org/")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class SyncRetroResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int SyncRetroResult;
        
        public SyncRetroResponseBody() {
        }
        
        public SyncRetroResponseBody(int SyncRetroResult) {
            this.SyncRetroResult = SyncRetroResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Ralrevio-WeService.org/")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class SyncProjectBackLogListRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int ProjectID;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int SprintID;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string SprintName;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int UserID;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public ProjectBacklogModel[] ProjectBackLog;
        
        public SyncProjectBackLogListRequestBody() {
        }
        
        public SyncProjectBackLogListRequestBody(int ProjectID, int SprintID, string SprintName, int UserID, ProjectBacklogModel[] ProjectBackLog) {
            this.ProjectID = ProjectID;
            this.SprintID = SprintID;
            this.SprintName = SprintName;
            this.UserID = UserID;
            this.ProjectBackLog = ProjectBackLog;
        }
    }
}

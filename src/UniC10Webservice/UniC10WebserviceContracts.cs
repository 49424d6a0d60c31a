namespace ID_Office_360.UniC10Webservice {
    using System.Runtime.Serialization;

    // The data and message contracts of the UniC10 web service proxy (UniC10Webservice.cs).

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="User", Namespace="http://schemas.datacontract.org/2004/07/UniC10WebService")]
    public partial class User : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ushort userID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string name { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string storedPw { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Customer", Namespace="http://schemas.datacontract.org/2004/07/UniC10WebService")]
    public partial class Customer : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int customerID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string name { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Commission[] commissions { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CommissionVersion", Namespace="http://schemas.datacontract.org/2004/07/UniC10WebService")]
    public partial class CommissionVersion : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint commissionVersionID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string xmlFile { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Commission", Namespace="http://schemas.datacontract.org/2004/07/UniC10WebService")]
    public partial class Commission : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint commissionID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string name { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint customerID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string customerName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint commissionState { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string commissionLink { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string transType { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CommissionVersion commissionVersion { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProtocolSelection", Namespace="http://schemas.datacontract.org/2004/07/UniC10WebService")]
    public partial class ProtocolSelection : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint codingBatchID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string batchName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsClosed { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSelectable { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserInput", Namespace="http://schemas.datacontract.org/2004/07/UniC10WebService")]
    public partial class UserInput : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UserInputFieldType fieldType { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string fieldName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string value { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UserInputSource source { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProtocolCard", Namespace="http://schemas.datacontract.org/2004/07/UniC10WebService")]
    public partial class ProtocolCard : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint commissionVersionID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool codingResult { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string shortDesc { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int chipTypeID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int chipVersionID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string readerName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime startTime { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime endTime { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string layoutFront { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string layoutBack { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UserInput[] userInputs { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProtocolRow", Namespace="http://schemas.datacontract.org/2004/07/UniC10WebService")]
    public partial class ProtocolRow : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string name { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string value { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConflictData", Namespace="http://schemas.datacontract.org/2004/07/UniC10WebService")]
    public partial class ConflictData : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string conflict { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AutomatCards", Namespace="http://schemas.datacontract.org/2004/07/UniC10WebService")]
    public partial class AutomatCards : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string name { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int count { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetProtocolSelectionDetail", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetProtocolSelectionDetailRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public ProtocolSelection protocolEntry;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public uint[] linkedCommissionIDs;
        
        public GetProtocolSelectionDetailRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetProtocolSelectionDetailResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetProtocolSelectionDetailResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public ProtocolSelection protocolEntry;
        
        public GetProtocolSelectionDetailResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateNewProtocol", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CreateNewProtocolRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string batchName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public uint selectedCommissionVersionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public uint[] commissionVersionIDs;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public ProtocolSelection newSelectionRow;
        
        public CreateNewProtocolRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateNewProtocolResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CreateNewProtocolResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public ProtocolSelection newSelectionRow;
        
        public CreateNewProtocolResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveCardToProtocol", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SaveCardToProtocolRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public ProtocolCard[] protocolCards;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public uint codingBatchID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public ushort codedByUser;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string programVersion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string readerName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string restartReason;
        
        public SaveCardToProtocolRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveCardToProtocolResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SaveCardToProtocolResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool SaveCardToProtocolResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public ProtocolRow[] protocolRow;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int errorCode;
        
        public SaveCardToProtocolResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetProtocolExportList", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetProtocolExportListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public uint codingBatchID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int counter;
        
        public GetProtocolExportListRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetProtocolExportListResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetProtocolExportListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool GetProtocolExportListResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int counter;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public ConflictData[] conflictingUidData;
        
        public GetProtocolExportListResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetProtocolDetailWithoutCounter", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetProtocolDetailWithoutCounterRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public ProtocolSelection protocolEntry;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public uint[] linkedCommissionIDs;
        
        public GetProtocolDetailWithoutCounterRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetProtocolDetailWithoutCounterResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetProtocolDetailWithoutCounterResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public ProtocolSelection protocolEntry;
        
        public GetProtocolDetailWithoutCounterResponse() {
        }
    }
    
}

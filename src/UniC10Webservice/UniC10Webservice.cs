namespace ID_Office_360.UniC10Webservice {
    using System.Runtime.Serialization;
    using System;
    using System.Drawing;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserInputFieldType", Namespace="http://schemas.datacontract.org/2004/07/UniC10WebService")]
    public enum UserInputFieldType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CardIDNumber = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VarData = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExtDataSrc = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserInputSource", Namespace="http://schemas.datacontract.org/2004/07/UniC10WebService")]
    public enum UserInputSource : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Human = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReadFromSelf = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ocr = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OcrManual = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="UniC10Webservice.IUniC10WcfService")]
    public interface IUniC10WcfService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/GetTransponderNames", ReplyAction="http://tempuri.org/IUniC10WcfService/GetTransponderNamesResponse")]
        string[] GetTransponderNames();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/GetTransponderNames", ReplyAction="http://tempuri.org/IUniC10WcfService/GetTransponderNamesResponse")]
        System.Threading.Tasks.Task<string[]> GetTransponderNamesAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/GetTransponderId", ReplyAction="http://tempuri.org/IUniC10WcfService/GetTransponderIdResponse")]
        int GetTransponderId(string TransponderName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/GetTransponderId", ReplyAction="http://tempuri.org/IUniC10WcfService/GetTransponderIdResponse")]
        System.Threading.Tasks.Task<int> GetTransponderIdAsync(string TransponderName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/GetTransponderName", ReplyAction="http://tempuri.org/IUniC10WcfService/GetTransponderNameResponse")]
        string GetTransponderName(int TransponderIndex);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/GetTransponderName", ReplyAction="http://tempuri.org/IUniC10WcfService/GetTransponderNameResponse")]
        System.Threading.Tasks.Task<string> GetTransponderNameAsync(int TransponderIndex);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/GetTransponderForeColor", ReplyAction="http://tempuri.org/IUniC10WcfService/GetTransponderForeColorResponse")]
        System.Drawing.Color GetTransponderForeColor(int TransponderId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/GetTransponderForeColor", ReplyAction="http://tempuri.org/IUniC10WcfService/GetTransponderForeColorResponse")]
        System.Threading.Tasks.Task<System.Drawing.Color> GetTransponderForeColorAsync(int TransponderId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/GetTransponderBackColor", ReplyAction="http://tempuri.org/IUniC10WcfService/GetTransponderBackColorResponse")]
        System.Drawing.Color GetTransponderBackColor(int TransponderId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/GetTransponderBackColor", ReplyAction="http://tempuri.org/IUniC10WcfService/GetTransponderBackColorResponse")]
        System.Threading.Tasks.Task<System.Drawing.Color> GetTransponderBackColorAsync(int TransponderId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/GetUser", ReplyAction="http://tempuri.org/IUniC10WcfService/GetUserResponse")]
        User GetUser(string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/GetUser", ReplyAction="http://tempuri.org/IUniC10WcfService/GetUserResponse")]
        System.Threading.Tasks.Task<User> GetUserAsync(string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/GetCustomers", ReplyAction="http://tempuri.org/IUniC10WcfService/GetCustomersResponse")]
        Customer[] GetCustomers(int transponderId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/GetCustomers", ReplyAction="http://tempuri.org/IUniC10WcfService/GetCustomersResponse")]
        System.Threading.Tasks.Task<Customer[]> GetCustomersAsync(int transponderId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/GetCommission", ReplyAction="http://tempuri.org/IUniC10WcfService/GetCommissionResponse")]
        Commission GetCommission(uint commissionID, uint customerID, string customerName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/GetCommission", ReplyAction="http://tempuri.org/IUniC10WcfService/GetCommissionResponse")]
        System.Threading.Tasks.Task<Commission> GetCommissionAsync(uint commissionID, uint customerID, string customerName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/GetCommissions", ReplyAction="http://tempuri.org/IUniC10WcfService/GetCommissionsResponse")]
        Commission[] GetCommissions(Commission commission);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/GetCommissions", ReplyAction="http://tempuri.org/IUniC10WcfService/GetCommissionsResponse")]
        System.Threading.Tasks.Task<Commission[]> GetCommissionsAsync(Commission commission);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/GetProtocolSelection", ReplyAction="http://tempuri.org/IUniC10WcfService/GetProtocolSelectionResponse")]
        ProtocolSelection[] GetProtocolSelection(uint commissionID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/GetProtocolSelection", ReplyAction="http://tempuri.org/IUniC10WcfService/GetProtocolSelectionResponse")]
        System.Threading.Tasks.Task<ProtocolSelection[]> GetProtocolSelectionAsync(uint commissionID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/GetProtocolSelectionDetail", ReplyAction="http://tempuri.org/IUniC10WcfService/GetProtocolSelectionDetailResponse")]
        GetProtocolSelectionDetailResponse GetProtocolSelectionDetail(GetProtocolSelectionDetailRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/GetProtocolSelectionDetail", ReplyAction="http://tempuri.org/IUniC10WcfService/GetProtocolSelectionDetailResponse")]
        System.Threading.Tasks.Task<GetProtocolSelectionDetailResponse> GetProtocolSelectionDetailAsync(GetProtocolSelectionDetailRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/CreateNewProtocol", ReplyAction="http://tempuri.org/IUniC10WcfService/CreateNewProtocolResponse")]
        CreateNewProtocolResponse CreateNewProtocol(CreateNewProtocolRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/CreateNewProtocol", ReplyAction="http://tempuri.org/IUniC10WcfService/CreateNewProtocolResponse")]
        System.Threading.Tasks.Task<CreateNewProtocolResponse> CreateNewProtocolAsync(CreateNewProtocolRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/GetProtocolEntries", ReplyAction="http://tempuri.org/IUniC10WcfService/GetProtocolEntriesResponse")]
        ProtocolRow[][] GetProtocolEntries(uint codingBatchID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/GetProtocolEntries", ReplyAction="http://tempuri.org/IUniC10WcfService/GetProtocolEntriesResponse")]
        System.Threading.Tasks.Task<ProtocolRow[][]> GetProtocolEntriesAsync(uint codingBatchID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/SaveCardToProtocol", ReplyAction="http://tempuri.org/IUniC10WcfService/SaveCardToProtocolResponse")]
        SaveCardToProtocolResponse SaveCardToProtocol(SaveCardToProtocolRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/SaveCardToProtocol", ReplyAction="http://tempuri.org/IUniC10WcfService/SaveCardToProtocolResponse")]
        System.Threading.Tasks.Task<SaveCardToProtocolResponse> SaveCardToProtocolAsync(SaveCardToProtocolRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/GetProtocolExportList", ReplyAction="http://tempuri.org/IUniC10WcfService/GetProtocolExportListResponse")]
        GetProtocolExportListResponse GetProtocolExportList(GetProtocolExportListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/GetProtocolExportList", ReplyAction="http://tempuri.org/IUniC10WcfService/GetProtocolExportListResponse")]
        System.Threading.Tasks.Task<GetProtocolExportListResponse> GetProtocolExportListAsync(GetProtocolExportListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/SaveLaserLayoutFront", ReplyAction="http://tempuri.org/IUniC10WcfService/SaveLaserLayoutFrontResponse")]
        bool SaveLaserLayoutFront(uint commissionID, string layoutName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/SaveLaserLayoutFront", ReplyAction="http://tempuri.org/IUniC10WcfService/SaveLaserLayoutFrontResponse")]
        System.Threading.Tasks.Task<bool> SaveLaserLayoutFrontAsync(uint commissionID, string layoutName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/SaveLaserLayoutBack", ReplyAction="http://tempuri.org/IUniC10WcfService/SaveLaserLayoutBackResponse")]
        bool SaveLaserLayoutBack(uint commissionID, string layoutName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/SaveLaserLayoutBack", ReplyAction="http://tempuri.org/IUniC10WcfService/SaveLaserLayoutBackResponse")]
        System.Threading.Tasks.Task<bool> SaveLaserLayoutBackAsync(uint commissionID, string layoutName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/RenameCodingBatch", ReplyAction="http://tempuri.org/IUniC10WcfService/RenameCodingBatchResponse")]
        bool RenameCodingBatch(uint codingBatchID, string newBatchName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/RenameCodingBatch", ReplyAction="http://tempuri.org/IUniC10WcfService/RenameCodingBatchResponse")]
        System.Threading.Tasks.Task<bool> RenameCodingBatchAsync(uint codingBatchID, string newBatchName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/GetEvaluationData", ReplyAction="http://tempuri.org/IUniC10WcfService/GetEvaluationDataResponse")]
        AutomatCards[] GetEvaluationData(System.DateTime startDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/GetEvaluationData", ReplyAction="http://tempuri.org/IUniC10WcfService/GetEvaluationDataResponse")]
        System.Threading.Tasks.Task<AutomatCards[]> GetEvaluationDataAsync(System.DateTime startDate, System.DateTime endDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/GetCustomersByUser", ReplyAction="http://tempuri.org/IUniC10WcfService/GetCustomersByUserResponse")]
        Customer[] GetCustomersByUser(int transponderId, int userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/GetCustomersByUser", ReplyAction="http://tempuri.org/IUniC10WcfService/GetCustomersByUserResponse")]
        System.Threading.Tasks.Task<Customer[]> GetCustomersByUserAsync(int transponderId, int userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/GetUserNames", ReplyAction="http://tempuri.org/IUniC10WcfService/GetUserNamesResponse")]
        string[] GetUserNames();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/GetUserNames", ReplyAction="http://tempuri.org/IUniC10WcfService/GetUserNamesResponse")]
        System.Threading.Tasks.Task<string[]> GetUserNamesAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/GetProtocolDetailWithoutCounter", ReplyAction="http://tempuri.org/IUniC10WcfService/GetProtocolDetailWithoutCounterResponse")]
        GetProtocolDetailWithoutCounterResponse GetProtocolDetailWithoutCounter(GetProtocolDetailWithoutCounterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUniC10WcfService/GetProtocolDetailWithoutCounter", ReplyAction="http://tempuri.org/IUniC10WcfService/GetProtocolDetailWithoutCounterResponse")]
        System.Threading.Tasks.Task<GetProtocolDetailWithoutCounterResponse> GetProtocolDetailWithoutCounterAsync(GetProtocolDetailWithoutCounterRequest request);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class UniC10WcfServiceClient : System.ServiceModel.ClientBase<IUniC10WcfService>, IUniC10WcfService {
        
        public UniC10WcfServiceClient() {
        }
        
        public UniC10WcfServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public UniC10WcfServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UniC10WcfServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UniC10WcfServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string[] GetTransponderNames() {
            return base.Channel.GetTransponderNames();
        }
        
        public System.Threading.Tasks.Task<string[]> GetTransponderNamesAsync() {
            return base.Channel.GetTransponderNamesAsync();
        }
        
        public int GetTransponderId(string TransponderName) {
            return base.Channel.GetTransponderId(TransponderName);
        }
        
        public System.Threading.Tasks.Task<int> GetTransponderIdAsync(string TransponderName) {
            return base.Channel.GetTransponderIdAsync(TransponderName);
        }
        
        public string GetTransponderName(int TransponderIndex) {
            return base.Channel.GetTransponderName(TransponderIndex);
        }
        
        public System.Threading.Tasks.Task<string> GetTransponderNameAsync(int TransponderIndex) {
            return base.Channel.GetTransponderNameAsync(TransponderIndex);
        }
        
        public System.Drawing.Color GetTransponderForeColor(int TransponderId) {
            return base.Channel.GetTransponderForeColor(TransponderId);
        }
        
        public System.Threading.Tasks.Task<System.Drawing.Color> GetTransponderForeColorAsync(int TransponderId) {
            return base.Channel.GetTransponderForeColorAsync(TransponderId);
        }
        
        public System.Drawing.Color GetTransponderBackColor(int TransponderId) {
            return base.Channel.GetTransponderBackColor(TransponderId);
        }
        
        public System.Threading.Tasks.Task<System.Drawing.Color> GetTransponderBackColorAsync(int TransponderId) {
            return base.Channel.GetTransponderBackColorAsync(TransponderId);
        }
        
        public User GetUser(string name) {
            return base.Channel.GetUser(name);
        }
        
        public System.Threading.Tasks.Task<User> GetUserAsync(string name) {
            return base.Channel.GetUserAsync(name);
        }
        
        public Customer[] GetCustomers(int transponderId) {
            return base.Channel.GetCustomers(transponderId);
        }
        
        public System.Threading.Tasks.Task<Customer[]> GetCustomersAsync(int transponderId) {
            return base.Channel.GetCustomersAsync(transponderId);
        }
        
        public Commission GetCommission(uint commissionID, uint customerID, string customerName) {
            return base.Channel.GetCommission(commissionID, customerID, customerName);
        }
        
        public System.Threading.Tasks.Task<Commission> GetCommissionAsync(uint commissionID, uint customerID, string customerName) {
            return base.Channel.GetCommissionAsync(commissionID, customerID, customerName);
        }
        
        public Commission[] GetCommissions(Commission commission) {
            return base.Channel.GetCommissions(commission);
        }
        
        public System.Threading.Tasks.Task<Commission[]> GetCommissionsAsync(Commission commission) {
            return base.Channel.GetCommissionsAsync(commission);
        }
        
        public ProtocolSelection[] GetProtocolSelection(uint commissionID) {
            return base.Channel.GetProtocolSelection(commissionID);
        }
        
        public System.Threading.Tasks.Task<ProtocolSelection[]> GetProtocolSelectionAsync(uint commissionID) {
            return base.Channel.GetProtocolSelectionAsync(commissionID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetProtocolSelectionDetailResponse IUniC10WcfService.GetProtocolSelectionDetail(GetProtocolSelectionDetailRequest request) {
            return base.Channel.GetProtocolSelectionDetail(request);
        }
        
        public void GetProtocolSelectionDetail(ref ProtocolSelection protocolEntry, uint[] linkedCommissionIDs) {
            GetProtocolSelectionDetailRequest inValue = new GetProtocolSelectionDetailRequest();
            inValue.protocolEntry = protocolEntry;
            inValue.linkedCommissionIDs = linkedCommissionIDs;
            GetProtocolSelectionDetailResponse retVal = ((IUniC10WcfService)(this)).GetProtocolSelectionDetail(inValue);
            protocolEntry = retVal.protocolEntry;
        }
        
        public System.Threading.Tasks.Task<GetProtocolSelectionDetailResponse> GetProtocolSelectionDetailAsync(GetProtocolSelectionDetailRequest request) {
            return base.Channel.GetProtocolSelectionDetailAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateNewProtocolResponse IUniC10WcfService.CreateNewProtocol(CreateNewProtocolRequest request) {
            return base.Channel.CreateNewProtocol(request);
        }
        
        public void CreateNewProtocol(string batchName, uint selectedCommissionVersionID, uint[] commissionVersionIDs, ref ProtocolSelection newSelectionRow) {
            CreateNewProtocolRequest inValue = new CreateNewProtocolRequest();
            inValue.batchName = batchName;
            inValue.selectedCommissionVersionID = selectedCommissionVersionID;
            inValue.commissionVersionIDs = commissionVersionIDs;
            inValue.newSelectionRow = newSelectionRow;
            CreateNewProtocolResponse retVal = ((IUniC10WcfService)(this)).CreateNewProtocol(inValue);
            newSelectionRow = retVal.newSelectionRow;
        }
        
        public System.Threading.Tasks.Task<CreateNewProtocolResponse> CreateNewProtocolAsync(CreateNewProtocolRequest request) {
            return base.Channel.CreateNewProtocolAsync(request);
        }
        
        public ProtocolRow[][] GetProtocolEntries(uint codingBatchID) {
            return base.Channel.GetProtocolEntries(codingBatchID);
        }
        
        public System.Threading.Tasks.Task<ProtocolRow[][]> GetProtocolEntriesAsync(uint codingBatchID) {
            return base.Channel.GetProtocolEntriesAsync(codingBatchID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveCardToProtocolResponse IUniC10WcfService.SaveCardToProtocol(SaveCardToProtocolRequest request) {
            return base.Channel.SaveCardToProtocol(request);
        }
        
        public bool SaveCardToProtocol(ProtocolCard[] protocolCards, uint codingBatchID, ushort codedByUser, string programVersion, string readerName, string restartReason, out ProtocolRow[] protocolRow, out int errorCode) {
            SaveCardToProtocolRequest inValue = new SaveCardToProtocolRequest();
            inValue.protocolCards = protocolCards;
            inValue.codingBatchID = codingBatchID;
            inValue.codedByUser = codedByUser;
            inValue.programVersion = programVersion;
            inValue.readerName = readerName;
            inValue.restartReason = restartReason;
            SaveCardToProtocolResponse retVal = ((IUniC10WcfService)(this)).SaveCardToProtocol(inValue);
            protocolRow = retVal.protocolRow;
            errorCode = retVal.errorCode;
            return retVal.SaveCardToProtocolResult;
        }
        
        public System.Threading.Tasks.Task<SaveCardToProtocolResponse> SaveCardToProtocolAsync(SaveCardToProtocolRequest request) {
            return base.Channel.SaveCardToProtocolAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetProtocolExportListResponse IUniC10WcfService.GetProtocolExportList(GetProtocolExportListRequest request) {
            return base.Channel.GetProtocolExportList(request);
        }
        
        public bool GetProtocolExportList(uint codingBatchID, ref int counter, out ConflictData[] conflictingUidData) {
            GetProtocolExportListRequest inValue = new GetProtocolExportListRequest();
            inValue.codingBatchID = codingBatchID;
            inValue.counter = counter;
            GetProtocolExportListResponse retVal = ((IUniC10WcfService)(this)).GetProtocolExportList(inValue);
            counter = retVal.counter;
            conflictingUidData = retVal.conflictingUidData;
            return retVal.GetProtocolExportListResult;
        }
        
        public System.Threading.Tasks.Task<GetProtocolExportListResponse> GetProtocolExportListAsync(GetProtocolExportListRequest request) {
            return base.Channel.GetProtocolExportListAsync(request);
        }
        
        public bool SaveLaserLayoutFront(uint commissionID, string layoutName) {
            return base.Channel.SaveLaserLayoutFront(commissionID, layoutName);
        }
        
        public System.Threading.Tasks.Task<bool> SaveLaserLayoutFrontAsync(uint commissionID, string layoutName) {
            return base.Channel.SaveLaserLayoutFrontAsync(commissionID, layoutName);
        }
        
        public bool SaveLaserLayoutBack(uint commissionID, string layoutName) {
            return base.Channel.SaveLaserLayoutBack(commissionID, layoutName);
        }
        
        public System.Threading.Tasks.Task<bool> SaveLaserLayoutBackAsync(uint commissionID, string layoutName) {
            return base.Channel.SaveLaserLayoutBackAsync(commissionID, layoutName);
        }
        
        public bool RenameCodingBatch(uint codingBatchID, string newBatchName) {
            return base.Channel.RenameCodingBatch(codingBatchID, newBatchName);
        }
        
        public System.Threading.Tasks.Task<bool> RenameCodingBatchAsync(uint codingBatchID, string newBatchName) {
            return base.Channel.RenameCodingBatchAsync(codingBatchID, newBatchName);
        }
        
        public AutomatCards[] GetEvaluationData(System.DateTime startDate, System.DateTime endDate) {
            return base.Channel.GetEvaluationData(startDate, endDate);
        }
        
        public System.Threading.Tasks.Task<AutomatCards[]> GetEvaluationDataAsync(System.DateTime startDate, System.DateTime endDate) {
            return base.Channel.GetEvaluationDataAsync(startDate, endDate);
        }
        
        public Customer[] GetCustomersByUser(int transponderId, int userId) {
            return base.Channel.GetCustomersByUser(transponderId, userId);
        }
        
        public System.Threading.Tasks.Task<Customer[]> GetCustomersByUserAsync(int transponderId, int userId) {
            return base.Channel.GetCustomersByUserAsync(transponderId, userId);
        }
        
        public string[] GetUserNames() {
            return base.Channel.GetUserNames();
        }
        
        public System.Threading.Tasks.Task<string[]> GetUserNamesAsync() {
            return base.Channel.GetUserNamesAsync();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetProtocolDetailWithoutCounterResponse IUniC10WcfService.GetProtocolDetailWithoutCounter(GetProtocolDetailWithoutCounterRequest request) {
            return base.Channel.GetProtocolDetailWithoutCounter(request);
        }
        
        public void GetProtocolDetailWithoutCounter(ref ProtocolSelection protocolEntry, uint[] linkedCommissionIDs) {
            GetProtocolDetailWithoutCounterRequest inValue = new GetProtocolDetailWithoutCounterRequest();
            inValue.protocolEntry = protocolEntry;
            inValue.linkedCommissionIDs = linkedCommissionIDs;
            GetProtocolDetailWithoutCounterResponse retVal = ((IUniC10WcfService)(this)).GetProtocolDetailWithoutCounter(inValue);
            protocolEntry = retVal.protocolEntry;
        }
        
        public System.Threading.Tasks.Task<GetProtocolDetailWithoutCounterResponse> GetProtocolDetailWithoutCounterAsync(GetProtocolDetailWithoutCounterRequest request) {
            return base.Channel.GetProtocolDetailWithoutCounterAsync(request);
        }
    }
}

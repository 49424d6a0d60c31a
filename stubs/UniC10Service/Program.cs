// Stand-in for the UniC10 web service (a server these machines lack): a SOAP 1.1 service on 127.0.0.1
// that serves the operations the program calls from a data file of its own (users, customers and
// their commissions with the coding XML) and keeps the protocols and coded cards it is sent in a
// second file.
//   mono UniC10Service.exe --data unic10.json [--port 8733]
// The program finds it through the setting unic10WebserviceAddr: http://127.0.0.1:8733/UniC10
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using ID_Office_360.UniC10Webservice;
using Newtonsoft.Json;

namespace UniC10Service
{
    public class Data
    {
        public List<User> users = new List<User>();
        public List<CustomerData> customers = new List<CustomerData>();
        public List<Batch> batches = new List<Batch>();
    }

    public class CustomerData
    {
        public int customerID;
        public string name;
        public List<int> userIDs = new List<int>();
        public List<CommissionData> commissions = new List<CommissionData>();
    }

    public class CommissionData
    {
        public uint commissionID;
        public string name;
        public int transponderId;
        public string transType;
        public uint commissionState = 0;
        public string commissionLink = "";
        public uint commissionVersionID;
        public string xmlFile;
    }

    public class Batch
    {
        public uint codingBatchID;
        public string batchName;
        public uint commissionVersionID;
        public List<uint> commissionVersionIDs = new List<uint>();
        public bool closed;
        public List<ProtocolCard> cards = new List<ProtocolCard>();
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            string dataFile = "unic10.json";
            int port = 8733;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--data") dataFile = args[i + 1];
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
            }
            var service = new Service(dataFile);
            var host = new ServiceHost(service, new Uri($"http://127.0.0.1:{port}/"));
            host.AddServiceEndpoint(typeof(IUniC10WcfService), new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue }, "UniC10");
            host.Open();
            Console.WriteLine($"UniC10 service stand-in on http://127.0.0.1:{port}/UniC10, data {Path.GetFullPath(dataFile)}");
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public class Service : IUniC10WcfService
    {
        private readonly string dataFile;
        private readonly Data data;

        public Service(string dataFile)
        {
            this.dataFile = dataFile;
            data = File.Exists(dataFile) ? JsonConvert.DeserializeObject<Data>(File.ReadAllText(dataFile)) : new Data();
        }

        private void Save()
        {
            File.WriteAllText(dataFile, JsonConvert.SerializeObject(data, Formatting.Indented));
        }

        private IEnumerable<(CustomerData customer, CommissionData commission)> Commissions() =>
            data.customers.SelectMany(c => c.commissions.Select(m => (c, m)));

        private static Commission ToCommission(CustomerData customer, CommissionData m) => new Commission
        {
            commissionID = m.commissionID,
            name = m.name,
            customerID = (uint)customer.customerID,
            customerName = customer.name,
            commissionState = m.commissionState,
            commissionLink = m.commissionLink,
            transType = m.transType,
            commissionVersion = new CommissionVersion { commissionVersionID = m.commissionVersionID, xmlFile = m.xmlFile }
        };

        private Customer ToCustomer(CustomerData c, int transponderId) => new Customer
        {
            customerID = c.customerID,
            name = c.name,
            commissions = c.commissions.Where(m => transponderId < 0 || m.transponderId == transponderId).Select(m => ToCommission(c, m)).ToArray()
        };

        public User GetUser(string name) => data.users.FirstOrDefault(u => string.Equals(u.name, name, StringComparison.OrdinalIgnoreCase));
        public string[] GetUserNames() => data.users.Select(u => u.name).ToArray();

        public Customer[] GetCustomers(int transponderId) =>
            data.customers.Select(c => ToCustomer(c, transponderId)).Where(c => c.commissions.Length > 0).ToArray();

        public Customer[] GetCustomersByUser(int transponderId, int userId) =>
            data.customers.Where(c => c.userIDs.Contains(userId)).Select(c => ToCustomer(c, transponderId)).Where(c => c.commissions.Length > 0).ToArray();

        public Commission GetCommission(uint commissionID, uint customerID, string customerName) =>
            Commissions().Where(x => x.commission.commissionID == commissionID).Select(x => ToCommission(x.customer, x.commission)).FirstOrDefault();

        /// <summary>
        /// The commission and those linked with it (the same commissionLink).
        /// </summary>
        public Commission[] GetCommissions(Commission commission)
        {
            var own = Commissions().FirstOrDefault(x => x.commission.commissionID == commission.commissionID);
            if (own.commission == null)
                return new Commission[0];
            return Commissions().Where(x => x.commission == own.commission || (!string.IsNullOrEmpty(own.commission.commissionLink) && x.commission.commissionLink == own.commission.commissionLink))
                .Select(x => ToCommission(x.customer, x.commission)).ToArray();
        }

        private ProtocolSelection ToSelection(Batch b) =>
            new ProtocolSelection { codingBatchID = b.codingBatchID, batchName = b.batchName, IsClosed = b.closed, IsSelectable = !b.closed };

        public ProtocolSelection[] GetProtocolSelection(uint commissionID)
        {
            var versions = Commissions().Where(x => x.commission.commissionID == commissionID).Select(x => x.commission.commissionVersionID).ToList();
            return data.batches.Where(b => b.commissionVersionIDs.Any(versions.Contains)).Select(ToSelection).ToArray();
        }

        public GetProtocolDetailWithoutCounterResponse GetProtocolDetailWithoutCounter(GetProtocolDetailWithoutCounterRequest request)
        {
            var batch = data.batches.FirstOrDefault(b => b.codingBatchID == request.protocolEntry?.codingBatchID);
            return new GetProtocolDetailWithoutCounterResponse { protocolEntry = batch == null ? request.protocolEntry : ToSelection(batch) };
        }

        public GetProtocolSelectionDetailResponse GetProtocolSelectionDetail(GetProtocolSelectionDetailRequest request)
        {
            var detail = GetProtocolDetailWithoutCounter(new GetProtocolDetailWithoutCounterRequest { protocolEntry = request.protocolEntry });
            return new GetProtocolSelectionDetailResponse { protocolEntry = detail.protocolEntry };
        }

        public CreateNewProtocolResponse CreateNewProtocol(CreateNewProtocolRequest request)
        {
            var batch = new Batch
            {
                codingBatchID = (uint)(data.batches.Count == 0 ? 1 : data.batches.Max(b => b.codingBatchID) + 1),
                batchName = request.batchName,
                commissionVersionID = request.selectedCommissionVersionID,
                commissionVersionIDs = (request.commissionVersionIDs ?? new uint[0]).Union(new[] { request.selectedCommissionVersionID }).ToList()
            };
            data.batches.Add(batch);
            Save();
            return new CreateNewProtocolResponse { newSelectionRow = ToSelection(batch) };
        }

        public SaveCardToProtocolResponse SaveCardToProtocol(SaveCardToProtocolRequest request)
        {
            var batch = data.batches.FirstOrDefault(b => b.codingBatchID == request.codingBatchID);
            if (batch == null)
                return new SaveCardToProtocolResponse { SaveCardToProtocolResult = false, errorCode = 1, protocolRow = new ProtocolRow[0] };
            batch.cards.AddRange(request.protocolCards ?? new ProtocolCard[0]);
            Save();
            return new SaveCardToProtocolResponse { SaveCardToProtocolResult = true, errorCode = 0, protocolRow = new ProtocolRow[0] };
        }

        public GetProtocolExportListResponse GetProtocolExportList(GetProtocolExportListRequest request) =>
            new GetProtocolExportListResponse { GetProtocolExportListResult = true, counter = request.counter, conflictingUidData = new ConflictData[0] };

        public ProtocolRow[][] GetProtocolEntries(uint codingBatchID) => new ProtocolRow[0][];
        public string[] GetTransponderNames() => Commissions().Select(x => x.commission.transType).Distinct().ToArray();
        public int GetTransponderId(string name) => Commissions().Where(x => x.commission.transType == name).Select(x => x.commission.transponderId).FirstOrDefault();
        public string GetTransponderName(int index) => Commissions().Where(x => x.commission.transponderId == index).Select(x => x.commission.transType).FirstOrDefault();
        public Color GetTransponderForeColor(int id) => Color.Black;
        public Color GetTransponderBackColor(int id) => Color.White;
        public bool SaveLaserLayoutFront(uint commissionID, string layoutName) => true;
        public bool SaveLaserLayoutBack(uint commissionID, string layoutName) => true;
        public bool RenameCodingBatch(uint codingBatchID, string newBatchName)
        {
            var batch = data.batches.FirstOrDefault(b => b.codingBatchID == codingBatchID);
            if (batch == null) return false;
            batch.batchName = newBatchName;
            Save();
            return true;
        }
        public AutomatCards[] GetEvaluationData(DateTime startDate, DateTime endDate) => new AutomatCards[0];

        // The proxy's task-based twins of the operations above.
        public Task<string[]> GetTransponderNamesAsync() => Task.FromResult(GetTransponderNames());
        public Task<int> GetTransponderIdAsync(string name) => Task.FromResult(GetTransponderId(name));
        public Task<string> GetTransponderNameAsync(int index) => Task.FromResult(GetTransponderName(index));
        public Task<Color> GetTransponderForeColorAsync(int id) => Task.FromResult(GetTransponderForeColor(id));
        public Task<Color> GetTransponderBackColorAsync(int id) => Task.FromResult(GetTransponderBackColor(id));
        public Task<User> GetUserAsync(string name) => Task.FromResult(GetUser(name));
        public Task<Customer[]> GetCustomersAsync(int transponderId) => Task.FromResult(GetCustomers(transponderId));
        public Task<Commission> GetCommissionAsync(uint commissionID, uint customerID, string customerName) => Task.FromResult(GetCommission(commissionID, customerID, customerName));
        public Task<Commission[]> GetCommissionsAsync(Commission commission) => Task.FromResult(GetCommissions(commission));
        public Task<ProtocolSelection[]> GetProtocolSelectionAsync(uint commissionID) => Task.FromResult(GetProtocolSelection(commissionID));
        public Task<GetProtocolSelectionDetailResponse> GetProtocolSelectionDetailAsync(GetProtocolSelectionDetailRequest request) => Task.FromResult(GetProtocolSelectionDetail(request));
        public Task<CreateNewProtocolResponse> CreateNewProtocolAsync(CreateNewProtocolRequest request) => Task.FromResult(CreateNewProtocol(request));
        public Task<ProtocolRow[][]> GetProtocolEntriesAsync(uint codingBatchID) => Task.FromResult(GetProtocolEntries(codingBatchID));
        public Task<SaveCardToProtocolResponse> SaveCardToProtocolAsync(SaveCardToProtocolRequest request) => Task.FromResult(SaveCardToProtocol(request));
        public Task<GetProtocolExportListResponse> GetProtocolExportListAsync(GetProtocolExportListRequest request) => Task.FromResult(GetProtocolExportList(request));
        public Task<bool> SaveLaserLayoutFrontAsync(uint commissionID, string layoutName) => Task.FromResult(SaveLaserLayoutFront(commissionID, layoutName));
        public Task<bool> SaveLaserLayoutBackAsync(uint commissionID, string layoutName) => Task.FromResult(SaveLaserLayoutBack(commissionID, layoutName));
        public Task<bool> RenameCodingBatchAsync(uint codingBatchID, string newBatchName) => Task.FromResult(RenameCodingBatch(codingBatchID, newBatchName));
        public Task<AutomatCards[]> GetEvaluationDataAsync(DateTime startDate, DateTime endDate) => Task.FromResult(GetEvaluationData(startDate, endDate));
        public Task<Customer[]> GetCustomersByUserAsync(int transponderId, int userId) => Task.FromResult(GetCustomersByUser(transponderId, userId));
        public Task<string[]> GetUserNamesAsync() => Task.FromResult(GetUserNames());
        public Task<GetProtocolDetailWithoutCounterResponse> GetProtocolDetailWithoutCounterAsync(GetProtocolDetailWithoutCounterRequest request) => Task.FromResult(GetProtocolDetailWithoutCounter(request));
    }
}

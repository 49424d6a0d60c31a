/*
 * Wraps the UniC10 WCF service for users, customers, commissions and coding protocols. Each public
 * method builds a new client for the endpoint in the system config and runs the operation through
 * Call. It closes the client when the call succeeds and aborts it on any exception, so failures
 * come back as a default value (null, an empty list, false or 0) rather than being thrown. The
 * binding built in the constructor is used by every method except TestConnection. The coding-batch
 * methods load the protocol selections and fill in each one's details, then pick the open,
 * selectable batch with the given name and the highest ID; GetCodingBatchId also creates a new
 * protocol when none matches.
 */
#region Imports

using ID_Office_360.src.Configuration;
using ID_Office_360.UniC10Webservice;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

#endregion Imports

namespace ID_Office_360
{
    internal class UniC10Wrapper
    {
        #region Properties

        private IDO360_DBConfig config;

        #endregion Properties

        #region Web-References

        private System.ServiceModel.BasicHttpBinding binding;

        /// <summary>
        /// Null until the first call. The catch blocks use ?. because creating the client can throw
        /// before this field is ever assigned.
        /// </summary>
        private UniC10Webservice.UniC10WcfServiceClient client;

        #endregion Web-References

        #region Constructor

        public UniC10Wrapper()
        {
            binding = new System.ServiceModel.BasicHttpBinding();
            // int.MaxValue is the largest message size the binding accepts. It lets large
            // protocol and selection lists be received without a quota fault.
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.CloseTimeout = TimeSpan.FromMinutes(5);
            binding.OpenTimeout = TimeSpan.FromSeconds(30);
            binding.ReceiveTimeout = TimeSpan.FromMinutes(5);
            binding.SendTimeout = TimeSpan.FromMinutes(5);
            // Loaded once when the wrapper is built, so config changes made later do not reach an
            // existing instance.
            config = ConfigWrapper.GetConfigData(false);
        }
        #endregion Constructor

        #region public methods

        /// <summary>
        /// Returns true only if a GetUser("admin") round trip and the Close both finish within the
        /// 5-second timeouts. The returned user is discarded, so even a null user counts as
        /// success; any exception, timeout or fault gives false.
        /// </summary>
        public bool TestConnection()
        {
            bool testsuccessful = true;

            try
            {
                // These 5-second timeouts are set on a separate test binding, so later calls from
                // this instance keep the 5-minute values set in the constructor.
                var testBinding = new System.ServiceModel.BasicHttpBinding();
                testBinding.MaxReceivedMessageSize = binding.MaxReceivedMessageSize;
                testBinding.ReaderQuotas.MaxStringContentLength = binding.ReaderQuotas.MaxStringContentLength;
                testBinding.CloseTimeout = TimeSpan.FromSeconds(5);
                testBinding.OpenTimeout = TimeSpan.FromSeconds(5);
                testBinding.ReceiveTimeout = TimeSpan.FromSeconds(5);
                testBinding.SendTimeout = TimeSpan.FromSeconds(5);
                // The endpoint address is read from the system config on every call, so a changed
                // address takes effect on the next call without building a new wrapper.
                client = new UniC10WcfServiceClient(testBinding, new System.ServiceModel.EndpointAddress(frmMainApp.GetSysConfig().unic10Webservice));
                Call(() => client.GetUser("admin"));
                client.Close();
            }
            catch (Exception)
            {
                client?.Abort();
                testsuccessful = false;
            }
            return testsuccessful;
        }

        /// <summary>
        /// Returns false if the save or the Close throws. The protocol rows and the row count the
        /// service sends back through the out parameters are not used.
        /// </summary>
        public bool WriteProtocol(List<ProtocolCard> cards, uint CodingBatchID, ushort CodedByUser)
        {
            bool isSuccess = true;

            try
            {
                string assemblyVersion = OfficeVersion.GetVersion();
                client = new UniC10WcfServiceClient(binding, new System.ServiceModel.EndpointAddress(frmMainApp.GetSysConfig().unic10Webservice));
                ProtocolRow[] protokollZeilen;
                int RowCounter;
                // The office version is sent with the cards, and empty strings fill the two string
                // parameters that follow it.
                Call(() => client.SaveCardToProtocol(cards.ToArray(), CodingBatchID, CodedByUser, assemblyVersion, "", "", out protokollZeilen, out RowCounter));

                client.Close();
            }
            catch (Exception)
            {
                client?.Abort();
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// A null result can mean either that the call failed or that the service returned null,
        /// and the caller cannot tell which.
        /// </summary>
        public User GetUser(string name)
        {
            User user = null;
            try
            {
                client = new UniC10WcfServiceClient(binding, new System.ServiceModel.EndpointAddress(frmMainApp.GetSysConfig().unic10Webservice));
                Call(() => user = client.GetUser(name));
                client.Close();
            }
            catch (Exception)
            {
                client?.Abort();
            }

            return user;
        }

        public List<string> GetUserNames()
        {
            List<string> userNames = new List<string>();
            try
            {
                client = new UniC10WcfServiceClient(binding, new System.ServiceModel.EndpointAddress(frmMainApp.GetSysConfig().unic10Webservice));
                Call(() => userNames = client.GetUserNames().ToList());
                client.Close();
            }
            catch (Exception)
            {
                client?.Abort();
            }

            return userNames;
        }

        /// <summary>
        /// Runs two lookups. First a commission with only its ID set is used as the filter. Then
        /// the first match is sent back as a filter for a second query. For example, ID 42 gives
        /// [A, …], and the method returns GetCommissions(A). If the first query finds nothing, the
        /// result is empty.
        /// </summary>
        public List<Commission> GetCommissions(int commissionID)
        {
            List<Commission> commissions = new List<Commission>();
            Commission selectedcommission = new Commission();
            // In the default unchecked context a negative ID wraps around, so -1 becomes
            // 4294967295.
            selectedcommission.commissionID = (uint)commissionID;
            try
            {
                var commission = GetCommissions(selectedcommission);
                if (commission.Count > 0)
                {
                    commissions = GetCommissions(commission[0]);
                }
            }
            catch (Exception)
            {
            }

            return commissions;
        }

        public List<Customer> GetCustomers(int transponderType, int userId)
        {
            List<Customer> customers = new List<Customer>();
            try
            {
                client = new UniC10WcfServiceClient(binding, new System.ServiceModel.EndpointAddress(frmMainApp.GetSysConfig().unic10Webservice));
                // A userId of 0 means no user filter, so every customer for the transponder type
                // is returned.
                if (userId != 0)
                {
                    Call(() => customers = client.GetCustomersByUser(transponderType, userId).ToList());
                }
                else
                {
                    Call(() => customers = client.GetCustomers(transponderType).ToList());
                }

                client.Close();
            }
            catch (Exception)
            {
                client?.Abort();
            }

            return customers;
        }

        /// <summary>
        /// Returns null if the service call or the Close throws.
        /// </summary>
        public Commission GetSelectedCommission(Commission commission)
        {
            Commission selectedCommission = null;
            try
            {
                client = new UniC10WcfServiceClient(binding, new System.ServiceModel.EndpointAddress(frmMainApp.GetSysConfig().unic10Webservice));
                Call(() => selectedCommission = client.GetCommission(commission.commissionID, commission.customerID, commission.customerName));
                client.Close();
            }
            catch (Exception)
            {
                client?.Abort();
            }

            return selectedCommission;
        }

        public List<Commission> GetCommissions(Commission commission)
        {
            List<Commission> commissions = new List<Commission>();
            try
            {
                client = new UniC10WcfServiceClient(binding, new System.ServiceModel.EndpointAddress(frmMainApp.GetSysConfig().unic10Webservice));
                Call(() => commissions = client.GetCommissions(commission).ToList());
                client.Close();
            }
            catch (Exception)
            {
                client?.Abort();
            }

            return commissions;
        }

        /// <summary>
        /// Only looks up and never creates a protocol. It returns 0 when no open, selectable batch
        /// has this name or when the selection list could not be loaded. If a detail call fails
        /// partway through, the selections already fetched are still searched, even though the
        /// later ones have no details filled in.
        /// </summary>
        public int CheckCodingBatchId(uint selectedCommission, uint SelectedCommVersion, List<uint> commissionVersions, string batchName, List<uint> commissionIDs)
        {
            int codingBatchId = 0;

            List<ProtocolSelection> protocolSelection = new List<ProtocolSelection>();
            try
            {
                client = new UniC10WcfServiceClient(binding, new System.ServiceModel.EndpointAddress(frmMainApp.GetSysConfig().unic10Webservice));
                Call(() => protocolSelection = client.GetProtocolSelection(selectedCommission).ToList());
                client.Close();
                for (int i = 0; i < protocolSelection.Count; i++)
                {
                    // A new client is built for each selection because the one before it was
                    // closed after its single call.
                    client = new UniC10WcfServiceClient(binding, new System.ServiceModel.EndpointAddress(frmMainApp.GetSysConfig().unic10Webservice));
                    var selection = protocolSelection[i];
                    // A list element cannot be passed by ref, so the selection is copied to a
                    // local, filled in by the service, then written back.
                    Call(() => client.GetProtocolDetailWithoutCounter(ref selection, commissionIDs.ToArray()));
                    protocolSelection[i] = selection;
                    client.Close();
                }
            }
            catch (Exception)
            {
                client?.Abort();
            }
            //list needs to be ordered by newest entries (descending)
            if (protocolSelection.Count > 0)
            {
                // Sorted by descending codingBatchID so the first match below is the newest batch.
                // For example, IDs 7, 12 and 9 are searched in the order 12, 9, 7.
                protocolSelection = protocolSelection.OrderByDescending(x => x.codingBatchID).ToList();
            }

            foreach (var item in protocolSelection)
            {
                // The name must match exactly, in a case-sensitive, ordinal comparison.
                if (!item.IsClosed && item.IsSelectable && item.batchName.Equals(batchName))
                {
                    codingBatchId = (int)item.codingBatchID;
                    break;
                }
            }

            return codingBatchId;
        }

        /// <summary>
        /// Searches the same way as CheckCodingBatchId. If no batch matches and the lookup did not
        /// fail, it creates a new protocol for batchName and returns that protocol's ID. It returns
        /// 0 when creation also fails.
        /// </summary>
        public int GetCodingBatchId(uint selectedCommission, uint SelectedCommVersion, List<uint> commissionVersions, string batchName, List<uint> commissionIDs)
        {
            int codingBatchId = 0;
            bool lookupFailed = false;

            List<ProtocolSelection> protocolSelection = new List<ProtocolSelection>();
            try
            {
                client = new UniC10WcfServiceClient(binding, new System.ServiceModel.EndpointAddress(frmMainApp.GetSysConfig().unic10Webservice));
                Call(() => protocolSelection = client.GetProtocolSelection(selectedCommission).ToList());
                client.Close();
                for (int i = 0; i < protocolSelection.Count; i++)
                {
                    client = new UniC10WcfServiceClient(binding, new System.ServiceModel.EndpointAddress(frmMainApp.GetSysConfig().unic10Webservice));
                    var selection = protocolSelection[i];
                    Call(() => client.GetProtocolDetailWithoutCounter(ref selection, commissionIDs.ToArray()));
                    protocolSelection[i] = selection;
                    client.Close();
                }
            }
            catch (Exception)
            {
                client?.Abort();
                // Setting this flag stops a new protocol from being created when the existing ones
                // could not be read, because a matching batch might be among them.
                lookupFailed = true;
            }
            //list needs to be ordered by newest entries (descending)
            if (protocolSelection.Count > 0)
            {
                protocolSelection = protocolSelection.OrderByDescending(x => x.codingBatchID).ToList();
            }

            foreach (var item in protocolSelection)
            {
                if (!item.IsClosed && item.IsSelectable && item.batchName.Equals(batchName))
                {
                    codingBatchId = (int)item.codingBatchID;
                    break;
                }
            }
            //create new protokoll
            if (codingBatchId == 0 && !lookupFailed)
            {
                try
                {
                    client = new UniC10WcfServiceClient(binding, new System.ServiceModel.EndpointAddress(frmMainApp.GetSysConfig().unic10Webservice));
                    ProtocolSelection protocolSel = new ProtocolSelection();
                    // The service fills protocolSel through the ref parameter, and the new ID is
                    // read from it after the client is closed.
                    Call(() => client.CreateNewProtocol(batchName, SelectedCommVersion, commissionVersions.ToArray(), ref protocolSel));
                    client.Close();
                    codingBatchId = (int)protocolSel.codingBatchID;
                }
                catch (Exception)
                {
                    client?.Abort();
                }
            }

            return codingBatchId;
        }
        #endregion public methods

        #region private methods

        /// <summary>
        /// Runs a service call on a pool thread, without the caller's SynchronizationContext: under
        /// Mono a call made on the UI thread with WinForms' context does not return. The Options
        /// coding page runs its own clients' calls through it too.
        /// </summary>
        internal static void Call(Action call)
        {
            // GetAwaiter().GetResult() blocks the caller until the call finishes. It rethrows the
            // original exception rather than an AggregateException, so the callers' catch blocks
            // get the service fault directly.
            System.Threading.Tasks.Task.Run(call).GetAwaiter().GetResult();
        }
        #endregion private methods
    }
}

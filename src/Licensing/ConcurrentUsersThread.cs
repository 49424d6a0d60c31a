using System;
using System.Threading;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.Database;

namespace ID_Office_360.src.Licensing
{
    /// <summary>
    /// Keeps this client's seat in the seat table while a licence with seats runs: it takes a seat,
    /// refreshes its time every 30 seconds and posts false to the callback when no seat is free.
    /// </summary>
    public class ConcurrentUsersThread
    {
        private Thread thread;
        private SynchronizationContext context;
        private SendOrPostCallback callback;
        private ManualResetEvent ShutdownEvt = new ManualResetEvent(false);

        public ConcurrentUsersThread(SynchronizationContext context, SendOrPostCallback callback)
        {
            this.context = context;
            this.callback = callback;
        }

        public void Start()
        {
            thread = new Thread(Execute) { IsBackground = true };
            thread.Start();
        }

        public void Stop()
        {
            ShutdownEvt.Set();
        }

        public bool IsStopped()
        {
            return thread.Join(0);
        }

        private void Execute()
        {
            var db = new DatabaseWrapper(ConfigWrapper.GetConfigData(false).systemDBConfig);
            var clientLock = new ClientLock { physAddr = HardwareAnalyzer.RetrieveMACAddress(), lockTimestamp = DateTime.Now };
            try
            {
                db.ClearClientlocks();
                if (!db.HasFreeLocks(LicenseWrapper.foundLicense.maxUsers))
                {
                    context.Post(callback, false);
                    return;
                }
                db.CreateLock(ref clientLock);
                while (!ShutdownEvt.WaitOne(30000))
                {
                    clientLock.lockTimestamp = DateTime.Now;
                    db.UpdateLocktime(clientLock);
                }
            }
            catch (Exception)
            {
                // The seat is kept by the server's timeout when the database cannot be reached.
            }
        }
    }
}

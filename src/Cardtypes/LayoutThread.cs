/*
 * Keeps a synchronization context, a callback, a database configuration and a card type id from
 * construction, and runs Execute on a separate thread when StartThread is called.
 */
using ID_Office_360.src.Configuration;
using System.Threading;

namespace ID_Office_360.src.Cardtypes
{
    public class LayoutThread
    {
        private Thread thread;
        private SynchronizationContext context;
        private System.Threading.SendOrPostCallback callback;
        private IDO360_DBConfig config;
        private int cardTypeId;
        private ManualResetEvent ShutdownEvent = new ManualResetEvent(false);

        public LayoutThread(SynchronizationContext context, System.Threading.SendOrPostCallback callback, IDO360_DBConfig config, int id)
        {
            this.context = context;
            this.callback = callback;
            this.config = config;
            this.cardTypeId = id;
        }

        public void StartThread()
        {
            // Each call creates and starts a new thread and overwrites the stored reference to any
            // earlier one.
            thread = new Thread(new ThreadStart(Execute));
            thread.Start();
        }

        private void Execute()
        {
           
        }
    }
}

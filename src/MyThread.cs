/*
 * Runs a background pass that reads all customer IDs from the customer database and then maps them
 * one by one in the system database, reporting progress to a UI synchronization context. Start
 * launches Execute on a new thread; Stop sets a shared event that Execute polls before each
 * customer; IsStopped reports whether the thread has ended. Each mapped customer posts the
 * callback with false, and the finally block posts it with true once the pass ends, whether it
 * completed, was stopped or failed.
 */
using ID_Office_360.src.Configuration;
using ID_Office_360.src.CustomerData;
using ID_Office_360.src.Database;
using ID_Office_360.src.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace ID_Office_360
{
    public class MyThread
    {
        private Thread thread;
        private SynchronizationContext context;
        private SendOrPostCallback callback;
        /// <summary>
        /// Manual-reset, so once Stop sets it, every later poll in Execute sees it as set.
        /// </summary>
        private ManualResetEvent ShutdownEvt = new ManualResetEvent(false);


        public MyThread(SynchronizationContext context, SendOrPostCallback callback)
        {
            this.context = context;
            this.callback = callback;
        }

        public void Start()
        {
            thread = new Thread(Execute);
            thread.Start();
        }

        public void Stop()
        {
            ShutdownEvt.Set();
        }

        public bool IsStopped()
        {
            // Join(0) returns at once and is true only after Execute has returned; Start must run
            // first, since thread is null until then.
            return thread.Join(0);
        }

        private void Execute()
        {
            IDO360_DBConfig appConfig = ConfigWrapper.GetConfigData(false);

            DatabaseWrapper wrapperSys = new DatabaseWrapper(appConfig.systemDBConfig);
            DatabaseWrapper WrapperCus = new DatabaseWrapper(appConfig.customerDBConfig);
            try
            {
                try
                {
                    List<CustomerStringMatch> customerStringMatches = new List<CustomerStringMatch>();


                    WrapperCus.Connect();
                    List<int> customerIDs = WrapperCus.GetAllCustomerIDs(frmMainApp.GetSysConfig(), ref customerStringMatches);
                    WrapperCus.Disconnect();


                    wrapperSys.Connect();
                    foreach (int i in customerIDs)
                    {
                        // WaitOne(0) polls without blocking, so a stop takes effect before the
                        // next customer and never in the middle of a mapping.
                        if (ShutdownEvt.WaitOne(0))
                        {
                            return;
                        }
                        // Each customer waits 50 ms first, so 200 customers take at least 10
                        // seconds.
                        Thread.Sleep(50);
                        wrapperSys.MapCustomerIDs(new List<int>() { i });

                        context.Post(callback, false);
                    }

                    wrapperSys.Disconnect();
                }
                catch (Exception)
                {
                    WrapperCus.Disconnect();
                    wrapperSys.Disconnect();
                }
            }
            catch (Exception)
            {
                ErrorLog.CreateEntry("Database", "Err getting system configuration");
            }
            finally
            {
                WrapperCus.Disconnect();
                wrapperSys.Disconnect();
                context.Post(callback, true);
            }
        }
    }
}

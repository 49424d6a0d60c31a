using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ID_Office_360.Tests
{
    /// <summary>
    /// Runs screens of the program on a UI thread of their own and pumps its messages while a test
    /// waits. What the screens post to their synchronization context (BackgroundWorker's completion,
    /// for one) runs on that thread too, through a control of its own: Mono's WinForms context, which
    /// a control would install, posts to the first thread that made one, which may be another test's.
    /// </summary>
    internal static class Ui
    {
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        private sealed class UiContext : SynchronizationContext
        {
            private readonly Control marshal = new Control();

            public UiContext()
            {
                IntPtr handle = marshal.Handle;
            }

            public override void Post(SendOrPostCallback d, object state) => marshal.BeginInvoke(d, state);
        }

        static Ui()
        {
            var thread = new Thread(() =>
            {
                WindowsFormsSynchronizationContext.AutoInstall = false;
                SynchronizationContext.SetSynchronizationContext(new UiContext());
                foreach (Action action in work.GetConsumingEnumerable())
                    action();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action action)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            work.Add(() =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                done.Set();
            });
            done.Wait();
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Pumps the messages until the condition holds, 30 seconds at the most.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 600 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.True(condition());
        }

        /// <summary>
        /// A control of a screen by its designer name.
        /// </summary>
        public static T Find<T>(Control root, string name) where T : Control =>
            (T)root.Controls.Find(name, true).Single();

        /// <summary>
        /// Every control within a control.
        /// </summary>
        public static IEnumerable<Control> All(Control root) =>
            root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        /// <summary>
        /// A form that shows the control as the main window shows it.
        /// </summary>
        public static Form Show(Control control)
        {
            var form = new Form { Width = 1600, Height = 1000 };
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            return form;
        }
    }
}

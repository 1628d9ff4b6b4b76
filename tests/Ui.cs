using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// One UI thread with a message loop for all tests, as a WinForms program has.
    /// </summary>
    public static class Ui
    {
        private static readonly Control marshal;

        static Ui()
        {
            var ready = new ManualResetEvent(false);
            Control c = null;
            var thread = new Thread(() =>
            {
                // an exception left on the UI thread is written out, not shown in a dialog that blocks the tests
                Application.ThreadException += (s, e) => Console.Error.WriteLine("UI thread: " + e.Exception);
                c = new Control();
                c.CreateControl();
                IntPtr h = c.Handle;
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            marshal = c;
        }

        /// <summary>Runs f on the UI thread; a UI thread that stays blocked (say by a dialog) fails the test.</summary>
        public static T Call<T>(Func<T> f)
        {
            if (!marshal.InvokeRequired) return f();
            IAsyncResult r = marshal.BeginInvoke(f);
            if (!r.AsyncWaitHandle.WaitOne(60000))
                throw new TimeoutException("UI thread blocked; open forms: "
                    + string.Join(", ", Application.OpenForms.Cast<Form>().Select(x => x.GetType().Name + " " + x.Text)));
            return (T)marshal.EndInvoke(r);
        }

        public static void Do(Action a) { Call(() => { a(); return 0; }); }

        /// <summary>Runs a without waiting, for actions that open a modal dialog.</summary>
        public static void Post(Action a) { marshal.BeginInvoke(a); }

        /// <summary>Waits until cond holds on the UI thread.</summary>
        public static bool Wait(Func<bool> cond, int ms = 10000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                if (Call(cond)) return true;
                Thread.Sleep(50);
            }
            return false;
        }

        /// <summary>Waits for a message box, closes it with result and returns its text.</summary>
        public static string CloseMessageBox(DialogResult result = DialogResult.OK, int ms = 10000)
        {
            Form box = null;
            Wait(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.IsHandleCreated && f.DialogResult == DialogResult.None)) != null, ms);
            if (box == null) return null;
            string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            // closed on the thread that shows it (a box shown off the UI thread must not be closed across threads)
            IAsyncResult r = box.BeginInvoke(new Action(() => { box.DialogResult = result; box.Close(); }));
            if (!r.AsyncWaitHandle.WaitOne(60000)) throw new TimeoutException("message box not closed: " + text);
            return text;
        }
    }
}

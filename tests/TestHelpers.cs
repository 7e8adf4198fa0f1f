using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

// Every test starts with no ambient transaction on its thread and no window left open by the test before it.
[assembly: Tests.CleanStart]

namespace Tests
{
    public class CleanStartAttribute : Xunit.Sdk.BeforeAfterTestAttribute
    {
        public override void Before(System.Reflection.MethodInfo methodUnderTest) => TestHelpers.ClearAmbientTransaction();

        // A window left open would take part in a later program's Application.Exit (its FormClosing asking a question
        // from a worker thread, say): dispose them, without their closing events.
        public override void After(System.Reflection.MethodInfo methodUnderTest)
        {
            if (Application.OpenForms.Count == 0) return;
            try { TestHelpers.OnUiThread(() => { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose(); }, 10000); }
            catch (TimeoutException) { }
        }
    }

    static class TestHelpers
    {
        // Mono's ServiceHost.Open leaves an ambient transaction on the thread that opened it (Close completes it without
        // disposing it, after which Transaction.Current throws). xunit and the UI thread run many tests on one thread:
        // every SQLite connection opened there later would enlist in that transaction, so a record written by one
        // connection is never committed and the next one finds no table. A suppressing scope, left in place, takes
        // the transaction off the thread.
        public static void ClearAmbientTransaction()
        {
            try { if (System.Transactions.Transaction.Current == null) return; }
            catch (InvalidOperationException) { }
            new System.Transactions.TransactionScope(System.Transactions.TransactionScopeOption.Suppress);
        }

        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "t" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        // Compiles a console program from source (Mono's C# compiler through CodeDom).
        public static void CompileExe(string source, string exePath)
        {
            var p = new CompilerParameters { GenerateExecutable = true, OutputAssembly = exePath };
            CompilerResults r = CodeDomProvider.CreateProvider("CSharp").CompileAssemblyFromSource(p, source);
            if (r.Errors.HasErrors) throw new Exception(r.Errors[0].ToString());
        }

        // Mono's WinForms keeps to the thread that first used it, so every form of the tests runs on this one STA thread.
        static readonly System.Collections.Concurrent.BlockingCollection<Action> UiJobs = StartUiThread();

        static System.Collections.Concurrent.BlockingCollection<Action> StartUiThread()
        {
            var jobs = new System.Collections.Concurrent.BlockingCollection<Action>();
            // Mono 6.8's HttpWebRequest posts the continuations of a synchronous web-service call to the calling thread's
            // WinForms SynchronizationContext: a call made on the UI thread (the registration wizard's, say) then waits
            // out its timeout now and then. The tests' UI thread runs without one.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            var t = new Thread(() => { foreach (Action job in jobs.GetConsumingEnumerable()) job(); }) { IsBackground = true };
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            return jobs;
        }

        // Runs the action on the UI thread and waits for it.
        public static void OnUiThread(Action action, int timeoutMs = 60000)
        {
            Exception error = null;
            var done = new ManualResetEvent(false);
            UiJobs.Add(() => { try { ClearAmbientTransaction(); action(); } catch (Exception ex) { error = ex; } finally { done.Set(); } });
            if (!done.WaitOne(timeoutMs))
            {
                // A window left open (a modal dialog, say) would hold the UI thread for every later test: close them all.
                Form open = null;
                foreach (Form f in Application.OpenForms) if (f.IsHandleCreated) { open = f; break; }
                open?.BeginInvoke(() => { foreach (Form f in new System.Collections.Generic.List<Form>(Application.OpenForms.Cast<Form>())) f.Close(); });
                done.WaitOne(10000);
                throw new TimeoutException("the UI job did not end");
            }
            if (error != null) throw error;
        }

        public static bool WaitFor(Func<bool> cond, int timeoutMs = 20000)
        {
            for (int i = 0; i < timeoutMs / 100; i++) { if (cond()) return true; Thread.Sleep(100); }
            return cond();
        }
    }
}

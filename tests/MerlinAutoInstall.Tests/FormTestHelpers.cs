using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace MerlinAutoInstall.Tests
{
    // Windows Forms is not thread-safe: every test runs its UI work on this one thread
    // (xunit.runner.json turns off parallel tests, and the AppDomain that keeps Mono's Application.Run from ending).
    static class Ui
    {
        private static BlockingCollection<Action> work;

        static Ui()
        {
            StartThread();
        }

        // A test that does not end in time leaves its thread stuck: the tests after it get a new one.
        private static void StartThread()
        {
            BlockingCollection<Action> queue = new BlockingCollection<Action>();
            Thread thread = new Thread(() =>
            {
                foreach (Action action in queue.GetConsumingEnumerable())
                {
                    action();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            work = queue;
        }

        public static void Run(Action action)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try
                    {
                        action();
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    finally
                    {
                        done.Set();
                    }
                });
                if (!done.Wait(TimeSpan.FromMinutes(2)))
                {
                    StartThread();
                    throw new TimeoutException("The test's UI work did not end within 2 minutes.");
                }
            }
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        public static bool WaitFor(Func<bool> condition, int seconds)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!condition() && clock.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static void Raise(Control control, string method, EventArgs args)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { args });
        }

        // A fresh working folder, as the program is started in: the stand-in install media,
        // and C:/MerlinInstallLogs standing in for the Windows folder that the log is saved to.
        public static void NewWorkingFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "merlin-test-" + Guid.NewGuid().ToString("N"));
            string media = Path.Combine(Path.GetDirectoryName(typeof(Ui).Assembly.Location), "../../../../../stubs/media");
            Directory.CreateDirectory(Path.Combine(folder, "C:", "MerlinInstallLogs"));
            Process.Start("cp", "-a \"" + media + "/DotNet\" \"" + media + "/SQLServerCE\" \"" + media + "/setup.exe\" \"" + folder + "\"").WaitForExit(10000);
            Environment.CurrentDirectory = folder;
        }

        public static void Call(object owner, string method)
        {
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, null);
        }

        public static Install ShowForm()
        {
            NewWorkingFolder();
            Install form = new Install();
            form.Show();
            Application.DoEvents();
            return form;
        }
    }

    // Answers every modal window that opens: questions (captions ending in '?') with the given answer,
    // other message boxes with OK; a print preview is closed. Keeps what it saw.
    sealed class Dialogs : IDisposable
    {
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private readonly DialogResult answer;

        public List<string> Captions { get; } = new List<string>();

        public List<PrintDocument> Previews { get; } = new List<PrintDocument>();

        public Dialogs(DialogResult answer)
        {
            this.answer = answer;
            timer.Interval = 50;
            timer.Tick += Answer;
            timer.Start();
        }

        private void Answer(object sender, EventArgs e)
        {
            List<Form> open = new List<Form>();
            foreach (Form form in Application.OpenForms)
            {
                open.Add(form);
            }
            foreach (Form form in open)
            {
                if (form is PrintPreviewDialog)
                {
                    // Mono lays the pages out under a "Printing" status window: closing the preview before
                    // it is hidden again leaves it open for good. Once it is hidden, both are closed.
                    Form status = open.Find(other => other.GetType().Name == "PrintingDialog");
                    if (status != null && !status.Visible)
                    {
                        Previews.Add(((PrintPreviewDialog)form).Document);
                        form.Close();
                        status.Close();
                    }
                }
                else if (form.GetType().Name == "MessageBoxForm" && form.DialogResult == DialogResult.None)
                {
                    Captions.Add(form.Text);
                    form.DialogResult = form.Text.EndsWith("?") ? answer : DialogResult.OK;
                }
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}

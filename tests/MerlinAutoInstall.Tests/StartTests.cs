/*
 * Checks that starting the program opens the Install window with the welcome text in both message
 * boxes, the reboot button disabled and no dialog shown. A timer polls the open forms, copies the
 * text and button state once the window is ready, then closes it so the entry point returns and
 * the copied values can be asserted.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Xunit;

namespace MerlinAutoInstall.Tests
{
    public class StartTests
    {
        [Fact]
        public void ProgramOpensTheWindowWithTheWelcomeTextAndRebootDisabled()
        {
            Ui.Run(() =>
            {
                Ui.NewWorkingFolder();
                string messages = null, viewer = null;
                // Starts true so that a run where the form is never captured fails the last
                // assertion.
                bool rebootEnabled = true;
                using (Dialogs dialogs = new Dialogs(DialogResult.No))
                using (Timer look = new Timer())
                {
                    look.Interval = 200;
                    Stopwatch clock = Stopwatch.StartNew();
                    look.Tick += (sender, e) =>
                    {
                        // Closing the window is left until Load has written its text and any message box is gone.
                        Install form = (Install)Application.OpenForms["Install"];
                        // A count of one means Install is the only open form, so no message box is
                        // still up.
                        if (form != null && Application.OpenForms.Count == 1 && Ui.Field<RichTextBox>(form, "rtbsystemMessages").TextLength > 0)
                        {
                            look.Stop();
                            messages = Ui.Field<RichTextBox>(form, "rtbsystemMessages").Text;
                            viewer = Ui.Field<RichTextBox>(form, "rtbsystemMessagesViewer").Text;
                            rebootEnabled = form.butRebootPC.Enabled;
                            form.Close();
                        }
                        else if (clock.Elapsed.TotalSeconds > 30)
                        {
                            // After 30 seconds this ends the message loop so the test fails on
                            // null text instead of hanging.
                            look.Stop();
                            Application.ExitThread();
                        }
                    };
                    look.Start();
                    // Runs the program's entry point on this thread, and the timer ticks while it
                    // runs.
                    typeof(Install).Assembly.EntryPoint.Invoke(null, null);
                    Assert.Empty(dialogs.Captions);
                }
                // Both the editable box and the viewer must carry the same welcome lines.
                foreach (string text in new[] { messages, viewer })
                {
                    Assert.StartsWith("Merlin Auto Installer Version 1.0.0.0", text);
                    Assert.Contains("1.\tMicrosoft Dot Net Framework 3.5", text);
                    Assert.Contains("2.\tMicrosoft Dot Net Framework 4.0", text);
                    Assert.Contains("3.\tMicrosoft SQL Server Compact Edition 3.5", text);
                    Assert.Contains("4.\tMerlin Customer Edition Software 2.0", text);
                }
                Assert.False(rebootEnabled);
            });
        }
    }
}

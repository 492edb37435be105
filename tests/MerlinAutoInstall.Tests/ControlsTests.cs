using System;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using PrintPreviewRichTextBox;
using Xunit;

namespace MerlinAutoInstall.Tests
{
    public class ControlsTests
    {
        private const string Log = "C:/MerlinInstallLogs/MerlinInstallLog.txt";

        // The stand-in shutdown.exe on PATH, as the README's start command puts it.
        static ControlsTests()
        {
            string shutdown = Path.Combine(Path.GetDirectoryName(typeof(Ui).Assembly.Location), "../../../../../stubs/shutdown");
            Environment.SetEnvironmentVariable("PATH", Path.GetFullPath(shutdown) + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        [Fact]
        public void SavePrintLogSavesTheLogAndPreviewsItWithHeaderAndFooter()
        {
            Ui.Run(() =>
            {
                using (Install form = Ui.ShowForm())
                using (Dialogs dialogs = new Dialogs(DialogResult.Yes))
                {
                    form.butSavePrintInstallLog.PerformClick();
                    string messages = Ui.Field<RichTextBox>(form, "rtbsystemMessagesViewer").Text;
                    Assert.Equal(Regex.Replace(messages, @"\s", ""), Regex.Replace(File.ReadAllText(Log), @"\s", ""));
                    RichTextBoxDocument document = Assert.IsType<RichTextBoxDocument>(Assert.Single(dialogs.Previews));
                    Assert.Equal("\tDocument Merlin Auto Installer Version 1.0.0.0 - Installation Results Log File Report", document.Header);
                    Assert.Equal(DateTime.Today.ToShortDateString() + "\t", document.Footer.Substring(0, DateTime.Today.ToShortDateString().Length + 1));
                    Assert.EndsWith("\tPage [page] of [pages]", document.Footer);
                }
            });
        }

        [Fact]
        public void RebootComputerRunsShutdownToRestartNow()
        {
            Ui.Run(() =>
            {
                using (Install form = Ui.ShowForm())
                using (new Dialogs(DialogResult.Yes))
                {
                    form.butRebootPC.Enabled = true;
                    form.butRebootPC.PerformClick();
                    Assert.True(Ui.WaitFor(() => File.Exists("shutdown-calls.txt"), 10));
                    Assert.Equal(new[] { "-r -t 0" }, File.ReadAllLines("shutdown-calls.txt"));
                }
            });
        }

        [Fact]
        public void QuitClosesTheWindow()
        {
            Ui.Run(() =>
            {
                using (Install form = Ui.ShowForm())
                using (new Dialogs(DialogResult.Yes))
                {
                    Ui.Field<Button>(form, "butClose").PerformClick();
                    Assert.True(Ui.WaitFor(() => !form.Visible, 5));
                }
            });
        }

        [Fact]
        public void AnsweringNoToSavePrintRebootOrQuitDoesNothing()
        {
            Ui.Run(() =>
            {
                using (Install form = Ui.ShowForm())
                using (Dialogs dialogs = new Dialogs(DialogResult.No))
                {
                    form.butRebootPC.Enabled = true;
                    form.butSavePrintInstallLog.PerformClick();
                    form.butRebootPC.PerformClick();
                    Ui.Field<Button>(form, "butClose").PerformClick();
                    Ui.WaitFor(() => false, 1);
                    Assert.Equal(new[] { "Save / Print Log File?", "Quit Installer & Reboot Computer?", "Quit Application?" }, dialogs.Captions);
                    Assert.False(File.Exists(Log));
                    Assert.Empty(dialogs.Previews);
                    Assert.False(File.Exists("shutdown-calls.txt"));
                    Assert.True(form.Visible);
                }
            });
        }

        [Fact]
        public void ControlsArrowCollapsesTheBoxAndExpandsItAgain()
        {
            Ui.Run(() =>
            {
                using (Install form = Ui.ShowForm())
                {
                    KryptonHeaderGroup controls = Ui.Field<KryptonHeaderGroup>(form, "ControlsHeaderGroupBox");
                    Ui.Raise(controls, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, controls.Width - 10, 10, 0));
                    Assert.Equal(new Size(187, 50), controls.Size);
                    Ui.Raise(controls, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, controls.Width - 10, 10, 0));
                    Assert.Equal(new Size(187, 484), controls.Size);
                }
            });
        }

        [Fact]
        public void HoveringAButtonChangesItsBorderColourAndLeavingRestoresIt()
        {
            Ui.Run(() =>
            {
                using (Install form = Ui.ShowForm())
                {
                    foreach (Button button in new[] { form.butStart, form.butSavePrintInstallLog, form.butRebootPC, Ui.Field<Button>(form, "butClose") })
                    {
                        Ui.Raise(button, "OnMouseHover", EventArgs.Empty);
                        Assert.Equal(ColorTranslator.FromHtml("#B0E0E6"), button.FlatAppearance.BorderColor);
                        Ui.Raise(button, "OnMouseLeave", EventArgs.Empty);
                        Assert.Equal(ColorTranslator.FromHtml("#FFFFFF"), button.FlatAppearance.BorderColor);
                    }
                }
            });
        }
    }
}

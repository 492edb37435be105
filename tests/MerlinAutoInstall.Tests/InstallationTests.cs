using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace MerlinAutoInstall.Tests
{
    public class InstallationTests
    {
        private const string CleanVerdict = "All Microsoft Pre-requisite Applications and Merlin Customer Edition have now been Successfully Installed on your Computer, You may Close and Exit this Application!";
        private const string FailedVerdict = "One or More of the Microsoft Pre-requisite Applications or DRAREBEX Merlin Customer Edition has Failed to Install Correctly on your Computer";

        private static string Messages(Install form)
        {
            return Ui.Field<RichTextBox>(form, "rtbsystemMessages").Text;
        }

        private static string Summary(Install form)
        {
            return Ui.Field<TextBox>(form, "tbListExitCodes").Text;
        }

        // The stand-in installers that ran, in order.
        private static string[] Ran()
        {
            return File.Exists("installers-run.txt") ? File.ReadAllLines("installers-run.txt") : new string[0];
        }

        // Opens the window in fresh media (the missing installer moved aside to its name + ".gone") and starts the installation.
        private static Install RunInstallation(DialogResult answer, string variable = null, string value = null, string missing = null)
        {
            Install form = Ui.ShowForm();
            if (missing != null)
            {
                File.Move(missing, missing + ".gone");
            }
            Environment.SetEnvironmentVariable(variable ?? "UNUSED", value);
            try
            {
                StartInstallation(form, answer);
            }
            finally
            {
                Environment.SetEnvironmentVariable(variable ?? "UNUSED", null);
            }
            return form;
        }

        // Clicks Start Installation, answers every dialog, and waits until the progress bar's worker has completed.
        private static void StartInstallation(Install form, DialogResult answer)
        {
            using (new Dialogs(answer))
            {
                form.butStart.PerformClick();
                Ui.WaitFor(() => !form.backgroundWorker1.IsBusy, 20);
                Application.DoEvents();
            }
        }

        [Fact]
        public void StartInstallationRunsEachInstallerInOrderToTheCleanVerdictAndSavesTheLog()
        {
            Ui.Run(() =>
            {
                using (Install form = RunInstallation(DialogResult.Yes))
                {
                    Assert.Equal(new[] { "DotNet/DotNetFx35Client.exe", "DotNet/dotNetFx40_Client_x86_x64.exe", "SQLServerCE/SSCERuntime_x86-ENU.msi", "setup.exe" }, Ran());
                    Assert.Equal("0,0,0,0,", Summary(form));
                    Assert.EndsWith(CleanVerdict, Messages(form).TrimEnd());
                    // The log is saved from the viewer last; each box stamps its own times.
                    string viewer = Ui.Field<RichTextBox>(form, "rtbsystemMessagesViewer").Text;
                    Assert.Equal(Regex.Replace(viewer, @"\s", ""), Regex.Replace(File.ReadAllText("C:/MerlinInstallLogs/MerlinInstallLog.txt"), @"\s", ""));
                    Assert.False(form.butStart.Enabled);
                }
            });
        }

        [Fact]
        public void SixtyFourBitWindowsAlsoInstallsTheSixtyFourBitSqlServerCompact()
        {
            Ui.Run(() =>
            {
                using (Install form = RunInstallation(DialogResult.Yes, "PROCESSOR_ARCHITEW6432", "AMD64"))
                {
                    Assert.Equal(new[] { "DotNet/DotNetFx35Client.exe", "DotNet/dotNetFx40_Client_x86_x64.exe", "SQLServerCE/SSCERuntime_x86-ENU.msi", "SQLServerCE/SSCERuntime_x64-ENU.msi", "setup.exe" }, Ran());
                    Assert.Equal("0,0,0,0,0,", Summary(form));
                    Assert.EndsWith(CleanVerdict, Messages(form).TrimEnd());
                }
            });
        }

        [Fact]
        public void MissingInstallerIsReportedAsFileNotFoundAndStartingAgainOnceItIsBackReportsOnlyTheNewRun()
        {
            Ui.Run(() =>
            {
                using (Install form = RunInstallation(DialogResult.Yes, missing: "setup.exe"))
                {
                    Assert.Equal("0,0,0,999,", Summary(form));
                    Assert.Contains("File Not Found Error", Messages(form));
                    Assert.Contains(FailedVerdict, Messages(form));
                    File.Move("setup.exe.gone", "setup.exe");
                    StartInstallation(form, DialogResult.Yes);
                    Assert.Equal("0,0,0,0,", Summary(form));
                    Assert.EndsWith(CleanVerdict, Messages(form).TrimEnd());
                }
            });
        }

        [Fact]
        public void FailingInstallerGivesTheFailedVerdictAndStartInstallationIsEnabledAgain()
        {
            Ui.Run(() =>
            {
                using (Install form = RunInstallation(DialogResult.Yes, "SETUP_EXIT", "13"))
                {
                    Assert.Equal("0,0,0,13,", Summary(form));
                    Assert.Contains("Exit Code: 13 ", Messages(form));
                    Assert.Contains("The data is invalid.", Messages(form));
                    Assert.Contains(FailedVerdict, Messages(form));
                    Assert.True(form.butStart.Enabled);
                }
            });
        }

        [Fact]
        public void TheProgressBarMovesWhileAnInstallerRuns()
        {
            Ui.Run(() =>
            {
                using (Install form = Ui.ShowForm())
                using (Timer watch = new Timer())
                {
                    File.WriteAllText("DotNet/DotNetFx35Client.exe", "#!/bin/sh\nsleep 2\n");
                    int progress = 0;
                    // Notes the progress shown while the first installer (here a slow one that leaves no line in installers-run.txt) runs and no message box is open.
                    watch.Interval = 50;
                    watch.Tick += (sender, e) =>
                    {
                        if (Application.OpenForms.Count == 1 && !File.Exists("installers-run.txt"))
                        {
                            progress = Math.Max(progress, Ui.Field<ProgressBar>(form, "progressBar1").Value);
                        }
                    };
                    watch.Start();
                    StartInstallation(form, DialogResult.Yes);
                    Assert.True(progress > 0);
                }
            });
        }

        [Fact]
        public void AnsweringNoStartsNothing()
        {
            Ui.Run(() =>
            {
                using (Install form = RunInstallation(DialogResult.No))
                {
                    Assert.Empty(Ran());
                    Assert.Equal("", Summary(form));
                    Assert.DoesNotContain("Installation Commenced", Messages(form));
                    Assert.True(form.butStart.Enabled);
                }
            });
        }

        // No process here can return these codes: each is set where LaunchCommandLineApp sets it,
        // then the form's own interpreter and checks run as StartInstallation runs them.
        [Theory]
        [InlineData("3010,0,0,0", "cleanrebootrequiredflag", "A restart is required to complete the install.", true)]
        [InlineData("0,0,0,3010", "rebootflag", "A restart is required to complete the install.", true)]
        [InlineData("3010,0,3010,0", "rebootflag", "A restart is required to complete the install.", true)]
        [InlineData("0,13,0,3010", null, "A restart is required to complete the install.", false)]
        [InlineData("0,3010,0,0,0", "cleanrebootrequiredflagx64", "A restart is required to complete the install.", true)]
        [InlineData("0,0,0,1638", "merlinexistsflag", "Another version of this product is already installed.", false)]
        [InlineData("-1", null, "Exit Code: -1 ", false)]
        public void CodesNoProcessReturnsHereSetTheirMessageVerdictFlagAndRebootButton(string codes, string flag, string message, bool reboot)
        {
            Ui.Run(() =>
            {
                using (Install form = Ui.ShowForm())
                {
                    foreach (string code in codes.Split(','))
                    {
                        typeof(Install).Assembly.GetType("MerlinAutoInstall.GlobalExit").GetProperty("GlobalExitCode").SetValue(null, code);
                        Ui.Call(form, "ProcessExitCodeInterpreter");
                        Ui.Call(form, "AddExitCodeToList");
                    }
                    foreach (string check in new[] { "CheckExitCodeListForReboot", "CheckExitCodeMerlinExists", "CheckCleanInstall", "CheckCleanRebootInstall", "CheckCleanRebootInstallx64", "SetRebootButtonState" })
                    {
                        Ui.Call(form, check);
                    }
                    Assert.Contains(message, Messages(form));
                    Assert.Equal(codes + ",", Summary(form));
                    if (flag != null)
                    {
                        Assert.True(Ui.Field<bool>(form, flag));
                    }
                    Assert.Equal(reboot, form.butRebootPC.Enabled);
                }
            });
        }
    }
}

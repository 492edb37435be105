/*
 * Runs a fixed sequence of external installers on the form's UI thread and reports each one's exit
 * code to the user. StartInstallation launches each package through LaunchCommandLineApp, which
 * blocks while pumping window messages and leaves the result in the shared
 * GlobalExit.GlobalExitCode string. ProcessExitCodeInterpreter turns that string into the exitcode
 * field and logs a coloured description, and AddExitCodeToList records it in allexitcodes and the
 * tbListExitCodes summary. After the last package, the Check methods read that record to set the
 * flags that pick the closing message and the reboot button state. A BackgroundWorker only
 * animates the progress bar on a timer and never looks at the installers, and every message is
 * written to both rtbsystemMessages and the Krypton viewer drawn over it.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Media;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;

namespace MerlinAutoInstall
{
    public partial class Install : KryptonForm
    {
        /// <summary>
        /// Win32 GDI import that adds a font held in memory to the fonts this process can use, with
        /// pcFonts receiving how many fonts the block contained. SetFontCollections calls it next
        /// to PrivateFontCollection.AddMemoryFont on the same bytes, so each font is known both to
        /// GDI and to a GDI+ collection.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern IntPtr AddFontMemResourceEx(IntPtr pbFont, uint cbFont, IntPtr pdv, [In] ref uint pcFonts);

        private PrintDialog PrintDialogForms = new PrintDialog();
        private System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();


        /// <summary>
        /// Numeric exit code of the installer that ran last, written only by
        /// ProcessExitCodeInterpreter from GlobalExit.GlobalExitCode and then read by
        /// AddExitCodeToList. It holds 999 when that string could not be parsed, which includes the
        /// empty string LaunchCommandLineApp stores when starting or waiting on a process throws.
        /// </summary>
        internal int exitcode;

        /// <summary>
        /// Set by CheckExitCodeListForReboot: true exactly when every recorded code is 0 or 3010
        /// and at least one is 3010. Read by SetRebootButtonState and by the closing branch in
        /// StartInstallation, where it is the second flag tested.
        /// </summary>
        internal bool rebootflag;

        /// <summary>
        /// Set by CheckExitCodeMerlinExists from the recorded codes by looking for "1638,";
        /// StartInstallation uses it only when neither the clean flag nor any reboot flag is set.
        /// </summary>
        internal bool merlinexistsflag;

        /// <summary>
        /// True when the summary text is exactly four or five zeros, as set by CheckCleanInstall;
        /// it is the first flag tested when StartInstallation picks its closing message.
        /// </summary>
        internal bool cleaninstallflag;

        /// <summary>
        /// True when the summary text matches one of the four-entry 0/3010 combinations listed in
        /// CheckCleanRebootInstall; four entries is the length of a 32-bit run.
        /// </summary>
        internal bool cleanrebootrequiredflag;

        /// <summary>
        /// Five-entry counterpart of cleanrebootrequiredflag for the 64-bit run, which has one
        /// extra SQL Server Compact package; set by CheckCleanRebootInstallx64.
        /// </summary>
        internal bool cleanrebootrequiredflagx64;

        /// <summary>
        /// One entry per installer run, in launch order, each the code followed by a comma, for
        /// example "3010,". The comma form is what the Check methods compare and what
        /// displayMembers joins for the summary box. StartInstallation clears it first so a second
        /// run does not mix in the codes of the first.
        /// </summary>
        private List<string> allexitcodes = new List<string>();

        /// <summary>
        /// GDI+ collections filled from embedded font bytes in SetFontCollections; as fields they
        /// live as long as the form instead of ending with the method.
        /// </summary>
        PrivateFontCollection Calibripfc = new PrivateFontCollection();
        PrivateFontCollection FranklinGothicMediumpfc = new PrivateFontCollection();
        PrivateFontCollection FranklinGothicDemipfc = new PrivateFontCollection();


        /// <summary>
        /// Builds the designer controls and then disables the progress bar control;
        /// backgroundWorker1_ProgressChanged still sets its Value during a run.
        /// </summary>
        public Install()
        {
            // Must run first: it creates every control and component the rest of the class touches
            // and attaches all the event handlers, including Install_Load and the worker's three
            // events.
            InitializeComponent();
            progressBar1.Enabled = false;
        }

        /// <summary>
        /// ///////////SET FONT COLLECTIONS HERE////////////////////
        /// </summary>
        unsafe private void SetFontCollections()
        {
            // Loads three embedded fonts with one pattern per font: pin the resource byte array,
            // register it with GDI through AddFontMemResourceEx and add it to its own
            // PrivateFontCollection. An exception in any block skips the blocks after it and shows
            // a single error box, so fonts added before the failure stay registered.
            try
            {
                // fixed pins the byte array so the garbage collector cannot move it while its
                // address is handed to native code; the pointer is valid only inside this block,
                // so both registrations for this font have to happen here.
                fixed (byte* fontdata = MerlinAutoInstall.Properties.Resources.calibri)
                {
                    // The native call takes the count by reference, so it needs a variable
                    // initialised before the call.
                    uint cFonts = 0;
                    // The length is read from the same resource property as the pinned array, so
                    // the size passed matches the bytes at the pointer.
                    Calibripfc.AddMemoryFont((IntPtr)fontdata, MerlinAutoInstall.Properties.Resources.calibri.Length);

                    // Same bytes and length handed to GDI; pdv must be zero for this call, which
                    // IntPtr.Zero supplies.
                    AddFontMemResourceEx((IntPtr)fontdata, (uint)MerlinAutoInstall.Properties.Resources.calibri.Length,
                        IntPtr.Zero, ref cFonts);
                }

                // Same pattern for the FRADMCN resource, which feeds FranklinGothicDemipfc; in
                // this block the GDI registration runs before the collection add.
                fixed (byte* fontdata = MerlinAutoInstall.Properties.Resources.FRADMCN)
                {
                    uint cFonts = 0;

                    AddFontMemResourceEx((IntPtr)fontdata, (uint)MerlinAutoInstall.Properties.Resources.FRADMCN.Length,
                        IntPtr.Zero, ref cFonts);
                    // Adds the pinned FRADMCN bytes to the Demi collection while they are still
                    // fixed.
                    FranklinGothicDemipfc.AddMemoryFont((IntPtr)fontdata, MerlinAutoInstall.Properties.Resources.FRADMCN.Length);
                }
                // FRAMDCN resource, added to FranklinGothicMediumpfc and then registered with GDI,
                // in the same order as the first block.
                fixed (byte* fontdata = MerlinAutoInstall.Properties.Resources.FRAMDCN)
                {
                    uint cFonts = 0;
                    FranklinGothicMediumpfc.AddMemoryFont((IntPtr)fontdata, MerlinAutoInstall.Properties.Resources.FRAMDCN.Length);
                    AddFontMemResourceEx((IntPtr)fontdata, (uint)MerlinAutoInstall.Properties.Resources.FRAMDCN.Length,
                        IntPtr.Zero, ref cFonts);
                }

            }
            catch
            {
                // Reached from a failure in any of the three blocks; nothing already added is
                // removed, and Install_Load continues with the introduction text afterwards.
                MsgBox.Show("Error - Not Bale to Render Font Correctly", "Error Rendering Fonts", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// ///////////SET STANDARD BUTTON FONTS UNLESS NEW ARE ADDED///////////
        /// </summary>
        private void SetButtonFonts()
        {

        }

        /// <summary>
        /// ///////////SET STANDARD LABEL FONTS UNLESS NEW ARE ADDED///////////
        /// </summary>
        private void SetLabelFonts()
        {

        }

        /// <summary>
        /// Raised on the UI thread for each ReportProgress from backgroundWorker1_DoWork, so it may
        /// touch controls directly. The reports are delivered through the message loop, which
        /// LaunchCommandLineApp keeps running with Application.DoEvents while an installer is open;
        /// without that loop the bar would not move during an install.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Reported values run from 1 to 100, inside the bar's default 0 to 100 range, which
            // the designer leaves unchanged.
            progressBar1.Value = e.ProgressPercentage;
            // Only the number goes here; the separate label2 next to it shows the percent sign.
            lblPercentage.Text = e.ProgressPercentage.ToString();
        }

        /// <summary>
        /// Runs on a worker thread and only paces the bar: 100 steps of 100 ms, so one full sweep
        /// takes about 10 seconds whatever the installer is doing. Its completion raises
        /// backgroundWorker1_RunWorkerCompleted, which updates the buttons.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            for (int i = 1; i <= 100; i++)
            {
                // The sleep is on the worker thread, so the UI thread is free to run the installer
                // loop in LaunchCommandLineApp.
                System.Threading.Thread.Sleep(100);
                // Step i is reported as the percentage, first 1 and last 100; 100 is the value
                // CheckProgressBar waits for before it resets the bar.
                backgroundWorker1.ReportProgress(i);
            }
        }

        /// <summary>
        /// Runs the whole install sequence synchronously on the UI thread. Each step restarts the
        /// progress animation, writes a heading to both boxes, runs one installer, logs and records
        /// its exit code, and puts the text colour back to blue. A 32-bit run records four codes
        /// and a 64-bit run five, and the Check methods at the end compare against exactly those
        /// lengths, so adding or removing a step means changing their patterns as well.
        /// </summary>
        private void StartInstallation()
        {
            // Starts the record empty for this run; tbListExitCodes is rebuilt from the list by
            // the first AddExitCodeToList call.
            allexitcodes.Clear();
            // Disables the whole form until the end of this method, so clicks on its buttons are
            // not acted on while the DoEvents loop in LaunchCommandLineApp processes messages;
            // otherwise Start or Quit could be handled in the middle of a run.
            Enabled = false;
            //Progress Bar RUN 1
            try
            {
                // Starts a fresh progress sweep of about 10 seconds for this step. RunWorkerAsync
                // throws InvalidOperationException while the worker is still busy; the catch then
                // calls CancelAsync and Dispose and the installation carries on with the earlier
                // sweep still running.
                backgroundWorker1.RunWorkerAsync();
            }
            catch
            {
                backgroundWorker1.CancelAsync();
                backgroundWorker1.Dispose();
            }
            // Text appended after SelectionColor is set at the end of a box takes that colour;
            // every coloured line in both boxes is produced this way.
            rtbsystemMessages.SelectionColor = Color.RoyalBlue;
            // Both boxes receive the same text in the same order; rtbsystemMessages is the one
            // printed by PrintRichtextboxContent, while the Krypton viewer is added to Controls
            // before it and covers its bounds, so the viewer is the box on screen.
            rtbsystemMessages.AppendText("\n\r");
            rtbsystemMessages.AppendText("Installation Commenced At: " + System.DateTime.Now.ToString());
            rtbsystemMessages.AppendText("\n\r");
            rtbsystemMessages.AppendText("Now Installing Microsoft .NET Framework 3.5\n\r");

            rtbsystemMessagesViewer.SelectionColor = Color.RoyalBlue;
            rtbsystemMessagesViewer.AppendText("\n\r");
            rtbsystemMessagesViewer.AppendText("Installation Commenced At: " + System.DateTime.Now.ToString());
            rtbsystemMessagesViewer.AppendText("\n\r");
            rtbsystemMessagesViewer.AppendText("Now Installing Microsoft .NET Framework 3.5\n\r");
            //x32 and x64 Bit

            LaunchCommandLineApp(@"DotNet\", "DotNetFx35Client.exe");
            // LaunchCommandLineApp returns only after the installer has exited. If that took at
            // least one full sweep, the bar stands at 100 and is reset to 0 here; a sweep still
            // running is left alone and keeps advancing.
            CheckProgressBar();
            // Must come after LaunchCommandLineApp and before AddExitCodeToList: it converts the
            // string left in GlobalExit.GlobalExitCode into exitcode, which AddExitCodeToList then
            // records.
            ProcessExitCodeInterpreter();
            // The interpreter leaves the insertion colour at green, red or gold; resetting it
            // keeps the next heading, which sets no colour of its own, in blue.
            rtbsystemMessages.SelectionColor = Color.RoyalBlue;
            rtbsystemMessagesViewer.SelectionColor = Color.RoyalBlue;
            // First code of the run; after this the summary is one entry long, for example "0,".
            AddExitCodeToList();


            //Progress Bar RUN 2
            try
            {
                // Second sweep; if the first one is still running, the catch below handles the
                // exception as in the first step.
                backgroundWorker1.RunWorkerAsync();
            }
            catch
            {
                backgroundWorker1.CancelAsync();
                backgroundWorker1.Dispose();
            }
            rtbsystemMessages.AppendText("\n\r");
            rtbsystemMessages.AppendText("Now Installing Microsoft .NET Framework 4.0\n\r");

            rtbsystemMessagesViewer.AppendText("\n\r");
            rtbsystemMessagesViewer.AppendText("Now Installing Microsoft .NET Framework 4.0\n\r");
            // PROCESSOR_ARCHITEW6432 is defined for a 32-bit process running under WOW64 on 64-bit
            // Windows; is64Bit below is derived from it.
            string env = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432");
            //x32 and x64 Bit
            LaunchCommandLineApp(@"DotNet\", "dotNetFx40_Client_x86_x64.exe");
            // A non-empty value selects the 64-bit branch, which sets both which SQL Server
            // Compact packages run and whether four or five codes get recorded. It is computed
            // after the .NET 4.0 launch, but env was read before that, so the order does not
            // change the result.
            bool is64Bit = !string.IsNullOrEmpty(env);
            CheckProgressBar();
            ProcessExitCodeInterpreter();
            rtbsystemMessages.SelectionColor = Color.RoyalBlue;
            rtbsystemMessagesViewer.SelectionColor = Color.RoyalBlue;
            // Second code of the run, from the .NET 4.0 package, in both branches.
            AddExitCodeToList();


            //Progress Bar RUN 3

            if (is64Bit)
            {
                // 64-bit branch: the x86 SQL Server Compact MSI runs first and the x64 MSI second,
                // so this run records five codes in total.
                try
                {
                    backgroundWorker1.RunWorkerAsync();
                }
                catch
                {
                    backgroundWorker1.CancelAsync();
                    backgroundWorker1.Dispose();
                }
                rtbsystemMessages.AppendText("\n\r");
                rtbsystemMessages.AppendText("64 bit Computer Architecture/OS Detected, Both Microsoft SQL Server Compact Edition for 32 and 64 Bit Operating Systems will be Installed\n\r");
                rtbsystemMessages.AppendText("\n\r");
                rtbsystemMessages.AppendText("Now Installing Microsoft SQL Server Compact Edition for 32 Bit Operating Systems\n\r");
                rtbsystemMessages.AppendText("It is mandatory to install both the 32-bit and the 64-bit version of SQL Server Compact MSI files on a 64-bit Computer.. Installing only the 32-bit " +
                    "version of the SQL Server Compact 3.5 SP2 MSI file on a 64-bit computer will lead to failure of the existing SQL Server Compact 3.5applications on the Computer\n\r");

                rtbsystemMessagesViewer.AppendText("\n\r");
                rtbsystemMessagesViewer.AppendText("64 bit Computer Architecture/OS Detected, Both Microsoft SQL Server Compact Edition for 32 and 64 Bit Operating Systems will be Installed\n\r");
                rtbsystemMessagesViewer.AppendText("\n\r");
                rtbsystemMessagesViewer.AppendText("Now Installing Microsoft SQL Server Compact Edition for 32 Bit Operating Systems\n\r");
                rtbsystemMessagesViewer.AppendText("It is mandatory to install both the 32-bit and the 64-bit version of SQL Server Compact MSI files on a 64-bit Computer.. Installing only the 32-bit " +
                    "version of the SQL Server Compact 3.5 SP2 MSI file on a 64-bit computer will lead to failure of the existing SQL Server Compact 3.5applications on the Computer\n\r");

                // With the default shell execute, Process.Start opens an .msi through its file
                // association, so the exit code seen is that of the Windows Installer process
                // handling the package.
                LaunchCommandLineApp(@"SQLServerCE\", "SSCERuntime_x86-ENU.msi");
                CheckProgressBar();
                ProcessExitCodeInterpreter();
                rtbsystemMessages.SelectionColor = Color.RoyalBlue;
                rtbsystemMessagesViewer.SelectionColor = Color.RoyalBlue;
                // Third code of a 64-bit run, from the x86 runtime.
                AddExitCodeToList();


                //Progress Bar RUN 4

                try
                {
                    // Fourth sweep, used only in the 64-bit branch.
                    backgroundWorker1.RunWorkerAsync();
                }
                catch
                {
                    backgroundWorker1.CancelAsync();
                    backgroundWorker1.Dispose();
                }
                rtbsystemMessages.AppendText("\n\r");
                rtbsystemMessages.AppendText("Now Installing Microsoft SQL Server Compact Edition for 64 Bit Operating Systems\n\r");
                rtbsystemMessages.AppendText("It is mandatory to install both the 32-bit and the 64-bit version of SQL Server Compact MSI files on a 64-bit Computer.. Installing only the 32-bit version" +
                    " of the SQL Server Compact 3.5 SP2 MSI file on a 64-bit computer will lead to failure of the existing SQL Server Compact 3.5applications on the Computer\n\r");

                rtbsystemMessagesViewer.AppendText("\n\r");
                rtbsystemMessagesViewer.AppendText("Now Installing Microsoft SQL Server Compact Edition for 64 Bit Operating Systems\n\r");
                rtbsystemMessagesViewer.AppendText("It is mandatory to install both the 32-bit and the 64-bit version of SQL Server Compact MSI files on a 64-bit Computer.. Installing only the 32-bit version" +
                    " of the SQL Server Compact 3.5 SP2 MSI file on a 64-bit computer will lead to failure of the existing SQL Server Compact 3.5applications on the Computer\n\r");

                // Fourth code of a 64-bit run comes from this x64 runtime, and setup.exe's code
                // follows as the fifth; that is why the x64 patterns in CheckCleanRebootInstallx64
                // have five entries.
                LaunchCommandLineApp(@"SQLServerCE\", "SSCERuntime_x64-ENU.msi");
                CheckProgressBar();
                ProcessExitCodeInterpreter();
                rtbsystemMessages.SelectionColor = Color.RoyalBlue;
                rtbsystemMessagesViewer.SelectionColor = Color.RoyalBlue;
                AddExitCodeToList();




            }
            else
            {
                //Progress Bar RUN 3 - 32 BIT Version only required 

                try
                {
                    // 32-bit branch: only the x86 runtime is installed, so this run records four
                    // codes.
                    backgroundWorker1.RunWorkerAsync();
                }
                catch
                {
                    backgroundWorker1.CancelAsync();
                    backgroundWorker1.Dispose();
                }
                rtbsystemMessages.AppendText("\n\r");
                rtbsystemMessages.AppendText("32 bit Computer Architecture/OS Detected, Only SQL Server Compact Edition for 32 Operating System will be Installed\n\r");
                rtbsystemMessages.AppendText("\n\r");
                rtbsystemMessages.AppendText("Now Installing Microsoft SQL Server Compact Edition for 32 Bit Operating Systems\n\r");

                rtbsystemMessagesViewer.AppendText("\n\r");
                rtbsystemMessagesViewer.AppendText("32 bit Computer Architecture/OS Detected, Only SQL Server Compact Edition for 32 Operating System will be Installed\n\r");
                rtbsystemMessagesViewer.AppendText("\n\r");
                rtbsystemMessagesViewer.AppendText("Now Installing Microsoft SQL Server Compact Edition for 32 Bit Operating Systems\n\r");

                LaunchCommandLineApp(@"SQLServerCE\", "SSCERuntime_x86-ENU.msi");
                CheckProgressBar();
                ProcessExitCodeInterpreter();
                rtbsystemMessages.SelectionColor = Color.RoyalBlue;
                rtbsystemMessagesViewer.SelectionColor = Color.RoyalBlue;
                // Third of the four codes in a 32-bit run.
                AddExitCodeToList();
            }

            //Progress Bar RUN 6
            try
            {
                // Last step, common to both branches: setup.exe, started with an empty folder
                // prefix and so resolved from the working directory.
                backgroundWorker1.RunWorkerAsync();
            }
            catch
            {
                backgroundWorker1.CancelAsync();
                backgroundWorker1.Dispose();
            }
            rtbsystemMessages.AppendText("\n\r");
            rtbsystemMessages.AppendText("Now Installing Merlin Customer Edition Version 2.0.0.0 and Supporting Applications\n\r");

            rtbsystemMessagesViewer.AppendText("\n\r");
            rtbsystemMessagesViewer.AppendText("Now Installing Merlin Customer Edition Version 2.0.0.0 and Supporting Applications\n\r");

            //x32 and x64 Bit
            LaunchCommandLineApp("", "setup.exe");
            // Same reset test as the earlier steps, now after the last installer has exited.
            CheckProgressBar();
            ProcessExitCodeInterpreter();
            rtbsystemMessages.SelectionColor = Color.RoyalBlue;
            rtbsystemMessagesViewer.SelectionColor = Color.RoyalBlue;
            // Final code: the fourth entry in a 32-bit run and the fifth in a 64-bit run. In both
            // runs CheckExitCodeMerlinExists ends its loop on this entry.
            AddExitCodeToList();

            // Completion time is written before the checks, so it appears above the closing
            // message.
            rtbsystemMessages.AppendText("\n\r");
            rtbsystemMessages.AppendText("Installation Completed At: " + System.DateTime.Now.ToString());

            rtbsystemMessagesViewer.AppendText("\n\r");
            rtbsystemMessagesViewer.AppendText("Installation Completed At: " + System.DateTime.Now.ToString());

            //Check if Reboot is required
            CheckExitCodeListForReboot();
            // These checks read what AddExitCodeToList built: CheckExitCodeListForReboot and
            // CheckExitCodeMerlinExists walk allexitcodes, while CheckCleanInstall and the two
            // reboot-pattern checks compare the tbListExitCodes text. All of them have to run
            // before the branch below, which reads only the flags they set.
            CheckExitCodeMerlinExists();
            CheckCleanInstall();
            CheckCleanRebootInstall();
            CheckCleanRebootInstallx64();
            // Flags are tested in a fixed order: clean all-zero run, rebootflag, the two
            // reboot-pattern flags, the already-installed flag, and otherwise the failure text.
            // Example: a 64-bit run recording 0,0,3010,0,0 gives cleaninstallflag false and
            // rebootflag true (only 0 and 3010 appear, one of them 3010), so the rebootflag branch
            // is the one shown.
            if (cleaninstallflag)
            {
                rtbsystemMessages.AppendText("\n\r");
                rtbsystemMessages.SelectionColor = Color.Green;
                rtbsystemMessages.AppendText("All Microsoft Pre-requisite Applications and Merlin Customer Edition have now been Successfully Installed on your Computer, You may Close and Exit this Application!\n\r");
                rtbsystemMessagesViewer.AppendText("\n\r");
                rtbsystemMessagesViewer.SelectionColor = Color.Green;
                rtbsystemMessagesViewer.AppendText("All Microsoft Pre-requisite Applications and Merlin Customer Edition have now been Successfully Installed on your Computer, You may Close and Exit this Application!\n\r");
            }
            else if (rebootflag)
            {
                // Every code was 0 or 3010 with at least one 3010: writes the reboot text in
                // green, shows a dialog, enables the reboot button and saves the log.
                rtbsystemMessages.AppendText("\n\r");
                rtbsystemMessages.SelectionColor = Color.Green;
                rtbsystemMessages.AppendText("All Microsoft Pre-requisite Applications and Merlin Customer Edition have now been Successfully Installed or Repaired on your Computer, But Your Computer Needs to be Re-booted to Complete the Installation Process!, Click the Reboot Computer button to do this now.\n\r");
                rtbsystemMessagesViewer.AppendText("\n\r");
                rtbsystemMessagesViewer.SelectionColor = Color.Green;
                rtbsystemMessagesViewer.AppendText("All Microsoft Pre-requisite Applications and Merlin Customer Edition have now been Successfully Installed or Repaired on your Computer, But Your Computer Needs to be Re-booted to Complete the Installation Process!, Click the Reboot Computer button to do this now.\n\r");

                MsgBox.Show("Installation of Component Completed Sucessfully But a System Reboot Is Required to Complete the Installation!, Click the Reboot Computer button to do this now",
                    "Installation of Component Completed Successfully A Reboot is Required to Complete the Installation!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Enables the reboot button, since rebootflag is set in this branch.
                SetRebootButtonState();
                SaveInstallLogFile();
            }
            else if (cleanrebootrequiredflag)
            {
                // Same output as the rebootflag branch, chosen from the four-entry patterns of
                // CheckCleanRebootInstall when rebootflag is false.
                rtbsystemMessages.AppendText("\n\r");
                rtbsystemMessages.SelectionColor = Color.Green;
                rtbsystemMessages.AppendText("All Microsoft Pre-requisite Applications and Merlin Customer Edition have now been Successfully Installed or Repaired on your Computer, But Your Computer Needs to be Re-booted to Complete the Installation Process!, Click the Reboot Computer button to do this now.\n\r");
                rtbsystemMessagesViewer.AppendText("\n\r");
                rtbsystemMessagesViewer.SelectionColor = Color.Green;
                rtbsystemMessagesViewer.AppendText("All Microsoft Pre-requisite Applications and Merlin Customer Edition have now been Successfully Installed or Repaired on your Computer, But Your Computer Needs to be Re-booted to Complete the Installation Process!, Click the Reboot Computer button to do this now.\n\r");

                MsgBox.Show("Installation of Component Completed Sucessfully But a System Reboot Is Required to Complete the Installation!, Click the Reboot Computer button to do this now",
                    "Installation of Component Completed Successfully A Reboot is Required to Complete the Installation!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                SetRebootButtonState();
                SaveInstallLogFile();
            }
            else if (cleanrebootrequiredflagx64)
            {
                // Same output again, chosen from the five-entry patterns of
                // CheckCleanRebootInstallx64.
                rtbsystemMessages.AppendText("\n\r");
                rtbsystemMessages.SelectionColor = Color.Green;
                rtbsystemMessages.AppendText("All Microsoft Pre-requisite Applications and Merlin Customer Edition have now been Successfully Installed or Repaired on your Computer, But Your Computer Needs to be Re-booted to Complete the Installation Process!, Click the Reboot Computer button to do this now.\n\r");
                rtbsystemMessagesViewer.AppendText("\n\r");
                rtbsystemMessagesViewer.SelectionColor = Color.Green;
                rtbsystemMessagesViewer.AppendText("All Microsoft Pre-requisite Applications and Merlin Customer Edition have now been Successfully Installed or Repaired on your Computer, But Your Computer Needs to be Re-booted to Complete the Installation Process!, Click the Reboot Computer button to do this now.\n\r");

                MsgBox.Show("Installation of Component Completed Sucessfully But a System Reboot Is Required to Complete the Installation!, Click the Reboot Computer button to do this now",
                    "Installation of Component Completed Successfully A Reboot is Required to Complete the Installation!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                SetRebootButtonState();
                SaveInstallLogFile();
            }
            else if (merlinexistsflag)
            {
                // Used when no clean or reboot flag is set and merlinexistsflag is; the logged
                // text asks the user to uninstall the earlier version and run this installer
                // again.
                rtbsystemMessages.AppendText("\n\r");
                rtbsystemMessages.SelectionColor = Color.Green;
                rtbsystemMessages.AppendText("All Microsoft Pre-requisite Applications have now been Successfully Installed or Repaired on your Computer, But Merlin Customer Edition Is Found to be Already Installed. You will need to Unistall the Previous Version of Merlin Customer Edition and the Re Run this Installation Application.\n\r");
                rtbsystemMessagesViewer.AppendText("\n\r");
                rtbsystemMessagesViewer.SelectionColor = Color.Green;
                rtbsystemMessagesViewer.AppendText("All Microsoft Pre-requisite Applications have now been Successfully Installed or Repaired on your Computer, But Merlin Customer Edition Is Found to be Already Installed. You will need to Unistall the Previous Version of Merlin Customer Edition and the Re Run this Installation Application.\n\r");

                MsgBox.Show("Installation of Component Completed Sucessfully But a System Reboot Is Required to Complete the Installation!, Click the Reboot Computer button to do this now",
                    "Installation of Component Completed Successfully A Reboot is Required to Complete the Installation!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                SetRebootButtonState();
                SaveInstallLogFile();
            }
            else
            {
                // Fallback for every other outcome, for example a 1603 from any step, a 999 when
                // an installer could not be started, or a code with no case in
                // ProcessExitCodeInterpreter. The text is red and points the user at the saved log
                // and the Save / Print button.
                rtbsystemMessages.AppendText("\n\r");
                rtbsystemMessages.SelectionColor = Color.Red;
                rtbsystemMessages.AppendText("One or More of the Microsoft Pre-requisite Applications or DRAREBEX Merlin Customer Edition has Failed to Install Correctly on your Computer, " +
                    "Please Contact Your Sales Representative and Advise of the Error Codes, " +
                    "and any Messages that were Displayed!. Click the Save / Print Log button to print a hardcopy of the System Messages Log. The log file " +
                    "'MerlinInstallLog.txt is also saved and located " +
                    "in folder C:\\MerlinInstallLogs \n\r");

                rtbsystemMessagesViewer.AppendText("\n\r");
                rtbsystemMessagesViewer.SelectionColor = Color.Red;
                rtbsystemMessagesViewer.AppendText("One or More of the Microsoft Pre-requisite Applications or DRAREBEX Merlin Customer Edition has Failed to Install Correctly on your Computer, " +
                    "Please Contact Your Sales Representative and Advise of the Error Codes, " +
                    "and any Messages that were Displayed!. Click the Save / Print Log button to print a hardcopy of the System Messages Log. The log file " +
                    "'MerlinInstallLog.txt is also saved and located " +
                    "in folder C:\\MerlinInstallLogs \n\r");
            }

            //Save Log File
            //MerlinInstallLog.txt
            SetRebootButtonState();
            // Runs after every branch, so the log is saved and the reboot button set even in the
            // clean and failure branches that do not call these themselves; in the reboot branches
            // the file is simply written again at the same path.
            SaveInstallLogFile();
            // Caret to the end plus ScrollToCaret brings the closing message into view.
            rtbsystemMessages.SelectionStart = rtbsystemMessages.Text.Length;
            rtbsystemMessages.ScrollToCaret();

            // The viewer's caret position comes from rtbsystemMessages' length; both boxes were
            // given the same text.
            rtbsystemMessagesViewer.SelectionStart = rtbsystemMessages.Text.Length;
            rtbsystemMessagesViewer.ScrollToCaret();
            // Gives input back to the form; from the first step until here the run blocked input
            // while DoEvents kept the window repainting.
            Enabled = true;
        }

        //CheckProgressBar
        private void CheckProgressBar()
        {
            // Resets only a bar that has reached 100, that is, a sweep that finished while the
            // installer ran. A bar below 100 keeps its value and the running sweep continues from
            // there.
            if (progressBar1.Value == 100)
            {
                // Label and bar are reset together so the number matches the bar.
                progressBar1.Value = 0;
                lblPercentage.Text = "0";
            }
        }




        /// <summary>
        /// Concatenates the entries in list order with no separator, since each entry already ends
        /// with a comma: ["0,", "3010,"] gives "0,3010,", and an empty list gives an empty string.
        /// The parameter hides the field of the same name, so whatever list is passed is the one
        /// joined.
        /// </summary>
        public string displayMembers(List<string> allexitcodes)
        {
            String Builder = string.Empty;
            // String concatenation in a loop; at four or five entries per run the length stays
            // small.
            foreach (String memb in allexitcodes)
            {
                Builder += memb;
            }

            return Builder;
        }

        /// <summary>
        /// Records the current exitcode and rebuilds the summary box from the whole list.
        /// CheckCleanInstall and both reboot-pattern checks compare that box text, so it has to be
        /// refreshed after every step, not only at the end.
        /// </summary>
        private void AddExitCodeToList()
        {
            // The trailing comma is part of the stored value; CheckExitCodeListForReboot and
            // CheckExitCodeMerlinExists compare entries such as "3010," and "1638," literally.
            allexitcodes.Add(exitcode + ",");
            // Read-only box; the user sees the same text the checks compare, for example
            // "0,0,0,0," after a clean 32-bit run.
            tbListExitCodes.Text = displayMembers(allexitcodes);
        }

        /// <summary>
        /// Starts path + filename and blocks until that process exits, keeping the window alive by
        /// pumping messages every 100 ms. The result is not returned but stored in
        /// GlobalExit.GlobalExitCode as a decimal string, or as an empty string when starting or
        /// waiting throws, and a message box reports the step's outcome. Being static, it touches
        /// no form field; the caller reads the shared string afterwards.
        /// </summary>
        public static void LaunchCommandLineApp(string path, string filename)
        {
            try
            {
                // The path is relative, so a package such as "DotNet\" + "DotNetFx35Client.exe" is
                // looked up from the current directory. The using block disposes the Process
                // object after its exit code has been read.
                using (System.Diagnostics.Process proc = System.Diagnostics.Process.Start(path + filename))
                {
                    // EnableRaisingEvents lets the Exited event be raised; no handler is attached
                    // here, and completion is detected by the polling loop below.
                    proc.EnableRaisingEvents = true;
                    // WaitForExit(100) returns false while the process still runs, so each pass
                    // waits at most 100 ms and then lets DoEvents handle queued messages,
                    // including the worker's progress reports and repaints. Without it the form
                    // would freeze until the installer finished.
                    while (!proc.WaitForExit(100))
                    {
                        // DoEvents can run other handlers from inside this call; the form was
                        // disabled by StartInstallation so that button clicks are not acted on
                        // here.
                        Application.DoEvents();
                    }
                    // 0 counts as success and 3010 as success with a restart pending; any other
                    // value, negatives included, goes to the error dialog. All three branches
                    // store the code before returning to the caller.
                    if (proc.ExitCode == 0)
                    {
                        // Convert.ToString gives the plain decimal form, "0" here, which
                        // SetInstallButtonState compares literally.
                        GlobalExit.GlobalExitCode = Convert.ToString(proc.ExitCode);
                        MsgBox.Show("Installation of Component Completed Sucessfully!", "Installation of Component Completed Successfully!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    else if (proc.ExitCode == 3010)
                    {
                        // Stores "3010", which ProcessExitCodeInterpreter logs in gold and the
                        // reboot checks look for.
                        GlobalExit.GlobalExitCode = Convert.ToString(proc.ExitCode);
                        MsgBox.Show("Installation of Component Completed Sucessfully But a System Reboot Is Required to Complete the Installation!",
                            "Installation of Component Completed Successfully A Reboot is Required to Complete the Installation!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // The dialog shows the raw exit code so the user can report it;
                        // ProcessExitCodeInterpreter adds the longer description to the log
                        // afterwards.
                        MsgBox.Show("Error There are Problems with your Computer that are Preventing the Installation of the Current Component. Please Have an IT Professional Investigate why the Component Failed to Install, " +
                            "If you Cancelled the Installation, Please Click the Start Installation Button to Restart the Install. Exit Code: " + Convert.ToString(proc.ExitCode), " Error Installation of the Current Component Has Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        // Stored after the dialog closes, which is still before the caller reads
                        // it.
                        GlobalExit.GlobalExitCode = Convert.ToString(proc.ExitCode);
                    }
                }

            }
            catch (Exception ex)
            {
                // An exception from starting or waiting, for example when the file is not found,
                // leaves an empty code string; Convert.ToInt32 cannot parse that, so
                // ProcessExitCodeInterpreter logs it as 999.
                GlobalExit.GlobalExitCode = "";
                MsgBox.Show("Error There are Problems with your Computer that are Preventing the Installation of the Current Component. Please Have an IT Professional Investigate why the Component Failed to Install, " +
                    "If you Cancelled the Installation, Please Click the Start Installation Button to Restart the Install. Error Code: " + ex, " Error Installation of the Current Component Has Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Asks for confirmation and then runs the entire sequence inside this click handler. The
        /// Start button stays disabled from here until backgroundWorker1_RunWorkerCompleted sets it
        /// again from the stored code.
        /// </summary>
        private void butStart_Click(object sender, EventArgs e)
        {
            // Only a Yes answer does anything; a No leaves the form as it was.
            DialogResult dialog = MsgBox.Show("Are you sure you want to Start the Installation?", "Start Installation?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialog == DialogResult.Yes)
            {
                // Disabled before the run so the button cannot be pressed again while
                // StartInstallation is still on the call stack.
                butStart.Enabled = false;
                StartInstallation();

            }
            else if (dialog == DialogResult.No)
            {



            }
        }

        /// <summary>
        /// Raised on the UI thread each time a progress sweep ends, which can be during a later
        /// installer step or after the run. It sets the Start button from GlobalExit.GlobalExitCode
        /// as it stands at that moment and the reboot button from the current flags.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SetInstallButtonState();
            SetRebootButtonState();
        }

        /// <summary>
        /// Quits after confirmation; nothing is saved here, so the log on disk is whatever
        /// SaveInstallLogFile last wrote.
        /// </summary>
        private void butClose_Click(object sender, EventArgs e)
        {
            DialogResult dialog = MsgBox.Show("Are you sure you Quit this Application?", "Quit Application?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialog == DialogResult.Yes)
            {
                // Application.Exit closes the application's forms and ends the message loop.
                Application.Exit();

            }
            else if (dialog == DialogResult.No)
            {

            }
        }

        /// <summary>
        /// Start stays disabled only while the stored code is "0"; any other value, including
        /// "3010" or an empty string, enables it so the user can run the sequence again.
        /// </summary>
        private void SetInstallButtonState()
        {
            if (GlobalExit.GlobalExitCode == "0")
            {
                butStart.Enabled = false;
            }
            else
            {
                butStart.Enabled = true;
            }
        }

        /// <summary>
        /// Any one of the three reboot flags enables the button; cleaninstallflag and
        /// merlinexistsflag alone leave it disabled.
        /// </summary>
        private void SetRebootButtonState()
        {
            if (rebootflag || cleanrebootrequiredflag || cleanrebootrequiredflagx64)
            {
                butRebootPC.Enabled = true;
            }
            else
            {
                butRebootPC.Enabled = false;
            }
        }

        /// <summary>
        /// Turns the shared code string into exitcode and appends a description to both boxes. Each
        /// case writes a line break, sets the insertion colour, then writes "Exit Code: n
        /// Date/Time: ... text": green for 0, gold for 3010 and red for every other listed code. A
        /// code with no case, such as 1617, is still kept in exitcode and recorded by
        /// AddExitCodeToList, but adds no log line.
        /// </summary>
        private void ProcessExitCodeInterpreter()
        {
            try
            {
                // Convert.ToInt32 throws FormatException for an empty or non-numeric string, as
                // left by the catch path of LaunchCommandLineApp.
                exitcode = Convert.ToInt32(GlobalExit.GlobalExitCode); //turn globalexitcode string to a numeric
            }
            catch
            {
                // 999 has its own case below, so a failed launch still produces a red log line and
                // a recorded "999," entry.
                exitcode = 999; //assign error code if string cant be turned into int
            }

            // The cases group into 0 for success, 999 for a failed launch, -1 and 1602 for
            // cancellation, 13, 87 and 120 for general errors, 1259 and 1601 to 1654 whose texts
            // describe Windows Installer conditions, 5100 and 5101 for setup-state errors, and
            // 3010 for restart required. Case order has no effect, since each value matches at
            // most one case.
            switch (exitcode)
            {
                // Success is the only green case; the line shows the parsed number, not the stored
                // string.
                case 0: //all good

                    rtbsystemMessages.AppendText("\n\r");
                    // Colour is set after the line break and before the message, so only the
                    // message takes it; StartInstallation sets blue again after this method
                    // returns.
                    rtbsystemMessages.SelectionColor = Color.Green;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The action completed successfully" + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Green;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The action completed successfully" + "\r\n");

                    break;

                // Reached only through the catch above, that is when LaunchCommandLineApp stored a
                // value that is not a number; the text reports it as a file-not-found error, which
                // is one way that path is taken.
                case 999: //assign error code if string cant be turned into int
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " Win32 Exception (0x80004005) File Not Found Error" + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " Win32 Exception (0x80004005) File Not Found Error" + "\r\n");

                    break;

                // -1 and 1602 share the same cancellation text; neither is 0 or 3010, so both lead
                // to the failure message at the end of StartInstallation.
                case -1: //Cancelled Installation
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The user cancels installation." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The user cancels installation." + "\r\n");

                    break;

                case 13: //Incorrect Data Format
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The data is invalid." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The data is invalid." + "\r\n");

                    break;

                case 87: //Incorrect Parameter Format
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " One of the parameters was invalid." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " One of the parameters was invalid." + "\r\n");

                    break;

                // 120, like the codes around it, gets a red line; only its text differs.
                case 120:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " This value is returned when a custom action attempts to call a function that cannot be called from custom actions. The function returns the value ERROR_CALL_NOT_IMPLEMENTED. Available beginning with Windows Installer version 3.0." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " This value is returned when a custom action attempts to call a function that cannot be called from custom actions. The function returns the value ERROR_CALL_NOT_IMPLEMENTED. Available beginning with Windows Installer version 3.0." + "\r\n");

                    break;

                // 1259 marks a user declining to install a package flagged as incompatible; it is
                // logged in red and treated as a failure.
                case 1259: //Incompatible Install Package
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " If Windows Installer determines a product may be incompatible with the current operating system, it displays a dialog box informing the user and asking whether to try to install anyway. This error code is returned if the user chooses not to try the installation." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " If Windows Installer determines a product may be incompatible with the current operating system, it displays a dialog box informing the user and asking whether to try to install anyway. This error code is returned if the user chooses not to try the installation." + "\r\n");

                    break;

                case 1601:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The Windows Installer service could not be accessed. Contact your support personnel to verify that the Windows Installer service is properly registered." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The Windows Installer service could not be accessed. Contact your support personnel to verify that the Windows Installer service is properly registered." + "\r\n");

                    break;

                // Cancellation code in the Windows Installer range; it has the same text as -1
                // above.
                case 1602: //User Cancellation
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The user cancels installation." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The user cancels installation." + "\r\n");

                    break;

                // 1603 is the general fatal-error code; a run containing it always ends with the
                // failure message, since CheckExitCodeListForReboot stops at it and the pattern
                // checks never include it.
                case 1603: //Installation Aborted
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " A fatal error occurred during installation." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " A fatal error occurred during installation." + "\r\n");

                    break;

                case 1604:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " Installation suspended, incomplete.." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " Installation suspended, incomplete.." + "\r\n");

                    break;

                case 1605: //Unknown Product
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " This action is only valid for products that are currently installed." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " This action is only valid for products that are currently installed." + "\r\n");

                    break;

                case 1606: //Invalid Component
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The feature identifier is not registered." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The feature identifier is not registered." + "\r\n");

                    break;

                case 1607: //Unknown Component
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The component identifier is not registered." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The component identifier is not registered." + "\r\n");

                    break;

                case 1608:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " This is an unknown property." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " This is an unknown property." + "\r\n");

                    break;

                case 1609: //Invalid Handle
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The handle is in an invalid state." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The handle is in an invalid state." + "\r\n");

                    break;

                case 1610:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The configuration data for this product is corrupt. Contact your support personnel." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The configuration data for this product is corrupt. Contact your support personnel." + "\r\n");

                    break;

                case 1611: //Invalid Qualifier
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The component qualifier not present." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The component qualifier not present." + "\r\n");

                    break;

                case 1612: //Invalid Source
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The installation source for this product is not available. Verify that the source exists and that you can access it." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The installation source for this product is not available. Verify that the source exists and that you can access it." + "\r\n");

                    break;

                case 1613: //Bad Package
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " This installation package cannot be installed by the Windows Installer service. You must install a Windows service pack that contains a newer version of the Windows Installer service." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " This installation package cannot be installed by the Windows Installer service. You must install a Windows service pack that contains a newer version of the Windows Installer service." + "\r\n");

                    break;

                case 1614: //Product Uninstalled
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The product is uninstalled." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The product is uninstalled." + "\r\n");

                    break;

                case 1615: //Invalid Query
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The SQL query syntax is invalid or unsupported." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The SQL query syntax is invalid or unsupported." + "\r\n");

                    break;

                case 1616:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The record field does not exist." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The record field does not exist." + "\r\n");

                    break;

                // 1618 and 5100 both describe another installation already in progress; 5100's
                // text also mentions unmet system requirements.
                case 1618: //install already in progress
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " Another installation is already in progress. Complete that installation before proceeding with this install. For information about the mutex, see _MSIExecute" + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " Another installation is already in progress. Complete that installation before proceeding with this install. For information about the mutex, see _MSIExecute" + "\r\n");

                    break;

                case 5100: //install already in progress
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " Another installation is already in progress / The users computer does not meet the system requirements. Complete that installation before proceeding with this install." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " Another installation is already in progress / The users computer does not meet the system requirements. Complete that installation before proceeding with this install." + "\r\n");

                    break;

                // 5101 is logged as an internal state failure, in red like the other non-zero
                // codes.
                case 5101:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " Internal state failure." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " Internal state failure." + "\r\n");

                    break;

                case 1619:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " This installation package could not be opened. Verify that the package exists and is accessible, or contact the application vendor to verify that this is a valid Windows Installer package." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " This installation package could not be opened. Verify that the package exists and is accessible, or contact the application vendor to verify that this is a valid Windows Installer package." + "\r\n");

                    break;

                case 1620:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " This installation package could not be opened. Contact the application vendor to verify that this is a valid Windows Installer package." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " This installation package could not be opened. Contact the application vendor to verify that this is a valid Windows Installer package." + "\r\n");

                    break;

                case 1621:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " There was an error starting the Windows Installer service user interface. Contact your support personnel." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " There was an error starting the Windows Installer service user interface. Contact your support personnel." + "\r\n");

                    break;

                case 1622:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " There was an error opening installation log file. Verify that the specified log file location exists and is writable." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " There was an error opening installation log file. Verify that the specified log file location exists and is writable." + "\r\n");

                    break;

                case 1623:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " This language of this installation package is not supported by your system." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " This language of this installation package is not supported by your system." + "\r\n");

                    break;

                case 1624:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " There was an error applying transforms. Verify that the specified transform paths are valid." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " There was an error applying transforms. Verify that the specified transform paths are valid." + "\r\n");

                    break;

                case 1625:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " This installation is forbidden by system policy. Contact your system administrator." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " This installation is forbidden by system policy. Contact your system administrator." + "\r\n");

                    break;

                case 1626:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The function could not be executed." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The function could not be executed." + "\r\n");

                    break;

                case 1627:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The function failed during execution." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The function failed during execution." + "\r\n");

                    break;

                case 1628:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " An invalid or unknown table was specified." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " An invalid or unknown table was specified." + "\r\n");

                    break;

                case 1629:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The data supplied is the wrong type." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The data supplied is the wrong type." + "\r\n");

                    break;

                case 1630:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " Data of this type is not supported." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " Data of this type is not supported." + "\r\n");

                    break;

                case 1631:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The Windows Installer service failed to start. Contact your support personnel." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The Windows Installer service failed to start. Contact your support personnel." + "\r\n");

                    break;

                case 1632:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The Temp folder is either full or inaccessible. Verify that the Temp folder exists and that you can write to it." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The Temp folder is either full or inaccessible. Verify that the Temp folder exists and that you can write to it." + "\r\n");

                    break;

                case 1633:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " This installation package is not supported on this platform. Contact your application vendor." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " This installation package is not supported on this platform. Contact your application vendor." + "\r\n");

                    break;

                case 1634:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " Component is not used on this machine." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " Component is not used on this machine." + "\r\n");

                    break;

                case 1635:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " This patch package could not be opened. Verify that the patch package exists and is accessible, or contact the application vendor to verify that this is a valid Windows Installer patch package." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " This patch package could not be opened. Verify that the patch package exists and is accessible, or contact the application vendor to verify that this is a valid Windows Installer patch package." + "\r\n");

                    break;

                case 1636:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " This patch package could not be opened. Contact the application vendor to verify that this is a valid Windows Installer patch package." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " This patch package could not be opened. Contact the application vendor to verify that this is a valid Windows Installer patch package." + "\r\n");

                    break;

                case 1637:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " This patch package cannot be processed by the Windows Installer service. You must install a Windows service pack that contains a newer version of the Windows Installer service." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " This patch package cannot be processed by the Windows Installer service. You must install a Windows service pack that contains a newer version of the Windows Installer service." + "\r\n");

                    break;

                // 1638 is the code CheckExitCodeMerlinExists looks for; its text says another
                // version of the product is already installed.
                case 1638:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " Another version of this product is already installed. Installation of this version cannot continue. To configure or remove the existing version of this product, use Add/Remove Programs in Control Panel." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " Another version of this product is already installed. Installation of this version cannot continue. To configure or remove the existing version of this product, use Add/Remove Programs in Control Panel." + "\r\n");

                    break;

                case 1639:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " Invalid command line argument. Consult the Windows Installer SDK for detailed command-line help." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " Invalid command line argument. Consult the Windows Installer SDK for detailed command-line help." + "\r\n");

                    break;

                case 1640:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The current user is not permitted to perform installations from a client session of a server running the Terminal Server role service." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The current user is not permitted to perform installations from a client session of a server running the Terminal Server role service." + "\r\n");

                    break;

                case 1641:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The installer has initiated a restart. This message is indicative of a success. " + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The installer has initiated a restart. This message is indicative of a success. " + "\r\n");

                    break;

                case 1642:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The installer cannot install the upgrade patch because the program being upgraded may be missing or the upgrade patch updates a different version of the program. Verify that the program to be upgraded exists on your computer and that you have the correct upgrade patch. " + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The installer cannot install the upgrade patch because the program being upgraded may be missing or the upgrade patch updates a different version of the program. Verify that the program to be upgraded exists on your computer and that you have the correct upgrade patch. " + "\r\n");

                    break;

                case 1643:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " One or more customizations are not permitted by system policy." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " One or more customizations are not permitted by system policy." + "\r\n");

                    break;

                case 1644:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " One or more customizations are not permitted by system policy." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " One or more customizations are not permitted by system policy." + "\r\n");

                    break;

                case 1645:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " Windows Installer does not permit installation from a Remote Desktop Connection." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " Windows Installer does not permit installation from a Remote Desktop Connection." + "\r\n");

                    break;

                case 1646:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The patch package is not a removable patch package. Available beginning with Windows Installer version 3.0." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The patch package is not a removable patch package. Available beginning with Windows Installer version 3.0." + "\r\n");

                    break;

                case 1647:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The patch is not applied to this product. Available beginning with Windows Installer version 3.0." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The patch is not applied to this product. Available beginning with Windows Installer version 3.0." + "\r\n");

                    break;

                case 1648:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " No valid sequence could be found for the set of patches. Available beginning with Windows Installer version 3.0." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " No valid sequence could be found for the set of patches. Available beginning with Windows Installer version 3.0." + "\r\n");

                    break;

                case 1649:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " Patch removal was disallowed by policy. Available beginning with Windows Installer version 3.0." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " Patch removal was disallowed by policy. Available beginning with Windows Installer version 3.0." + "\r\n");

                    break;

                case 1650:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The XML patch data is invalid. Available beginning with Windows Installer version 3.0." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The XML patch data is invalid. Available beginning with Windows Installer version 3.0." + "\r\n");

                    break;

                case 1651:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " Administrative user failed to apply patch for a per-user managed or a per-machine application that is in advertise state. Available beginning with Windows Installer version 3.0." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " Administrative user failed to apply patch for a per-user managed or a per-machine application that is in advertise state. Available beginning with Windows Installer version 3.0." + "\r\n");

                    break;

                case 1652:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " Windows Installer is not accessible when the computer is in Safe Mode. Exit Safe Mode and try again or try using System Restore to return your computer to a previous state. Available beginning with Windows Installer version 4.0." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " Windows Installer is not accessible when the computer is in Safe Mode. Exit Safe Mode and try again or try using System Restore to return your computer to a previous state. Available beginning with Windows Installer version 4.0." + "\r\n");

                    break;

                case 1653:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " Could not perform a multiple-package transaction because rollback has been disabled. Multiple-Package Installations cannot run if rollback is disabled. Available beginning with Windows Installer version 4.5." + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " Could not perform a multiple-package transaction because rollback has been disabled. Multiple-Package Installations cannot run if rollback is disabled. Available beginning with Windows Installer version 4.5." + "\r\n");

                    break;

                case 1654:
                    rtbsystemMessages.AppendText("\n\r");
                    rtbsystemMessages.SelectionColor = Color.Red;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The app that you are trying to run is not supported on this version of Windows. A Windows Installer package, patch, or transform that has not been signed by Microsoft cannot be installed on an ARM computer. " + "\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Red;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " The app that you are trying to run is not supported on this version of Windows. A Windows Installer package, patch, or transform that has not been signed by Microsoft cannot be installed on an ARM computer. " + "\r\n");

                    break;

                // 3010 is the restart-required code that LaunchCommandLineApp also treats
                // separately; its gold line is the only entry neither green nor red, and its
                // "3010," record is what the reboot checks look for.
                case 3010: //Reboot Required

                    rtbsystemMessages.AppendText("\n\r");
                    // Gold is used only for this case.
                    rtbsystemMessages.SelectionColor = Color.Gold;
                    rtbsystemMessages.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " A restart is required to complete the install. This message is indicative of a success. This does not include installs where the ForceReboot action is run.\r\n");

                    rtbsystemMessagesViewer.AppendText("\n\r");
                    rtbsystemMessagesViewer.SelectionColor = Color.Gold;
                    rtbsystemMessagesViewer.AppendText("Exit Code: " + exitcode + " Date/Time: " + System.DateTime.Now.ToString() + " A restart is required to complete the install. This message is indicative of a success. This does not include installs where the ForceReboot action is run.\r\n");

                    break;
            }
        }

        /// <summary>
        /// Runs once before the form is shown: loads fonts, writes the introduction to both boxes,
        /// resets the run state and creates the log folder that SaveInstallLogFile writes into.
        /// </summary>
        private void Install_Load(object sender, EventArgs e)
        {
            SetFontCollections();
            SetButtonFonts();
            SetLabelFonts();

            // Set before the first append so the introduction is blue; the list names the install
            // stages in the order StartInstallation runs them.
            rtbsystemMessages.SelectionColor = Color.RoyalBlue;
            rtbsystemMessages.AppendText("Merlin Auto Installer Version 1.0.0.0" + "\n");
            rtbsystemMessages.AppendText("This Application will install the following applications in the listed order:" + "\n");
            rtbsystemMessages.AppendText("\r\n");
            rtbsystemMessages.AppendText("1.\tMicrosoft Dot Net Framework 3.5" + "\n");
            rtbsystemMessages.AppendText("2.\tMicrosoft Dot Net Framework 4.0" + "\n");
            rtbsystemMessages.AppendText("3.\tMicrosoft SQL Server Compact Edition 3.5 if x32 Bit OS, X32 and X64 if X64 Bit OS " + "\n");
            rtbsystemMessages.AppendText("4.\tMerlin Customer Edition Software 2.0" + "\n");
            rtbsystemMessages.AppendText("\r\n");
            rtbsystemMessages.AppendText("Shortcuts will created on your desktop and from the start button can be found here:" + "\n");
            rtbsystemMessages.AppendText("Start Button >> All Programs >> DRAREBEX - Merlin Customer Edition");

            rtbsystemMessagesViewer.SelectionColor = Color.RoyalBlue;
            rtbsystemMessagesViewer.AppendText("Merlin Auto Installer Version 1.0.0.0" + "\n");
            rtbsystemMessagesViewer.AppendText("This Application will install the following applications in the listed order:" + "\n");
            rtbsystemMessagesViewer.AppendText("\r\n");
            rtbsystemMessagesViewer.AppendText("1.\tMicrosoft Dot Net Framework 3.5" + "\n");
            rtbsystemMessagesViewer.AppendText("2.\tMicrosoft Dot Net Framework 4.0" + "\n");
            rtbsystemMessagesViewer.AppendText("3.\tMicrosoft SQL Server Compact Edition 3.5 if x32 Bit OS, X32 and X64 if X64 Bit OS " + "\n");
            rtbsystemMessagesViewer.AppendText("4.\tMerlin Customer Edition Software 2.0" + "\n");
            rtbsystemMessagesViewer.AppendText("\r\n");
            rtbsystemMessagesViewer.AppendText("Shortcuts will created on your desktop and from the start button can be found here:" + "\n");
            rtbsystemMessagesViewer.AppendText("Start Button >> All Programs >> DRAREBEX - Merlin Customer Edition");

            // Resets the list and three of the flags; cleanrebootrequiredflag and its x64
            // counterpart keep their default false on a new form.
            allexitcodes.Clear();
            rebootflag = false;
            merlinexistsflag = false;
            cleaninstallflag = false;
            OpenFileDialog loadLogFildDialog = new OpenFileDialog();
            loadLogFildDialog.Filter = "Text Files|*.txt";


            // The log folder lives at a fixed location on drive C rather than under the user
            // profile.
            string userProfile = "C:\\";
            string pathString = Path.Combine(userProfile, "MerlinInstallLogs");
            // CreateDirectory returns without error when the folder already exists. The folder has
            // to exist beforehand, because RichTextBox.SaveFile opens the file directly and fails
            // on a missing directory.
            Directory.CreateDirectory(pathString);

            // All flags are false at this point, so the reboot button starts disabled until a run
            // sets a reboot flag.
            SetRebootButtonState();

        }

        /// <summary>
        /// Writes each box as plain text to the same fixed path. SaveFile replaces an existing
        /// file, so after both calls the file holds the viewer's text, which has received the same
        /// appends as the other box.
        /// </summary>
        private void SaveInstallLogFile()
        {
            // Plain text drops the colours, so the file keeps the words and exit codes only.
            rtbsystemMessages.SaveFile(@"C:\MerlinInstallLogs\MerlinInstallLog.txt", RichTextBoxStreamType.PlainText);
            rtbsystemMessagesViewer.SaveFile(@"C:\MerlinInstallLogs\MerlinInstallLog.txt", RichTextBoxStreamType.PlainText);
        }

        /// <summary>
        /// Wraps rtbsystemMessages in a printable document with a fixed header and a date, time and
        /// page footer, then opens a modal print preview owned by this form; printing starts from
        /// that preview dialog.
        /// </summary>
        private void PrintRichtextboxContent()
        {
            PrintPreviewRichTextBox.RichTextBoxDocument content = new PrintPreviewRichTextBox.RichTextBoxDocument(rtbsystemMessages);
            // The header is a tab followed by "Document" and the report title.
            content.Header = string.Format("\tDocument {0}", "Merlin Auto Installer Version 1.0.0.0 - Installation Results Log File Report");
            // Footer fields are tab-separated: today's short date, the current short time, then
            // "Page [page] of [pages]" with the bracketed tokens passed as written.
            content.Footer = string.Format("{0}\t{1}\tPage [page] of [pages]", DateTime.Today.ToShortDateString(), DateTime.Now.ToShortTimeString());
            // using disposes the preview dialog once ShowDialog returns.
            using (PrintPreviewDialog preview = new PrintPreviewDialog())
            {
                preview.Document = content;
                preview.ShowDialog(this);
            }
        }

        /// <summary>
        /// Saves first and then previews, both only after a Yes, so the file on disk matches what
        /// is shown for printing.
        /// </summary>
        private void butSavePrintInstallLog_Click(object sender, EventArgs e)
        {
            DialogResult dialog = MsgBox.Show("Are you sure you Save and Print LogFile?", "Save / Print Log File?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialog == DialogResult.Yes)
            {
                SaveInstallLogFile();
                PrintRichtextboxContent();
            }
            else if (dialog == DialogResult.No)
            {

            }
        }

        /// <summary>
        /// Asks for confirmation, then runs shutdown.exe with -r to restart and -t 0 for no delay.
        /// The log is not saved here, so the file on disk is the one written at the end of the run
        /// or by the Save / Print button.
        /// </summary>
        private void RebootComputer()
        {
            DialogResult dialog = MsgBox.Show("Are you sure you want to Exit & Reboot your Computer?", "Quit Installer & Reboot Computer?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialog == DialogResult.Yes)
            {
                // Starts the command and returns at once; the restart itself is carried out by
                // Windows.
                System.Diagnostics.Process.Start("shutdown.exe", "-r -t 0");
            }
            else if (dialog == DialogResult.No)
            {

            }

        }

        /// <summary>
        /// The hover and leave handlers for the four side buttons share one pattern: a light blue
        /// border colour on hover and white on leave.
        /// </summary>
        private void butStart_MouseHover(object sender, EventArgs e)
        {
            butStart.FlatAppearance.BorderColor = System.Drawing.ColorTranslator.FromHtml("#B0E0E6");
        }

        private void butStart_MouseLeave(object sender, EventArgs e)
        {
            butStart.FlatAppearance.BorderColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
        }

        private void butSavePrintInstallLog_MouseHover(object sender, EventArgs e)
        {
            butSavePrintInstallLog.FlatAppearance.BorderColor = System.Drawing.ColorTranslator.FromHtml("#B0E0E6");
        }

        private void butSavePrintInstallLog_MouseLeave(object sender, EventArgs e)
        {
            butSavePrintInstallLog.FlatAppearance.BorderColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
        }

        /// <summary>
        /// Delegates to RebootComputer, which holds the confirmation prompt.
        /// </summary>
        private void butRebootPC_Click(object sender, EventArgs e)
        {
            RebootComputer();
        }

        private void butRebootPC_MouseHover(object sender, EventArgs e)
        {
            butRebootPC.FlatAppearance.BorderColor = System.Drawing.ColorTranslator.FromHtml("#B0E0E6");
        }

        private void butRebootPC_MouseLeave(object sender, EventArgs e)
        {
            butRebootPC.FlatAppearance.BorderColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
        }

        private void butClose_MouseHover(object sender, EventArgs e)
        {
            butClose.FlatAppearance.BorderColor = System.Drawing.ColorTranslator.FromHtml("#B0E0E6");
        }

        private void butClose_MouseLeave(object sender, EventArgs e)
        {
            butClose.FlatAppearance.BorderColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
        }

        /// <summary>
        /// Computes rebootflag from allexitcodes: "3010," sets it, any entry other than "0," or
        /// "3010," clears it and ends the scan, and "0," leaves it as it is. So it is true exactly
        /// when every entry is 0 or 3010 and at least one is 3010. Examples: 3010,0,0,0 gives true;
        /// 0,0,0,0 gives false; 3010,1603,0,0 gives false because the scan stops at 1603.
        /// </summary>
        private void CheckExitCodeListForReboot()
        {
            // Starting at false means an empty or all-zero list ends false.
            rebootflag = false;
            foreach (string exitcodesInList in allexitcodes)
            {
                // Entries are compared with their trailing comma, as AddExitCodeToList stores
                // them.
                if (exitcodesInList == "3010,")
                {
                    rebootflag = true;
                }
                else if (exitcodesInList != "0,")
                {
                    // The break makes a failing code final: a 3010 later in the list cannot set
                    // the flag again.
                    rebootflag = false;
                    break;
                }
            }

        }

        /// <summary>
        /// Clean means the summary text is exactly four zeros (32-bit run) or five zeros (64-bit
        /// run); any other length, or any non-zero code as in "0,0,0,3010,", gives false.
        /// </summary>
        private void CheckCleanInstall()
        {

            if (tbListExitCodes.Text == "0,0,0,0,")
            {
                cleaninstallflag = true;
            }
            else if (tbListExitCodes.Text == "0,0,0,0,0,")
            {
                cleaninstallflag = true;
            }
            else
            {
                cleaninstallflag = false;
            }
        }

        /// <summary>
        /// Compares the summary text of a four-entry run with a fixed list of 0/3010 combinations;
        /// only listed combinations set the flag. For example "0,3010,0,0," does, while
        /// "0,3010,0,3010," is not in the list and gives false, as does any five-entry text.
        /// </summary>
        private void CheckCleanRebootInstall()
        {
            if (tbListExitCodes.Text == "3010,0,0,0,")
            {
                cleanrebootrequiredflag = true;
            }
            else if (tbListExitCodes.Text == "0,3010,0,0,")
            {
                cleanrebootrequiredflag = true;
            }
            else if (tbListExitCodes.Text == "0,0,3010,0,")
            {
                cleanrebootrequiredflag = true;
            }
            else if (tbListExitCodes.Text == "0,0,0,3010,")
            {
                cleanrebootrequiredflag = true;
            }
            else if (tbListExitCodes.Text == "3010,3010,3010,3010,")
            {
                cleanrebootrequiredflag = true;
            }
            else if (tbListExitCodes.Text == "3010,3010,0,0,")
            {
                cleanrebootrequiredflag = true;
            }
            else if (tbListExitCodes.Text == "3010,3010,3010,0,")
            {
                cleanrebootrequiredflag = true;
            }
            else if (tbListExitCodes.Text == "0,0,0,3010,")
            {
                cleanrebootrequiredflag = true;
            }
            else if (tbListExitCodes.Text == "0,0,3010,3010,")
            {
                cleanrebootrequiredflag = true;
            }
            else if (tbListExitCodes.Text == "0,3010,3010,3010,")
            {
                cleanrebootrequiredflag = true;
            }
            else
            {
                cleanrebootrequiredflag = false;
            }
        }

        /// <summary>
        /// Five-entry counterpart for a 64-bit run, again limited to the listed combinations:
        /// "0,3010,0,0,0," sets the flag, while "0,3010,3010,0,0," is not listed and gives false.
        /// </summary>
        private void CheckCleanRebootInstallx64()
        {
            if (tbListExitCodes.Text == "3010,0,0,0,0,")
            {
                cleanrebootrequiredflagx64 = true;
            }
            else if (tbListExitCodes.Text == "0,3010,0,0,0,")
            {
                cleanrebootrequiredflagx64 = true;
            }
            else if (tbListExitCodes.Text == "0,0,3010,0,0,")
            {
                cleanrebootrequiredflagx64 = true;
            }
            else if (tbListExitCodes.Text == "0,0,0,3010,0,")
            {
                cleanrebootrequiredflagx64 = true;
            }
            else if (tbListExitCodes.Text == "3010,3010,3010,3010,3010,")
            {
                cleanrebootrequiredflagx64 = true;
            }
            else if (tbListExitCodes.Text == "3010,3010,0,0,0,")
            {
                cleanrebootrequiredflagx64 = true;
            }
            else if (tbListExitCodes.Text == "3010,3010,3010,0,0,")
            {
                cleanrebootrequiredflagx64 = true;
            }
            else if (tbListExitCodes.Text == "0,0,0,0,3010,")
            {
                cleanrebootrequiredflagx64 = true;
            }
            else if (tbListExitCodes.Text == "0,0,0,3010,3010,")
            {
                cleanrebootrequiredflagx64 = true;
            }
            else if (tbListExitCodes.Text == "0,0,3010,3010,3010,")
            {
                cleanrebootrequiredflagx64 = true;
            }
            else
            {
                cleanrebootrequiredflagx64 = false;
            }
        }

        /// <summary>
        /// Each entry overwrites merlinexistsflag, true for "1638," and false otherwise, so after
        /// the loop the flag matches the last entry, which is setup.exe's code in both sequences.
        /// Example: 1638,0,0,0 gives false and 0,0,0,1638 gives true; an empty list leaves the flag
        /// unchanged.
        /// </summary>
        private void CheckExitCodeMerlinExists()
        {
            foreach (string exitcodesInList in allexitcodes)
            {
                // Literal comparison with the stored form, trailing comma included.
                if (exitcodesInList == "1638,")
                {
                    merlinexistsflag = true;
                }
                else
                {
                    merlinexistsflag = false;
                }
            }

        }

        /// <summary>
        /// Fires on every change to rtbsystemMessages and scrolls both boxes to the end so the
        /// newest line stays in view; the viewer is positioned using rtbsystemMessages' length.
        /// </summary>
        private void rtbsystemMessages_TextChanged(object sender, EventArgs e)
        {
            rtbsystemMessages.SelectionStart = rtbsystemMessages.Text.Length;
            rtbsystemMessages.ScrollToCaret();
            rtbsystemMessagesViewer.SelectionStart = rtbsystemMessages.Text.Length;
            rtbsystemMessagesViewer.ScrollToCaret();
        }

        /// <summary>
        /// Sets the header group to 187 by 50 when Collapsed is true and back to the designer's 187
        /// by 484 otherwise, so only the height changes.
        /// </summary>
        private void buttonSpecHeaderGroup2_Click(object sender, EventArgs e)
        {
            if (ControlsHeaderGroupBox.Collapsed)
            {
                ControlsHeaderGroupBox.Size = new Size(187, 50);
            }
            else
            {
                ControlsHeaderGroupBox.Size = new Size(187, 484);
            }
        }
    }
}

namespace MerlinAutoInstall
{
    /// <summary>
    /// The exit code of the installer that LaunchCommandLineApp ran last; empty when it could not be started.
    /// </summary>
    static class GlobalExit
    {
        public static string GlobalExitCode
        {
            get { return globalexitcode; }
            set { globalexitcode = value; }
        }
        private static string globalexitcode = "";
    }
}

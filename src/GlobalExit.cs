namespace MerlinAutoInstall
{
    /// <summary>
    /// Shared across the whole process; the last assignment is what gets read.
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

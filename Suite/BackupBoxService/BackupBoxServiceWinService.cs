namespace BackupBoxService
{
    /// <summary>The service's half that the sources lacked: its work loop.</summary>
    public partial class BackupBoxServiceWinService
    {
        /// <summary>
        /// Runs the automatic jobs of the job file, then again every minute, while
        /// Module1.g_sbSerRun holds (OnStop clears it).
        /// </summary>
        protected void DoRunSer(bool bOption1, bool bOption2)
        {
            while (Module1.g_sbSerRun)
            {
                Module1.RunAutomaticJobs();
                for (int i = 0; i < 120 && Module1.g_sbSerRun; i++)
                    Module1.LSM_SleepMilliSeconds(500);
            }
        }
    }
}

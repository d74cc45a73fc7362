using System.Diagnostics;
using System.IO;

/// <summary>
/// Stand-in for the Windows service manager, for BackupBoxService: "installed" means
/// BackupBoxService.exe lies beside the program; Start runs it with mono-service and a lock file in
/// BackupBox's data folder; "running" is the lock file's process being alive; Stop sends it
/// SIGTERM, which calls the service's OnStop. Autostart is the service's start type, kept as a
/// flag file.
/// </summary>
public static class ServiceManager
{
    private static string LockFile => Path.Combine(Module1.BackupBoxFolder(), "BackupBoxService.lock");

    public static string ServiceProgram => Path.Combine(Path.GetDirectoryName(typeof(ServiceManager).Assembly.Location), "BackupBoxService.exe");

    public static bool Installed => File.Exists(ServiceProgram);

    /// <summary>Whether a service's program lies beside the program (CryptBox's crypt service never does).</summary>
    public static bool IsInstalled(string program) => File.Exists(Path.Combine(Path.GetDirectoryName(ServiceProgram), program));

    private static int ProcessId => File.Exists(LockFile) && int.TryParse(File.ReadAllText(LockFile).Trim(), out int pid) ? pid : 0;

    public static bool Running => ProcessId > 0 && Directory.Exists("/proc/" + ProcessId);

    public static bool Autostart
    {
        get => Module1.ProgramSetting("BackupBox", "BackupBoxService.autostart") != null;
        set => Module1.SetProgramSetting("BackupBox", "BackupBoxService.autostart", value ? "" : null);
    }

    public static bool Start()
    {
        if (!Installed || Running)
            return false;
        File.Delete(LockFile);
        Process.Start(new ProcessStartInfo("mono-service", "-l:\"" + LockFile + "\" -d:\"" + Path.GetDirectoryName(ServiceProgram) + "\" \"" + ServiceProgram + "\"") { UseShellExecute = false });
        return WaitFor(true);
    }

    public static bool Stop()
    {
        if (!Running)
            return false;
        Process.Start(new ProcessStartInfo("kill", "-TERM " + ProcessId) { UseShellExecute = false }).WaitForExit();
        return WaitFor(false);
    }

    /// <summary>Waits up to ten seconds for the service to be running or stopped.</summary>
    private static bool WaitFor(bool bRunning)
    {
        for (int i = 0; i < 100 && Running != bRunning; i++)
            System.Threading.Thread.Sleep(100);
        return Running == bRunning;
    }
}

using System.Diagnostics;
using System.IO;

/// <summary>
/// Stand-in for the Windows service manager, for BackupBoxService and CryptBox's crypt service
/// (stubs/CryptBoxService): a service is installed when its program (NAME.exe) lies beside the
/// program; Start runs it with mono-service and a lock file (NAME.lock) in its program's data
/// folder; "running" is the lock file's process being alive; Stop sends it SIGTERM, which calls
/// the service's OnStop. Autostart is BackupBoxService's start type, kept as a flag file.
/// </summary>
public static class ServiceManager
{
    private const string BackupBoxService = "BackupBoxService";

    private static string LockFile(string service) => Path.Combine(Module1.ProgramFolder(service.Replace("Service", "")), service + ".lock");

    private static string ServiceProgram(string service) => Path.Combine(Path.GetDirectoryName(typeof(ServiceManager).Assembly.Location), service + ".exe");

    public static bool Installed => IsInstalled(BackupBoxService);

    public static bool IsInstalled(string service) => File.Exists(ServiceProgram(service));

    private static int ProcessId(string service) => File.Exists(LockFile(service)) && int.TryParse(File.ReadAllText(LockFile(service)).Trim(), out int pid) ? pid : 0;

    public static bool Running => IsRunning(BackupBoxService);

    public static bool IsRunning(string service) => ProcessId(service) > 0 && Directory.Exists("/proc/" + ProcessId(service));

    public static bool Autostart
    {
        get => Module1.ProgramSetting("BackupBox", "BackupBoxService.autostart") != null;
        set => Module1.SetProgramSetting("BackupBox", "BackupBoxService.autostart", value ? "" : null);
    }

    public static bool Start(string service = BackupBoxService)
    {
        if (!IsInstalled(service) || IsRunning(service))
            return false;
        File.Delete(LockFile(service));
        Process.Start(new ProcessStartInfo("mono-service", "-l:\"" + LockFile(service) + "\" -d:\"" + Path.GetDirectoryName(ServiceProgram(service)) + "\" \"" + ServiceProgram(service) + "\"") { UseShellExecute = false });
        return WaitFor(service, true);
    }

    public static bool Stop(string service = BackupBoxService)
    {
        if (!IsRunning(service))
            return false;
        Process.Start(new ProcessStartInfo("kill", "-TERM " + ProcessId(service)) { UseShellExecute = false }).WaitForExit();
        return WaitFor(service, false);
    }

    /// <summary>Waits up to ten seconds for the service to be running or stopped.</summary>
    private static bool WaitFor(string service, bool bRunning)
    {
        for (int i = 0; i < 100 && IsRunning(service) != bRunning; i++)
            System.Threading.Thread.Sleep(100);
        return IsRunning(service) == bRunning;
    }
}

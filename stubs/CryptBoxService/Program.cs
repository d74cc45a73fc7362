using System.ServiceProcess;

/// <summary>
/// Stand-in for CryptBox's crypt service, which is another program and not among the sources: a
/// service that runs until it is stopped and does nothing else. It is installed by laying
/// CryptBoxService.exe beside CryptBox.exe and run by mono-service, as stubs/ServiceManager.cs
/// starts, reports and stops it.
/// </summary>
internal sealed class CryptBoxService : ServiceBase
{
    private CryptBoxService()
    {
        ServiceName = "CryptBoxService";
    }

    private static void Main()
    {
        Run(new CryptBoxService());
    }
}

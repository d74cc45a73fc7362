using System.ServiceProcess;
using BackupBoxService;

/// <summary>BackupBoxService's start, run by mono-service: the service runs its jobs until stopped.</summary>
internal static unsafe class Program
{
    private static void Main()
    {
        Module1.g_pLSOwner = Module1.LockLSObjRef((TLSOwner*)Module1.LSM_GetMemAndClear((ulong)sizeof(TLSOwner)));
        Module1.g_sbSerRun = true;
        var service = new BackupBoxServiceWinService();
        if (service.LSInitializeComponent())
            ServiceBase.Run(service);
    }
}

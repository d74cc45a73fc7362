using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BackupBox;

/// <summary>BackupBox's start: fills the records the form reads, runs the form, releases them.</summary>
internal static unsafe class Program
{
    [STAThread]
    private static int Main()
    {
        // If another instance answers, this launch exits with 0 before allocating anything.
        if (Module1.NotifyRunningInstance("BackupBox"))
            return 0;
        Application.EnableVisualStyles();
        var owner = Module1.NewLSOwner();
        var backupBox = (TBackupBox*)Module1.LSM_GetMemAndClear((ulong)sizeof(TBackupBox));
        backupBox->dwIsAdmin = Module1.IsElevated() ? 1u : 0u;
        backupBox->bShowChkUpdate = 1;
        backupBox->pTools = (TZenritorTools*)Module1.LSM_GetMemAndClear((ulong)sizeof(TZenritorTools));
        backupBox->pTools->pBox = backupBox;
        backupBox->pTools->pProgress = (TBackupJobList*)Module1.LSM_GetMemAndClear((ulong)sizeof(TBackupJobList));
        var form = new TfrmBackupBox
        {
            m_pLSOwner = owner,
            m_pBackupBox = backupBox,
            m_pLSUserConfig = Module1.InitUserConfig((TLSUserConfig*)Module1.LSM_GetMemAndClear(736)),
            m_pLSSkin = Module1.InitSkin((TLSSkin*)Module1.LSM_GetMemAndClear(200), false),
            m_pProductID = (sbyte*)Marshal.StringToHGlobalAnsi("BackupBox"),
        };
        // Exit code 1 means initialization failed; the form never runs.
        if (!form.LSInitializeComponent())
            return 1;
        using (var filter = new LSPreMessage(owner, form))
            Module1.RunProgramForm("BackupBox", form, filter, form.tmrStartUp);
        // Disposed before the records it points to are released.
        form.Dispose();
        // Children are freed first: pProgress is reached through pTools and pTools through
        // backupBox, so each parent must still be allocated.
        Module1.LSM_DeAllocMemory(backupBox->pTools->pProgress);
        Module1.LSM_DeAllocMemory(backupBox->pTools);
        Module1.LSM_DeAllocMemory(backupBox);
        return 0;
    }
}

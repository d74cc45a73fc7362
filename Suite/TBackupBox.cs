using System;
using System.Runtime.InteropServices;

/// <summary>BackupBox's own record: elevation and the update-check entry that the form reads;
/// RunJobAction clears the "job done" byte and hands the tools record on.</summary>
[StructLayout(LayoutKind.Explicit, Size = 9536)]
public unsafe struct TBackupBox
{
    [FieldOffset(0)] public uint dwIsAdmin;
    [FieldOffset(4)] public int bShowChkUpdate;
    [FieldOffset(9524)] public bool bJobDone;
    [FieldOffset(9528)] public TZenritorTools* pTools;
}

/// <summary>The progress record of a running job (InitBackupJobList): source and target file at 0
/// and 256, the files done and all files at 512 and 516, the job's name at 520.</summary>
[StructLayout(LayoutKind.Explicit, Size = 776)]
public struct TBackupJobList
{
    [FieldOffset(512)] public int dwCurP;
    [FieldOffset(516)] public int dwMaxP;
}

/// <summary>The tools record: for BackupBox it carries out a job's actions (the program's record,
/// its "job done" byte, and the progress record of the running job); for CryptBox it holds the
/// files copied or cut for pasting.</summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct TZenritorTools
{
    public TBackupBox* pBox;
    public TBackupJobList* pProgress;
    public int bRunning;
    public TLSStringList* pClipFiles;
    public int bClipCut;

    public bool GetClipIsFull() => pClipFiles != null && pClipFiles->List.dwCount > 0;
}

internal unsafe partial class Module1
{
    /// <summary>
    /// Starts a job action for the named job of the job file: 2 backs it up (or syncs it), 4
    /// restores it. The job runs in the background; its end sets the job-done byte.
    /// </summary>
    internal static bool StartJobAction(TZenritorTools* pTools, int dwAction, IntPtr pJobName)
    {
        string name = Marshal.PtrToStringAnsi(pJobName);
        if (pTools == null || pTools->bRunning != 0 || (dwAction != 2 && dwAction != 4))
            return false;
        BackupBoxServicex64.TBackupJob job = FindJob(name);
        if (job == null)
            return false;
        pTools->bRunning = 1;
        IntPtr tools = (IntPtr)pTools;
        new System.Threading.Thread(() =>
        {
            var t = (TZenritorTools*)tools;
            try
            {
                RunBackupJob(job, dwAction == 4, t->pProgress);
            }
            finally
            {
                job.Dispose();
                t->pBox->bJobDone = true;
                t->bRunning = 0;
            }
        }) { IsBackground = true }.Start();
        return true;
    }
}

using System;
using System.Runtime.InteropServices;

/// <summary>BackupBox's own record; 001 reads the "job done" byte at 9524 and the tools record at 9528.</summary>
[StructLayout(LayoutKind.Explicit, Size = 9536)]
public unsafe struct TBackupBox
{
    [FieldOffset(9524)] public bool bJobDone;
    [FieldOffset(9528)] public TZenritorTools* pTools;
}

/// <summary>The progress record of a running job (InitBackupJobList): files at 0 and 256, counts at 512.</summary>
[StructLayout(LayoutKind.Sequential, Size = 776)]
public struct TBackupJobList { }

/// <summary>The tools record that carries out a job's actions.</summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
public struct TZenritorTools { }

internal unsafe partial class Module1
{
    /// <summary>Carries out a job action (2 backup, 4 restore) for the named job; BackupBox's
    /// backup issue fills it in.</summary>
    internal static bool aqv(TZenritorTools* pTools, int dwAction, IntPtr pJobName)
    {
        return false;
    }
}

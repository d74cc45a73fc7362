/*
 * Lays out WLANScan's 0x1700-byte record at explicit offsets, so each flag sits on its own byte.
 * Module1's scan and connect methods and this form set and read these flags.
 */
using System.Runtime.InteropServices;

/// <summary>WLANScan's own record, with the bytes the form reads.</summary>
[StructLayout(LayoutKind.Explicit, Size = 0x1700)]
public struct TWLANScanInt
{
    [FieldOffset(0x12e4)] public bool bConnected;
    [FieldOffset(0x12e5)] public bool bOnline;
    [FieldOffset(0x12e6)] public bool bScanDone;
    [FieldOffset(0x12e7)] public bool bOpenOnly;
    [FieldOffset(0x12e9)] public bool bScanning;
    [FieldOffset(0x12eb)] public bool bUpdateList;
    [FieldOffset(0x12f2)] public bool bIsAdmin;
    [FieldOffset(0x16fe)] public bool bShowChkUpdate;
}

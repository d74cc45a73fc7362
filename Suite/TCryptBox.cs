using System.Runtime.InteropServices;

/// <summary>
/// CryptBox's own record: whether it runs elevated, its window state at closing, the notify
/// thread's id, the update link whose second file entry shows the update check, and the crypt
/// options (InitCryptOptions).
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct TCryptBox
{
    public bool bUseRestCrypt;
    public int bMinimized;
    public int bApplicationClosed;
    public uint dwLSAPINotifyID;
    public TLSLinkValues LSLinkValues;
    public TLSCryptOptions CryptOptions;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct TLSLinkValues
{
    public TLSHTTPFile* pHTTPFiles;
}

[StructLayout(LayoutKind.Sequential)]
public struct TLSHTTPFile
{
    public int bCheckProgVersion;
}

/// <summary>The session key: the box's key while it is unlocked (cleared, 108 bytes, when locked).</summary>
[StructLayout(LayoutKind.Sequential, Size = 108)]
public unsafe struct LS_DEVICE_KEY_TAG
{
    public fixed byte Key[32];
}

/// <summary>A box folder or file: its full path at 521, its name at 777.</summary>
[StructLayout(LayoutKind.Explicit, Size = 1040)]
public unsafe struct PCryptItem
{
    [FieldOffset(521)] public fixed sbyte Path[256];
    [FieldOffset(777)] public fixed sbyte Name[256];
}

[StructLayout(LayoutKind.Sequential, Size = 8)] public struct TLSCryptAPI { }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct TCryptBoxDrag { }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct TShellAPI { }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct TZenritorDyn { }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct TfrmDlgProgress { }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct PAPMExplorerItem { }

/// <summary>A tree item's Tag: the box folder it shows.</summary>
public unsafe class TCryptBoxItem
{
    public bool bValid;
    public PCryptItem* pCryptItem;
}

using System.Runtime.InteropServices;

// The native records that the LS runtime handed to the forms. Each is allocated zeroed with
// Module1.LSM_GetMemAndClear and freed with Module1.LSM_DeAllocMemory; only the fields that the
// code reads stand here, at the offsets its raw reads use.

/// <summary>The owner record every form and filter shares; dwRefCount counts its holders.</summary>
[StructLayout(LayoutKind.Explicit, Size = 256)]
public unsafe struct TLSOwner
{
    [FieldOffset(0)] public int dwRefCount;
    [FieldOffset(4)] public sbyte bGlobalAbort;
    /// <summary>Bit 0: the logon dialog in its light (business) variant (FLS_ISLIGHT_LOGON).</summary>
    [FieldOffset(8)] public uint dwFlags;
    [FieldOffset(0x1c)] public HWND__* hWndParent;
    [FieldOffset(0x24)] public HWND__* hWndOldAltGauge;
    [FieldOffset(0x2c)] public sbyte bBuildAltGauge;
    [FieldOffset(0x48)] public sbyte bNoAutoUpdateCheck;
    /// <summary>The homepage a null link opens.</summary>
    [FieldOffset(0x50)] public sbyte* pHomepage;
}

[StructLayout(LayoutKind.Explicit, Size = 736)]
public struct TLSUserConfig
{
    [FieldOffset(72)] public int dwFlags;
}

[StructLayout(LayoutKind.Explicit, Size = 200)]
public struct TLSSkin
{
    [FieldOffset(0)] public int dwFlags;
}

[StructLayout(LayoutKind.Sequential)]
public struct TLSFile
{
    public int dwSize;
}

[StructLayout(LayoutKind.Sequential)]
public struct TLSErrHandler
{
    public int dwLastError;
}

[StructLayout(LayoutKind.Sequential)]
public struct TLSErrorInf
{
    public int dwError;
}

/// <summary>A window handle, only ever used through its pointer.</summary>
public struct HWND__
{
    public int unused;
}

/// <summary>A device context handle, only ever used through its pointer.</summary>
public struct HDC__
{
    public int unused;
}

/// <summary>A bitmap handle, only ever used through its pointer.</summary>
public struct HBITMAP__
{
    public int unused;
}

public enum tag_TLSEvent
{
    LSEVT_NONE = 0,
    LSEVT_IMPSIMP_OPTIMPORT,
    LSEVT_IMPSIMP_OPTSAVE,
    LSEVT_IMPSIMP_CANCEL,
}

/// <summary>The crypt options (InitCryptOptions).</summary>
[StructLayout(LayoutKind.Sequential, Size = 288)]
public struct TLSCryptOptions { }

using System.Runtime.InteropServices;

// The records the credential logon dialog points at; it reads none of their fields.
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct tag_TLSLogonEvent { }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct TLSGinaAccount { }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct TRFIDPortConfig { }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct TLSReg { }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct TLSLog { }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct TLSMemoryCard { }

/// <summary>The smart-card record: the reader's stand-in fills in the ATR of the card it last saw.</summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct TLSSCard
{
    public uint dwATRLen;
    public fixed byte ATR[36];
}

using System.Runtime.InteropServices;

// Records of the C++ runtime and COM that the runtime helpers (Suite/Module1.Runtime.cs) point
// at. They are only ever handled through pointers; their sizes are the ones the helpers' offsets
// need.
namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct exception_ptr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct _Container_base12 { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct _Iterator_base12 { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct _Nil { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct bs { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct bt { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct dc { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] public struct dd { }
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct de
    {
        [StructLayout(LayoutKind.Sequential, Size = 16)] public struct _Bxty { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct df { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct dp { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct dq { }
}

[StructLayout(LayoutKind.Sequential, Size = 16)] public struct _GUID { }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct IUnknown { }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct IDataObject { }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct IDropSource { }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct IEnumFORMATETC { }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct IAdviseSink { }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct IEnumSTATDATA { }
[StructLayout(LayoutKind.Sequential, Size = 24)] public struct tagFORMATETC { }
[StructLayout(LayoutKind.Sequential, Size = 1528)] public struct TLSDragSrc { }
[StructLayout(LayoutKind.Sequential, Size = 1023)] public struct PLSDragItem { }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct SBlock { }
[StructLayout(LayoutKind.Sequential, Size = 16)] public struct TLSFileDataObject { }
[StructLayout(LayoutKind.Sequential, Size = 16)] public struct TLSTextDataObject { }
[StructLayout(LayoutKind.Sequential, Size = 16)] public struct TLSEnum { }
[StructLayout(LayoutKind.Sequential, Size = 16)] public struct TLSDropSource { }
[StructLayout(LayoutKind.Sequential, Size = 16)] public struct TWLAN { }
[StructLayout(LayoutKind.Sequential, Size = 2056)] public struct TLSZip { }
[StructLayout(LayoutKind.Sequential, Size = 2128)] public struct TLSUpdateData { }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct TLSDragFiles { }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct tag_TLSLngFil { }
[StructLayout(LayoutKind.Sequential, Size = 8)] public struct TLSTools { }

public enum TLSDropEffect { None = 0, Copy = 1, Move = 2, Link = 4 }

/// <summary>The colour design record the controls are styled from; its flags sit at offset 4.</summary>
[StructLayout(LayoutKind.Explicit, Size = 16)]
public struct APMGUIDesign
{
    [FieldOffset(4)] public uint dwFlags;
}

/// <summary>The online update request that InitOnlineUpdateThr fills (URL at 12, port at 4112).</summary>
[StructLayout(LayoutKind.Sequential, Size = 4376)] public struct TOnlineUpdateThr { }

/// <summary>A growing list of native pointers; TLSStringList holds native strings the same way.</summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct TLSList
{
    public int dwCount;
    public int dwCapacity;
    public void** ppItems;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct TLSStringList
{
    public TLSList List;
}

using System.Runtime.InteropServices;
using System.Text;

/// <summary>
/// Stand-in for the Windows shell namespace, over file-system paths: an item id list holds one
/// item, the path's UTF-8 bytes, and ends with an empty item; a shell folder is the folder whose
/// id list it holds.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct _ITEMIDLIST
{
    public ushort cb;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct IShellFolder
{
    public _ITEMIDLIST* pidl;
}

internal unsafe partial class Module1
{
    /// <summary>The id list of a path, in a buffer from LSM_GetMemAndClear.</summary>
    internal static _ITEMIDLIST* ShellPathToPIDL(string path)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(path);
        var pidl = (_ITEMIDLIST*)LSM_GetMemAndClear((ulong)bytes.Length + 4);
        pidl->cb = (ushort)(bytes.Length + 2);
        Marshal.Copy(bytes, 0, (System.IntPtr)((byte*)pidl + 2), bytes.Length);
        return pidl;
    }

    internal static string ShellPIDLToPath(_ITEMIDLIST* pidl)
    {
        return pidl == null || pidl->cb < 2 ? null : Encoding.UTF8.GetString((byte*)pidl + 2, pidl->cb - 2);
    }
}

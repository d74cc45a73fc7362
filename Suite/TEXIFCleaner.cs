using System.Runtime.InteropServices;

/// <summary>
/// EXIFCleaner's own record: elevation, the update-check entry, the selected list entry, the
/// stop request of a running job, and the image list the engine fills.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct TEXIFCleaner
{
    public uint dwIsAdmin;
    public int bShowChkUpdate;
    public uint dwSelectedFile;
    public int bStartStopJob;
    public HWND__* hWndImages;
}

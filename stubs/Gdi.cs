using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;

/// <summary>
/// Stand-in for the Win32 GDI calls of the logon dialog's Windows-10 style, over System.Drawing
/// as Mono has it: a device context is the screen or a memory context with a selected bitmap; a
/// bitmap handle is the native GDI+ bitmap that Mono's Image.FromHbitmap copies.
/// </summary>
internal unsafe partial class Module1
{
    private sealed class DeviceContext
    {
        public bool bScreen;
        public IntPtr hSelected;
        public Bitmap Selected => hSelected == IntPtr.Zero ? null : s_Bitmaps[hSelected];
    }

    private static readonly Dictionary<IntPtr, DeviceContext> s_DCs = new Dictionary<IntPtr, DeviceContext>();
    private static readonly Dictionary<IntPtr, Bitmap> s_Bitmaps = new Dictionary<IntPtr, Bitmap>();

    /// <summary>The desktop's window: a handle of its own, standing for the whole screen.</summary>
    internal static HWND__* GetShellWindow() => (HWND__*)1;

    private static HDC__* NewDC(bool bScreen)
    {
        var hdc = (HDC__*)LSM_GetMemAndClear(8);
        s_DCs[(IntPtr)hdc] = new DeviceContext { bScreen = bScreen };
        return hdc;
    }

    /// <summary>The screen's device context (every window's here).</summary>
    internal static HDC__* GetDC(HWND__* hWnd) => NewDC(true);

    internal static HDC__* CreateCompatibleDC(HDC__* hdc) => NewDC(false);

    internal static HBITMAP__* CreateCompatibleBitmap(HDC__* hdc, int cx, int cy)
    {
        using (var bitmap = new Bitmap(Math.Max(1, cx), Math.Max(1, cy)))
        {
            IntPtr handle = bitmap.GetHbitmap();
            // Mono's bitmap over that native bitmap (its internal constructor), to draw into it.
            s_Bitmaps[handle] = (Bitmap)typeof(Bitmap).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(IntPtr) }, null).Invoke(new object[] { handle });
            return (HBITMAP__*)handle;
        }
    }

    internal static void* SelectObject(HDC__* hdc, void* hObject)
    {
        DeviceContext dc = s_DCs[(IntPtr)hdc];
        IntPtr old = dc.hSelected;
        dc.hSelected = (IntPtr)hObject;
        return (void*)old;
    }

    /// <summary>Copies a rectangle of the screen (or of a memory context's bitmap) into a memory context's bitmap.</summary>
    internal static bool BitBlt(HDC__* hdcDest, int x, int y, int cx, int cy, HDC__* hdcSrc, int x1, int y1, uint rop)
    {
        DeviceContext dest = s_DCs[(IntPtr)hdcDest], src = s_DCs[(IntPtr)hdcSrc];
        if (dest.Selected == null)
            return false;
        using (Graphics graphics = Graphics.FromImage(dest.Selected))
        {
            if (src.bScreen)
                graphics.CopyFromScreen(x1, y1, x, y, new Size(cx, cy));
            else if (src.Selected != null)
                graphics.DrawImage(src.Selected, new Rectangle(x, y, cx, cy), new Rectangle(x1, y1, cx, cy), GraphicsUnit.Pixel);
        }
        return true;
    }

    /// <summary>A pixel of the selected bitmap as COLORREF (0x00BBGGRR).</summary>
    internal static uint GetPixel(HDC__* hdc, int x, int y)
    {
        Bitmap bitmap = s_DCs[(IntPtr)hdc].Selected;
        return (uint)ColorTranslator.ToWin32(bitmap.GetPixel(Math.Min(x, bitmap.Width - 1), Math.Min(y, bitmap.Height - 1)));
    }

    internal static bool DeleteObject(void* hObject)
    {
        if (!s_Bitmaps.TryGetValue((IntPtr)hObject, out Bitmap bitmap))
            return false;
        s_Bitmaps.Remove((IntPtr)hObject);
        foreach (DeviceContext dc in s_DCs.Values)
            if (dc.hSelected == (IntPtr)hObject)
                dc.hSelected = IntPtr.Zero;
        bitmap.Dispose();
        return true;
    }

    internal static bool DeleteDC(HDC__* hdc)
    {
        LSM_DeAllocMemory(hdc);
        return s_DCs.Remove((IntPtr)hdc);
    }

    internal static int ReleaseDC(HWND__* hWnd, HDC__* hdc) => DeleteDC(hdc) ? 1 : 0;
}

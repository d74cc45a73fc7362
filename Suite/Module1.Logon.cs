using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>The helpers of the credential logon dialog: its state, the window's zoom and colours.</summary>
internal unsafe partial class Module1
{
    /// <summary>Whether the host shows the SecureID and the Shutdown buttons.</summary>
    internal static bool g_bSecureIDVisible;
    internal static bool g_bShutdownVisible;
    /// <summary>The logon's progress state: 1 and 2 wait (the wait animation), others not.</summary>
    internal static uint g_dwProgressStatus;

    /// <summary>The owner check of the logon style: a host gave the owner record.</summary>
    internal static bool HasLogonStyle(TLSOwner* pLSOwner, void* pOption)
    {
        return pLSOwner != null;
    }

    /// <summary>Whether this machine keeps its own accounts (no sync client of another): it always does here.</summary>
    internal static bool IsLocalAccountMachine(TLSOwner* pLSOwner, void* pOption)
    {
        return true;
    }

    /// <summary>Whether the screen-saver check is off: while the host aborts.</summary>
    internal static bool IsScreenSaverCheckOff(TLSOwner* pLSOwner)
    {
        return pLSOwner != null && pLSOwner->bGlobalAbort != 0;
    }

    /// <summary>Repaints the windows on the desktop.</summary>
    internal static void RedrawDesktop(void* hWnd, int dwOption1, int dwOption2)
    {
        foreach (Form form in Application.OpenForms)
            form.Refresh();
    }

    /// <summary>The window's zoom factor: its dots per inch over 96 (the screen's for null).</summary>
    internal static double GetZoomFactor(HWND__* hWnd)
    {
        using (Graphics graphics = Graphics.FromHwnd((IntPtr)hWnd))
            return graphics.DpiX / 96.0;
    }

    /// <summary>
    /// A text colour that reads on the given colour: black when its brightness is above the
    /// threshold, white otherwise (COLORREF values, 0x00BBGGRR).
    /// </summary>
    internal static uint GetReadableTextColor(uint dwColor, int iThreshold)
    {
        double brightness = (dwColor & 0xff) * 0.299 + ((dwColor >> 8) & 0xff) * 0.587 + ((dwColor >> 16) & 0xff) * 0.114;
        return brightness > iThreshold ? 0x000000u : 0xffffffu;
    }

    internal static int LSRound(float value)
    {
        return (int)Math.Round(value, MidpointRounding.AwayFromZero);
    }

    internal static bool FLS_ISLIGHT_LOGON(TLSOwner* pLSOwner)
    {
        return pLSOwner != null && (pLSOwner->dwFlags & 1) != 0;
    }
}

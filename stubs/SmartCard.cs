using System;
using System.IO;
using System.Linq;

/// <summary>
/// Stand-in for the smart-card reader: a card is present while the file that LS_SCARD_FILE names
/// exists; the file holds the card's ATR in hex ("3B 8F 80 01 ..."). And for the screen saver:
/// it runs while the file that LS_SCREENSAVER_FILE names exists.
/// </summary>
internal unsafe partial class Module1
{
    private static byte[] CardATR()
    {
        string file = Environment.GetEnvironmentVariable("LS_SCARD_FILE");
        if (string.IsNullOrEmpty(file) || !File.Exists(file))
            return null;
        return File.ReadAllText(file).Split(new[] { ' ', '\n', '\r', '\t' }, StringSplitOptions.RemoveEmptyEntries).Select(h => Convert.ToByte(h, 16)).ToArray();
    }

    /// <summary>Whether a card is in the reader; its ATR goes to the card record.</summary>
    internal static bool SCardIsPresent(TLSSCard* pLSScard, sbyte* pReader, int ctn, bool bPresent, bool bPowerUp, uint dwScope)
    {
        byte[] atr = CardATR();
        if (atr == null || pLSScard == null)
            return false;
        pLSScard->dwATRLen = (uint)Math.Min(atr.Length, 36);
        for (int i = 0; i < pLSScard->dwATRLen; i++)
            pLSScard->ATR[i] = atr[i];
        return true;
    }

    /// <summary>The same through the smart-card API, with the ATR given back.</summary>
    internal static bool SCardAPIIsPresent(TLSSCard* pLSScard, bool* pbSCardAPI, byte* pbATR, uint* pdwATRLen, bool* pbError, sbyte* pReader, int ctn, bool bCheckCardOnly)
    {
        *pbSCardAPI = true;
        if (pbError != null)
            *pbError = false;
        if (!SCardIsPresent(pLSScard, pReader, ctn, true, true, 1))
            return false;
        SCardGetATR(pLSScard, pbATR, pdwATRLen);
        return true;
    }

    /// <summary>The ATR of the card last seen.</summary>
    internal static void SCardGetATR(TLSSCard* pLSScard, byte* pbATR, uint* pdwATRLen)
    {
        *pdwATRLen = pLSScard->dwATRLen;
        for (int i = 0; i < pLSScard->dwATRLen; i++)
            pbATR[i] = pLSScard->ATR[i];
    }

    /// <summary>Whether the screen saver runs.</summary>
    internal static bool IsScreenSaverRunning(TLSOwner* pLSOwner)
    {
        string file = Environment.GetEnvironmentVariable("LS_SCREENSAVER_FILE");
        return !string.IsNullOrEmpty(file) && File.Exists(file);
    }
}

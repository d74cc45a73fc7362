using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CryptBox;

/// <summary>CryptBox's start: fills the records the form reads, runs the form, releases them.</summary>
internal static unsafe class Program
{
    [STAThread]
    private static int Main()
    {
        // If another instance answers, this launch exits with 0 before allocating anything.
        if (Module1.NotifyRunningInstance("CryptBox"))
            return 0;
        Application.EnableVisualStyles();
        var owner = Module1.NewLSOwner();
        var cryptBox = (TCryptBox*)Module1.LSM_GetMemAndClear((ulong)sizeof(TCryptBox));
        cryptBox->bUseRestCrypt = Module1.IsElevated();
        cryptBox->LSLinkValues.pHTTPFiles = (TLSHTTPFile*)Module1.LSM_GetMemAndClear(2 * (ulong)sizeof(TLSHTTPFile));
        // Two records are allocated; only the second, index 1, checks the program version.
        cryptBox->LSLinkValues.pHTTPFiles[1].bCheckProgVersion = 1;
        Module1.InitCryptOptions(&cryptBox->CryptOptions);
        var form = new TfrmCryptBox
        {
            m_pLSOwner = owner,
            m_pCryptBox = cryptBox,
            m_pZenritorTools = (TZenritorTools*)Module1.LSM_GetMemAndClear((ulong)sizeof(TZenritorTools)),
            m_pDeviceKey = (LS_DEVICE_KEY_TAG*)Module1.LSM_GetMemAndClear((ulong)sizeof(LS_DEVICE_KEY_TAG)),
            m_pLSUserConfig = Module1.InitUserConfig((TLSUserConfig*)Module1.LSM_GetMemAndClear(736)),
            m_pLSSkin = Module1.InitSkin((TLSSkin*)Module1.LSM_GetMemAndClear(200), false),
            m_pProductID = (sbyte*)Marshal.StringToHGlobalAnsi("CryptBox"),
        };
        // Exit code 1 means initialization failed; the form never runs.
        if (!form.LSInitializeComponent())
            return 1;
        using (var filter = new LSMessageFilter(owner, form))
            Module1.RunProgramForm("CryptBox", form, filter, form.tmrStartUp);
        // The session key goes with the window.
        Module1.memset(form.m_pDeviceKey, 0, (uint)sizeof(LS_DEVICE_KEY_TAG));
        // Zeroed before release so the key bytes are not left in freed memory.
        Module1.LSM_DeAllocMemory(form.m_pDeviceKey);
        Module1.LSM_DeAllocMemory(form.m_pZenritorTools);
        form.Dispose();
        // Reached through cryptBox, so freed before it.
        Module1.LSM_DeAllocMemory(cryptBox->LSLinkValues.pHTTPFiles);
        Module1.LSM_DeAllocMemory(cryptBox);
        return 0;
    }
}

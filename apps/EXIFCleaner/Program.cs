using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using EXIFCleaner;

/// <summary>EXIFCleaner's start: fills the records the form reads, runs the form, releases them.</summary>
internal static unsafe class Program
{
    [STAThread]
    private static int Main()
    {
        if (Module1.NotifyRunningInstance("EXIFCleaner"))
            return 0;
        Application.EnableVisualStyles();
        var owner = Module1.NewLSOwner();
        var exifClean = (TEXIFCleaner*)Module1.LSM_GetMemAndClear((ulong)sizeof(TEXIFCleaner));
        exifClean->dwIsAdmin = Module1.IsElevated() ? 1u : 0u;
        exifClean->bShowChkUpdate = 1;
        var form = new TfrmEXIFCleaner
        {
            m_pLSOwner = owner,
            m_pEXIFClean = exifClean,
            m_pLSUserConfig = Module1.InitUserConfig((TLSUserConfig*)Module1.LSM_GetMemAndClear(736)),
            m_pLSSkin = Module1.InitSkin((TLSSkin*)Module1.LSM_GetMemAndClear(200), false),
            m_pProductID = (sbyte*)Marshal.StringToHGlobalAnsi("EXIFCleaner"),
        };
        if (!form.LSInitializeComponent())
            return 1;
        using (var filter = new LSMessageFilter(owner, form))
            Module1.RunProgramForm("EXIFCleaner", form, filter, form.tmrStartUp);
        form.Dispose();
        Module1.LSM_DeAllocMemory(exifClean);
        return 0;
    }
}

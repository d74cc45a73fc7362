using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WLANScan;

/// <summary>WLANScan's start: fills the records the form reads, runs the form, releases them.</summary>
internal static unsafe class Program
{
    [STAThread]
    private static int Main()
    {
        if (Module1.NotifyRunningInstance("WLANScan"))
            return 0;
        Application.EnableVisualStyles();
        var owner = Module1.NewLSOwner();
        var wlanScan = (TWLANScanInt*)Module1.LSM_GetMemAndClear((ulong)sizeof(TWLANScanInt));
        wlanScan->bIsAdmin = Module1.IsElevated();
        wlanScan->bShowChkUpdate = true;
        var form = new TfrmWLANScan
        {
            m_pLSOwner = owner,
            m_pWLANScan = wlanScan,
            m_pLSUserConfig = Module1.InitUserConfig((TLSUserConfig*)Module1.LSM_GetMemAndClear(736)),
            m_pLSSkin = Module1.InitSkin((TLSSkin*)Module1.LSM_GetMemAndClear(200), false),
            m_pProductID = (sbyte*)Marshal.StringToHGlobalAnsi("WLANScan"),
        };
        if (!form.LSInitializeComponent())
            return 1;
        using (var filter = new LSMessageFilter(owner, form))
            Module1.RunProgramForm("WLANScan", form, filter, form.tmrStartUp);
        form.Dispose();
        Module1.LSM_DeAllocMemory(wlanScan);
        return 0;
    }
}

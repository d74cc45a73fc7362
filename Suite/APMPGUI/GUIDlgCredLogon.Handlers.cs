using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace APMPGUI
{
    /// <summary>The credential logon dialog's half that the sources lacked: its start, the handlers and its release.</summary>
    public unsafe partial class GUIDlgCredLogon
    {
        /// <summary>Builds the dialog's controls; false when that failed.</summary>
        public bool LSInitializeComponent()
        {
            try
            {
                InitializeComponent();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool OnMsgApp(Message m)
        {
            return false;
        }

        /// <summary>Opens the certificate manager (F10) through the desktop.</summary>
        public bool DoCertificateMgr()
        {
            m_bOnCertMgr = true;
            bool bRetVal = Module1.ShellOpen("certmgr.msc");
            m_bOnCertMgr = false;
            return bRetVal;
        }

        /// <summary>Releases what the dialog holds, as GUIImportSave.ReleaseResources does for its dialog.</summary>
        private void ReleaseResources()
        {
            DoResetCacheData();
            Module1.ReleaseFormRecords(ref m_pProductID, ref m_pUsrNam, ref m_pLSOwner, ref m_pLSFile, ref m_pLSUserConfig, ref m_pLSSkin);
            components?.Dispose();
        }

        private void GUIDlgCredLogon_Activated(object sender, EventArgs e)
        {
            if (btnCancel.Visible)
                btnCancel.Focus();
        }

        /// <summary>Sets the style (Windows 10 when the new logon design is on) from the screen before the dialog covers it.</summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            m_bWin10SetStyleFnt = true;
            SetWindows10Style((HWND__*)Handle.ToPointer());
        }

        /// <summary>Starts the worker that keeps the texts current.</summary>
        private void GUIDlgCredLogon_Shown(object sender, EventArgs e)
        {
            // ESC and F10 reach the dialog whichever button has the focus.
            KeyPreview = true;
            DoLogonUpdateGUI();
            if (!backgroundWorker.IsBusy)
                backgroundWorker.RunWorkerAsync();
            tmrScrSaver.Start();
            tmrStartUp.Start();
        }

        /// <summary>Ends the worker before the dialog goes.</summary>
        private void GUIDlgCredLogon_FormClosing(object sender, FormClosingEventArgs e)
        {
            tmrScrSaver.Stop();
            m_bNotifyCloseThread = true;
            m_bUpdateThreadRun = false;
        }

        /// <summary>The SecureID logon instead of the card: the host is told through the abort.</summary>
        private void btnSecureID_Click(object sender, EventArgs e)
        {
            Module1.g_bShutdownVisible = false;
            btnShutdown.Visible = Module1.g_bShutdownVisible;
            btnSecureID.Enabled = false;
            m_bSecureID = true;
            m_bGlobalAbort = true;
            Module1.LSM_SleepMilliSeconds(50);
        }

        private void tmrStartUp_Tick(object sender, EventArgs e)
        {
            tmrStartUp.Stop();
            DoLogonUpdateGUI();
        }
    }
}

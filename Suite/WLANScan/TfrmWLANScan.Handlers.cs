/*
 * Runs WLANScan's window. OnShowApp prepares the controls. The scan commands pick one of two trees
 * as the tree in use and start the rescan timer. DoLSUpdate then refills that tree through
 * Module1.RefreshScanList and updates the buttons. The record's flags carry state between these
 * steps: bOpenOnly goes into the scan and bScanning comes out of it. OnClosedApp stops the timers,
 * and DestroyForm frees the native names held by both trees.
 */
namespace WLANScan
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>The form's half that the sources lacked: start, scans, refresh and the handlers.</summary>
    public partial class TfrmWLANScan
    {
        /// <summary>The rescan intervals of cmbScanTime, in seconds.</summary>
        private static readonly uint[] ScanTimes = { 5, 10, 30, 60 };

        /// <summary>
        /// The combo lists the ScanTimes entries as "5 s" to "60 s". At most one of the two run-as
        /// buttons appears, and only when elevation is possible. Connect and Hide stay disabled
        /// until SelectWLAN finds a selection.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool OnShowApp()
        {
            // The tool strip is the title bar.
            this.m_FormBorderStyle = this.FormBorderStyle;
            this.FormBorderStyle = FormBorderStyle.None;
            if (this.m_pProductID != null)
                this.lblTitle.Text = new string(this.m_pProductID);
            this.cmbScanTime.Items.Clear();
            foreach (uint seconds in ScanTimes)
                this.cmbScanTime.Items.Add(seconds + " s");
            // Index 1 is ScanTimes[1], 10 seconds; StartScan reads this index.
            this.cmbScanTime.SelectedIndex = 1;
            this.tbbtnRunAsAdmin.Visible = !this.m_pWLANScan->bIsAdmin && Module1.CanRunElevated(this.m_pLSOwner);
            this.tbbtnRunAsUser.Visible = this.m_pWLANScan->bIsAdmin && Module1.CanRunElevated(this.m_pLSOwner);
            this.btnReg.Visible = !Module1.XLS_IsRegOK(this.m_pLSOwner, this.m_pProductID, true);
            this.tbbtnChkUpdate.Visible = this.m_pLSOwner != null && this.m_pLSOwner->bNoAutoUpdateCheck == 0 && this.m_pWLANScan->bShowChkUpdate;
            this.toolStripButtonConnect.Enabled = false;
            this.toolStripButtonHide.Enabled = false;
            // Only the plain scan's tree shows at first. StartScan swaps the two trees when the
            // scan-and-connect mode is chosen.
            this.tvWLANScan2.Visible = false;
            Module1.ActivateOwnerWindow(this.m_pLSOwner, (HWND__*) this.Handle.ToPointer(), true);
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool OnMsgApp(Message m)
        {
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool OnClosedApp()
        {
            // All four timers stop so that no tick runs a scan after closing.
            this.tmrScanWlan.Enabled = false;
            this.tmrLSUpdate.Enabled = false;
            this.tmrIPInfo.Enabled = false;
            this.tmrSlowUpdate.Enabled = false;
            if (this.m_pLSOwner != null)
                this.m_pLSOwner->bGlobalAbort = 1;
            return true;
        }

        /// <summary>Releases what the form holds, as GUIImportSave.ReleaseResources does for its dialog.</summary>
        private unsafe void DestroyForm()
        {
            // ClearWLANTree frees each item's ANSI name copy made in RefreshScanList and drops the
            // tags.
            if (this.tvWLANScan != null)
            {
                Module1.ClearWLANTree(this.tvWLANScan);
                Module1.ClearWLANTree(this.tvWLANScan2);
            }
            Module1.LSStringListDispose(this.m_pLSDragList);
            this.m_pLSDragList = null;
            Module1.ReleaseFormRecords(ref this.m_pProductID, ref this.m_pUsrNam, ref this.m_pLSOwner, ref this.m_pLSFile, ref this.m_pLSUserConfig, ref this.m_pLSSkin);
            this.components?.Dispose();
        }

        /// <summary>
        /// Refreshes the window from the record: the list of the tree in use (open networks only
        /// while chkOpenWLAN is checked), the IP panel, the button states.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool DoLSUpdate()
        {
            // A call made while an update is still running returns false and does nothing.
            if (this.m_bOnLSUpdate || this.m_pWLANScan == null)
                return false;
            this.m_bOnLSUpdate = true;
            // This must happen before RefreshScanList, which filters the scan on bOpenOnly.
            this.m_pWLANScan->bOpenOnly = this.chkOpenWLAN.Checked;
            if (this.m_tvWLANScan != null)
            {
                Module1.RefreshScanList(this.m_pWLANScan, this.m_tvWLANScan);
                // This runs after the refill because RefreshScanList re-selects the network that
                // was selected before. The buttons follow that selection, and with no selection
                // both stay disabled.
                Module1.SelectWLAN(this.m_pWLANScan, this.m_tvWLANScan, this.toolStripButtonConnect, this.toolStripButtonHide);
                // For example, three listed networks give "3 WLAN".
                this.lblInfo.Text = this.m_tvWLANScan.Nodes.Count + " WLAN";
            }
            this.pnlIPInfo.Visible = this.chkIPConfig.Checked;
            this.m_bOnLSUpdate = false;
            return true;
        }

        /// <summary>
        /// Starts the periodic scan into the tree of the given mode. A timer's call (no sender)
        /// restarts only the mode already in use.
        /// </summary>
        private unsafe bool StartScan(object Sender, TreeView tree)
        {
            // A timer call (Sender null) for a tree other than the one in use is refused, so a
            // tick never switches mode.
            if (Sender == null && this.m_tvWLANScan != tree)
                return false;
            this.m_tvWLANScan = tree;
            tree.Visible = true;
            (tree == this.tvWLANScan ? this.tvWLANScan2 : this.tvWLANScan).Visible = false;
            // Math.Max turns an index of -1 (nothing selected) into 0, which is 5 seconds; index 2
            // gives 30. The countdown starts at the full interval.
            this.m_dwScanTime = ScanTimes[Math.Max(0, this.cmbScanTime.SelectedIndex)];
            this.m_dwScanCount = this.m_dwScanTime;
            this.reScanInfo.AppendText("Scanning...\n");
            // DoLSUpdate scans right away, and RefreshScanList clears bScanning, so the flag is
            // set only after this call. In the reverse order it would be cleared at once.
            this.DoLSUpdate();
            // The next results are in when tmrScanWlan_Tick's count runs out.
            this.m_pWLANScan->bScanning = true;
            this.tmrScanWlan.Enabled = true;
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool OnStartScan(object Sender)
        {
            return this.StartScan(Sender, this.tvWLANScan);
        }

        /// <summary>Scans, then connects to the network selected in the list.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool OnStartScanAndConnect(object Sender)
        {
            // The && chain connects only if the scan started and the second tree has a selected
            // node. Otherwise it returns false without connecting.
            return this.StartScan(Sender, this.tvWLANScan2) && this.tvWLANScan2.SelectedNode != null && this.OnConnect(Sender);
        }

        private void btnMaximize_Click(object sender, EventArgs e)
        {
            this.WindowState = this.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            this.OnUpdate();
        }

        private void TfrmWLANScan_Activated(object sender, EventArgs e)
        {
            this.m_bLocPointValid = false;
        }

        private void btnAdminCall_Click(object sender, EventArgs e)
        {
            // The window closes only if the elevated restart succeeded; on failure this instance
            // stays open.
            if (Module1.RestartProgram(true))
                this.OnCloseApp();
        }

        private void tbbtnRunAsUser_Click(object sender, EventArgs e)
        {
            if (Module1.RestartProgram(false))
                this.OnCloseApp();
        }

        private unsafe void tbbtnDSGVO_Click(object sender, EventArgs e)
        {
            Module1.LSM_OpenURL(this.m_pLSOwner, Module1.XLS_PROGRAM_INFO_URL(this.m_pLSOwner, 1), true);
        }

        private unsafe void linkAndroidShop_Click(object sender, EventArgs e)
        {
            // LSM_OpenURL takes a native ANSI string, so the link text is copied and the copy is
            // freed once the call returns.
            sbyte* link = (sbyte*) Marshal.StringToHGlobalAnsi(this.linkAndroidShop.Text);
            Module1.LSM_OpenURL(this.m_pLSOwner, link, false);
            Module1.LSM_DeAllocMemory(link);
        }

        private void tmrIPInfo_Tick(object sender, EventArgs e)
        {
            string info = Module1.GetIPInfo();
            // GetIPInfo ends every line with '\n'. The trimmed text is assigned only when it
            // differs, so an unchanged panel is not rewritten each tick.
            if (this.reIPInfo.Text != info.TrimEnd('\n'))
                this.reIPInfo.Text = info.TrimEnd('\n');
        }

        private void toolStripButtonStartScan_Click(object sender, EventArgs e)
        {
            this.OnStartScan(sender);
        }

        private void toolStripButtonStartScanAndConnect_Click(object sender, EventArgs e)
        {
            this.OnStartScanAndConnect(sender);
        }

        private void toolStripButtonConnect_Click(object sender, EventArgs e)
        {
            this.OnConnect(sender);
        }

        /// <summary>Hides the selected network: the adapter leaves it out of later scans.</summary>
        private unsafe void toolStripButtonHide_Click(object sender, EventArgs e)
        {
            // m_tvWLANScan is null until a scan has chosen a tree, so before the first scan the
            // button does nothing.
            if (this.m_tvWLANScan?.SelectedNode?.Tag is tag_TWLANItem item && item.bValid)
            {
                WlanAdapter.Hide(new string(item.pName));
                this.reScanInfo.AppendText(new string(item.pName) + " hidden.\n");
                this.OnUpdate();
            }
        }
    }
}

namespace BackupBox
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using BackupBoxServicex64;

    /// <summary>The form's half that the sources lacked: start, the job tree and its properties, the tray.</summary>
    public partial class TfrmBackupBox
    {
        private TBackupJob SelectedJob => tvJobs.SelectedNode?.Tag is TBackupJob job && job.bValid ? job : null;

        /// <summary>Fills the tree from the job file; without jobs the first-call page leads to the first one.</summary>
        public unsafe bool OnStartUpTimer()
        {
            tmrStartUp.Stop();
            Module1.ClearJobTree(m_pBackupBox, tvJobs, null);
            Module1.LoadJobs(m_pBackupBox, tvJobs, Module1.JobFile());
            if (tvJobs.Nodes.Count == 0)
            {
                // The first call: New, then source, target and type, one after the other.
                pictureBoxFirstCallSrc.Visible = pictureBoxFirstCallTrg.Visible = false;
                lblFirstCallSrcDir.Visible = lblFirstCallTrgDir.Visible = false;
                radioButtonFirstCallManuellBack.Visible = radioButtonFirstCallAutoBack.Visible = false;
                radioButtonFirstCallManuellSync.Visible = radioButtonFirstCallAutoSync.Visible = false;
                OnHome();
            }
            else
            {
                tvJobs.SelectedNode = tvJobs.Nodes[0];
                OnSettings();
            }
            m_bStarted = true;
            DoLSUpdate();
            Module1.CheckForUpdates(m_pBackupBox, false);
            return true;
        }

        public unsafe bool OnShowApp()
        {
            // The tool strip is the title bar; the tray icon stands in for the task bar.
            m_FormBorderStyle = FormBorderStyle;
            FormBorderStyle = FormBorderStyle.None;
            if (m_pProductID != null)
                lblTitle.Text = new string(m_pProductID);
            tbbtnRunAsAdmin.Visible = m_pBackupBox->dwIsAdmin == 0 && Module1.CanRunElevated(m_pLSOwner);
            tbbtnRunAsUser.Visible = m_pBackupBox->dwIsAdmin != 0 && Module1.CanRunElevated(m_pLSOwner);
            btnReg.Visible = !Module1.XLS_IsRegOK(m_pLSOwner, m_pProductID, true);
            tbbtnChkUpdate.Visible = m_pLSOwner != null && m_pLSOwner->bNoAutoUpdateCheck == 0 && m_pBackupBox->bShowChkUpdate != 0;
            toolStripButtonImportJob.Visible = true;
            toolStripMenuItemAutostart.Checked = ServiceManager.Autostart;
            ShowInTaskbar = false;
            BackupTray.Visible = true;
            m_bNotifyTrayOK = true;
            tmrAnimate.Enabled = true;
            tmrOnNotify.Enabled = true;
            tmrStatus.Enabled = true;
            Module1.ActivateOwnerWindow(m_pLSOwner, (HWND__*)Handle.ToPointer(), true);
            return true;
        }

        public bool OnMsgApp(Message m)
        {
            return false;
        }

        /// <summary>Saves the jobs and closes the window (after tmrClose's pause).</summary>
        public bool OnCloseApp()
        {
            if (m_bStarted)
                OnSaveJobs();
            m_bShutdownApp = true;
            tmrClose.Start();
            return true;
        }

        public unsafe bool OnClosedApp()
        {
            BackupTray.Visible = false;
            if (m_pLSOwner != null)
                m_pLSOwner->bGlobalAbort = 1;
            return true;
        }

        /// <summary>Releases what the form holds: the jobs of the tree and the native records.</summary>
        private unsafe void Clean()
        {
            if (tvJobs != null)
            {
                // Mono selects the emptied tree's last node again as its window goes: no save then.
                tvJobs.BeforeSelect -= tvJobs_BeforeSelect;
                Module1.ClearJobTree(m_pBackupBox, tvJobs, null);
            }
            Module1.ReleaseFormRecords(ref m_pProductID, ref m_pUsrNam, ref m_pLSOwner, ref m_pLSFile, ref m_pLSUserConfig, ref m_pLSSkin);
            // Mono's NotifyIcon does not join the container it is made with.
            BackupTray?.Dispose();
            components?.Dispose();
        }

        /// <summary>Brings the window back from the tray or the task bar.</summary>
        public unsafe bool DoShowNormal()
        {
            Show();
            WindowState = FormWindowState.Normal;
            m_bNotifyTrayOK = true;
            Module1.ShowWindow((HWND__*)Handle.ToPointer(), 1);
            return Module1.ActivateOwnerWindow(m_pLSOwner, (HWND__*)Handle.ToPointer(), true);
        }

        /// <summary>Saves when asked (OnUpdate) and shows the selected job's properties.</summary>
        public unsafe bool DoLSUpdate()
        {
            if (m_bOnMsgUpdate)
                return false;
            m_bOnMsgUpdate = true;
            if (m_bSaveForUpdate)
                OnSaveJobs();
            OnTVJobsSelect();
            m_bOnMsgUpdate = false;
            return true;
        }

        public unsafe bool OnHomepage()
        {
            bool result = true;
            if ((m_pLSUserConfig->dwFlags & 0x1) != 0)
                result = Module1.LSM_OpenURL(m_pLSOwner, null, true);
            return result;
        }

        public unsafe bool OnReg()
        {
            bool result = Module1.ShowRegistration(m_pLSOwner, 0, true);
            btnReg.Visible = !Module1.XLS_IsRegOK(m_pLSOwner, m_pProductID, true);
            return result;
        }

        /// <summary>Adds the jobs of a job file the program wrote.</summary>
        public unsafe bool OnImportJob()
        {
            openFileDialog.Filter = "Job file (*.xml)|*.xml";
            if (openFileDialog.ShowDialog(this) != DialogResult.OK || !Module1.LoadJobs(m_pBackupBox, tvJobs, openFileDialog.FileName))
                return false;
            OnSaveJobs();
            return OnSettings();
        }

        /// <summary>Shows the selected job's folders (a missing one with the error picture) and type.</summary>
        public bool OnTVJobsSelect()
        {
            TBackupJob job = SelectedJob;
            pnlJobProperties.Enabled = job != null;
            toolStripButtonRmvJob.Enabled = job != null;
            if (job == null)
                return false;
            tbSrcDir.Text = Marshal.PtrToStringAnsi(job.pSrcDir);
            tbTrgDir.Text = Marshal.PtrToStringAnsi(job.pTrgDir);
            ShowDirState(tbSrcDir.Text, pictureBoxSrc, pictureBoxSrcErr);
            ShowDirState(tbTrgDir.Text, pictureBoxTrg, pictureBoxTrgErr);
            radioButtonManuellBack.Checked = job.dwJobType == 1;
            radioButtonAutoBack.Checked = job.dwJobType == 2;
            radioButtonManuellSync.Checked = job.dwJobType == 3;
            radioButtonAutoSync.Checked = job.dwJobType == 4;
            return true;
        }

        private static void ShowDirState(string dir, PictureBox ok, PictureBox error)
        {
            error.Visible = dir.Length > 0 && !Directory.Exists(dir);
            ok.Visible = !error.Visible;
        }

        /// <summary>A job's name is edited in the tree; the new name is the job's, a blank one goes back.</summary>
        public bool OnRenameJob(NodeLabelEditEventArgs e)
        {
            if (e?.Label == null || (e.CancelEdit = e.Label.Trim().Length == 0) || !(e.Node.Tag is TBackupJob job))
                return false;
            Module1.SetJobString(ref job.pName, e.Label);
            e.Node.Text = e.Label;
            return OnSaveJobs();
        }

        /// <summary>The folder chosen in the folder dialog, or null.</summary>
        private string BrowseFolder(string current)
        {
            if (Directory.Exists(current))
                folderBrowserDialog.SelectedPath = current;
            return folderBrowserDialog.ShowDialog(this) == DialogResult.OK ? folderBrowserDialog.SelectedPath : null;
        }

        /// <summary>Sets the selected job's source folder: the typed one, or one browsed for.</summary>
        public unsafe bool OnSelSrcDir(bool bOption, sbyte* pDir)
        {
            return SetJobDir(pDir, tbSrcDir, true);
        }

        /// <summary>Sets the selected job's target folder: the typed one, or one browsed for.</summary>
        public unsafe bool OnSelTrgDir(bool bOption, sbyte* pDir)
        {
            return SetJobDir(pDir, tbTrgDir, false);
        }

        private unsafe bool SetJobDir(sbyte* pDir, TextBox tbDir, bool bSource)
        {
            TBackupJob job = SelectedJob;
            string dir = pDir != null ? new string(pDir) : BrowseFolder(tbDir.Text);
            if (job == null || dir == null)
                return false;
            if (bSource)
                Module1.SetJobString(ref job.pSrcDir, dir);
            else
                Module1.SetJobString(ref job.pTrgDir, dir);
            OnTVJobsSelect();
            return OnSaveJobs();
        }

        /// <summary>First call, step two: the source folder; the target's picture blinks next.</summary>
        public bool OnSelSrcDirFirstCall()
        {
            string dir = BrowseFolder(null);
            if (dir == null)
                return false;
            lblFirstCallSrcDir.Text = dir;
            m_bpictureBoxFirstCallSrc = false;
            m_bpictureBoxFirstCallTrg = true;
            pictureBoxFirstCallSrc.Visible = true;
            pictureBoxFirstCallTrg.Visible = lblFirstCallTrgDir.Visible = true;
            m_dwTmrAnimate = 5U;
            return true;
        }

        /// <summary>First call, step three: the target folder; the job types are offered next.</summary>
        public bool OnSelTrgDirFirstCall()
        {
            string dir = BrowseFolder(null);
            if (dir == null)
                return false;
            lblFirstCallTrgDir.Text = dir;
            m_bpictureBoxFirstCallTrg = false;
            pictureBoxFirstCallTrg.Visible = true;
            radioButtonFirstCallManuellBack.Visible = radioButtonFirstCallAutoBack.Visible = true;
            radioButtonFirstCallManuellSync.Visible = radioButtonFirstCallAutoSync.Visible = true;
            return true;
        }

        /// <summary>First call, last step: the chosen type makes the job, which the settings show.</summary>
        public unsafe bool OnRadioButtonFirstCallClick()
        {
            uint type = radioButtonFirstCallManuellBack.Checked ? 1U : radioButtonFirstCallAutoBack.Checked ? 2U
                : radioButtonFirstCallManuellSync.Checked ? 3U : radioButtonFirstCallAutoSync.Checked ? 4U : 0U;
            if (type == 0)
                return false;
            Module1.AddJob(m_pBackupBox, tvJobs, pnlJobProperties, type, 0);
            TBackupJob job = SelectedJob;
            if (tbJobName.Text.Trim().Length > 0)
            {
                Module1.SetJobString(ref job.pName, tbJobName.Text.Trim());
                tvJobs.SelectedNode.Text = tbJobName.Text.Trim();
            }
            Module1.SetJobString(ref job.pSrcDir, lblFirstCallSrcDir.Text);
            Module1.SetJobString(ref job.pTrgDir, lblFirstCallTrgDir.Text);
            OnSaveJobs();
            return OnSettings();
        }

        /// <summary>
        /// Enables the pages again and a running job's progress (tabControl_Selecting stopped them)
        /// and refreshes the selected one.
        /// </summary>
        public bool OnTabControlSelected()
        {
            pnlSettings.Enabled = true;
            tmrProgress.Enabled = m_bBusy;
            tvLogJobs.Enabled = true;
            tvJobs.BackColor = System.Drawing.SystemColors.Window;
            tvLogJobs.BackColor = System.Drawing.SystemColors.Window;
            if (tabControl.SelectedTab == tabLog)
            {
                Module1.FillLogTree(tvLogJobs);
                OnTVLogJobsSelect();
            }
            return DoLSUpdate();
        }

        private void TfrmBackupBox_Activated(object sender, EventArgs e)
        {
            m_bLocPointValid = false;
        }

        private void BackupTray_MouseDown(object sender, MouseEventArgs e)
        {
            m_bLeftPressed = e != null && e.Button == MouseButtons.Left;
        }

        private void btnAdminCall_Click(object sender, EventArgs e)
        {
            if (Module1.RestartProgram(true))
                btnClose_Click(null, null);
        }

        private void tbbtnRunAsUser_Click(object sender, EventArgs e)
        {
            if (Module1.RestartProgram(false))
                btnClose_Click(null, null);
        }

        private unsafe void tbbtnDSGVO_Click(object sender, EventArgs e)
        {
            Module1.LSM_OpenURL(m_pLSOwner, Module1.XLS_PROGRAM_INFO_URL(m_pLSOwner, 1L), true);
        }

        /// <summary>Whether the backup service starts with the system.</summary>
        private void toolStripMenuItemAutostart_Click(object sender, EventArgs e)
        {
            ServiceManager.Autostart = !ServiceManager.Autostart;
            toolStripMenuItemAutostart.Checked = ServiceManager.Autostart;
        }
    }
}

/*
 * Starting a backup or restore hands the selected job to a native action, then marks the form
 * busy, disables both job buttons and starts tmrProgress. Each tick of that timer reads the shared
 * progress record through m_pBackupBox, and once bJobDone is set it stops itself and frees the
 * buttons again. m_bBusy stays set from a successful start to that final tick, so StartJob refuses
 * a second job meanwhile. The log and service handlers act first and then refresh their buttons
 * through OnTVLogJobsSelect or tmrStatus_Tick.
 */
namespace BackupBox
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>The form's half that the sources lacked: backup, restore, the logs and the service.</summary>
    public partial class TfrmBackupBox
    {
        /// <summary>Backs up (or syncs) the selected job; tmrProgress follows it.</summary>
        public unsafe bool OnBackup()
        {
            return StartJob(Module1.RunJobAction);
        }

        /// <summary>Restores the selected job's source from its target.</summary>
        public unsafe bool OnRestore()
        {
            return StartJob(Module1.RunJobSecondAction);
        }

        /// <summary>
        /// Lets StartJob run either Module1 action, both taking the native box and the job.
        /// </summary>
        private unsafe delegate bool JobAction(TBackupBox* box, BackupBoxServicex64.TBackupJob job);

        private unsafe bool StartJob(JobAction action)
        {
            // Nothing starts while a job runs or when the selected node holds no valid job.
            if (m_bBusy || SelectedJob == null)
                return false;
            OnSaveJobs();
            richTextBoxStatus.Clear();
            // A failed action leaves the form idle: no busy flag, buttons enabled, no timer.
            if (!action(m_pBackupBox, SelectedJob))
                return false;
            m_bBusy = true;
            btnBackup.Enabled = btnRestore.Enabled = false;
            tmrProgress.Start();
            return true;
        }

        /// <summary>Shows the running job's progress from its record; at its end, the result.</summary>
        public unsafe bool OnProgressTimer()
        {
            TBackupJobList* progress = m_pBackupBox->pTools->pProgress;
            progressBar.Minimum = 0;
            // Maximum is kept at least 1 and Value clamped to it, since a ProgressBar throws on a
            // Value above Maximum; dwMaxP 0 with dwCurP 3 gives Maximum 1, Value 1.
            progressBar.Maximum = Math.Max(1, progress->dwMaxP);
            progressBar.Value = Math.Min(progressBar.Maximum, progress->dwCurP);
            // The record begins with a null-terminated ANSI string, shown as the current item.
            string file = new string((sbyte*)progress);
            if (file.Length > 0)
            {
                lblInfo.Text = file;
                // A line is added only if the status does not already end with it, so ticks that
                // see the same item do not repeat it.
                if (!richTextBoxStatus.Text.EndsWith(file + "\n"))
                    richTextBoxStatus.AppendText(file + "\n");
            }
            if (!m_pBackupBox->bJobDone)
                return true;
            tmrProgress.Stop();
            m_bBusy = false;
            btnBackup.Enabled = btnRestore.Enabled = true;
            progressBar.Value = 0;
            // With dwMaxP 40 this reads "40 / 40  " followed by a second string that starts 520
            // bytes into the record.
            lblInfo.Text = progress->dwMaxP + " / " + progress->dwMaxP + "  " + new string((sbyte*)progress + 520);
            richTextBoxStatus.AppendText(lblInfo.Text + "\n");
            return true;
        }

        /// <summary>The log buttons follow the selection and the logging state.</summary>
        public bool OnTVLogJobsSelect()
        {
            // Remove is enabled only for a selected top-level node.
            toolStripButtonRmvLog.Enabled = tvLogJobs.SelectedNode?.Parent == null && tvLogJobs.SelectedNode != null;
            toolStripButtonRmvAllLog.Enabled = tvLogJobs.Nodes.Count > 0;
            toolStripButtonActivateLog.Enabled = !Module1.IsLoggingOn();
            toolStripButtonDeactivateLog.Enabled = Module1.IsLoggingOn();
            return true;
        }

        public bool OnRemoveLog()
        {
            TreeNode node = tvLogJobs.SelectedNode;
            if (node == null || node.Parent != null)
                return false;
            // The node's ToolTipText holds the log file's path.
            System.IO.File.Delete(node.ToolTipText);
            node.Remove();
            return OnTVLogJobsSelect();
        }

        public bool OnRemoveAllLog()
        {
            foreach (TreeNode node in tvLogJobs.Nodes)
                System.IO.File.Delete(node.ToolTipText);
            tvLogJobs.Nodes.Clear();
            return OnTVLogJobsSelect();
        }

        public bool OnActivateLog()
        {
            Module1.SetLogging(true);
            return OnTVLogJobsSelect();
        }

        public bool OnDeactivateLog()
        {
            Module1.SetLogging(false);
            return OnTVLogJobsSelect();
        }

        public bool OnServiceStart()
        {
            bool result = ServiceManager.Start();
            // Refreshes the service buttons and title at once instead of waiting for tmrStatus.
            tmrStatus_Tick(null, null);
            return result;
        }

        public bool OnServiceStop()
        {
            bool result = ServiceManager.Stop();
            tmrStatus_Tick(null, null);
            return result;
        }

        /// <summary>The service's state: its menu entries and the title.</summary>
        private unsafe void tmrStatus_Tick(object sender, EventArgs e)
        {
            bool running = ServiceManager.Running;
            // Start needs an installed, stopped service; Stop only needs it running.
            toolStripButtonServiceStart.Enabled = ServiceManager.Installed && !running;
            toolStripButtonServiceStop.Enabled = running;
            string title = m_pProductID != null ? new string(m_pProductID) : Text;
            lblTitle.Text = running ? title + " - BackupBoxService running" : title;
        }
    }
}

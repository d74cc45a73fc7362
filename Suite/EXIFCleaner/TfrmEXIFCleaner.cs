/*
 * Sets up and runs the image window: its lists, tool strip and drag-and-drop, its start and close,
 * and the jobs run on the listed images. Files arrive by drop, by the file dialog or by the folder
 * dialog, and all three go through AddFiles, which wraps the paths in a native string list for
 * OnDropFiles. Each list item's Tag holds a TEXIFItem whose native file name feeds the info view,
 * the cleaning run, the export and the mail. DoLSUpdate is the one refresh path for the buttons
 * and the detail lists. The native record m_pEXIFClean is shared: a clean run clears bStartStopJob
 * before its loop, and closing sets it again.
 */
namespace EXIFCleaner
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using EXIFCleanerx64.Common;

    /// <summary>The form's half that the sources lacked: start, refresh, the list's jobs and the handlers.</summary>
    public partial class TfrmEXIFCleaner
    {
        /// <summary>The JPEG qualities of the reduced copies, in percent.</summary>
        private static readonly int[] Qualities = { 90, 75, 50, 25 };

        public unsafe bool OnStartUpTimer()
        {
            // The timer is stopped first, so the startup work of refreshing and checking for
            // updates runs once.
            tmrStartUp.Stop();
            DoLSUpdate();
            Module1.CheckForUpdates(m_pEXIFClean, false);
            return true;
        }

        public unsafe bool OnShowApp()
        {
            // The tool strip is the title bar.
            m_FormBorderStyle = FormBorderStyle;
            // The old style is kept in m_FormBorderStyle before the border is removed.
            FormBorderStyle = FormBorderStyle.None;
            if (m_pProductID != null)
                lblTitle.Text = new string(m_pProductID);
            lvImages.Columns.Clear();
            lvImages.Columns.Add("Name", 200);
            lvImages.Columns.Add("Folder", 300);
            lvImages.Columns.Add("Size", 80);
            lvImages.Columns.Add("EXIF", 60);
            lvExif.Columns.Clear();
            lvExif.Columns.Add("Tag", 80);
            lvExif.Columns.Add("Value", 220);
            lvError.Columns.Clear();
            lvError.Columns.Add("File", 120);
            lvError.Columns.Add("Problem", 300);
            toolStripComboBoxQuality.Items.Clear();
            foreach (int quality in Qualities)
                toolStripComboBoxQuality.Items.Add(quality + "%");
            // Index 1 picks 75 from Qualities as the default quality.
            toolStripComboBoxQuality.SelectedIndex = 1;
            toolStripButtonStop.Enabled = false;
            // At most one of the two restart buttons shows: "as admin" when not elevated, "as
            // user" when elevated, and neither where CanRunElevated fails.
            tbbtnRunAsAdmin.Visible = m_pEXIFClean->dwIsAdmin == 0 && Module1.CanRunElevated(m_pLSOwner);
            tbbtnRunAsUser.Visible = m_pEXIFClean->dwIsAdmin != 0 && Module1.CanRunElevated(m_pLSOwner);
            btnReg.Visible = !Module1.XLS_IsRegOK(m_pLSOwner, m_pProductID, true);
            tbbtnChkUpdate.Visible = m_pLSOwner != null && m_pLSOwner->bNoAutoUpdateCheck == 0 && m_pEXIFClean->bShowChkUpdate != 0;
            // The native record gets the image list's window handle.
            m_pEXIFClean->hWndImages = (HWND__*)lvImages.Handle.ToPointer();
            // Files dropped on the list are added as those chosen with "add".
            lvImages.AllowDrop = true;
            // Only file drops get the copy effect; any other data is refused.
            lvImages.DragEnter += (sender, e) => e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
            lvImages.DragDrop += (sender, e) => AddFiles((string[])e.Data.GetData(DataFormats.FileDrop));
            Module1.ActivateOwnerWindow(m_pLSOwner, (HWND__*)Handle.ToPointer(), true);
            return true;
        }

        public bool OnMsgApp(Message m)
        {
            // Every message is left unhandled.
            return false;
        }

        public unsafe bool OnClosedApp()
        {
            tmrStartUp.Stop();
            if (m_pEXIFClean != null)
                m_pEXIFClean->bStartStopJob = 1;
            if (m_pLSOwner != null)
                m_pLSOwner->bGlobalAbort = 1;
            return true;
        }

        /// <summary>Releases what the form holds: the list's records and the native records.</summary>
        private unsafe void DestroyComponents()
        {
            // m_pLSDragList is nulled after disposal, so a second call hands null to
            // LSStringListDispose.
            if (lvImages != null)
                Module1.ClearImageList(lvImages);
            Module1.LSStringListDispose(m_pLSDragList);
            m_pLSDragList = null;
            Module1.ReleaseFormRecords(ref m_pProductID, ref m_pUsrNam, ref m_pLSOwner, ref m_pLSFile, ref m_pLSUserConfig, ref m_pLSSkin);
            components?.Dispose();
        }

        /// <summary>Refreshes the button states and the entries of the selected image.</summary>
        public unsafe bool DoLSUpdate()
        {
            // m_bOnMsgUpdate blocks re-entry, so a call made while a refresh is running returns
            // false at once. A missing native record also returns false.
            if (m_bOnMsgUpdate || m_pEXIFClean == null)
                return false;
            m_bOnMsgUpdate = true;
            bool images = lvImages.Items.Count > 0;
            toolStripButtonRmv.Enabled = images;
            toolStripButtonCleanJPG.Enabled = images;
            toolStripButtonExtended.Enabled = images;
            lvExif.Items.Clear();
            lvError.Items.Clear();
            // The tag and error lists stay empty unless a selected item holds a valid TEXIFItem.
            if (lvImages.SelectedItems.Count > 0 && lvImages.SelectedItems[0].Tag is TEXIFItem item && item.bValid)
                Module1.ShowImageInfo(new string(item.pFileName), lvExif, lvError);
            m_bOnMsgUpdate = false;
            return true;
        }

        public unsafe bool DoShowNormal()
        {
            Module1.ShowWindow((HWND__*)Handle.ToPointer(), 1);
            return Module1.ActivateOwnerWindow(m_pLSOwner, (HWND__*)Handle.ToPointer(), true);
        }

        /// <summary>Adds files or folders to the list, as a drop of them does.</summary>
        private unsafe bool AddFiles(string[] paths)
        {
            // Null or empty input returns false before any native list is made.
            if (paths == null || paths.Length == 0)
                return false;
            // The native list lives only for the OnDropFiles call and is disposed as soon as it
            // returns.
            TLSStringList* list = Module1.LSStringListCreate(paths);
            bool result = OnDropFiles(list);
            Module1.LSStringListDispose(list);
            return result;
        }

        public bool OnAddImage()
        {
            // && short-circuits, so AddFiles runs only when the dialog ends with OK.
            return openFileDialog.ShowDialog(this) == DialogResult.OK && AddFiles(openFileDialog.FileNames);
        }

        public bool OnAddFolder()
        {
            return folderBrowserDialog.ShowDialog(this) == DialogResult.OK && AddFiles(new[] { folderBrowserDialog.SelectedPath });
        }

        private void TfrmEXIFCleaner_Activated(object sender, EventArgs e)
        {
            m_bLocPointValid = false;
        }

        private void btnMaximize_Click(object sender, EventArgs e)
        {
            WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
        }

        private void btnAdminCall_Click(object sender, EventArgs e)
        {
            // The form closes only when the restart reports success.
            if (Module1.RestartProgram(true))
                OnCloseApp();
        }

        private void tbbtnRunAsUser_Click(object sender, EventArgs e)
        {
            if (Module1.RestartProgram(false))
                OnCloseApp();
        }

        private unsafe void tbbtnDSGVO_Click(object sender, EventArgs e)
        {
            Module1.LSM_OpenURL(m_pLSOwner, Module1.XLS_PROGRAM_INFO_URL(m_pLSOwner, 1), true);
        }

        private unsafe void lvImages_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // dwSelectedFile changes only on selection, not on deselection, but the refresh runs
            // in both cases.
            if (e.IsSelected)
                m_pEXIFClean->dwSelectedFile = (uint)e.ItemIndex;
            DoLSUpdate();
        }

        /// <summary>Cleans every listed image (behind the trial check); Stop ends the run.</summary>
        private unsafe void toolStripButtonClean_Click(object sender, EventArgs e)
        {
            if (!Module1.XLS_IsTrialOK(m_pLSOwner, m_pProductID))
            {
                // Unlicensed runs get only the message and clean nothing.
                Module1.LSM_DoMessageBox(m_pLSOwner, 0, Module1.XLS_TXT_JUSTFORREGVERSIONS(m_pLSOwner), 0, 0);
                return;
            }
            // The valid items are copied to a list first, so the run works on a fixed set even if
            // the list view changes during DoEvents.
            var items = lvImages.Items.Cast<ListViewItem>().Select(i => i.Tag as TEXIFItem).Where(i => i != null && i.bValid).ToList();
            m_pEXIFClean->bStartStopJob = 0;
            toolStripButtonStop.Enabled = true;
            progressBar.Minimum = 0;
            // Max keeps the maximum at 1 or more; with no valid items it is 1 and the value stays
            // 0.
            progressBar.Maximum = Math.Max(1, items.Count);
            progressBar.Value = 0;
            foreach (TEXIFItem item in items)
            {
                // The flag is read before each image, and DoEvents below lets Stop or close clicks
                // run and set it between images.
                if (m_pEXIFClean->bStartStopJob != 0)
                    break;
                Module1.XLS_CleanImageFromLSListView(m_pEXIFClean, item.pFileName, lvImages);
                progressBar.Value++;
                Application.DoEvents();
            }
            toolStripButtonStop.Enabled = false;
            progressBar.Value = 0;
            DoLSUpdate();
        }

        private void toolStripButtonReset_Click(object sender, EventArgs e)
        {
            Module1.ClearImageList(lvImages);
            DoLSUpdate();
        }

        /// <summary>The quality chosen in the combo box, in percent.</summary>
        private int SelectedQuality()
        {
            // With no selection SelectedIndex is -1, Max turns that into 0, and the quality is 90.
            return Qualities[Math.Max(0, toolStripComboBoxQuality.SelectedIndex)];
        }

        /// <summary>Writes a reduced copy of each selected image beside it ("name_q75.jpg").</summary>
        private unsafe void toolStripButtonExport_Click(object sender, EventArgs e)
        {
            int quality = SelectedQuality();
            foreach (ListViewItem listItem in lvImages.SelectedItems)
            {
                if (listItem.Tag is TEXIFItem item && item.bValid)
                {
                    string file = new string(item.pFileName);
                    // For example, C:\pics\a.jpeg at 75 is written as C:\pics\a_q75.jpg; the copy
                    // always gets the .jpg extension.
                    Module1.ExportReducedImage(file, Path.Combine(Path.GetDirectoryName(file), Path.GetFileNameWithoutExtension(file) + "_q" + quality + ".jpg"), quality);
                }
            }
        }

        /// <summary>Hands reduced copies of the selected images to the mail program.</summary>
        private unsafe void toolStripButtonEmail_Click(object sender, EventArgs e)
        {
            int quality = SelectedQuality();
            // CreateDirectory also returns an existing folder, so repeated mails reuse the same
            // temp folder.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "EXIFCleaner")).FullName;
            var attachments = new List<string>();
            foreach (ListViewItem listItem in lvImages.SelectedItems)
            {
                if (listItem.Tag is TEXIFItem item && item.bValid)
                {
                    string copy = Path.Combine(folder, Path.GetFileNameWithoutExtension(new string(item.pFileName)) + ".jpg");
                    // Only copies whose export reports success become attachments.
                    if (Module1.ExportReducedImage(new string(item.pFileName), copy, quality))
                        attachments.Add(copy);
                }
            }
            if (attachments.Count > 0)
                Module1.ShellOpen("mailto:?" + string.Join("&", attachments.Select(a => "attach=" + Uri.EscapeDataString(a))));
        }
    }
}

namespace CryptBox
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using static Module1;

    /// <summary>The form's half that the sources lacked: start, unlocking, the box's tree and list, the tray.</summary>
    public partial class TfrmCryptBox
    {
        public unsafe bool OnStartUpTimer()
        {
            tmrStartUp.Stop();
            string root = CryptBoxRoot();
            LSM_DeAllocMemory(m_pBoxRoot);
            m_pBoxRoot = (sbyte*)Marshal.StringToHGlobalAnsi(root);
            LSM_DeAllocMemory(m_FPIDL);
            m_FPIDL = ShellPathToPIDL(root);
            if (m_pTVFIDList == null)
                m_pTVFIDList = (TLSList*)LSM_GetMemAndClear((ulong)sizeof(TLSList));
            return DoLSUpdate(false);
        }

        public unsafe bool OnShowApp()
        {
            // The tool strip is the title bar; the tray icon stands in for the task bar.
            m_FormBorderStyle = FormBorderStyle;
            FormBorderStyle = FormBorderStyle.None;
            if (m_pProductID != null)
                lblTitle.Text = new string(m_pProductID);
            string rect = ProgramSetting("CryptBox", "window");
            if (rect != null)
                Bounds = (System.Drawing.Rectangle)new System.Drawing.RectangleConverter().ConvertFromInvariantString(rect);
            lvCryptBox.Columns.Clear();
            lvCryptBox.Columns.Add("Name", 220);
            lvCryptBox.Columns.Add("Modified", 140);
            lvCryptBox.Columns.Add("Type", 70);
            lvCryptBox.Columns.Add("Size", 80, HorizontalAlignment.Right);
            tbbtnRunAsAdmin.Visible = !m_pCryptBox->bUseRestCrypt && CanRunElevated(m_pLSOwner);
            tbbtnRunAsUser.Visible = m_pCryptBox->bUseRestCrypt && CanRunElevated(m_pLSOwner);
            btnReg.Visible = !XLS_IsRegOK(m_pLSOwner, m_pProductID, true);
            tbbtnChkUpdate.Visible = m_pLSOwner != null && m_pLSOwner->bNoAutoUpdateCheck == 0 && (m_pCryptBox->LSLinkValues.pHTTPFiles + 1)->bCheckProgVersion != 0;
            toolStripMenuItemAutostart.Checked = ProgramSetting("CryptBox", "autostart") != null;
            ShowInTaskbar = false;
            CryptBoxTray.Visible = true;
            m_bNotifyTrayOK = true;
            tmrOnNotify.Enabled = tmrStatus.Enabled = tmrPaste.Enabled = tmrUpdate.Enabled = true;
            ActivateOwnerWindow(m_pLSOwner, (HWND__*)Handle.ToPointer(), true);
            return true;
        }

        public bool OnMsgApp(Message m)
        {
            return false;
        }

        /// <summary>Releases the form's timers and tray icon with it.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Mono's NotifyIcon does not join the container it is made with.
                CryptBoxTray?.Dispose();
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        public unsafe bool DoShowNormal()
        {
            Show();
            WindowState = FormWindowState.Normal;
            m_bNotifyTrayOK = true;
            ShowWindow((HWND__*)Handle.ToPointer(), 1);
            return ActivateOwnerWindow(m_pLSOwner, (HWND__*)Handle.ToPointer(), true);
        }

        /// <summary>
        /// Refreshes the box: without a valid session key (and unless it was just locked) it asks
        /// for the passphrase, the first one setting it; unlocked, the tree and list show the box.
        /// </summary>
        public unsafe bool DoLSUpdate(bool bLocked)
        {
            if (m_bOnMsgUpdate)
                return false;
            m_bOnMsgUpdate = true;
            if (!m_SessionKeyValid && !bLocked)
                Unlock();
            DoSetEnable(m_SessionKeyValid, true);
            if (m_SessionKeyValid)
            {
                lvCryptBox.Items.Clear();
                SetFullPath(tvCryptBox, m_pTVFIDList, m_FIShellFolder, m_FIDesktopFolder, m_FPIDL, m_pCurPath != null ? m_pCurPath : m_pBoxRoot, true);
            }
            else
            {
                ClearBoxTree();
                lvCryptBox.Items.Clear();
            }
            lblCryptBoxInfo.Text = new string(m_pBoxRoot) + (m_SessionKeyValid ? "" : " (locked)");
            m_bOnMsgUpdate = false;
            return m_SessionKeyValid;
        }

        /// <summary>The session key from the passphrase; the first passphrase makes the box's key.</summary>
        private unsafe bool Unlock()
        {
            string name = new string(XLS_TXT_BZN_CRYPTBOX(m_pLSOwner));
            bool first = !File.Exists(CryptBoxKeyFile());
            string passphrase = AskPassphrase(name, first ? "New passphrase of the box:" : "Passphrase:");
            if (passphrase == null)
                return false;
            byte[] key = first ? CreateBoxKey(passphrase) : OpenBoxKey(passphrase);
            if (key == null)
            {
                LSM_DoMessageBox(m_pLSOwner, 0, XlsText("TXT_WRONG_PASSPHRASE"), 0, 0);
                return false;
            }
            Marshal.Copy(key, 0, (IntPtr)m_pDeviceKey->Key, key.Length);
            m_dwSymmMethode = 1;
            m_dwSymmKeySize = 256;
            m_SessionKeyValid = true;
            return true;
        }

        /// <summary>The session key as bytes (while unlocked).</summary>
        private unsafe byte[] SessionKey()
        {
            byte[] key = new byte[32];
            Marshal.Copy((IntPtr)m_pDeviceKey->Key, key, 0, key.Length);
            return key;
        }

        /// <summary>Enables the box's views and buttons while unlocked; Unlock only while locked.</summary>
        public bool DoSetEnable(bool bEnable, bool bAll)
        {
            m_bEnable = bEnable;
            tvCryptBox.Enabled = lvCryptBox.Enabled = toolStripLV.Enabled = bEnable;
            toolStripButtonLockAllTV.Enabled = toolStripButtonChgPass.Enabled = toolStripButtonAutoCryptFolder.Enabled = bEnable;
            toolStripButtonUnLockAllTV.Enabled = !bEnable;
            if (bAll)
                btnBoxCurFolder.Enabled = bEnable;
            return true;
        }

        /// <summary>Frees the tree's folder records.</summary>
        private unsafe void ClearBoxTree()
        {
            for (int i = 0; i < LSList_GetCount(m_pTVFIDList); i++)
                LSM_DeAllocMemory(LSList_GetItem(m_pTVFIDList, (uint)i));
            if (m_pTVFIDList != null)
                m_pTVFIDList->dwCount = 0;
            tvCryptBox.Nodes.Clear();
        }

        /// <summary>A tree node for a box folder, with its record in the tree's list.</summary>
        private unsafe TreeNode FolderNode(string path, TLSList* pTVFIDList)
        {
            var item = (PCryptItem*)LSM_GetMemAndClear((ulong)sizeof(PCryptItem));
            byte[] full = System.Text.Encoding.Default.GetBytes(path), name = System.Text.Encoding.Default.GetBytes(Path.GetFileName(path));
            Marshal.Copy(full, 0, (IntPtr)item->Path, Math.Min(full.Length, 255));
            Marshal.Copy(name, 0, (IntPtr)item->Name, Math.Min(name.Length, 255));
            LSList_Add(pTVFIDList, item);
            var node = new TreeNode(Path.GetFileName(path)) { Tag = new TCryptBoxItem { bValid = true, pCryptItem = item } };
            foreach (string sub in Directory.GetDirectories(path).OrderBy(d => d, StringComparer.OrdinalIgnoreCase))
                node.Nodes.Add(FolderNode(sub, pTVFIDList));
            return node;
        }

        /// <summary>
        /// Shows the box (the root of pPIDL) in the tree and the folder pPath in the list; bRebuild
        /// reads the tree anew from the disk.
        /// </summary>
        public unsafe bool SetFullPath(TreeView ptv, TLSList* pTVFIDList, IShellFolder* pShellFolder, IShellFolder* pDesktopFolder, _ITEMIDLIST* pPIDL, sbyte* pPath, bool bRebuild)
        {
            string root = ShellPIDLToPath(pPIDL);
            string path = new string(pPath);
            if (root == null || !Directory.Exists(root))
                return false;
            if (!Directory.Exists(path) || !path.StartsWith(root))
                path = root;
            if (bRebuild || ptv.Nodes.Count == 0)
            {
                ptv.BeginUpdate();
                ClearBoxTree();
                ptv.Nodes.Add(FolderNode(root, pTVFIDList));
                ptv.Nodes[0].Expand();
                ptv.EndUpdate();
            }
            var item = (PCryptItem*)LSM_GetMemAndClear((ulong)sizeof(PCryptItem));
            byte[] bytes = System.Text.Encoding.Default.GetBytes(Path.GetFileName(path));
            Marshal.Copy(bytes, 0, (IntPtr)item->Name, Math.Min(bytes.Length, 255));
            TreeNode node = DoFindTreeViewNode(ptv, item, 1);
            LSM_DeAllocMemory(item);
            if (node != null && ptv.SelectedNode != node)
                ptv.SelectedNode = node;
            ShowFolder(path);
            return true;
        }

        /// <summary>Lists the folders and files of a box folder; it becomes the current path.</summary>
        private unsafe void ShowFolder(string path)
        {
            if (m_pCurPath != null && new string(m_pCurPath) == path && lvCryptBox.Items.Count > 0)
                return;
            LSM_DeAllocMemory(m_pCurPath);
            m_pCurPath = (sbyte*)Marshal.StringToHGlobalAnsi(path);
            lblCurPath.Text = path;
            byte[] key = SessionKey();
            lvCryptBox.BeginUpdate();
            lvCryptBox.Items.Clear();
            foreach (string dir in Directory.GetDirectories(path))
                lvCryptBox.Items.Add(new ListViewItem(new[] { Path.GetFileName(dir), Directory.GetLastWriteTime(dir).ToString("yyyy-MM-dd HH:mm"), "Folder", "" }) { Tag = dir });
            foreach (string file in Directory.GetFiles(path))
            {
                var info = new FileInfo(file);
                lvCryptBox.Items.Add(new ListViewItem(new[] { info.Name, info.LastWriteTime.ToString("yyyy-MM-dd HH:mm"), "File", PlainLength(key, file) + " B" }) { Tag = file });
            }
            lvCryptBox.EndUpdate();
        }

        /// <summary>Adds the node's folder record and those below it to the list (type 1: folders).</summary>
        public unsafe void SetRecursive(TreeNode treeNode, TLSList* pLSList, uint dwType, bool bOwnAlloc)
        {
            if (treeNode.Tag is TCryptBoxItem item && item.bValid && dwType == 1)
            {
                void* pItem = item.pCryptItem;
                if (bOwnAlloc)
                {
                    pItem = LSM_GetMemAndClear((ulong)sizeof(PCryptItem));
                    memcpy(pItem, item.pCryptItem, (uint)sizeof(PCryptItem));
                }
                LSList_Add(pLSList, pItem);
            }
            foreach (TreeNode child in treeNode.Nodes)
                SetRecursive(child, pLSList, dwType, bOwnAlloc);
        }

        /// <summary>A zeroed item id list of the given size (the shell's allocator).</summary>
        public unsafe _ITEMIDLIST* CreatePIDL(int iSize)
        {
            return (_ITEMIDLIST*)LSM_GetMemAndClear((ulong)Math.Max(iSize, 2));
        }

        /// <summary>Lets the user choose another box folder and shows it.</summary>
        public unsafe bool DoChangeCryptBoxFolder()
        {
            using (var dialog = new FolderBrowserDialog { SelectedPath = new string(m_pBoxRoot) })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return false;
                return ChangeBoxFolder(dialog.SelectedPath);
            }
        }

        private unsafe bool ChangeBoxFolder(string path)
        {
            SetProgramSetting("CryptBox", "boxfolder", path);
            LSM_DeAllocMemory(m_pCurPath);
            m_pCurPath = null;
            lvCryptBox.Items.Clear();
            tvCryptBox.Nodes.Clear();
            return OnStartUpTimer();
        }

        /// <summary>The crypt service, as the service manager's stand-in has it (stubs/CryptBoxService).</summary>
        private const string CryptService = "CryptBoxService";

        public unsafe bool LSServiceInstalled(TLSOwner* pLSOwner)
        {
            return ServiceManager.IsInstalled(CryptService);
        }

        public unsafe bool LSServiceRunning(TLSOwner* pLSOwner)
        {
            return ServiceManager.IsRunning(CryptService);
        }

        public unsafe bool DoStopService(TCryptBox* pCryptBox)
        {
            ServiceManager.Stop(CryptService);
            return !LSServiceRunning(m_pLSOwner);
        }

        /// <summary>Ends the notification thread: its id is given back.</summary>
        public unsafe bool DoCloseLSNotifyThread(TLSOwner* pLSOwner, uint* pdwNotifyID)
        {
            *pdwNotifyID = 0;
            return true;
        }

        /// <summary>Keeps the window's place and size for the next start.</summary>
        public bool APMSaveWindowRect()
        {
            if (WindowState == FormWindowState.Normal)
                SetProgramSetting("CryptBox", "window", new System.Drawing.RectangleConverter().ConvertToInvariantString(Bounds));
            return true;
        }

        /// <summary>Backs up the box's sealed key beside it (key.bak) when the window closes.</summary>
        public unsafe bool DoAPMBackup(TCryptBox* pCryptBox, bool bTrayMode)
        {
            if (File.Exists(CryptBoxKeyFile()))
                File.Copy(CryptBoxKeyFile(), CryptBoxKeyFile() + ".bak", true);
            return true;
        }

        /// <summary>Back to the default settings: the default box folder and window place.</summary>
        public unsafe bool DoSetRegDefaults(TLSOwner* pLSOwner)
        {
            SetProgramSetting("CryptBox", "boxfolder", null);
            SetProgramSetting("CryptBox", "window", null);
            return true;
        }

        /// <summary>Changes the passphrase: the current one unseals the box's key, the new one seals it.</summary>
        public unsafe bool LSAPI_ChangeProductPassPhrase(TLSOwner* pLSOwner, long dwProduct, sbyte* pName, bool bModal, long dwOption1, long dwOption2)
        {
            if (!File.Exists(CryptBoxKeyFile()))
                return DoLSUpdate(false);
            string title = new string(pName);
            string current = AskPassphrase(title, "Current passphrase:");
            byte[] key = current == null ? null : OpenBoxKey(current);
            if (key == null)
            {
                if (current != null)
                    LSM_DoMessageBox(pLSOwner, 0, XlsText("TXT_WRONG_PASSPHRASE"), 0, 0);
                return false;
            }
            string next = AskPassphrase(title, "New passphrase:");
            if (next == null)
                return false;
            SealBoxKey(key, next);
            return true;
        }

        private unsafe void tvCryptBox_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node?.Tag is TCryptBoxItem item && item.bValid && m_bEnable)
                ShowFolder(new string(item.pCryptItem->Path));
        }

        private void tvCryptBox_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            m_bExpanding = true;
        }

        private void tvCryptBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                tvCryptBox_DoubleClick(sender, e);
                e.Handled = true;
            }
        }

        private void pictureBoxCurFolder_Click(object sender, EventArgs e)
        {
            DoChangeCryptBoxFolder();
        }

        /// <summary>A folder whose files go into the box encrypted.</summary>
        private void toolStripButtonAutoCryptFolder_Click(object sender, EventArgs e)
        {
            DoAddFolder(lvCryptBox);
        }

        /// <summary>Back to the default settings, and the box shown anew.</summary>
        private unsafe void toolStripButtonReset_Click(object sender, EventArgs e)
        {
            DoSetRegDefaults(m_pLSOwner);
            ChangeBoxFolder(null);
        }

        /// <summary>Starts the crypt service (its Start entry) or stops it (the Stop entry, or no sender from "Close and reset").</summary>
        private unsafe void toolStripButtonService_Click(object sender, EventArgs e)
        {
            if (!LSServiceInstalled(m_pLSOwner))
                LSM_DoMessageBox(m_pLSOwner, 0, XlsText("TXT_SERVICE_NOT_INSTALLED"), 0, 0);
            else if (sender == toolStripButtonServiceStart)
                ServiceManager.Start(CryptService);
            else
                DoStopService(m_pCryptBox);
            tmrStatus_Tick(null, null);
        }

        /// <summary>The list's item count and the lock state in the info line.</summary>
        private void tmrUpdate_Tick(object sender, EventArgs e)
        {
            lblInfo.Text = m_SessionKeyValid ? lvCryptBox.Items.Count + " / " + lvCryptBox.SelectedItems.Count : "";
        }

        private void TfrmCryptBox_Activated(object sender, EventArgs e)
        {
            m_bLocPointValid = false;
        }

        private void TfrmCryptBox_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_bNotifyTrayOK = false;
        }

        private void CryptBoxTray_MouseDown(object sender, MouseEventArgs e)
        {
            m_bLeftPressed = e != null && e.Button == MouseButtons.Left;
        }

        private void btnMaximize_Click(object sender, EventArgs e)
        {
            WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
        }

        private void btnAdminCall_Click(object sender, EventArgs e)
        {
            if (RestartProgram(true))
                OnCloseApp();
        }

        private void tbbtnRunAsUser_Click(object sender, EventArgs e)
        {
            if (RestartProgram(false))
                OnCloseApp();
        }

        private unsafe void tbbtnDSGVO_Click(object sender, EventArgs e)
        {
            LSM_OpenURL(m_pLSOwner, XLS_PROGRAM_INFO_URL(m_pLSOwner, 1), true);
        }

        /// <summary>Whether CryptBox starts with the session (a setting).</summary>
        private void toolStripMenuItemAutostart_Click(object sender, EventArgs e)
        {
            SetProgramSetting("CryptBox", "autostart", toolStripMenuItemAutostart.Checked ? null : "");
            toolStripMenuItemAutostart.Checked = ProgramSetting("CryptBox", "autostart") != null;
        }
    }
}

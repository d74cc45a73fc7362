/*
 * Manages the contents of an unlocked box folder: adding files and folders encrypted with the
 * session key, opening or dragging out decrypted copies in temporary folders, renaming, deleting,
 * creating, and copying or cutting then pasting. Adding, creating and pasting need CurrentFolder,
 * which is null while locked, so they return false then. Each action that changes the folder ends
 * with RefreshBox, which lists the folder and rebuilds the tree through SetFullPath. The clipboard
 * list lives in m_pZenritorTools: DoCopyFile fills it, DoPasteFile reads it and frees it after a
 * cut.
 */
namespace CryptBox
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using static Module1;

    /// <summary>The form's half that the sources lacked: the files of the box.</summary>
    public partial class TfrmCryptBox
    {
        /// <summary>The folder the list shows (while unlocked), or null.</summary>
        private unsafe string CurrentFolder => m_SessionKeyValid && m_pCurPath != null ? new string(m_pCurPath) : null;

        /// <summary>
        /// Items whose Tag is not a string path are skipped.
        /// </summary>
        private IEnumerable<string> SelectedPaths(ListView pLV) => pLV.SelectedItems.Cast<ListViewItem>().Select(i => i.Tag as string).Where(p => p != null);

        /// <summary>A name in the folder that is not taken yet: "name", "name (2)", ...</summary>
        private static string FreePath(string folder, string name)
        {
            string path = Path.Combine(folder, name);
            // Both files and folders count as taken; with "a.txt" and "a (2).txt" present, the
            // result is "a (3).txt".
            for (int n = 2; File.Exists(path) || Directory.Exists(path); n++)
                path = Path.Combine(folder, Path.GetFileNameWithoutExtension(name) + " (" + n + ")" + Path.GetExtension(name));
            return path;
        }

        /// <summary>Stores the files, and the folders with what they hold, encrypted in the box folder.</summary>
        private bool StoreInBox(IEnumerable<string> sources, string folder)
        {
            // The key is read once per call; each subfolder's recursive call reads it again.
            byte[] key = SessionKey();
            foreach (string source in sources)
            {
                // A folder is recreated under a free name and filled recursively; a path that is
                // neither file nor folder is skipped.
                if (Directory.Exists(source))
                {
                    // Trimming the separator keeps "C:\Data\" from giving an empty name instead of
                    // "Data".
                    string target = FreePath(folder, Path.GetFileName(source.TrimEnd(Path.DirectorySeparatorChar)));
                    Directory.CreateDirectory(target);
                    StoreInBox(Directory.GetFileSystemEntries(source), target);
                }
                else if (File.Exists(source))
                {
                    // The whole file is read into memory; the original stays where it was.
                    WriteEncrypted(key, File.ReadAllBytes(source), FreePath(folder, Path.GetFileName(source)));
                }
            }
            return true;
        }

        /// <summary>Shows the current folder anew, its tree too.</summary>
        private unsafe bool RefreshBox()
        {
            // Clearing first matters: ShowFolder skips relisting when the path is unchanged and
            // the list still has items.
            lvCryptBox.Items.Clear();
            return SetFullPath(tvCryptBox, m_pTVFIDList, m_FIShellFolder, m_FIDesktopFolder, m_FPIDL, m_pCurPath, true);
        }

        public bool DoAddFile(ListView pLV)
        {
            string folder = CurrentFolder;
            openFileDialog.Multiselect = true;
            // While locked the dialog is not shown at all.
            if (folder == null || openFileDialog.ShowDialog(this) != DialogResult.OK)
                return false;
            return StoreInBox(openFileDialog.FileNames, folder) && RefreshBox();
        }

        public bool DoAddFolder(ListView pLV)
        {
            string folder = CurrentFolder;
            if (folder == null)
                return false;
            using (var dialog = new FolderBrowserDialog())
                return dialog.ShowDialog(this) == DialogResult.OK && StoreInBox(new[] { dialog.SelectedPath }, folder) && RefreshBox();
        }

        /// <summary>The plain copy of a box file, in a temporary folder of its own.</summary>
        private string DecryptToTemp(string file)
        {
            byte[] contents = ReadDecrypted(SessionKey(), file);
            // A GUID-named subfolder per copy lets the plain file keep its own name without
            // clashing; decryption runs first, so a failure leaves no empty folder behind.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "CryptBox", Guid.NewGuid().ToString("N"))).FullName;
            string plain = Path.Combine(folder, Path.GetFileName(file));
            File.WriteAllBytes(plain, contents);
            return plain;
        }

        /// <summary>Opens the selected file (a decrypted copy, for the viewer) or folder.</summary>
        private unsafe void lvCryptBox_DoubleClick(object sender, EventArgs e)
        {
            string path = SelectedPaths(lvCryptBox).FirstOrDefault();
            if (path == null || !m_SessionKeyValid)
                return;
            if (Directory.Exists(path))
            {
                // The ANSI copy exists only for the SetFullPath call, which moves the list to the
                // folder without rebuilding the tree.
                var pPath = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(path);
                SetFullPath(tvCryptBox, m_pTVFIDList, m_FIShellFolder, m_FIDesktopFolder, m_FPIDL, pPath, false);
                LSM_DeAllocMemory(pPath);
            }
            else
            {
                try
                {
                    ShellOpen(DecryptToTemp(path));
                }
                catch (System.Security.Cryptography.CryptographicException error)
                {
                    var text = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(error.Message);
                    LSM_DoMessageBox(m_pLSOwner, 0, text, 0, 0);
                    LSM_DeAllocMemory(text);
                }
            }
        }

        /// <summary>Drags the selected files out of the box, decrypted, once the mouse has moved far enough.</summary>
        public bool DoDragFiles(MouseEventArgs e)
        {
            // A drag needs a recorded press, the left button, an unlocked box and a move at least
            // the drag size on one axis; with a 4 by 4 size and a press at (10,10), (13,12) does
            // nothing and (14,10) drags.
            if (!m_bMouseDown || e.Button != MouseButtons.Left || !m_SessionKeyValid
                || Math.Abs(e.X - m_xDown) < SystemInformation.DragSize.Width && Math.Abs(e.Y - m_yDown) < SystemInformation.DragSize.Height)
                return false;
            // Cleared so one press starts at most one drag.
            m_bMouseDown = false;
            // Only files are dragged, each decrypted to its own temporary copy before the drag
            // starts.
            string[] files = SelectedPaths(lvCryptBox).Where(File.Exists).Select(DecryptToTemp).ToArray();
            return files.Length > 0 && lvCryptBox.DoDragDrop(new DataObject(DataFormats.FileDrop, files), DragDropEffects.Copy) != DragDropEffects.None;
        }

        public unsafe bool DoRemoveFile(ListView pLV, bool bAsk)
        {
            var paths = SelectedPaths(pLV).ToList();
            // With bAsk the selected names are listed and Cancel aborts before anything is
            // deleted.
            if (paths.Count == 0 || bAsk && MessageBox.Show(this, string.Join("\n", paths.Select(Path.GetFileName)), new string(XLS_TXT_BZN_CRYPTBOX(m_pLSOwner)), MessageBoxButtons.OKCancel) != DialogResult.OK)
                return false;
            foreach (string path in paths)
            {
                // Folders go with everything they hold.
                if (Directory.Exists(path))
                    Directory.Delete(path, true);
                else
                    File.Delete(path);
            }
            return RefreshBox();
        }

        private void lvCryptBox_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            string path = lvCryptBox.Items[e.Item].Tag as string, target = null;
            // target is set inside the condition; a null label (edit dropped), a blank or invalid
            // name, or a name already taken cancels the edit.
            if (e.Label == null || path == null || e.Label.Trim().Length == 0 || e.Label.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0
                || File.Exists(target = Path.Combine(Path.GetDirectoryName(path), e.Label.Trim())) || Directory.Exists(target))
            {
                e.CancelEdit = true;
                return;
            }
            if (Directory.Exists(path))
                Directory.Move(path, target);
            else
                File.Move(path, target);
            // The typed label is always cancelled; the queued refresh lists the renamed entry from
            // disk once the event has returned.
            e.CancelEdit = true;
            BeginInvoke((MethodInvoker)(() => RefreshBox()));
        }

        public bool DoCreateFolder()
        {
            string folder = CurrentFolder;
            if (folder == null)
                return false;
            // Repeated calls give "New folder", "New folder (2)" and so on.
            Directory.CreateDirectory(FreePath(folder, "New folder"));
            return RefreshBox();
        }

        public bool DoCreateFile()
        {
            string folder = CurrentFolder;
            if (folder == null)
                return false;
            // Empty contents are still encrypted, so the new file reads like any other box file.
            WriteEncrypted(SessionKey(), new byte[0], FreePath(folder, "New file.txt"));
            return RefreshBox();
        }

        /// <summary>Keeps the selected files and folders for pasting; cut moves them then.</summary>
        public unsafe bool DoCopyFile(ListView pLV, bool bCut)
        {
            var paths = SelectedPaths(pLV).ToList();
            if (paths.Count == 0)
                return false;
            // The previous list is disposed before it is replaced.
            LSStringListDispose(m_pZenritorTools->pClipFiles);
            m_pZenritorTools->pClipFiles = LSStringListCreate(paths);
            m_pZenritorTools->bClipCut = bCut ? 1 : 0;
            toolStripButtonPasteLV.Enabled = m_pZenritorTools->GetClipIsFull();
            return true;
        }

        /// <summary>Copies (or, after cut, moves) the kept files and folders into the current folder.</summary>
        public unsafe bool DoPasteFile(ListView pLV)
        {
            string folder = CurrentFolder;
            if (folder == null || !m_pZenritorTools->GetClipIsFull())
                return false;
            TLSList* clip = &m_pZenritorTools->pClipFiles->List;
            for (int i = 0; i < clip->dwCount; i++)
            {
                string source = new string((sbyte*)clip->ppItems[i]);
                // A free name means pasting into the source's own folder gives "name (2)".
                string target = FreePath(folder, Path.GetFileName(source));
                // Cut moves; copying uses CopyFolder or File.Copy; sources gone since the copy are
                // skipped.
                if (m_pZenritorTools->bClipCut != 0)
                {
                    if (Directory.Exists(source))
                        Directory.Move(source, target);
                    else if (File.Exists(source))
                        File.Move(source, target);
                }
                else if (Directory.Exists(source))
                {
                    CopyFolder(source, target);
                }
                else if (File.Exists(source))
                {
                    // Box files are copied byte for byte, so they stay encrypted under the same
                    // key.
                    File.Copy(source, target);
                }
            }
            // After a cut the list is freed and nulled so a second paste cannot move again; a
            // copy's list stays for further pastes.
            if (m_pZenritorTools->bClipCut != 0)
            {
                LSStringListDispose(m_pZenritorTools->pClipFiles);
                m_pZenritorTools->pClipFiles = null;
            }
            return RefreshBox();
        }

        /// <summary>Copies what the folder holds as the copy begins, so a copy into the folder itself is not copied again.</summary>
        private static void CopyFolder(string source, string target)
        {
            // With source "C:\Box\A" and target "C:\Box\A (2)", "C:\Box\A\s\f.txt" goes to
            // "C:\Box\A (2)\s\f.txt"; folders are made before files so every parent exists.
            string[] dirs = Directory.GetDirectories(source, "*", SearchOption.AllDirectories), files = Directory.GetFiles(source, "*", SearchOption.AllDirectories);
            Directory.CreateDirectory(target);
            foreach (string dir in dirs)
                Directory.CreateDirectory(target + dir.Substring(source.Length));
            foreach (string file in files)
                File.Copy(file, target + file.Substring(source.Length));
        }
    }
}

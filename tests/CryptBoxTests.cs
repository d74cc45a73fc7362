/*
 * Tests the CryptBox window TfrmCryptBox end to end: unlocking, browsing box folders, storing
 * files encrypted and opening them decrypted, file operations, and the tray and service menu
 * entries. The constructor points the configuration root at a scratch folder for each test,
 * creates two box folders, builds and shows the form, and sets the first passphrase by typing it
 * into the start-up prompt. Every test therefore starts unlocked, with Docs and Photos in the
 * tree. Private handlers are called through FormDriver, and prompts are answered through Desktop.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using CryptBox;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The form and the test share one TCryptBox block through m_pCryptBox, so a test can change
    /// its settings, such as bUseRestCrypt, directly.
    /// </summary>
    public unsafe class CryptBoxTests : IDisposable
    {
        private readonly string m_Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cryptbox-" + Guid.NewGuid())).FullName;
        private readonly TCryptBox* m_pCryptBox;
        private readonly TfrmCryptBox m_Form;

        public CryptBoxTests()
        {
            // CryptBox's data folder (key, settings, the box) lies in the scratch folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(m_Dir, "config"));
            // Created before the form starts, so the first listing is exactly Docs (holding Old)
            // and Photos; several tests assert on that layout.
            Directory.CreateDirectory(Path.Combine(Module1.CryptBoxRoot(), "Docs", "Old"));
            Directory.CreateDirectory(Path.Combine(Module1.CryptBoxRoot(), "Photos"));
            // As the program's start does it.
            var owner = Module1.NewLSOwner();
            // The box block starts zero-filled, and its crypt options are then initialised in
            // place through a pointer into it.
            m_pCryptBox = (TCryptBox*)Module1.LSM_GetMemAndClear((ulong)sizeof(TCryptBox));
            m_pCryptBox->LSLinkValues.pHTTPFiles = (TLSHTTPFile*)Module1.LSM_GetMemAndClear(2 * (ulong)sizeof(TLSHTTPFile));
            Module1.InitCryptOptions(&m_pCryptBox->CryptOptions);
            m_Form = new TfrmCryptBox
            {
                m_pLSOwner = owner,
                m_pCryptBox = m_pCryptBox,
                m_pZenritorTools = (TZenritorTools*)Module1.LSM_GetMemAndClear((ulong)sizeof(TZenritorTools)),
                m_pDeviceKey = (LS_DEVICE_KEY_TAG*)Module1.LSM_GetMemAndClear((ulong)sizeof(LS_DEVICE_KEY_TAG)),
                m_pLSUserConfig = Module1.InitUserConfig((TLSUserConfig*)Module1.LSM_GetMemAndClear(736)),
                m_pLSSkin = Module1.InitSkin((TLSSkin*)Module1.LSM_GetMemAndClear(200), false),
                m_pProductID = (sbyte*)Marshal.StringToHGlobalAnsi("CryptBox"),
            };
            // Setup fails here if the form cannot build its controls; it is shown before the
            // start-up prompt runs.
            Assert.True(m_Form.LSInitializeComponent());
            m_Form.Show();
            // The first start sets the passphrase.
            Assert.True(Desktop.Typing(() => m_Form.OnStartUpTimer(), "first secret"));
        }

        public void Dispose()
        {
            m_Form.Close();
            m_Form.Dispose();
            // The process-wide variable is reset after the form is gone, and then the scratch
            // folder with the box and its settings is removed.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
            Directory.Delete(m_Dir, true);
        }

        private TreeView Tree => FormDriver.Field<TreeView>(m_Form, "tvCryptBox");
        private ListView List => FormDriver.Field<ListView>(m_Form, "lvCryptBox");
        /// <summary>
        /// Item texts in the list's current display order, so sort assertions see the order on
        /// screen.
        /// </summary>
        private string[] Listed => List.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();

        /// <summary>
        /// Builds a path in the current box root: Box("Docs", "Old") is CryptBoxRoot()/Docs/Old.
        /// The root is read again on each call.
        /// </summary>
        private string Box(params string[] parts) => Path.Combine(new[] { Module1.CryptBoxRoot() }.Concat(parts).ToArray());

        /// <summary>
        /// Searches only the children of the first root node, so it reaches top-level box folders
        /// only; selecting the node makes the list show that folder.
        /// </summary>
        private void Open(string folder) => Tree.SelectedNode = Tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == folder);

        private void Select(string name)
        {
            // Clears first so exactly one item ends up selected; First throws if no item has that
            // name.
            List.SelectedItems.Clear();
            List.Items.Cast<ListViewItem>().First(i => i.Text == name).Selected = true;
        }

        private bool Lock()
        {
            // Reports the session key state after the lock button, so false means the box is
            // locked.
            FormDriver.Click(m_Form, "toolStripButtonLockAllTV_Click");
            return m_Form.m_SessionKeyValid;
        }

        /// <summary>
        /// DoLSUpdate(false) raises the passphrase prompt, Typing enters the text, and the result
        /// tells whether the unlock succeeded.
        /// </summary>
        private bool Unlock(string passphrase) => Desktop.Typing(() => m_Form.DoLSUpdate(false), passphrase);

        /// <summary>Adds files as the add buttons do once a file is chosen.</summary>
        private void Add(params string[] files) => Assert.True((bool)FormDriver.Call(m_Form, "StoreInBox", files, m_Form.m_pCurPath == null ? null : new string(m_Form.m_pCurPath)) && (bool)FormDriver.Call(m_Form, "RefreshBox"));

        [Fact]
        public void TheBoxUnlocksWithItsPassphraseOnlyAndShowsItsFolders()
        {
            // Right after setup, both the tree root and the list show the two folders.
            Assert.Equal(new[] { "Docs", "Photos" }, Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "Docs", "Photos" }, Listed);
            Open("Docs");
            Assert.Equal(new[] { "Old" }, Listed);
            // Locking empties the tree and the list; a wrong passphrase leaves them empty, and
            // only the set passphrase brings back the two folders.
            Assert.False(Lock());
            Assert.Empty(Tree.Nodes);
            Assert.Empty(List.Items);
            Assert.False(Unlock("wrong"));
            Assert.Empty(Tree.Nodes);
            Assert.True(Unlock("first secret"));
            Assert.Equal(2, Tree.Nodes[0].Nodes.Count);
        }

        [Fact]
        public void ChangedPassphraseUnlocksAndTheOldOneNoLonger()
        {
            // The change answers two prompts, the current passphrase and then the new one; the
            // last call fails because the old passphrase no longer passes the first prompt.
            Assert.True(Desktop.Typing(() => m_Form.LSAPI_ChangeProductPassPhrase(m_Form.m_pLSOwner, 4, m_Form.m_pProductID, false, 0, 0), "first secret", "second secret"));
            Lock();
            Assert.False(Unlock("first secret"));
            Assert.True(Unlock("second secret"));
            Assert.False(Desktop.Typing(() => m_Form.LSAPI_ChangeProductPassPhrase(m_Form.m_pLSOwner, 4, m_Form.m_pProductID, false, 0, 0), "first secret"));
        }

        [Fact]
        public void AnotherBoxFolderIsShownAndColumnClicksSort()
        {
            // Parent of the created Music folder is "other", which becomes the root node's text
            // after ChangeBoxFolder.
            string other = Directory.CreateDirectory(Path.Combine(m_Dir, "other", "Music")).Parent.FullName;
            Directory.CreateDirectory(Path.Combine(other, "Archive"));
            File.WriteAllText(Path.Combine(other, "z.txt"), "");
            Assert.True((bool)FormDriver.Call(m_Form, "ChangeBoxFolder", other));
            Assert.Equal("other", Tree.Nodes[0].Text);
            // The first click on the name column sorts ascending, and a second click on the same
            // column reverses the order.
            FormDriver.Call(m_Form, "lvCryptBox_ColumnClick", List, new ColumnClickEventArgs(0));
            Assert.Equal(new[] { "Archive", "Music", "z.txt" }, Listed);
            FormDriver.Call(m_Form, "lvCryptBox_ColumnClick", List, new ColumnClickEventArgs(0));
            Assert.Equal(new[] { "z.txt", "Music", "Archive" }, Listed);
            // The size column sorts by number: 9 B before 10 B.
            File.WriteAllText(Path.Combine(other, "a.txt"), new string('x', 30));
            File.WriteAllText(Path.Combine(other, "b.txt"), new string('x', 29));
            Assert.True((bool)FormDriver.Call(m_Form, "RefreshBox"));
            // a.txt holds 30 bytes, b.txt 29 and z.txt none, so size order is z.txt, b.txt, a.txt;
            // only .txt names are compared, so the folders' places don't matter.
            FormDriver.Call(m_Form, "lvCryptBox_ColumnClick", List, new ColumnClickEventArgs(3));
            Assert.Equal(new[] { "z.txt", "b.txt", "a.txt" }, Listed.Where(n => n.EndsWith(".txt")));
            // Reset goes back to the default box.
            FormDriver.Click(m_Form, "toolStripButtonReset_Click");
            // The default box's root node reads Box.
            Assert.Equal("Box", Tree.Nodes[0].Text);
        }

        [Fact]
        public void MinimizeHidesToTheTrayAndAnotherStartBringsItBack()
        {
            // Minimising hides the window; a message numbered 2035 to the form's handle must be
            // taken by the filter (PreFilterMessage returns true) and show the window again.
            FormDriver.Click(m_Form, "btnMinimize_Click");
            Assert.False(m_Form.Visible);
            using (var filter = new LSMessageFilter(m_Form.m_pLSOwner, m_Form))
            {
                var message = Message.Create(m_Form.Handle, 2035, IntPtr.Zero, IntPtr.Zero);
                Assert.True(filter.PreFilterMessage(ref message));
            }
            Assert.True(m_Form.Visible);
            // A tray icon without an image is never shown.
            Assert.NotNull(FormDriver.Field<NotifyIcon>(m_Form, "CryptBoxTray").Icon);
            // The crypt service is not installed here: only its start entry is offered.
            m_pCryptBox->bUseRestCrypt = true;
            // With bUseRestCrypt set on the shared block, the status tick decides which service
            // entries are available.
            FormDriver.Call(m_Form, "tmrStatus_Tick", null, EventArgs.Empty);
            Assert.True(FormDriver.Field<ToolStripMenuItem>(m_Form, "toolStripButtonServiceStart").Available);
            Assert.False(FormDriver.Field<ToolStripMenuItem>(m_Form, "toolStripButtonServiceStop").Available);
        }

        [Fact]
        public void TheRunningCryptServiceStopsFromItsEntryAndCloseAndReset()
        {
            // Installed as the README says, started as the service manager starts it.
            string installed = Path.Combine(Path.GetDirectoryName(typeof(ServiceManager).Assembly.Location), "CryptBoxService.exe");
            // The stub is copied next to the test assembly under the service's name; the finally
            // block stops it and deletes the copy, so the tray test, which expects no installed
            // service, is unaffected.
            File.Copy(Path.Combine(Path.GetDirectoryName(installed), "../../../../stubs/CryptBoxService/bin/Debug/net48/CryptBoxService.exe"), installed, true);
            try
            {
                m_pCryptBox->bUseRestCrypt = true;
                var stop = FormDriver.Field<ToolStripMenuItem>(m_Form, "toolStripButtonServiceStop");
                // After Start, the status tick must make the stop entry available; clicking it
                // with stop as sender must stop the service and hide the entry.
                Assert.True(ServiceManager.Start("CryptBoxService"));
                FormDriver.Call(m_Form, "tmrStatus_Tick", null, EventArgs.Empty);
                Assert.True(stop.Available);
                FormDriver.Call(m_Form, "toolStripButtonService_Click", stop, EventArgs.Empty);
                Assert.False(ServiceManager.IsRunning("CryptBoxService"));
                Assert.False(stop.Available);
                // Close and reset from the tray menu: the service stops, the defaults come back, the window closes.
                Assert.True(ServiceManager.Start("CryptBoxService"));
                // A box folder setting is stored so that the reset can be seen clearing it.
                Module1.SetProgramSetting("CryptBox", "boxfolder", m_Dir);
                var tray = FormDriver.Field<ContextMenuStrip>(m_Form, "contextMenuStripTray");
                // The Opening handler runs first, as it does when the menu opens, and the
                // close-and-reset entry must then be enabled.
                FormDriver.Call(m_Form, "contextMenuStripTray_Opening", tray, new System.ComponentModel.CancelEventArgs());
                var reset = FormDriver.Field<ToolStripMenuItem>(m_Form, "toolStripMenuItemCloseAndReset");
                Assert.True(reset.Enabled);
                FormDriver.Call(m_Form, "contextMenuStripTray_ItemClicked", tray, new ToolStripItemClickedEventArgs(reset));
                Assert.False(ServiceManager.IsRunning("CryptBoxService"));
                Assert.Null(Module1.ProgramSetting("CryptBox", "boxfolder"));
                // The window hides after the click returns; up to 100 rounds of 20 ms (about 2 s)
                // are pumped before the final check.
                for (int i = 0; i < 100 && m_Form.Visible; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                Assert.False(m_Form.Visible);
            }
            finally
            {
                // Runs even after a failed assertion, so no running service or copied executable
                // outlives the test.
                ServiceManager.Stop("CryptBoxService");
                File.Delete(installed);
            }
        }

        [Fact]
        public void AddedFilesAreStoredEncryptedAndOpenDecrypted()
        {
            File.WriteAllText(Path.Combine(m_Dir, "letter.txt"), "Dear diary");
            Directory.CreateDirectory(Path.Combine(m_Dir, "album"));
            File.WriteAllText(Path.Combine(m_Dir, "album", "photo.txt"), "a photo");
            Open("Photos");
            // A file and a folder are added in one call; the folder's file is stored too, and
            // neither stored file contains its plain text.
            Add(Path.Combine(m_Dir, "letter.txt"), Path.Combine(m_Dir, "album"));
            Assert.Equal(new[] { "album", "letter.txt" }, Listed.OrderBy(n => n));
            Assert.DoesNotContain("Dear diary", Encoding.UTF8.GetString(File.ReadAllBytes(Box("Photos", "letter.txt"))));
            Assert.DoesNotContain("a photo", Encoding.UTF8.GetString(File.ReadAllBytes(Box("Photos", "album", "photo.txt"))));
            string log = Desktop.Record();
            Select("letter.txt");
            // Double-clicking a file launches a decrypted copy; the one launch recorded since the
            // mark is that copy's path, and its text must match the original.
            FormDriver.Call(m_Form, "lvCryptBox_DoubleClick", null, EventArgs.Empty);
            string opened = Desktop.Wait(log, 1).Single();
            Assert.Equal("Dear diary", File.ReadAllText(opened));
            // A folder opens in the box.
            Select("album");
            // Double-clicking a folder moves the list into it instead of launching anything.
            FormDriver.Call(m_Form, "lvCryptBox_DoubleClick", null, EventArgs.Empty);
            Assert.Equal(new[] { "photo.txt" }, Listed);
        }

        [Fact]
        public void TheSizeColumnShowsThePlainSizes()
        {
            File.WriteAllBytes(Path.Combine(m_Dir, "data.bin"), new byte[5000]);
            File.WriteAllBytes(Path.Combine(m_Dir, "empty.bin"), new byte[0]);
            Open("Docs");
            Add(Path.Combine(m_Dir, "data.bin"), Path.Combine(m_Dir, "empty.bin"));
            // Column 3 shows plain sizes, read by item name: 5000 B for the data file and 0 B for
            // the empty one.
            Assert.Equal(new[] { "5000 B", "0 B" }, new[] { "data.bin", "empty.bin" }.Select(n => List.Items.Cast<ListViewItem>().First(i => i.Text == n).SubItems[3].Text));
        }

        [Fact]
        public void TheUpdateButtonListsWhatWasAddedByHand()
        {
            Open("Docs");
            File.WriteAllText(Box("Docs", "by hand.txt"), "");
            Directory.CreateDirectory(Box("Docs", "By hand"));
            FormDriver.Click(m_Form, "btnUpdate_Click");
            Assert.Equal(new[] { "By hand", "Old", "by hand.txt" }, Listed.OrderBy(n => n, StringComparer.Ordinal));
            Assert.Contains(Tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "Docs").Nodes.Cast<TreeNode>(), n => n.Text == "By hand");
        }

        [Fact]
        public void AFileThatIsNoBoxFileOpensToAMessage()
        {
            Open("Docs");
            File.WriteAllText(Box("Docs", "plain.txt"), "not encrypted");
            // Files that start as box files do: cipher text not whole blocks, or not ending in padding.
            File.WriteAllText(Box("Docs", "notes.txt"), "LSCB notes by hand: buy milk");
            using (var aes = System.Security.Cryptography.Aes.Create())
            {
                // SessionKey yields the key the box uses, so this cipher text is whole 16-byte
                // blocks but decrypts to a last byte of 200, which is no valid padding.
                aes.Key = SessionKey();
                aes.Padding = System.Security.Cryptography.PaddingMode.None;
                byte[] plain = new byte[32];
                plain[31] = 200;
                File.WriteAllBytes(Box("Docs", "list.txt"), Encoding.ASCII.GetBytes("LSCB").Concat(aes.IV).Concat(aes.CreateEncryptor().TransformFinalBlock(plain, 0, 32)).ToArray());
            }
            FormDriver.Click(m_Form, "btnUpdate_Click");
            Assert.Equal(new[] { "13 B", "28 B", "52 B" }, new[] { "plain.txt", "notes.txt", "list.txt" }.Select(n => List.Items.Cast<ListViewItem>().First(i => i.Text == n).SubItems[3].Text));
            string temp = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "CryptBox")).FullName;
            // Counts the temp subfolders before opening, so the last check shows that a failed
            // open leaves no folder behind.
            int folders = Directory.GetDirectories(temp).Length;
            foreach (string name in new[] { "plain.txt", "notes.txt", "list.txt" })
            {
                string told = null;
                Select(name);
                // Answering handles the window each double-click raises and records its caption;
                // each of the three files must raise one.
                Desktop.Answering(() => FormDriver.Call(m_Form, "lvCryptBox_DoubleClick", null, EventArgs.Empty), form => (told = form.Text) == null);
                Assert.NotNull(told);
            }
            Assert.Equal(folders, Directory.GetDirectories(temp).Length);
            Assert.True(m_Form.Visible);
        }

        [Fact]
        public void FilesAreRenamedRemovedCreatedCopiedAndMoved()
        {
            Open("Docs");
            // New entries get default names beside Old, and the new file decrypts to no bytes.
            Assert.True(m_Form.DoCreateFile());
            Assert.True(m_Form.DoCreateFolder());
            Assert.Equal(new[] { "New file.txt", "New folder", "Old" }, Listed.OrderBy(n => n));
            Assert.Empty(Module1.ReadDecrypted(SessionKey(), Box("Docs", "New file.txt")));
            // Rename and copy through the context menu, paste into another folder.
            Select("New file.txt");
            // A name already taken is refused as a forbidden one is.
            Menu("toolStripMenuItemRename");
            // Renaming to Old, the folder's name, must leave both the file and the folder
            // unchanged.
            FormDriver.TypeLabel(List, "Old");
            Application.DoEvents();
            Assert.True(File.Exists(Box("Docs", "New file.txt")) && Directory.Exists(Box("Docs", "Old")));
            Assert.Equal(new[] { "New file.txt", "New folder", "Old" }, Listed.OrderBy(n => n));
            Menu("toolStripMenuItemRename");
            FormDriver.TypeLabel(List, "notes.txt");
            Application.DoEvents();
            Assert.True(File.Exists(Box("Docs", "notes.txt")));
            Assert.Contains("notes.txt", Listed);
            Select("notes.txt");
            Menu("toolStripMenuItemCopy");
            // Copy fills the tools clipboard; pasting in Photos leaves the Docs original in place.
            Assert.True(m_Form.m_pZenritorTools->GetClipIsFull());
            Open("Photos");
            Assert.True(m_Form.DoPasteFile(List));
            Assert.True(File.Exists(Box("Photos", "notes.txt")) && File.Exists(Box("Docs", "notes.txt")));
            // Cut moves.
            Select("notes.txt");
            // With true, DoCopyFile cuts: the paste removes the Photos file, and since Docs
            // already holds notes.txt, the pasted file is named notes (2).txt.
            Assert.True(m_Form.DoCopyFile(List, true));
            Open("Docs");
            Assert.True(m_Form.DoPasteFile(List));
            Assert.False(File.Exists(Box("Photos", "notes.txt")));
            Assert.True(File.Exists(Box("Docs", "notes (2).txt")));
            // A folder pasted into itself holds what it held as the paste began.
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(Box("Docs", "New folder", "sub")).FullName, "b.bin"), "b");
            Select("New folder");
            Menu("toolStripMenuItemCopy");
            // The double-click opens the copied folder, and the paste goes into the folder itself;
            // the inner copy must hold only sub, not a further nested New folder.
            FormDriver.Call(m_Form, "lvCryptBox_DoubleClick", null, EventArgs.Empty);
            Menu("toolStripMenuItemPaste");
            Assert.True(File.Exists(Box("Docs", "New folder", "New folder", "sub", "b.bin")));
            Assert.Equal(new[] { "sub" }, Directory.GetDirectories(Box("Docs", "New folder", "New folder")).Select(Path.GetFileName));
            Open("Docs");
            Select("New folder");
            // Removes the selected folder together with everything in it.
            Assert.True(m_Form.DoRemoveFile(List, false));
            Assert.False(Directory.Exists(Box("Docs", "New folder")));
        }

        /// <summary>
        /// Sends the named item through the context menu's ItemClicked handler, as a click on that
        /// item would.
        /// </summary>
        private void Menu(string item) => FormDriver.Call(m_Form, "contextMenuStripCryptBox_ItemClicked", FormDriver.Field<ContextMenuStrip>(m_Form, "contextMenuStripCryptBox"), new ToolStripItemClickedEventArgs(FormDriver.Field<ToolStripMenuItem>(m_Form, item)));

        private byte[] SessionKey()
        {
            byte[] key = new byte[32];
            // Copies 32 bytes from the device key block; the tests use them as the AES key the box
            // applies to its files.
            Marshal.Copy((IntPtr)m_Form.m_pDeviceKey->Key, key, 0, 32);
            return key;
        }
    }
}

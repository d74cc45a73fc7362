using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using BackupBox;
using BackupBoxServicex64;
using Xunit;

namespace Tests
{
    public unsafe class BackupBoxTests : IDisposable
    {
        private readonly string m_Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "backupbox-" + Guid.NewGuid())).FullName;
        private readonly TBackupBox* m_pBackupBox;
        private TfrmBackupBox m_Form;

        public BackupBoxTests()
        {
            // The program's data folder (job file, logs) lies in the scratch folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(m_Dir, "config"));
            Directory.CreateDirectory(Path.Combine(m_Dir, "src", "sub"));
            File.WriteAllText(Path.Combine(m_Dir, "src", "a.txt"), "a");
            File.WriteAllText(Path.Combine(m_Dir, "src", "sub", "b.txt"), "b");
            // As the program's start does it.
            m_pBackupBox = (TBackupBox*)Module1.LSM_GetMemAndClear((ulong)sizeof(TBackupBox));
            m_pBackupBox->pTools = (TZenritorTools*)Module1.LSM_GetMemAndClear((ulong)sizeof(TZenritorTools));
            m_pBackupBox->pTools->pBox = m_pBackupBox;
            m_pBackupBox->pTools->pProgress = (TBackupJobList*)Module1.LSM_GetMemAndClear((ulong)sizeof(TBackupJobList));
            Start();
        }

        /// <summary>Starts the window, as the program's start does (again, for a restart).</summary>
        private void Start()
        {
            var owner = Module1.NewLSOwner();
            m_Form = new TfrmBackupBox
            {
                m_pLSOwner = owner,
                m_pBackupBox = m_pBackupBox,
                m_pLSUserConfig = Module1.InitUserConfig((TLSUserConfig*)Module1.LSM_GetMemAndClear(736)),
                m_pLSSkin = Module1.InitSkin((TLSSkin*)Module1.LSM_GetMemAndClear(200), false),
                m_pProductID = (sbyte*)Marshal.StringToHGlobalAnsi("BackupBox"),
            };
            Assert.True(m_Form.LSInitializeComponent());
            m_Form.Show();
            m_Form.OnStartUpTimer();
        }

        public void Dispose()
        {
            ServiceManager.Stop();
            m_Form.Close();
            m_Form.Dispose();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
            Directory.Delete(m_Dir, true);
        }

        private TreeView Jobs => FormDriver.Field<TreeView>(m_Form, "tvJobs");

        private string PathOf(params string[] parts) => Path.Combine(new[] { m_Dir }.Concat(parts).ToArray());

        /// <summary>A job as the first call makes it, the folders as the folder dialog gives them.</summary>
        private void FirstCall(uint type)
        {
            FormDriver.Field<Label>(m_Form, "lblFirstCallSrcDir").Text = PathOf("src");
            FormDriver.Field<Label>(m_Form, "lblFirstCallTrgDir").Text = PathOf("trg");
            string[] radios = { "radioButtonFirstCallManuellBack", "radioButtonFirstCallAutoBack", "radioButtonFirstCallManuellSync", "radioButtonFirstCallAutoSync" };
            FormDriver.Field<RadioButton>(m_Form, radios[type - 1]).Checked = true;
            Assert.True(m_Form.OnRadioButtonFirstCallClick());
        }

        /// <summary>Runs the job action, then lets tmrProgress see its end.</summary>
        private void RunAndWait(Func<bool> action)
        {
            Assert.True(action());
            for (int i = 0; i < 200 && !m_pBackupBox->bJobDone; i++)
                Thread.Sleep(25);
            FormDriver.Call(m_Form, "tmrProgress_Tick", null, EventArgs.Empty);
        }

        [Fact]
        public void FirstCallLeadsThroughSourceTargetAndTypeToAJob()
        {
            var tabs = FormDriver.Field<TabControl>(m_Form, "tabControl");
            Assert.Equal("tabHome", tabs.SelectedTab.Name);
            Assert.True(m_Form.OnNewJobFirstCall());
            Assert.True(FormDriver.Field<PictureBox>(m_Form, "pictureBoxFirstCallSrc").Visible);
            FormDriver.Field<TextBox>(m_Form, "tbJobName").Text = "Photos";
            FirstCall(2);
            Assert.Equal("tabSettings", tabs.SelectedTab.Name);
            var job = (TBackupJob)Jobs.Nodes.Cast<TreeNode>().Single().Tag;
            Assert.Equal("Photos", Marshal.PtrToStringAnsi(job.pName));
            Assert.Equal(2u, job.dwJobType);
            Assert.Equal(PathOf("trg"), FormDriver.Field<TextBox>(m_Form, "tbTrgDir").Text);
        }

        [Fact]
        public void JobsAreEditedSavedAndComeBackAfterARestart()
        {
            FirstCall(1);
            Assert.True(m_Form.OnNewJob());
            TreeNode second = Jobs.SelectedNode;
            // Renamed in the tree's label editor: a blank name goes back to the job's.
            second.BeginEdit();
            FormDriver.TypeLabel(Jobs, "   ");
            Assert.Equal("Job 2", second.Text);
            second.BeginEdit();
            FormDriver.TypeLabel(Jobs, "Music");
            Assert.Equal("Music", second.Text);
            FormDriver.Field<TextBox>(m_Form, "tbSrcDir").Text = PathOf("missing");
            FormDriver.Call(m_Form, "tbSrcDir_Leave", null, EventArgs.Empty);
            Assert.True(FormDriver.Field<PictureBox>(m_Form, "pictureBoxSrcErr").Visible);
            FormDriver.Click(m_Form, "radioButtonAutoSync_Click");
            FormDriver.Click(m_Form, "btnClose_Click");
            string saved = PathOf("jobs.xml");
            File.Copy(Module1.JobFile(), saved);
            m_Form.Close();
            m_Form.Dispose();
            Start();
            Assert.Equal(new[] { "Job 1", "Music" }, Jobs.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Jobs.SelectedNode = Jobs.Nodes[1];
            Assert.Equal(PathOf("missing"), FormDriver.Field<TextBox>(m_Form, "tbSrcDir").Text);
            Assert.True(FormDriver.Field<RadioButton>(m_Form, "radioButtonAutoSync").Checked);
            Assert.True(m_Form.OnRmvJob());
            Assert.Single(Jobs.Nodes);
            // Import: the saved job file adds its two jobs.
            Assert.True(Module1.LoadJobs(m_pBackupBox, Jobs, saved));
            Assert.Equal(new[] { "Job 1", "Job 1", "Music" }, Jobs.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.False(Module1.LoadJobs(m_pBackupBox, Jobs, PathOf("src", "a.txt")));
        }

        [Fact]
        public void MinimizeHidesToTheTrayAndTheTrayMenuOpensAgain()
        {
            FormDriver.Click(m_Form, "btnMinimize_Click");
            Assert.False(m_Form.Visible);
            // A tray icon without an image is never shown.
            Assert.NotNull(FormDriver.Field<NotifyIcon>(m_Form, "BackupTray").Icon);
            var open = FormDriver.Field<ToolStripMenuItem>(m_Form, "toolStripMenuItemOpen");
            FormDriver.Call(m_Form, "contextMenuStripTray_ItemClicked", null, new ToolStripItemClickedEventArgs(open));
            Assert.True(m_Form.Visible);
            Assert.Equal(FormWindowState.Normal, m_Form.WindowState);
            // Another start sets the notify flag; tmrOnNotify brings the window back.
            FormDriver.Click(m_Form, "btnMinimize_Click");
            Module1.g_bDoShowNormal = true;
            FormDriver.Call(m_Form, "tmrOnNotify_Tick", null, EventArgs.Empty);
            Assert.True(m_Form.Visible);
        }

        [Fact]
        public void BackupCopiesRestoreBringsBackAndSyncMirrors()
        {
            FirstCall(1);
            RunAndWait(m_Form.OnBackup);
            Assert.Equal("b", File.ReadAllText(PathOf("trg", "sub", "b.txt")));
            Assert.Contains("2 / 2", FormDriver.Field<RichTextBox>(m_Form, "richTextBoxStatus").Text);
            File.WriteAllText(PathOf("src", "a.txt"), "changed");
            RunAndWait(m_Form.OnRestore);
            Assert.Equal("a", File.ReadAllText(PathOf("src", "a.txt")));
            // A backup keeps what the source lost; a sync takes it away.
            File.Delete(PathOf("src", "sub", "b.txt"));
            RunAndWait(m_Form.OnBackup);
            Assert.True(File.Exists(PathOf("trg", "sub", "b.txt")));
            FormDriver.Click(m_Form, "radioButtonManuellSync_Click");
            RunAndWait(m_Form.OnBackup);
            Assert.False(File.Exists(PathOf("trg", "sub", "b.txt")));
        }

        [Fact]
        public void ARunGoesOnThroughATabSwitchAndItsEndFreesTheButtons()
        {
            FirstCall(1);
            var tabs = FormDriver.Field<TabControl>(m_Form, "tabControl");
            Assert.True(m_Form.OnBackup());
            tabs.SelectedTab = FormDriver.Field<TabPage>(m_Form, "tabLog");
            tabs.SelectedTab = FormDriver.Field<TabPage>(m_Form, "tabSettings");
            for (int i = 0; i < 400 && m_Form.m_bBusy; i++)
            {
                Application.DoEvents();
                Thread.Sleep(25);
            }
            Assert.True(FormDriver.Field<Button>(m_Form, "btnBackup").Enabled);
            File.WriteAllText(PathOf("src", "a.txt"), "again");
            RunAndWait(m_Form.OnBackup);
            Assert.Equal("again", File.ReadAllText(PathOf("trg", "a.txt")));
        }

        [Fact]
        public void AJobsChangesAreSavedWhenAnotherJobIsSelected()
        {
            FirstCall(1);
            Assert.True(m_Form.OnNewJob());
            Jobs.SelectedNode = Jobs.Nodes[0];
            FormDriver.Click(m_Form, "radioButtonAutoSync_Click");
            Jobs.SelectedNode = Jobs.Nodes[1];
            var saved = new TreeView();
            Assert.True(Module1.LoadJobs(m_pBackupBox, saved, Module1.JobFile()));
            Assert.Equal(4u, ((TBackupJob)saved.Nodes[0].Tag).dwJobType);
        }

        [Fact]
        public void EachRunIsLoggedWhileLoggingIsOn()
        {
            FirstCall(1);
            RunAndWait(m_Form.OnBackup);
            Assert.True(m_Form.OnLog());
            var logs = FormDriver.Field<TreeView>(m_Form, "tvLogJobs");
            TreeNode log = logs.Nodes.Cast<TreeNode>().Single();
            logs.SelectedNode = log;
            FormDriver.Call(m_Form, "tvLogJobs_DoubleClick", null, EventArgs.Empty);
            Assert.Contains(log.Nodes.Cast<TreeNode>(), n => n.Text == PathOf("trg", "sub", "b.txt") && n.ImageIndex == 2);
            Assert.True(m_Form.OnDeactivateLog());
            File.WriteAllText(PathOf("src", "a.txt"), "new");
            RunAndWait(m_Form.OnBackup);
            Assert.True(m_Form.OnActivateLog());
            RunAndWait(m_Form.OnBackup);
            m_Form.OnLog();
            Assert.Equal(2, logs.Nodes.Count);
            logs.SelectedNode = logs.Nodes[0];
            Assert.True(m_Form.OnRemoveLog());
            Assert.Single(logs.Nodes);
            Assert.True(m_Form.OnRemoveAllLog());
            Assert.Empty(Directory.GetFiles(Module1.LogFolder()));
        }

        [Fact]
        public void TheServiceStartsBacksUpTheAutomaticJobsAndStops()
        {
            FirstCall(2);
            Assert.True(m_Form.OnServiceStart());
            Assert.False(FormDriver.Field<ToolStripMenuItem>(m_Form, "toolStripButtonServiceStart").Enabled);
            for (int i = 0; i < 300 && !File.Exists(PathOf("trg", "a.txt")); i++)
                Thread.Sleep(100);
            Assert.Equal("a", File.ReadAllText(PathOf("trg", "a.txt")));
            Assert.True(m_Form.OnServiceStop());
            Assert.False(ServiceManager.Running);
            Assert.True(FormDriver.Field<ToolStripMenuItem>(m_Form, "toolStripButtonServiceStart").Enabled);
        }
    }
}

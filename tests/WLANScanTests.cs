/*
 * Drives the network-scan form through its handlers by reflection against a network list in a temp
 * file, one line per network with a name, a number and open or WPA2. The file's path goes in
 * WLANSCAN_NETWORKS. Since environment variables are process-wide, each instance points that
 * variable at its own file and clears WLANSCAN_INTERNET_HOST. The form and its scan block are set
 * up as the program's start does it and freed in Dispose, and timer ticks are called directly
 * instead of being waited for.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WLANScan;
using Xunit;

namespace Tests
{
    public unsafe class WLANScanTests : IDisposable
    {
        private readonly string m_Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "wlanscan-" + Guid.NewGuid())).FullName;
        private readonly TfrmWLANScan m_Form;
        private readonly TWLANScanInt* m_pWLANScan;

        public WLANScanTests()
        {
            // Three networks in this order; only CafeFree is marked open, which the open-only
            // filter and the connect tests rely on.
            File.WriteAllLines(Path.Combine(m_Dir, "nets"), new[] { "HomeNet;80;WPA2", "CafeFree;55;open", "Office;30;WPA2" });
            Environment.SetEnvironmentVariable("WLANSCAN_NETWORKS", Path.Combine(m_Dir, "nets"));
            // Environment variables live for the whole process, so the host set by the status test
            // is removed before each test.
            Environment.SetEnvironmentVariable("WLANSCAN_INTERNET_HOST", null);
            // As the program's start does it.
            var owner = Module1.NewLSOwner();
            // Sized by the struct; tests read its flags, such as bScanning and bConnected,
            // straight from it.
            m_pWLANScan = (TWLANScanInt*)Module1.LSM_GetMemAndClear((ulong)sizeof(TWLANScanInt));
            m_Form = new TfrmWLANScan
            {
                m_pLSOwner = owner,
                m_pWLANScan = m_pWLANScan,
                m_pLSUserConfig = Module1.InitUserConfig((TLSUserConfig*)Module1.LSM_GetMemAndClear(736)),
                m_pLSSkin = Module1.InitSkin((TLSSkin*)Module1.LSM_GetMemAndClear(200), false),
                m_pProductID = (sbyte*)Marshal.StringToHGlobalAnsi("WLANScan"),
            };
            Assert.True(m_Form.LSInitializeComponent());
            m_Form.Show();
            m_Form.OnStartUpTimer();
        }

        public void Dispose()
        {
            m_Form.Close();
            m_Form.Dispose();
            Module1.LSM_DeAllocMemory(m_pWLANScan);
            Directory.Delete(m_Dir, true);
        }

        private TreeView Tree => FormDriver.Field<TreeView>(m_Form, "tvWLANScan");

        private void Scan()
        {
            FormDriver.Click(m_Form, "toolStripButtonStartScan_Click");
        }

        [Fact]
        public void ScanListsTheNetworksAndOpenOnlyFiltersThem()
        {
            Scan();
            // Node text begins with the network name and a space, so only the first word is
            // compared; the order is the file's.
            Assert.Equal(new[] { "HomeNet", "CafeFree", "Office" }, Tree.Nodes.Cast<TreeNode>().Select(n => n.Text.Split(' ')[0]));
            Assert.True(m_pWLANScan->bScanning);
            // Checking the open-only box filters the list at once, leaving the single open
            // network.
            FormDriver.Field<CheckBox>(m_Form, "chkOpenWLAN").Checked = true;
            Assert.Equal("CafeFree", Tree.Nodes.Cast<TreeNode>().Single().Text.Split(' ')[0]);
        }

        [Fact]
        public void SelectingEnablesConnectAndConnectingMarksTheNetwork()
        {
            Scan();
            var connect = FormDriver.Field<ToolStripButton>(m_Form, "toolStripButtonConnect");
            Assert.False(connect.Enabled);
            Tree.SelectedNode = Tree.Nodes[1];
            Assert.True(connect.Enabled);
            FormDriver.Click(m_Form, "toolStripButtonConnect_Click");
            Assert.True(m_pWLANScan->bConnected);
            Assert.Contains("Connected to CafeFree!", FormDriver.Field<RichTextBox>(m_Form, "reScanInfo").Text);
            // The node gets its (connected) mark only on the update tick, after which Connect is
            // disabled for it.
            FormDriver.Call(m_Form, "tmrLSUpdate_Tick", null, EventArgs.Empty);
            Assert.Contains("(connected)", Tree.Nodes[1].Text);
            Assert.False(connect.Enabled);
        }

        [Fact]
        public void HideTakesTheSelectedNetworkOutOfTheList()
        {
            Scan();
            Tree.SelectedNode = Tree.Nodes[2];
            FormDriver.Click(m_Form, "toolStripButtonHide_Click");
            Assert.DoesNotContain(Tree.Nodes.Cast<TreeNode>(), n => n.Text.StartsWith("Office"));
        }

        [Fact]
        public void StatusShowsConnectedAndOnlineOnlyWhenTheInternetAnswers()
        {
            var status = FormDriver.Field<Label>(m_Form, "labelConnectStatus");
            // Before any connect, the status tick reports Disconnected and OFFLINE.
            FormDriver.Call(m_Form, "tmrLSUpdate_Tick", null, EventArgs.Empty);
            Assert.Equal("Disconnected!", status.Text);
            Assert.Contains("OFFLINE", FormDriver.Field<RichTextBox>(m_Form, "reScanInfo").Text);
            Scan();
            Tree.SelectedNode = Tree.Nodes[0];
            FormDriver.Click(m_Form, "toolStripButtonConnect_Click");
            FormDriver.Call(m_Form, "tmrLSUpdate_Tick", null, EventArgs.Empty);
            Assert.Equal("Connected!", status.Text);
            // Port 0 lets the system pick a free port, giving the online check a loopback host
            // that accepts a connection.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                // The tick reads the host from the variable, so the status turns online without
                // another connect.
                Environment.SetEnvironmentVariable("WLANSCAN_INTERNET_HOST", "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
                FormDriver.Call(m_Form, "tmrLSUpdate_Tick", null, EventArgs.Empty);
                Assert.Equal("Connected and Online!", status.Text);
            }
            finally
            {
                // Stopped in finally so the port is freed even when an assert fails; the variable
                // itself is cleared by the next constructor.
                listener.Stop();
            }
        }

        [Fact]
        public void IPPanelShowsThisMachinesAddresses()
        {
            // Checking the box shows the panel; its timer tick, called directly, fills the text
            // with this machine's addresses, loopback among them.
            FormDriver.Field<CheckBox>(m_Form, "chkIPConfig").Checked = true;
            Assert.True(FormDriver.Field<Panel>(m_Form, "pnlIPInfo").Visible);
            FormDriver.Call(m_Form, "tmrIPInfo_Tick", null, EventArgs.Empty);
            Assert.Contains("127.0.0.1", FormDriver.Field<RichTextBox>(m_Form, "reIPInfo").Text);
        }

        [Fact]
        public void MenuLinksReachTheBrowser()
        {
            // Set before the clicks, so the log holds only this test's hand-offs.
            string log = Desktop.Record();
            FormDriver.Click(m_Form, "btnFacebook_Click");
            FormDriver.Click(m_Form, "tbbtnSupport_Click");
            FormDriver.Click(m_Form, "tbbtnDSGVO_Click");
            // The homepage link opens only while the user config allows it (bit 0 at 72).
            m_Form.m_pLSUserConfig->dwFlags |= 1;
            // OnHomepage must report true; with the three clicks it makes four hand-offs, which
            // are waited for below and sorted ordinally so the comparison holds whatever order
            // they arrive in.
            Assert.True(m_Form.OnHomepage());
            // The browser's starts run side by side: their order is not fixed.
            Assert.Equal(new[] { "MAIL_Support", "PROGRAM_INFO_URL", "PROGRAM_INFO_URL_1", "TXT_FACEBOOKLINK" }, Desktop.Wait(log, 4).OrderBy(l => l, StringComparer.Ordinal));
        }

        [Fact]
        public void RegistrationRefusesAndTheRegButtonStays()
        {
            // Every dialog that registration opens is closed unanswered, so OnReg returns false,
            // the button stays and no scan starts.
            Assert.False(Desktop.Answering(() => m_Form.OnReg()));
            Assert.True(FormDriver.Field<ToolStripButton>(m_Form, "btnReg").Visible);
            Assert.False(m_pWLANScan->bScanning);
        }

        [Fact]
        public void AnotherStartBringsTheWindowBack()
        {
            using (var filter = new LSMessageFilter(m_Form.m_pLSOwner, m_Form))
                Assert.True(Desktop.AnotherStart("WLANScanTest", m_Form, filter));
        }

        [Fact]
        public void TheUpdateCheckTellsOfANewerVersionOnly()
        {
            string newest = Path.Combine(m_Dir, "newest");
            // The update source is a local file given as a file URI, holding just a version
            // string.
            Environment.SetEnvironmentVariable("LS_UPDATE_URL", new Uri(newest).AbsoluteUri);
            try
            {
                File.WriteAllText(newest, "99.0.0.0");
                // A far higher version is reported as newer (true) and a tiny one is not (false);
                // the prompt is closed by Answering.
                Assert.True(Desktop.Answering(() => Module1.CheckForUpdates(m_pWLANScan, true)));
                File.WriteAllText(newest, "0.0.0.1");
                Assert.False(Desktop.Answering(() => Module1.CheckForUpdates(m_pWLANScan, true)));
            }
            finally
            {
                Environment.SetEnvironmentVariable("LS_UPDATE_URL", null);
            }
        }

        [Fact]
        public void TheTimerRescansAtTheChosenIntervalAndTheUpdateButtonComesBack()
        {
            var update = FormDriver.Field<ToolStripButton>(m_Form, "tbbtnUpdate");
            // With the first interval chosen, five ticks leave the list and the disabled update
            // button alone, and the sixth rescans, showing Garden and enabling the button.
            FormDriver.Field<ToolStripComboBox>(m_Form, "cmbScanTime").SelectedIndex = 0;
            Scan();
            File.AppendAllLines(Path.Combine(m_Dir, "nets"), new[] { "Garden;20;open" });
            for (int second = 0; second < 5; second++)
                FormDriver.Call(m_Form, "tmrScanWlan_Tick", null, EventArgs.Empty);
            Assert.False(update.Enabled);
            Assert.Equal(3, Tree.Nodes.Count);
            FormDriver.Call(m_Form, "tmrScanWlan_Tick", null, EventArgs.Empty);
            Assert.True(update.Enabled);
            Assert.Equal(4, Tree.Nodes.Count);
            Assert.True(FormDriver.Field<Timer>(m_Form, "tmrScanWlan").Enabled);
            File.AppendAllLines(Path.Combine(m_Dir, "nets"), new[] { "Attic;10;open" });
            // The update button rescans at once, picking up Attic.
            FormDriver.Click(m_Form, "btnUpdate_Click");
            Assert.Equal(5, Tree.Nodes.Count);
        }

        [Fact]
        public void ConnectTakesTheNetworkSelectedInTheListShown()
        {
            Scan();
            Tree.SelectedNode = Tree.Nodes[0];
            // After the first scan-and-connect click the second tree holds the networks; both
            // connect buttons then connect the node selected there, not HomeNet selected in the
            // first tree.
            var shown = FormDriver.Field<TreeView>(m_Form, "tvWLANScan2");
            FormDriver.Click(m_Form, "toolStripButtonStartScanAndConnect_Click");
            shown.SelectedNode = shown.Nodes[2];
            FormDriver.Click(m_Form, "toolStripButtonStartScanAndConnect_Click");
            Assert.Equal("Office", WlanAdapter.ConnectedSsid);
            shown.SelectedNode = shown.Nodes[1];
            FormDriver.Click(m_Form, "toolStripButtonConnect_Click");
            Assert.Equal("CafeFree", WlanAdapter.ConnectedSsid);
        }
    }
}

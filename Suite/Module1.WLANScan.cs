using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

/// <summary>WLANScan's own logic: the scan lists, selecting and connecting, the internet check.</summary>
internal unsafe partial class Module1
{
    internal static sbyte* XLS_TXT_BZN_WLANSCAN(TLSOwner* pLSOwner) => XlsText("TXT_BZN_WLANSCAN");

    /// <summary>Frees the native names of the tree's items.</summary>
    internal static void ClearWLANTree(TreeView tree)
    {
        foreach (TreeNode node in tree.Nodes)
        {
            if (node.Tag is tag_TWLANItem item && item.pName != null)
                LSM_DeAllocMemory(item.pName);
            node.Tag = null;
        }
        tree.Nodes.Clear();
    }

    /// <summary>
    /// Scans and lists the visible networks in the tree (only the open ones while bOpenOnly is
    /// set), strongest first; the selection stays on the same network. The scan's results are
    /// in: it is no longer under way.
    /// </summary>
    internal static bool RefreshScanList(TWLANScanInt* pWLANScan, TreeView tree)
    {
        if (pWLANScan == null || tree == null)
            return false;
        var selectedItem = tree.SelectedNode?.Tag as tag_TWLANItem;
        string selected = selectedItem != null && selectedItem.pName != null ? new string(selectedItem.pName) : null;
        var networks = WlanAdapter.Scan().Where(n => !pWLANScan->bOpenOnly || n.IsOpen).OrderByDescending(n => n.Signal).ToList();
        tree.BeginUpdate();
        ClearWLANTree(tree);
        for (int i = 0; i < networks.Count; i++)
        {
            var network = networks[i];
            var item = new tag_TWLANItem
            {
                bValid = true,
                bRoot = true,
                bPara1 = network.IsOpen,
                bPara2 = network.Ssid == WlanAdapter.ConnectedSsid,
                iIndex = i,
                dwPara1 = (uint)network.Signal,
                pName = (sbyte*)Marshal.StringToHGlobalAnsi(network.Ssid),
            };
            int image = Math.Max(0, Math.Min(15, network.Signal * 16 / 101));
            var node = new TreeNode(network.Ssid + "   " + network.Signal + "%   " + network.Authentication + (item.bPara2 ? "   (connected)" : ""), image, image) { Tag = item };
            tree.Nodes.Add(node);
            if (network.Ssid == selected)
                tree.SelectedNode = node;
        }
        tree.EndUpdate();
        pWLANScan->bConnected = WlanAdapter.ConnectedSsid != null;
        pWLANScan->bScanDone = true;
        pWLANScan->bScanning = false;
        return true;
    }

    /// <summary>Connect is possible for a network that is not connected yet; Hide for any.</summary>
    internal static bool SelectWLAN(TWLANScanInt* pWLANScan, TreeView tree, ToolStripButton btnConnect, ToolStripButton btnHide)
    {
        var item = tree.SelectedNode?.Tag as tag_TWLANItem;
        bool valid = item != null && item.bValid;
        btnConnect.Enabled = valid && !item.bPara2;
        btnHide.Enabled = valid;
        return valid;
    }

    /// <summary>
    /// Connects to the named network, or without a name to the tree's selected one, and reports
    /// the progress in <paramref name="reInfo"/>; with bIPConfig the new addresses follow.
    /// </summary>
    internal static bool ConnectSelectedWLAN(TWLANScanInt* pWLANScan, sbyte* pSSID, TreeView tree, ToolStripButton btnConnect, RichTextBox reInfo, bool bIPConfig)
    {
        string ssid = pSSID != null ? new string(pSSID) : (tree.SelectedNode?.Tag is tag_TWLANItem item && item.bValid ? new string(item.pName) : null);
        if (ssid == null)
        {
            reInfo.AppendText("No WLAN selected!\n");
            return false;
        }
        reInfo.AppendText("Connecting to " + ssid + "...\n");
        bool connected = WlanAdapter.Connect(ssid);
        if (connected)
        {
            pWLANScan->bConnected = true;
            pWLANScan->bOnline = false;
            pWLANScan->bUpdateList = true;
            btnConnect.Enabled = false;
            reInfo.AppendText("Connected to " + ssid + "!\n");
            if (bIPConfig)
                reInfo.AppendText(GetIPInfo());
        }
        else
            reInfo.AppendText("Connecting to " + ssid + " failed!\n");
        reInfo.ScrollToCaret();
        return connected;
    }

    /// <summary>
    /// Whether the internet answers: a connection to the host:port that WLANSCAN_INTERNET_HOST
    /// names; without one, there is nothing to reach.
    /// </summary>
    internal static bool IsInternetAvailable(TWLANScanInt* pWLANScan)
    {
        string target = Environment.GetEnvironmentVariable("WLANSCAN_INTERNET_HOST");
        int colon = target?.LastIndexOf(':') ?? -1;
        if (colon <= 0 || !int.TryParse(target.Substring(colon + 1), out int port))
            return false;
        try
        {
            using (var client = new TcpClient())
                return client.ConnectAsync(target.Substring(0, colon), port).Wait(1000) && client.Connected;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>This machine's network interfaces with their addresses, a line each.</summary>
    internal static string GetIPInfo()
    {
        var text = new StringBuilder();
        foreach (var adapter in NetworkInterface.GetAllNetworkInterfaces().Where(a => a.OperationalStatus != OperationalStatus.Down))
        {
            var addresses = adapter.GetIPProperties().UnicastAddresses.Select(a => a.Address.ToString()).ToArray();
            if (addresses.Length > 0)
                text.Append(adapter.Name).Append(": ").Append(string.Join(", ", addresses)).Append('\n');
        }
        return text.ToString();
    }
}

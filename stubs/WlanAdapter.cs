using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

/// <summary>
/// Stand-in for the WLAN adapter. The visible networks come from the file that WLANSCAN_NETWORKS
/// names, one a line: "SSID;signal in percent;authentication" ("open" for an open network).
/// Connecting succeeds for a visible network; hiding blocks a network from later scans.
/// </summary>
public static class WlanAdapter
{
    public sealed class Network
    {
        public string Ssid;
        public int Signal;
        public string Authentication;
        public bool IsOpen => string.Equals(Authentication, "open", StringComparison.OrdinalIgnoreCase);
    }

    private static readonly HashSet<string> s_Hidden = new HashSet<string>();

    public static string ConnectedSsid { get; private set; }

    public static List<Network> Scan()
    {
        string file = Environment.GetEnvironmentVariable("WLANSCAN_NETWORKS");
        var networks = new List<Network>();
        if (string.IsNullOrEmpty(file) || !File.Exists(file))
            return networks;
        foreach (string line in File.ReadAllLines(file))
        {
            string[] parts = line.Split(';');
            if (parts.Length < 3 || parts[0].Trim().Length == 0 || !int.TryParse(parts[1].Trim(), out int signal))
                continue;
            if (!s_Hidden.Contains(parts[0].Trim()))
                networks.Add(new Network { Ssid = parts[0].Trim(), Signal = signal, Authentication = parts[2].Trim() });
        }
        return networks;
    }

    public static bool Connect(string ssid)
    {
        if (!Scan().Any(n => n.Ssid == ssid))
            return false;
        ConnectedSsid = ssid;
        return true;
    }

    public static void Hide(string ssid)
    {
        s_Hidden.Add(ssid);
        if (ConnectedSsid == ssid)
            ConnectedSsid = null;
    }
}

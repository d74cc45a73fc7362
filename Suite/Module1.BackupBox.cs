using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BackupBoxServicex64;

/// <summary>BackupBox's own logic: the jobs in the tree and their file.</summary>
internal unsafe partial class Module1
{
    /// <summary>The owner record of the service.</summary>
    internal static TLSOwner* g_pLSOwner;
    /// <summary>The service runs its jobs while this holds.</summary>
    internal static bool g_sbSerRun;
    /// <summary>Another start asked the window to come back (tmrOnNotify).</summary>
    internal static bool g_bDoShowNormal;

    internal static sbyte* XLS_TXT_BZN_BACKUPBOX(TLSOwner* pLSOwner) => XlsText("TXT_BZN_BACKUPBOX");
    internal static sbyte* XLS_TXT_MANUELL_BACKUP(TLSOwner* pLSOwner) => XlsText("TXT_MANUELL_BACKUP");
    internal static sbyte* XLS_TXT_AUTO_BACKUP(TLSOwner* pLSOwner) => XlsText("TXT_AUTO_BACKUP");
    internal static sbyte* XLS_TXT_MANUELL_SYNC(TLSOwner* pLSOwner) => XlsText("TXT_MANUELL_SYNC");
    internal static sbyte* XLS_TXT_AUTO_SYNC(TLSOwner* pLSOwner) => XlsText("TXT_AUTO_SYNC");
    internal static sbyte* XLS_INFO_BACKUPBOX(TLSOwner* pLSOwner) => XlsText("INFO_BACKUPBOX");

    /// <summary>BackupBox's data folder (job file, logs), shared by the window and the service.</summary>
    internal static string BackupBoxFolder() => ProgramFolder("BackupBox");

    internal static string JobFile() => Path.Combine(BackupBoxFolder(), "BackupJobs.xml");

    /// <summary>A job (type 1 manual backup, 2 automatic backup, 3 manual sync, 4 automatic sync).</summary>
    internal static TBackupJob NewBackupJob(string name, uint dwJobType, string srcDir, string trgDir)
    {
        return new TBackupJob
        {
            bValid = true,
            dwJobType = dwJobType,
            pName = Marshal.StringToHGlobalAnsi(name),
            pSrcDir = Marshal.StringToHGlobalAnsi(srcDir),
            pTrgDir = Marshal.StringToHGlobalAnsi(trgDir),
        };
    }

    /// <summary>Replaces one of the job's native strings.</summary>
    internal static void SetJobString(ref IntPtr field, string value)
    {
        LSM_DeAllocMemory(field);
        field = Marshal.StringToHGlobalAnsi(value);
    }

    private static TreeNode AddJobNode(TreeView tvJobs, TBackupJob job)
    {
        var node = new TreeNode(Marshal.PtrToStringAnsi(job.pName), 2, 2) { Tag = job };
        tvJobs.Nodes.Add(node);
        return node;
    }

    /// <summary>
    /// Adds a job (of the given type; 0 a manual backup) named after the jobs already there and
    /// selects it.
    /// </summary>
    internal static bool AddJob(TBackupBox* box, TreeView tvJobs, Panel pnlJobProperties, long dwJobType, long dwOption)
    {
        int number = tvJobs.Nodes.Count + 1;
        while (tvJobs.Nodes.Cast<TreeNode>().Any(n => n.Text == "Job " + number))
            number++;
        tvJobs.SelectedNode = AddJobNode(tvJobs, NewBackupJob("Job " + number, dwJobType == 0 ? 1u : (uint)dwJobType, "", ""));
        pnlJobProperties.Enabled = true;
        return SaveJobs(box, tvJobs);
    }

    /// <summary>Removes the selected job.</summary>
    internal static bool RemoveJob(TBackupBox* box, TreeView tvJobs, Panel pnlJobProperties)
    {
        TreeNode node = tvJobs.SelectedNode;
        if (node == null)
            return false;
        (node.Tag as TBackupJob)?.Dispose();
        node.Tag = null;
        node.Remove();
        pnlJobProperties.Enabled = tvJobs.SelectedNode != null;
        return SaveJobs(box, tvJobs);
    }

    /// <summary>Writes the tree's jobs to the job file.</summary>
    internal static bool SaveJobs(TBackupBox* box, TreeView tvJobs)
    {
        using (var xml = new TBackupXML(null))
            xml.Write(tvJobs.Nodes.Cast<TreeNode>().Select(n => n.Tag as TBackupJob).Where(j => j != null && j.bValid), JobFile());
        return true;
    }

    /// <summary>Adds the jobs of a job file to the tree.</summary>
    internal static bool LoadJobs(TBackupBox* box, TreeView tvJobs, string fileName)
    {
        if (!File.Exists(fileName))
            return false;
        try
        {
            using (var xml = new TBackupXML(null))
                foreach (TBackupJob job in xml.Read(fileName))
                    AddJobNode(tvJobs, job);
            return true;
        }
        catch (System.Xml.XmlException)
        {
            return false;
        }
    }

    /// <summary>The named job of the job file, or null.</summary>
    internal static TBackupJob FindJob(string name)
    {
        if (!File.Exists(JobFile()))
            return null;
        using (var xml = new TBackupXML(null))
        {
            var jobs = xml.Read(JobFile());
            TBackupJob job = jobs.FirstOrDefault(j => Marshal.PtrToStringAnsi(j.pName) == name);
            foreach (TBackupJob other in jobs.Where(j => j != job))
                other.Dispose();
            return job;
        }
    }

    /// <summary>
    /// Runs a job: a backup (types 1, 2) copies each new or changed file of the source to the
    /// target, a sync (3, 4) also takes out of the target what the source no longer has; a restore
    /// copies changed files of the target back to the source. The progress record (may be null)
    /// follows each file; while logging is on the run is logged.
    /// </summary>
    internal static bool RunBackupJob(TBackupJob job, bool bRestore, TBackupJobList* pProgress)
    {
        string name = Marshal.PtrToStringAnsi(job.pName);
        string src = Marshal.PtrToStringAnsi(bRestore ? job.pTrgDir : job.pSrcDir);
        string trg = Marshal.PtrToStringAnsi(bRestore ? job.pSrcDir : job.pTrgDir);
        var log = new System.Collections.Generic.List<string>
        {
            (bRestore ? "restore\t" : "backup\t") + name,
            "source\t" + src,
            "target\t" + trg,
            "time\t" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
        };
        bool ok = Directory.Exists(src);
        if (!ok)
            log.Add("failed\t" + src);
        string[] files = ok ? Directory.GetFiles(src, "*", SearchOption.AllDirectories) : new string[0];
        IntPtr pName = Marshal.StringToHGlobalAnsi(name);
        for (int i = 0; i < files.Length; i++)
        {
            string target = Path.Combine(trg, files[i].Substring(src.Length).TrimStart(Path.DirectorySeparatorChar));
            if (pProgress != null)
            {
                IntPtr pSrc = Marshal.StringToHGlobalAnsi(files[i]), pTrg = Marshal.StringToHGlobalAnsi(target);
                InitBackupJobList(pProgress, (sbyte*)pSrc, (sbyte*)pTrg, (uint)i, (uint)files.Length, (sbyte*)pName);
                LSM_DeAllocMemory(pSrc);
                LSM_DeAllocMemory(pTrg);
            }
            var from = new FileInfo(files[i]);
            var to = new FileInfo(target);
            if (to.Exists && to.Length == from.Length && to.LastWriteTimeUtc == from.LastWriteTimeUtc)
                continue;
            try
            {
                Directory.CreateDirectory(to.DirectoryName);
                from.CopyTo(target, true);
                log.Add("ok\t" + target);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                ok = false;
                log.Add("failed\t" + target + ": " + e.Message);
            }
        }
        if (ok && !bRestore && (job.dwJobType == 3 || job.dwJobType == 4))
        {
            foreach (string extra in Directory.GetFiles(trg, "*", SearchOption.AllDirectories))
            {
                if (!File.Exists(Path.Combine(src, extra.Substring(trg.Length).TrimStart(Path.DirectorySeparatorChar))))
                {
                    File.Delete(extra);
                    log.Add("ok\t" + extra + " (removed)");
                }
            }
        }
        if (pProgress != null)
            InitBackupJobList(pProgress, null, null, (uint)files.Length, (uint)files.Length, (sbyte*)pName);
        LSM_DeAllocMemory(pName);
        if (IsLoggingOn())
            File.WriteAllLines(Path.Combine(LogFolder(), DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + " " + name + ".log"), log);
        return ok;
    }

    /// <summary>Runs the automatic jobs (types 2 and 4) of the job file, as the service does.</summary>
    internal static void RunAutomaticJobs()
    {
        if (!File.Exists(JobFile()))
            return;
        using (var xml = new TBackupXML(null))
        {
            foreach (TBackupJob job in xml.Read(JobFile()))
            {
                if (g_sbSerRun && (job.dwJobType == 2 || job.dwJobType == 4))
                    RunBackupJob(job, false, null);
                job.Dispose();
            }
        }
    }

    internal static string LogFolder() => Directory.CreateDirectory(Path.Combine(BackupBoxFolder(), "Logs")).FullName;

    /// <summary>Logging is on unless the flag file "logging.off" says otherwise.</summary>
    internal static bool IsLoggingOn() => ProgramSetting("BackupBox", "logging.off") == null;

    internal static void SetLogging(bool bOn) => SetProgramSetting("BackupBox", "logging.off", bOn ? null : "");

    /// <summary>Lists the logs, newest first: each a node with its file as tool tip.</summary>
    internal static void FillLogTree(TreeView tvLogJobs)
    {
        tvLogJobs.BeginUpdate();
        tvLogJobs.Nodes.Clear();
        foreach (string log in Directory.GetFiles(LogFolder(), "*.log").OrderByDescending(f => f))
            tvLogJobs.Nodes.Add(new TreeNode(Path.GetFileNameWithoutExtension(log), 0, 0) { ToolTipText = log });
        tvLogJobs.EndUpdate();
    }

    /// <summary>The log's entries as child nodes of its node, each with the picture of its kind.</summary>
    internal static bool LoadLog(TBackupBox* box, sbyte* pLogFile, TreeNode node)
    {
        string[] kinds = { "log", "backup", "ok", "failed", "target", "source", "time", "restore" };
        string file = new string(pLogFile);
        if (!File.Exists(file))
            return false;
        node.Nodes.Clear();
        foreach (string line in File.ReadAllLines(file))
        {
            string[] parts = line.Split(new[] { '\t' }, 2);
            int image = Math.Max(0, Array.IndexOf(kinds, parts[0]));
            node.Nodes.Add(new TreeNode(parts.Length > 1 ? parts[1] : line, image, image));
        }
        return true;
    }
}

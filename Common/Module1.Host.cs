using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>
/// The shared LS helpers that reach out of the program: links, the about box, the update check,
/// elevation and the hidden texts.
/// </summary>
internal unsafe partial class Module1
{
    private static readonly Dictionary<string, IntPtr> s_XlsTexts = new Dictionary<string, IntPtr>();

    /// <summary>
    /// A hidden text: the original kept these encoded; each gives its own key (without "XLS_")
    /// as a native string that lives as long as the program.
    /// </summary>
    internal static sbyte* XlsText(string key)
    {
        lock (s_XlsTexts)
        {
            if (!s_XlsTexts.TryGetValue(key, out IntPtr text))
                s_XlsTexts[key] = text = Marshal.StringToHGlobalAnsi(key);
            return (sbyte*)text;
        }
    }

    internal static sbyte* XLS_TXT_FACEBOOKLINK(TLSOwner* pLSOwner) => XlsText("TXT_FACEBOOKLINK");
    internal static sbyte* XLS_TXT_TWITTERLINK(TLSOwner* pLSOwner) => XlsText("TXT_TWITTERLINK");
    internal static sbyte* XLS_TXT_NEWSLETTERLINK(TLSOwner* pLSOwner) => XlsText("TXT_NEWSLETTERLINK");
    /// <summary>The program's pages: 0 its information page, 1 its privacy statement.</summary>
    internal static sbyte* XLS_PROGRAM_INFO_URL(TLSOwner* pLSOwner, long dwPage) => XlsText(dwPage == 0 ? "PROGRAM_INFO_URL" : "PROGRAM_INFO_URL_" + dwPage);
    internal static sbyte* XLS_MAIL_Support(TLSOwner* pLSOwner, long dwOption) => XlsText("MAIL_Support");
    internal static sbyte* XLS_TXT_BALLOONTIP_TEXT(TLSOwner* pLSOwner) => XlsText("TXT_BALLOONTIP_TEXT");

    /// <summary>
    /// Hands a link, mail address or file to the desktop as the shell would; a null link opens the
    /// homepage from the owner record.
    /// </summary>
    internal static bool LSM_OpenURL(TLSOwner* pLSOwner, sbyte* pURL, bool bProgramPage)
    {
        if (pURL == null && pLSOwner != null)
            pURL = pLSOwner->pHomepage;
        if (pURL == null)
            return false;
        return ShellOpen(new string(pURL));
    }

    /// <summary>
    /// Opens a link or file as the shell would; on Unix through xdg-open, since Mono's own shell
    /// execution fails here.
    /// </summary>
    internal static bool ShellOpen(string target)
    {
        try
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start(new ProcessStartInfo("xdg-open") { Arguments = "\"" + target.Replace("\"", "\\\"") + "\"", UseShellExecute = false });
            else
                Process.Start(new ProcessStartInfo(target) { UseShellExecute = true });
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>The owner record a program's start hands its form: one reference taken, the homepage set.</summary>
    internal static TLSOwner* NewLSOwner()
    {
        var owner = LockLSObjRef((TLSOwner*)LSM_GetMemAndClear((ulong)sizeof(TLSOwner)));
        owner->pHomepage = XLS_PROGRAM_INFO_URL(owner, 0);
        return owner;
    }

    /// <summary>
    /// Runs a program's window as its start does: its message filter registered, its start-up
    /// timer started and later starts of the program answered.
    /// </summary>
    internal static void RunProgramForm(string program, Form form, IMessageFilter filter, Timer tmrStartUp)
    {
        Application.AddMessageFilter(filter);
        tmrStartUp.Start();
        ListenForNextInstance(program, form);
        Application.Run(form);
        Application.RemoveMessageFilter(filter);
    }

    /// <summary>A program's data folder under the application-data folder (made when missing).</summary>
    internal static string ProgramFolder(string program)
    {
        return Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), program)).FullName;
    }

    /// <summary>A program's setting: the text of the file of that name in its data folder, or null.</summary>
    internal static string ProgramSetting(string program, string name)
    {
        string file = Path.Combine(ProgramFolder(program), name);
        return File.Exists(file) ? File.ReadAllText(file) : null;
    }

    /// <summary>Sets a program's setting; null takes it away.</summary>
    internal static void SetProgramSetting(string program, string name, string value)
    {
        string file = Path.Combine(ProgramFolder(program), name);
        if (value == null)
            File.Delete(file);
        else
            File.WriteAllText(file, value);
    }

    /// <summary>A message box with the program's name as its title.</summary>
    internal static int LSM_DoMessageBox(TLSOwner* pLSOwner, long dwOption, sbyte* pText, long dwButtons, long dwIcon)
    {
        var assembly = System.Reflection.Assembly.GetEntryAssembly() ?? typeof(Module1).Assembly;
        return (int)MessageBox.Show(new string(pText), assembly.GetName().Name);
    }

    /// <summary>The about box: the program's name and version.</summary>
    internal static bool ShowAboutDialog(TLSOwner* pLSOwner, long dwOption, sbyte* pProgramName, bool bModal)
    {
        var assembly = System.Reflection.Assembly.GetEntryAssembly() ?? typeof(Module1).Assembly;
        string name = pProgramName != null ? new string(pProgramName) : assembly.GetName().Name;
        MessageBox.Show(name + Environment.NewLine + "Version " + assembly.GetName().Version, assembly.GetName().Name);
        return true;
    }

    /// <summary>
    /// The online update check: the newest version is read from the address in
    /// LS_UPDATE_URL (an http or file address) and compared with the running program's.
    /// When the user asked, every outcome is told; at start-up only a newer version is.
    /// </summary>
    internal static bool CheckForUpdates(void* pProgram, bool bUserRequest)
    {
        string url = Environment.GetEnvironmentVariable("LS_UPDATE_URL");
        if (string.IsNullOrEmpty(url))
        {
            if (bUserRequest)
                MessageBox.Show("No update address is set.", "Update");
            return false;
        }
        var thread = (TOnlineUpdateThr*)LSM_GetMemAndClear((ulong)sizeof(TOnlineUpdateThr));
        var pUrl = (sbyte*)Marshal.StringToHGlobalAnsi(url);
        bool bRun = true;
        try
        {
            InitOnlineUpdateThr(thread, &bRun, pUrl, null, 0, null);
            string newest;
            using (var client = new WebClient())
                newest = client.DownloadString(new string((sbyte*)thread + 12)).Trim();
            Version running = (System.Reflection.Assembly.GetEntryAssembly() ?? typeof(Module1).Assembly).GetName().Version;
            bool bNewer = Version.Parse(newest) > running;
            if (bNewer)
                MessageBox.Show("Version " + newest + " is available (this is " + running + ").", "Update");
            else if (bUserRequest)
                MessageBox.Show("This version (" + running + ") is the newest.", "Update");
            return bNewer;
        }
        catch (Exception e)
        {
            if (bUserRequest)
                MessageBox.Show("The update check failed: " + e.Message, "Update");
            return false;
        }
        finally
        {
            LSM_DeAllocMemory(pUrl);
            LSM_DeAllocMemory(thread);
        }
    }

    /// <summary>Whether the process runs elevated (administrator, or root).</summary>
    internal static bool IsElevated()
    {
        if (Environment.OSVersion.Platform == PlatformID.Unix)
            return Environment.UserName == "root";
        return new System.Security.Principal.WindowsPrincipal(System.Security.Principal.WindowsIdentity.GetCurrent())
            .IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
    }

    /// <summary>Whether the system lets a program switch between user and administrator.</summary>
    internal static bool CanRunElevated(TLSOwner* pLSOwner)
    {
        return Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Version.Major >= 6;
    }

    /// <summary>Starts the program again, as administrator or as the user; the caller closes this one.</summary>
    internal static bool RestartProgram(bool bElevated)
    {
        try
        {
            // The new start must not take this one, which is closing, for the running one.
            File.Delete(InstanceFile(Path.GetFileNameWithoutExtension(Application.ExecutablePath)));
            if (Environment.OSVersion.Platform != PlatformID.Unix)
            {
                Process.Start(new ProcessStartInfo(Application.ExecutablePath) { UseShellExecute = true, Verb = bElevated ? "runas" : "" });
                return true;
            }
            // Mono starts the program again; as administrator through pkexec.
            string mono = Process.GetCurrentProcess().MainModule.FileName;
            Process.Start(bElevated ? "pkexec" : mono, (bElevated ? "\"" + mono + "\" " : "") + "\"" + Application.ExecutablePath + "\"");
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>Brings the window to the front and makes it the owner's active window.</summary>
    internal static bool ActivateOwnerWindow(TLSOwner* pLSOwner, HWND__* hWnd, bool bForeground)
    {
        if (!(Control.FromHandle((IntPtr)hWnd) is Form form))
            return false;
        if (bForeground)
            form.BringToFront();
        form.Activate();
        return true;
    }
}

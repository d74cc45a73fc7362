using System;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Stand-in for the Win32 window calls that Module1 wraps, over Windows Forms.
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>ShowWindow: 0 hides, 1 (normal) restores, 2/6 minimize, 3 maximizes, others show.</summary>
    internal static bool ShowWindow(HWND__* hWnd, int nCmdShow)
    {
        if (!(Control.FromHandle((IntPtr)hWnd) is Form form))
            return false;
        bool wasVisible = form.Visible;
        switch (nCmdShow)
        {
            case 0: form.Hide(); break;
            case 1: form.Show(); form.WindowState = FormWindowState.Normal; break;
            case 2: case 6: form.WindowState = FormWindowState.Minimized; break;
            case 3: form.Show(); form.WindowState = FormWindowState.Maximized; break;
            default: form.Show(); break;
        }
        return wasVisible;
    }

    /// <summary>DragAcceptFiles: the forms take drops through AllowDrop.</summary>
    internal static void DragAcceptFiles(uint hWnd, int fAccept)
    {
        if (Control.FromHandle((IntPtr)hWnd) is Control control)
            control.AllowDrop = fAccept != 0;
    }

    /// <summary>PostMessage: queues the message for the window, where message filters see it first.</summary>
    internal static bool PostMessage(HWND__* hWnd, int msg, IntPtr wParam, IntPtr lParam)
    {
        Type xplatUI = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
        if (xplatUI == null)
            return false;
        // Mono has two: PostMessage(ref MSG) and the one with the window, message and parameters.
        var msgType = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
        var post = xplatUI.GetMethod("PostMessage", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic,
            null, new[] { typeof(IntPtr), msgType, typeof(IntPtr), typeof(IntPtr) }, null);
        return (bool)post.Invoke(null, new object[] { (IntPtr)hWnd, Enum.ToObject(msgType, msg), wParam, lParam });
    }

    private static string InstanceFile(string program) => Path.Combine(ProgramFolder(program), "instance");

    /// <summary>
    /// Stand-in for finding the running program's window and posting it message 2035: the
    /// running start listens on a loopback port named in its instance file; true when it answered.
    /// </summary>
    internal static bool NotifyRunningInstance(string program)
    {
        try
        {
            using (var client = new TcpClient())
            {
                client.Connect(IPAddress.Loopback, int.Parse(File.ReadAllText(InstanceFile(program)).Trim()));
                return true;
            }
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Records this start as the running one; each later start posts message 2035 to the form and
    /// sets the notify flag.
    /// </summary>
    internal static void ListenForNextInstance(string program, Form form)
    {
        string file = InstanceFile(program);
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        File.WriteAllText(file, ((IPEndPoint)listener.LocalEndpoint).Port.ToString());
        AsyncCallback accept = null;
        accept = result =>
        {
            try
            {
                listener.EndAcceptTcpClient(result).Close();
                // BackupBox and CryptBox also poll the notify flag (tmrOnNotify).
                g_bDoShowNormal = true;
                form.BeginInvoke((MethodInvoker)(() => PostMessage((HWND__*)form.Handle, 2035, IntPtr.Zero, IntPtr.Zero)));
                listener.BeginAcceptTcpClient(accept, null);
            }
            catch (Exception)
            {
            }
        };
        listener.BeginAcceptTcpClient(accept, null);
        form.FormClosed += (sender, e) => listener.Stop();
    }
}

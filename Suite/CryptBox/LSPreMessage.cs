using System;
using System.Windows.Forms;

// CryptBox's own filter: in its program's namespace, beside BackupBox's namesake.
namespace CryptBox
{
public class LSPreMessage : IMessageFilter, IDisposable
{
    unsafe private TLSOwner* m_pLSOwner;
    private CryptBox.TfrmCryptBox m_pOwner;

    /// <summary>
    /// A non-null owner is passed to LockLSObjRef on construction and to ReleaseLSObjRef on dispose, so each filter
    /// pairs one acquire with one release.
    /// </summary>
    public unsafe LSPreMessage(TLSOwner* pLSOwner, CryptBox.TfrmCryptBox pOwner)
    {
        m_pLSOwner = pLSOwner;
        if(m_pLSOwner != null)
        {
            Module1.LockLSObjRef(m_pLSOwner);
        }
        m_pOwner = pOwner;
    }

    private unsafe void ReleaseNativeResources()
    {
        if(m_pLSOwner != null)
        {
            Module1.ReleaseLSObjRef(m_pLSOwner);
        }

        m_pLSOwner = null;
    }

    /// <summary>
    /// Returning true for message 2035 consumes it before dispatch; all other messages pass through
    /// unhandled.
    /// </summary>
    public virtual bool PreFilterMessage(ref Message m)
    {
        bool handled = false;
        if(m.Msg == 2035)
        {
            handled = true;
            m_pOwner.DoShowNormal();
        }

        return handled;
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            ReleaseNativeResources();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

}
}

// BackupBox's own filter: in its program's namespace, beside CryptBox's namesake.
namespace BackupBox
{
public class LSPreMessage : System.Windows.Forms.IMessageFilter, System.IDisposable
{
    private unsafe TLSOwner *m_pLSOwner;

    private global::BackupBox.TfrmBackupBox m_pOwner;

    public unsafe LSPreMessage(TLSOwner *pLSOwner, global::BackupBox.TfrmBackupBox pOwner)
    {
        this.m_pLSOwner = pLSOwner;
        // The Module1.LockLSObjRef call is skipped for a null pointer, and ReleaseOwner skips Module1.ReleaseLSObjRef
        // on the same test, so calls on a given non-null owner come in pairs.
        if (this.m_pLSOwner != default(TLSOwner *))
        {
            Module1.LockLSObjRef(this.m_pLSOwner);
        }

        this.m_pOwner = pOwner;
    }

    private unsafe void ReleaseOwner()
    {
        if (this.m_pLSOwner != default(TLSOwner *))
        {
            Module1.ReleaseLSObjRef(this.m_pLSOwner);
        }

        // The pointer is cleared after release, so a second Dispose does not call ReleaseLSObjRef again.
        this.m_pLSOwner = default(TLSOwner *);
    }

    public virtual bool PreFilterMessage(ref System.Windows.Forms.Message m)
    {
        bool handled;
        handled = false;
        // Only message 2035 is handled and consumed; every other message returns false, so it
        // still reaches its normal target.
        if ((m.Msg == 2035))
        {
            handled = true;
            this.m_pOwner.DoShowNormal();
        }

        return handled;
    }

    /// <summary>
    /// Only the disposing path releases the owner; there is no finalizer, so an undisposed filter
    /// never calls ReleaseLSObjRef.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            this.ReleaseOwner();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
    }

}

}

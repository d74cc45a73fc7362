using System;
using System.Runtime.InteropServices;

public class TBackupXML: System.IDisposable
{
    public unsafe TLSErrHandler* m_pLSErrHandler;
    public unsafe TLSOwner* m_pLSOwner;
    public string m_XmlNodeTag;
    public string m_XmlNodeTextAtt;
    public string m_XmlNodeTagAtt;
    public string m_XmlNodeIndexAtt;

    private unsafe void ReleaseResources()
    {
        this.m_XmlNodeTag = null;
        this.m_XmlNodeTextAtt = null;
        this.m_XmlNodeTagAtt = null;
        this.m_XmlNodeIndexAtt = null;
        if (this.m_pLSOwner != null)
        {
            Module1.ReleaseLSObjRef(this.m_pLSOwner);
        }
        // Nulling the pointer makes a repeated Dispose skip the release instead of passing the same owner
        // to it twice.
        this.m_pLSOwner = (TLSOwner*)null;
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Only Dispose(true) releases anything; a false call leaves the names and the owner
        // untouched.
        if (disposing)
        {
            this.ReleaseResources();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
}

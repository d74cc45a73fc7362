/*
 * Restores the owning form when message 2035 arrives, and holds a locked reference to an owner
 * object that Destroy releases on Dispose.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace WLANScan
{
    public unsafe partial class LSMessageFilter : IMessageFilter, IDisposable
    {
        /// <summary>
        /// what the Owner is
        /// </summary>
        private TfrmWLANScan FOwner;
        private TLSStringList* m_pDropStringList;
        private TLSOwner* m_pLSOwner;

        public LSMessageFilter(TLSOwner* pLSOwner, TfrmWLANScan aOwner)
        {
            // The lock taken here is balanced by ReleaseLSObjRef in Destroy.
            m_pLSOwner = Module1.LockLSObjRef(pLSOwner);
            FOwner = aOwner;
        }

        /// <summary>Message 2035 (another start of the program) brings the window back.</summary>
        public virtual bool PreFilterMessage(ref Message m)
        {
            // Returning false passes every other message on to normal dispatch; returning true
            // consumes 2035.
            if (m.Msg != 2035)
                return false;
            FOwner.DoShowNormal();
            return true;
        }

        private void Destroy()
        {
            if (m_pDropStringList != null)
                Module1.LSStringListDispose(m_pDropStringList);
            // Setting the pointers to null after freeing them makes a second Dispose call do
            // nothing.
            m_pDropStringList = null;
            if (m_pLSOwner != null)
                Module1.ReleaseLSObjRef(m_pLSOwner);
            m_pLSOwner = null;
        }


        protected virtual void Dispose(bool disposing)
        {
            // Native cleanup runs only when disposing is true.
            if (disposing)
            {
                Destroy();
            }
        }


        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}

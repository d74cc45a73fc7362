using System;
using System.Windows.Forms;

namespace APMPGUI
{
    /// <summary>
    /// Filter that consumes window message 2035 and shows the owner dialog normally; it holds a
    /// native owner pointer that is passed to Module1.LockLSObjRef on creation and to Module1.ReleaseLSObjRef on
    /// dispose.
    /// </summary>
    public unsafe class LSSafeMessageFilter : IMessageFilter, IDisposable
    {
        GUIDlgSafe FOwner;
        TLSOwner* m_pLSOwner;
        public LSSafeMessageFilter(TLSOwner* pLSOwner, GUIDlgSafe aOwner)
        {
            m_pLSOwner = pLSOwner;
            if (m_pLSOwner != null)
                Module1.LockLSObjRef(m_pLSOwner);
            FOwner = aOwner;
        }
        void ReleaseOwner()
        {
            // Nulling the pointer after release makes repeated Dispose calls pass it to ReleaseLSObjRef only
            // once.
            if (m_pLSOwner != null)
                Module1.ReleaseLSObjRef(m_pLSOwner);
            m_pLSOwner = null;
        }
        public virtual Boolean PreFilterMessage(ref Message m)
        {
            Boolean Result = false;
            if (m.Msg == 2035)
            {
                // Returning true stops the message from being dispatched any further.
                Result = true;
                FOwner.DoShowNormal();
            }
            return Result;
        }
        protected virtual void Dispose(Boolean disposing)
        {
            if (disposing)
                ReleaseOwner();
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}

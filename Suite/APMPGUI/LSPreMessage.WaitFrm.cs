using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using APMParaStructDef;

namespace APMPGUI
{
    public class LSPreMessage : IMessageFilter, IDisposable
    {
        private unsafe TLSOwner* m_pLSOwner;
        private WaitFrm m_pOwner;
        
        public unsafe LSPreMessage(TLSOwner* pLSOwner, WaitFrm pOwner)
        {
            m_pLSOwner = pLSOwner;
            if (m_pLSOwner != null)
            {
                Module1.LockLSObjRef(m_pLSOwner);
            }
            m_pOwner = pOwner;
        }

        private unsafe void ReleaseOwner()
        {
            if (m_pLSOwner != null)
            {
                Module1.ReleaseLSObjRef(m_pLSOwner);
            }
            // Clearing the pointer makes a repeated Dispose skip ReleaseLSObjRef, so it runs at most
            // once for the pointer passed to LockLSObjRef.
            m_pLSOwner = null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool PreFilterMessage(ref Message m)
        {
            bool result;
            if (m.Msg == 2035)
            {
                m_pOwner.DoShowNormal();
                // Returning true stops message 2035 from being dispatched any further.
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Only an explicit Dispose reaches ReleaseOwner; Dispose(false) leaves the pointer
                // untouched.
                ReleaseOwner();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}

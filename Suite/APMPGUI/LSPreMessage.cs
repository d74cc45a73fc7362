/*
 * Forwards message 2035 from a Windows Forms message filter to the WaitFrm's DoShowNormal, marking
 * it handled, while letting other messages through. It holds a LockLSObjRef reference on the
 * TLSOwner until Dispose releases it.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using CG.Animation;

namespace APMPGUI
{
    public class LSPreMessage : IMessageFilter, IDisposable
    {
        /// <summary>
        /// May be null, in which case no lock or release is made.
        /// </summary>
        unsafe private TLSOwner* m_pLSOwner;
        private WaitFrm m_pOwner;

        unsafe public LSPreMessage(TLSOwner* pLSOwner, WaitFrm pOwner)
        {
            this.m_pLSOwner = pLSOwner;
            if (this.m_pLSOwner != null)
            {
                Module1.LockLSObjRef(this.m_pLSOwner);
            }
            this.m_pOwner = pOwner;

        }

        unsafe private void ReleaseOwner()
        {
            if (this.m_pLSOwner != null)
            {
                Module1.ReleaseLSObjRef(this.m_pLSOwner);
            }
            // Clearing the pointer makes a repeated Dispose skip ReleaseLSObjRef, so each LockLSObjRef from the
            // constructor is matched by one ReleaseLSObjRef.
            this.m_pLSOwner = null;
        }

        public virtual bool PreFilterMessage(ref Message m)
        {
            bool handled = false;
            // Returning true stops further dispatch of this message. Every other message returns
            // false and proceeds normally.
            if (m.Msg == 2035)
            {
                handled = true;
                this.m_pOwner.DoShowNormal();
            }
            return handled;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseOwner();
            }
        }

        /// <summary>
        /// With no finalizer, the owner reference is released only when Dispose is called.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

}

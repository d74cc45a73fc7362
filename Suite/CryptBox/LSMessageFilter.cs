/*
 * Filters window messages for a TfrmCryptBox form and holds a locked TLSOwner reference plus a
 * native string list pointer until Dispose releases them.
 */
using System;
using System.Windows.Forms;

namespace CryptBox
{
    public partial class LSMessageFilter : IMessageFilter, IDisposable
    {
        private TfrmCryptBox FOwner;
        unsafe private TLSStringList* m_pDropStringList;
        unsafe private TLSOwner* m_pLSOwner;

        public unsafe LSMessageFilter(TLSOwner* pLSOwner, TfrmCryptBox aOwner)
        {
            // The pointer kept is the one LockLSObjRef returns, and it is what
            // ReleaseNativeResources later releases.
            m_pLSOwner = Module1.LockLSObjRef(pLSOwner);
            FOwner = aOwner;
        }

        /// <summary>Message 2035 (another start of the program) brings the window back.</summary>
        public virtual bool PreFilterMessage(ref Message m)
        {
            // Returning false lets every other message continue to normal dispatch, while true
            // consumes message 2035.
            if (m.Msg != 2035)
                return false;
            FOwner.DoShowNormal();
            return true;
        }

        private unsafe void ReleaseNativeResources()
        {
            if(m_pDropStringList != null)
            {
                Module1.LSStringListDispose(m_pDropStringList);
            }

            // Clearing each pointer after release means a second Dispose call skips both native
            // calls.
            m_pDropStringList = null;

            if(m_pLSOwner != null)
            {
                Module1.ReleaseLSObjRef(m_pLSOwner);
            }

            m_pLSOwner = null;
        }

        protected virtual void Dispose(bool disposing)
        {
            if(disposing)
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

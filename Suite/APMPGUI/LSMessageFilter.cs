/*
 * Holds two native pointers, a drop string list and an owner reference, and releases them through
 * Module1 when disposed. Public Dispose runs that release and suppresses finalization, and nulling
 * each pointer afterwards makes a second Dispose skip the native calls.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace APMPGUI
{
    public class LSMessageFilter : IMessageFilter, IDisposable
    {

        #region Private Member Variables

        private GUIDlgCryptAby FOwner;

        private unsafe TLSStringList* m_pDropStringList;
        private unsafe TLSOwner* m_pLSOwner;

        #endregion

        #region Dispose Methods

        private unsafe void ReleaseNativeResources()
        {
            if (m_pDropStringList != null)
            {
                Module1.LSStringListDispose(m_pDropStringList);
            }
            m_pDropStringList = null;
            if (m_pLSOwner != null)
            {
                Module1.ReleaseLSObjRef(m_pLSOwner);
            }
            m_pLSOwner = null;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Native pointers are released only when disposing is true; a call with false releases
            // nothing.
            if (disposing)
            {
                this.ReleaseNativeResources();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        #endregion
    }
}

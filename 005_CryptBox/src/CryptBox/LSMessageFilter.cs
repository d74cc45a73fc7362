using System;
using System.Windows.Forms;

namespace CryptBox
{
    public partial class LSMessageFilter : IMessageFilter, IDisposable
    {
        private TfrmCryptBox FOwner;
        unsafe private TLSStringList* m_pDropStringList;
        unsafe private TLSOwner* m_pLSOwner;

        /// <summary>
        /// Each pointer is released at most once and then nulled, so a repeated Dispose call finds
        /// null and skips the release.
        /// </summary>
        private unsafe void ReleaseNativeResources()
        {
            if(m_pDropStringList != null)
            {
                Module1.byj(m_pDropStringList);
            }

            m_pDropStringList = null;

            if(m_pLSOwner != null)
            {
                Module1.bxr(m_pLSOwner);
            }

            m_pLSOwner = null;
        }

        /// <summary>
        /// Native release happens only when disposing is true; nothing here runs it from a
        /// finalizer.
        /// </summary>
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

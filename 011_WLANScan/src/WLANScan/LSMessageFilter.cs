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


        private void Destroy()
        {
            /*==============================================================================
              Destroy
            ==============================================================================*/
            if (m_pDropStringList != null)
                Module1.cep(m_pDropStringList);
            // Clearing each pointer after release makes a repeated Destroy or Dispose skip the
            // release instead of freeing the same record twice.
            m_pDropStringList = null;
            if (m_pLSOwner != null)
                Module1.cel(m_pLSOwner);
            m_pLSOwner = null;
            return;
        } /* TLSMessageFilter_Destroy */


        protected virtual void Dispose(bool e)
        {
            /*==============================================================================
              Dispose
            ==============================================================================*/
            if (e)
            {
                // The native list and owner record are released only when called with true.
                Destroy();
            }
            return;
        } /* TLSMessageFilter_Dispose */


        public void Dispose()
        {
            Dispose(true);
            // Everything is released by now, so finalization is skipped.
            GC.SuppressFinalize(this);
        }
    }
}

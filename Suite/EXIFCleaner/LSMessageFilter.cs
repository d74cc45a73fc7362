using System;
using System.Windows.Forms;

namespace EXIFCleaner
{
    /// <summary>
    /// This class allows us to capture key presses even when one of the
    /// sub-components has focus. This is required because controls which
    /// receive input ar not otherwise notified (discussed here https://stackoverflow.com/q/15847724)
    /// </summary>
    public partial class LSMessageFilter : IMessageFilter, IDisposable
    {
        // Internal variable to hold a reference to the main form
        private TfrmEXIFCleaner FOwner;

        // Internal variable to contain pointers to support structures
        private unsafe TLSStringList* m_pDropStringList = null;
        private unsafe TLSOwner* m_pLSOwner = null;

        public unsafe LSMessageFilter(TLSOwner* pLSOwner, TfrmEXIFCleaner aOwner)
        {
            m_pLSOwner = Module1.LockLSObjRef(pLSOwner);
            FOwner = aOwner;
        }

        /// <summary>Message 2035 (another start of the program) brings the window back.</summary>
        public virtual bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != 2035)
                return false;
            FOwner.DoShowNormal();
            return true;
        }

        /// <summary>
        /// Destroy the resources owned by the class. This should eventually
        /// trigger the garbage collector, but we've added this just to make
        /// sure we can ensure that all references to objects are gone.
        /// </summary>
        private void ReleaseResources()
        {
            // Pointer fields can only be touched inside an unsafe context.
            unsafe
            {
                // A pointer that was never assigned stays null and is skipped.
                if (m_pDropStringList != null)
                    Module1.LSStringListDispose(m_pDropStringList);
                // Clearing the pointer right after disposal makes a repeated Dispose call skip
                // this block, so the same structure is never freed twice.
                m_pDropStringList = null;

                if (m_pLSOwner != null)
                    Module1.ReleaseLSObjRef(m_pLSOwner);
                m_pLSOwner = null;
            }
        }

        /// <summary>
        /// Implementation of the IDisposable pattern. It ensures that the
        /// structures are dumped when they are not in use. Have to watch how
        /// the Main dialog uses this, as it is a "new" object that we're
        /// warehousing for future use; we can't wipe things out until the program
        /// has exited
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // The helper structures are released only on the explicit Dispose path, where
            // disposing is true.
            if (disposing)
            {
                // Get rid of our private resources
                ReleaseResources();
            }
        }

        /// <summary>
        /// Releases the support structures and suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime not to finalize this object, since its structures have already
            // been released.
            GC.SuppressFinalize(this);
        }
    }
}

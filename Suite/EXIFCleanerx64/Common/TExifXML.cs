/*
 * Holds an owner pointer, an error-handler pointer and four XML node name strings. Dispose drops
 * the strings and releases the owner through Module1.ReleaseLSObjRef. The error-handler pointer is
 * left as it is.
 */
using System;
using System.Runtime.InteropServices;

namespace EXIFCleanerx64.Common
{
    public unsafe class TExifXML : IDisposable
    {
        // Fields
        public TLSErrHandler* m_pLSErrHandler;
        public TLSOwner* m_pLSOwner;
        public string m_XmlNodeTag;
        public string m_XmlNodeTextAtt;
        public string m_XmlNodeTagAtt;
        public string m_XmlNodeIndexAtt;

        /// <summary>
        /// Clears the four tag and attribute strings, then releases the owner.
        /// </summary>
        private void ReleaseOwner()
        {
            this.m_XmlNodeTag = null;
            this.m_XmlNodeTextAtt = null;
            this.m_XmlNodeTagAtt = null;
            this.m_XmlNodeIndexAtt = null;
            // The owner goes to Module1.ReleaseLSObjRef only when non-null and is then nulled, so calling
            // Dispose again skips it.
            if (this.m_pLSOwner != null)
            {
                Module1.ReleaseLSObjRef(this.m_pLSOwner);
            }
            this.m_pLSOwner = null;
        }

        /// <summary>
        /// Only the disposing path releases anything; a call with false leaves the owner reference
        /// held.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.ReleaseOwner();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Called after the owner is released, so the garbage collector skips finalization of
            // this object.
            GC.SuppressFinalize(this);
        }
    }
}

/*
 * Frees the four unmanaged string buffers inherited from tag_TEXIFItem through
 * Module1.LSM_DeAllocMemory when the item is disposed. The public Dispose routes to the virtual
 * Dispose(true), which calls ReleaseStrings.
 */
using System;
using System.Runtime.InteropServices;

namespace EXIFCleanerx64.Common
{
    public unsafe class TEXIFItem : tag_TEXIFItem, IDisposable
    {
        /// <summary>
        /// Each non-null buffer goes once to Module1.LSM_DeAllocMemory and its field is then nulled, so a
        /// repeated Dispose passes nothing again.
        /// </summary>
        private void ReleaseStrings()
        {
            if (pName != null)
            {
                Module1.LSM_DeAllocMemory(pName);
            }
            pName = null;
            if (pFileName != null)
            {
                Module1.LSM_DeAllocMemory(pFileName);
            }
            pFileName = null;
            if (pszPara1 != null)
            {
                Module1.LSM_DeAllocMemory(pszPara1);
            }
            pszPara1 = null;
            if (pszPara2 != null)
            {
                Module1.LSM_DeAllocMemory(pszPara2);
            }
            pszPara2 = null;
        }

        /// <summary>
        /// Only the disposing path frees anything; a call with false leaves every buffer allocated.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.ReleaseStrings();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Called after the buffers are released, so the garbage collector skips finalization
            // of this object.
            GC.SuppressFinalize(this);
        }
    }
}

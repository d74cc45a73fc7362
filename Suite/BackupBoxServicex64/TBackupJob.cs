/*
 * Frees the native buffers inherited from tag_TBackupJob (name, source and target directories and
 * two parameters) through Module1.LSM_DeAllocMemory when the object is disposed; the public
 * Dispose routes into the protected overload with true.
 */
using System;
using System.Runtime.InteropServices;

namespace BackupBoxServicex64
{
    public class TBackupJob : tag_TBackupJob, IDisposable
    {
        /// <summary>
        /// Each non-zero pointer is passed to Module1.LSM_DeAllocMemory and then zeroed, so a repeated Dispose
        /// call hands nothing to it twice.
        /// </summary>
        private void ReleaseBuffers()
        {
            if (this.pName != IntPtr.Zero) { Module1.LSM_DeAllocMemory(this.pName); }
            this.pName = IntPtr.Zero;
            if (this.pSrcDir != IntPtr.Zero) { Module1.LSM_DeAllocMemory(this.pSrcDir); }
            this.pSrcDir = IntPtr.Zero;
            if (this.pTrgDir != IntPtr.Zero) { Module1.LSM_DeAllocMemory(this.pTrgDir); }
            this.pTrgDir = IntPtr.Zero;
            if (this.pszPara1 != IntPtr.Zero) { Module1.LSM_DeAllocMemory(this.pszPara1); }
            this.pszPara1 = IntPtr.Zero;
            if (this.pszPara2 != IntPtr.Zero) { Module1.LSM_DeAllocMemory(this.pszPara2); }
            this.pszPara2 = IntPtr.Zero;
        }

        /// <summary>
        /// When disposing is false, this class frees nothing, so the buffers are released only
        /// through the public Dispose path.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.ReleaseBuffers();
            }
        }
        public void Dispose()
        {
            this.Dispose(true);
            // Tells the runtime that no finalizer needs to run for this object, since its cleanup
            // has already happened.
            GC.SuppressFinalize(this);
        }
    }
}

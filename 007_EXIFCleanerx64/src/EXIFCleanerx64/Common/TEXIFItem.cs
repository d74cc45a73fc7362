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
            sbyte* ptr;
            sbyte* ptr2;
            sbyte* ptr3;
            sbyte* ptr4;
            ptr = pName;
            if (ptr != null)
            {
                Module1.LSM_DeAllocMemory((void*)ptr);
            }
            pName = null;
            ptr3 = pFileName;
            if (ptr3 != null)
            {
                Module1.LSM_DeAllocMemory((void*)ptr3);
            }
            pFileName = null;
            ptr2 = pszPara1;
            if (ptr2 != null)
            {
                Module1.LSM_DeAllocMemory((void*)ptr2);
            }
            pszPara1 = null;
            ptr4 = pszPara2;
            if (ptr4 != null)
            {
                Module1.LSM_DeAllocMemory((void*)ptr4);
            }
            pszPara2 = null;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only an explicit Dispose releases the buffers; false does nothing.
            if (disposing)
            {
                this.ReleaseStrings();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}

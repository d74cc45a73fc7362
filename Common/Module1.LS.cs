using System;
using System.Runtime.InteropServices;

/// <summary>
/// The LS helpers the programs share, each under one name (shared/PLAN.md, "One thing, one name").
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>A zeroed native buffer of <paramref name="dwSize"/> bytes.</summary>
    internal static void* LSM_GetMemAndClear(ulong dwSize)
    {
        IntPtr p = Marshal.AllocHGlobal((IntPtr)(long)Math.Max(dwSize, 1UL));
        byte* b = (byte*)p;
        for (ulong i = 0; i < dwSize; i++)
            b[i] = 0;
        return (void*)p;
    }

    /// <summary>Frees a buffer from LSM_GetMemAndClear; null is ignored.</summary>
    internal static void LSM_DeAllocMemory(void* pMem)
    {
        if (pMem != null)
            Marshal.FreeHGlobal((IntPtr)pMem);
    }

    internal static void delete(void* p, ulong size)
    {
        LSM_DeAllocMemory(p);
    }

    /// <summary>Takes a reference on the owner record.</summary>
    internal static TLSOwner* LockLSObjRef(TLSOwner* pLSOwner)
    {
        if (pLSOwner != null)
            System.Threading.Interlocked.Increment(ref pLSOwner->dwRefCount);
        return pLSOwner;
    }

    /// <summary>Drops a reference on the owner record and frees it with the last one.</summary>
    internal static void ReleaseLSObjRef(TLSOwner* pLSOwner)
    {
        if (pLSOwner != null && System.Threading.Interlocked.Decrement(ref pLSOwner->dwRefCount) <= 0)
            LSM_DeAllocMemory(pLSOwner);
    }

    /// <summary>Releases the file record.</summary>
    internal static void ssc(TLSFile* pLSFile)
    {
        LSM_DeAllocMemory(pLSFile);
    }
}

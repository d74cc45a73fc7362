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
    internal static void ReleaseLSFile(TLSFile* pLSFile)
    {
        LSM_DeAllocMemory(pLSFile);
    }

    internal static void LSM_DeAllocMemory(IntPtr pMem)
    {
        LSM_DeAllocMemory((void*)pMem);
    }

    internal static void* @new(uint size)
    {
        return LSM_GetMemAndClear(size);
    }

    internal static void delete(void* p)
    {
        LSM_DeAllocMemory(p);
    }

    internal static void delete(void* p, uint size)
    {
        LSM_DeAllocMemory(p);
    }

    internal static void* memmove(void* dst, void* src, uint count)
    {
        Buffer.MemoryCopy(src, dst, count, count);
        return dst;
    }

    /// <summary>strrchr: the last <paramref name="ch"/> in the string, or null.</summary>
    internal static sbyte* FindLastChar(sbyte* s, int ch)
    {
        sbyte* last = null;
        for (; ; s++)
        {
            if (*s == (sbyte)ch)
                last = s;
            if (*s == 0)
                return last;
        }
    }

    /// <summary>The runtime's length error: a size that does not fit.</summary>
    internal static void ThrowLengthError()
    {
        throw new OverflowException("string too long");
    }

    internal static void _invalid_parameter_noinfo_noreturn()
    {
        throw new ArgumentException("invalid parameter");
    }

    internal static int InterlockedIncrement(int* p)
    {
        return System.Threading.Interlocked.Increment(ref *p);
    }

    internal static void __ExceptionPtrDestroy(void* p)
    {
    }

    internal static void __ExceptionPtrCopy(void* dst, void* src)
    {
        *(long*)dst = *(long*)src;
    }

    internal static void LSList_Add(TLSList* list, void* item)
    {
        if (list->dwCount == list->dwCapacity)
        {
            int capacity = Math.Max(8, list->dwCapacity * 2);
            void** items = (void**)LSM_GetMemAndClear((ulong)(capacity * sizeof(void*)));
            for (int i = 0; i < list->dwCount; i++)
                items[i] = list->ppItems[i];
            LSM_DeAllocMemory(list->ppItems);
            list->ppItems = items;
            list->dwCapacity = capacity;
        }
        list->ppItems[list->dwCount++] = item;
    }

    internal static int LSList_GetCount(TLSList* list)
    {
        return list == null ? 0 : list->dwCount;
    }

    internal static void* LSList_GetItem(TLSList* list, uint index)
    {
        return index < (uint)LSList_GetCount(list) ? list->ppItems[index] : null;
    }

    // The drag source keeps its list in 4 bytes (offset 748), as the 32-bit runtime did.
    internal static void DragListAdd(int list, void* item) => LSList_Add((TLSList*)(nint)list, item);
    internal static void* DragListGetItem(int list, uint index) => LSList_GetItem((TLSList*)(nint)list, index);
    internal static uint DragListGetCount(int list) => (uint)LSList_GetCount((TLSList*)(nint)list);

    internal static void FreeDragSrc(TLSDragSrc* pDragSrc)
    {
        LSM_DeAllocMemory(pDragSrc);
    }

    /// <summary>A native string list of the given strings, freed with LSStringListDispose.</summary>
    internal static TLSStringList* LSStringListCreate(System.Collections.Generic.IEnumerable<string> strings)
    {
        var list = (TLSStringList*)LSM_GetMemAndClear((ulong)sizeof(TLSStringList));
        foreach (string s in strings)
            LSList_Add(&list->List, (void*)Marshal.StringToHGlobalAnsi(s));
        return list;
    }

    /// <summary>Frees a string list with its strings.</summary>
    internal static void LSStringListDispose(TLSStringList* pList)
    {
        if (pList == null)
            return;
        for (int i = 0; i < pList->List.dwCount; i++)
            LSM_DeAllocMemory(pList->List.ppItems[i]);
        LSM_DeAllocMemory(pList->List.ppItems);
        LSM_DeAllocMemory(pList);
    }

    /// <summary>Waits on the calling thread.</summary>
    internal static void LSM_SleepMilliSeconds(uint dwMilliSeconds)
    {
        System.Threading.Thread.Sleep((int)dwMilliSeconds);
    }

    /// <summary>sprintf with one string argument: each "%s" of the format takes it.</summary>
    internal static int sprintf(sbyte* buffer, sbyte* format, sbyte* arg)
    {
        string text = new string(format).Replace("%s", new string(arg));
        byte[] bytes = System.Text.Encoding.Default.GetBytes(text);
        Marshal.Copy(bytes, 0, (IntPtr)buffer, bytes.Length);
        buffer[bytes.Length] = 0;
        return bytes.Length;
    }

    /// <summary>Cuts the string after its first <paramref name="dwLength"/> characters.</summary>
    internal static sbyte* LSM_StrLeft(sbyte* pString, int dwLength)
    {
        for (int i = 0; i < dwLength; i++)
            if (pString[i] == 0)
                return pString;
        pString[dwLength] = 0;
        return pString;
    }

    /// <summary>Releases the records a program's start handed its form, and clears the form's fields.</summary>
    internal static void ReleaseFormRecords(ref sbyte* pProductID, ref sbyte* pUsrNam, ref TLSOwner* pLSOwner, ref TLSFile* pLSFile, ref TLSUserConfig* pLSUserConfig, ref TLSSkin* pLSSkin)
    {
        LSM_DeAllocMemory(pProductID);
        pProductID = null;
        LSM_DeAllocMemory(pUsrNam);
        pUsrNam = null;
        ReleaseLSObjRef(pLSOwner);
        pLSOwner = null;
        ReleaseLSFile(pLSFile);
        pLSFile = null;
        delete(pLSUserConfig, 736UL);
        pLSUserConfig = null;
        delete(pLSSkin, 200UL);
        pLSSkin = null;
    }

    internal static uint strlen(sbyte* s)
    {
        uint n = 0;
        while (s[n] != 0)
            n++;
        return n;
    }

    internal static sbyte* strcpy(sbyte* dst, sbyte* src)
    {
        memcpy(dst, src, strlen(src) + 1);
        return dst;
    }

    internal static void* memcpy(void* dst, void* src, uint count) => memmove(dst, src, count);

    internal static void* memset(void* dst, int value, uint count)
    {
        for (uint i = 0; i < count; i++)
            ((byte*)dst)[i] = (byte)value;
        return dst;
    }

    /// <summary>Compares two strings without regard to case.</summary>
    internal static int _stricmp(sbyte* a, sbyte* b)
    {
        return string.Compare(new string(a), new string(b), StringComparison.OrdinalIgnoreCase);
    }
}

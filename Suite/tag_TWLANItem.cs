/*
 * A plain data holder of public flags, an index, unsigned numbers and unmanaged pointers, with no
 * methods, so callers set and read each field directly.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

public class tag_TWLANItem
{
    public bool bValid;

    public bool bRoot;

    public bool bPara1;

    public bool bPara2;

    public bool bPara3;

    public bool bPara4;

    public int iIndex;

    /// <summary>
    /// Pointer fields can only be used in unsafe code, and nothing in this class allocates or frees
    /// what they point to.
    /// </summary>
    public unsafe void* pvData;

    public uint dwDataSize;

    public unsafe sbyte* pstrID;

    public uint dwPara1;

    public uint dwPara2;

    public uint dwPara3;

    public uint dwPara4;

    public unsafe sbyte* pName;

    public unsafe sbyte* pszPara1;

    public unsafe sbyte* pszPara2;
}

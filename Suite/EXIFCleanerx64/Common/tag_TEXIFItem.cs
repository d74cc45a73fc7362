namespace EXIFCleanerx64.Common
{
    /// <summary>
    /// An image of the list (the list item's Tag): its name, its full path and two texts of the
    /// list's columns; the strings are native, freed by TEXIFItem.
    /// </summary>
    public unsafe class tag_TEXIFItem
    {
        public bool bValid;
        public sbyte* pName;
        public sbyte* pFileName;
        public sbyte* pszPara1;
        public sbyte* pszPara2;
    }
}

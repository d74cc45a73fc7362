/// <summary>
/// Stand-in for the installer's request that the running program close (before an update): a
/// file named "close" in the program's data folder. Seeing it takes it away.
/// </summary>
internal unsafe partial class Module1
{
    internal static bool IsCloseEventSet(TLSOwner* pLSOwner, bool bOption)
    {
        if (ProgramSetting("BackupBox", "close") == null)
            return false;
        SetProgramSetting("BackupBox", "close", null);
        return true;
    }
}

using System;

namespace BackupBoxServicex64
{
    /// <summary>The job record: its name, folders and type (1 manual backup, 2 automatic backup,
    /// 3 manual sync, 4 automatic sync); the strings are native, freed by TBackupJob.</summary>
    public class tag_TBackupJob
    {
        public bool bValid;
        public uint dwJobType;
        public IntPtr pName;
        public IntPtr pSrcDir;
        public IntPtr pTrgDir;
        public IntPtr pszPara1;
        public IntPtr pszPara2;
    }
}

/*
 * Applies theme colors to WinForms controls and fills fixed-layout native structures for a backup
 * program. Each SetControlColors overload reads the dwFlags of an APMGUIDesign: bit value 2 leaves
 * the control unchanged; otherwise dwOption picks the caller's colors, and bit 4 or 8 picks system
 * colors. The Init methods write default values and copy null-terminated byte strings into
 * caller-owned memory at fixed byte offsets, then return the same pointer. ClearJobTree disposes
 * the TBackupJob objects held in TreeNode tags before emptying the tree, and the RunJob methods
 * clear the box's done flag before passing a job name to StartJobAction.
 */
using System.Runtime.InteropServices;
using BackupBoxServicex64;

internal unsafe partial class Module1 
{
/// <summary>
/// Returns false only for a null control, and then touches nothing else, not even design. Any
/// non-null control returns true, even when no color is changed. The U1 marshaling returns the bool
/// as a single byte to native callers.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
internal static bool SetControlColors(APMGUIDesign* design, System.Windows.Forms.LinkLabel control, uint dwOption, System.Drawing.Color def) 
{
bool result ;
uint flags ;
// The null check must come before design is read, so a null control with a null design returns
// early without dereferencing the pointer.
if ((control) != null) 
{
result = true;
}
else
{
result = false;
return result ;
}
// Flags are read once here, but the bit 8 test below reads design->dwFlags again; both give the
// same value unless the structure changes between the reads.
flags = design->dwFlags;
// A set bit value 2 skips every assignment. For example, flags 6 (2|4) leaves the control as it
// was, although bit 4 is also set.
if (((flags&2)) == 0) 
{
// dwOption 1 wins over bits 4 and 8, which are only consulted in the else branch.
if (dwOption == (1)) 
{
control.BackColor = System.Drawing.Color.Transparent;
control.ForeColor = def;
// LinkColor is copied from ForeColor after ForeColor is assigned, so the link text matches the
// plain text.
control.LinkColor = control.ForeColor;
}
else
{
// Bits 4 and 8 apply identical colors, so having both set gives the same result as having one.
// With flags 4 and dwOption 0, the label becomes transparent with WindowText text.
if (((flags&4)) != 0) 
{
control.BackColor = System.Drawing.Color.Transparent;
control.ForeColor = System.Drawing.SystemColors.WindowText;
control.LinkColor = control.ForeColor;
}
if ((design->dwFlags & 8)!= 0)
{
control.BackColor = System.Drawing.Color.Transparent;
control.ForeColor = System.Drawing.SystemColors.WindowText;
control.LinkColor = control.ForeColor;
}
}
}
return result ;
}


/// <summary>
/// Label version: the same rules as the LinkLabel overload, without a link color.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
internal static bool SetControlColors(APMGUIDesign* design, System.Windows.Forms.Label control, uint dwOption, System.Drawing.Color def) 
{
bool result ;
uint flags ;
if ((control) != null) 
{
result = true;
}
else
{
result = false;
return result ;
}
flags = design->dwFlags;
if (((flags&2)) == 0) 
{
if (dwOption == (1)) 
{
control.BackColor = System.Drawing.Color.Transparent;
control.ForeColor = def;
}
else
{
if (((flags&4)) != 0) 
{
control.BackColor = System.Drawing.Color.Transparent;
control.ForeColor = System.Drawing.SystemColors.WindowText;
}
if ((design->dwFlags & 8)!= 0)
{
control.BackColor = System.Drawing.Color.Transparent;
control.ForeColor = System.Drawing.SystemColors.WindowText;
}
}
}
return result ;
}
[return: MarshalAs(UnmanagedType.U1)]
internal static bool SetControlColors(APMGUIDesign* design, System.Windows.Forms.ComboBox control, uint dwOption, System.Drawing.Color def) 
{
bool result ;
uint flags ;
if ((control) != null) 
{
result = true;
}
else
{
result = false;
return result ;
}
flags = design->dwFlags;
if (((flags&2)) == 0) 
{
if (dwOption == (1)) 
{
// For a combo box, dwOption 1 sets only the background to def and keeps the current text color;
// the system branch uses Window rather than Transparent.
control.BackColor = def;
}
else
{
if (((flags&4)) != 0) 
{
control.BackColor = System.Drawing.SystemColors.Window;
control.ForeColor = System.Drawing.SystemColors.WindowText;
}
if ((design->dwFlags & 8)!= 0)
{
control.BackColor = System.Drawing.SystemColors.Window;
control.ForeColor = System.Drawing.SystemColors.WindowText;
}
}
}
return result ;
}
/// <summary>
/// The ToolStrip overload takes separate background and foreground defaults. dwOption 2 applies
/// both, dwOption 1 applies only defBack, and any other value falls through to the system Control
/// background when bit 4 or 8 is set.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
internal static bool SetControlColors(APMGUIDesign* design, System.Windows.Forms.ToolStrip control, uint dwOption, System.Drawing.Color defBack, System.Drawing.Color defFore) 
{
bool result ;
uint flags ;
if ((control) != null) 
{
result = true;
}
else
{
result = false;
return result ;
}
flags = design->dwFlags;
if (((flags&2)) == 0) 
{
if (dwOption == (2)) 
{
control.BackColor = defBack;
control.ForeColor = defFore;
}
 else
if (dwOption == (1))
{
control.BackColor = defBack;
}
else
{
if (((flags&4)) != 0) 
{
control.BackColor = System.Drawing.SystemColors.Control;
}
if ((design->dwFlags & 8)!= 0)
{
control.BackColor = System.Drawing.SystemColors.Control;
}
}
}
// Visible is set to true for every non-null strip, including when bit 2 blocked all color changes.
control.Visible = true ;
return result ;
}
/// <summary>
/// ToolStripLabel version, mirroring the LinkLabel rules, including the copy of ForeColor into
/// LinkColor.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
internal static bool SetControlColors(APMGUIDesign* design, System.Windows.Forms.ToolStripLabel control, uint dwOption, System.Drawing.Color def) 
{
bool result ;
uint flags ;
if ((control) != null) 
{
result = true;
}
else
{
result = false;
return result ;
}
flags = design->dwFlags;
if (((flags&2)) == 0) 
{
if (dwOption == (1)) 
{
control.BackColor = System.Drawing.Color.Transparent;
control.ForeColor = def;
control.LinkColor = control.ForeColor;
}
else
{
if (((flags&4)) != 0) 
{
control.BackColor = System.Drawing.Color.Transparent;
control.ForeColor = System.Drawing.SystemColors.WindowText;
control.LinkColor = control.ForeColor;
}
if ((design->dwFlags & 8)!= 0)
{
control.BackColor = System.Drawing.Color.Transparent;
control.ForeColor = System.Drawing.SystemColors.WindowText;
control.LinkColor = control.ForeColor;
}
}
}
return result ;
}
[return: MarshalAs(UnmanagedType.U1)]
internal static bool SetControlColors(APMGUIDesign* design, System.Windows.Forms.ToolStripDropDownButton control, uint dwOption, System.Drawing.Color def) 
{
bool result ;
uint flags ;
if ((control) != null) 
{
result = true;
}
else
{
result = false;
return result ;
}
flags = design->dwFlags;
if (((flags&2)) == 0) 
{
// Here dwOption 1 changes only the text color; the background stays as it was, unlike the system
// branch, which also makes it transparent.
if (dwOption == (1)) 
{
control.ForeColor = def;
}
else
{
if (((flags&4)) != 0) 
{
control.BackColor = System.Drawing.Color.Transparent;
control.ForeColor = System.Drawing.SystemColors.WindowText;
}
if ((design->dwFlags & 8)!= 0)
{
control.BackColor = System.Drawing.Color.Transparent;
control.ForeColor = System.Drawing.SystemColors.WindowText;
}
}
}
return result ;
}
/// <summary>
/// Separator version, using the same transparent background and text color rules as the Label
/// overload.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
internal static bool SetControlColors(APMGUIDesign* design, System.Windows.Forms.ToolStripSeparator control, uint dwOption, System.Drawing.Color def) 
{
bool result ;
uint flags ;
if ((control) != null) 
{
result = true;
}
else
{
result = false;
return result ;
}
flags = design->dwFlags;
if (((flags&2)) == 0) 
{
if (dwOption == (1)) 
{
control.BackColor = System.Drawing.Color.Transparent;
control.ForeColor = def;
}
else
{
if (((flags&4)) != 0) 
{
control.BackColor = System.Drawing.Color.Transparent;
control.ForeColor = System.Drawing.SystemColors.WindowText;
}
if ((design->dwFlags & 8)!= 0)
{
control.BackColor = System.Drawing.Color.Transparent;
control.ForeColor = System.Drawing.SystemColors.WindowText;
}
}
}
return result ;
}
[return: MarshalAs(UnmanagedType.U1)]
internal static bool SetControlColors(APMGUIDesign* design, System.Windows.Forms.Splitter control, uint dwOption, System.Drawing.Color def) 
{
bool result ;
uint flags ;
if ((control) != null) 
{
result = true;
}
else
{
result = false;
return result ;
}
flags = design->dwFlags;
if (((flags&2)) == 0) 
{
if (dwOption == (1)) 
{
// For a splitter, dwOption 1 sets only the background to def; the system branch uses the Control
// color with WindowText.
control.BackColor = def;
}
else
{
if (((flags&4)) != 0) 
{
control.BackColor = System.Drawing.SystemColors.Control;
control.ForeColor = System.Drawing.SystemColors.WindowText;
}
if ((design->dwFlags & 8)!= 0)
{
control.BackColor = System.Drawing.SystemColors.Control;
control.ForeColor = System.Drawing.SystemColors.WindowText;
}
}
}
return result ;
}
/// <summary>
/// TreeView version: the background follows Enabled in every branch that changes colors, and only
/// the text color comes from def or WindowText.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
internal static bool SetControlColors(APMGUIDesign* design, System.Windows.Forms.TreeView control, uint dwOption, System.Drawing.Color def) 
{
bool result ;
uint flags ;
if ((control) != null) 
{
result = true;
}
else
{
result = false;
return result ;
}
flags = design->dwFlags;
if (((flags&2)) == 0) 
{
if (dwOption == (1)) 
{
// An enabled tree gets the Window background and a disabled one gets Control. Because this is read
// at call time, a later change of Enabled is not reflected until the method runs again.
if (control.Enabled) 
{
control.BackColor = System.Drawing.SystemColors.Window;
}
else
{
control.BackColor = System.Drawing.SystemColors.Control;
}
control.ForeColor = def;
}
else
{
if (((flags&4)) != 0) 
{
if (control.Enabled) 
{
control.BackColor = System.Drawing.SystemColors.Window;
}
else
{
control.BackColor = System.Drawing.SystemColors.Control;
}
control.ForeColor = System.Drawing.SystemColors.WindowText;
}
if ((design->dwFlags & 8)!= 0)
{
if (control.Enabled) 
{
control.BackColor = System.Drawing.SystemColors.Window;
}
else
{
control.BackColor = System.Drawing.SystemColors.Control;
}
control.ForeColor = System.Drawing.SystemColors.WindowText;
}
}
}
return result ;
}
/// <summary>
/// ListView version, with the same Enabled-dependent background as the TreeView overload.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
internal static bool SetControlColors(APMGUIDesign* design, System.Windows.Forms.ListView control, uint dwOption, System.Drawing.Color def) 
{
bool result ;
uint flags ;
if ((control) != null) 
{
result = true;
}
else
{
result = false;
return result ;
}
flags = design->dwFlags;
if (((flags&2)) == 0) 
{
if (dwOption == (1)) 
{
if (control.Enabled) 
{
control.BackColor = System.Drawing.SystemColors.Window;
}
else
{
control.BackColor = System.Drawing.SystemColors.Control;
}
control.ForeColor = def;
}
else
{
if (((flags&4)) != 0) 
{
if (control.Enabled) 
{
control.BackColor = System.Drawing.SystemColors.Window;
}
else
{
control.BackColor = System.Drawing.SystemColors.Control;
}
control.ForeColor = System.Drawing.SystemColors.WindowText;
}
if ((design->dwFlags & 8)!= 0)
{
if (control.Enabled) 
{
control.BackColor = System.Drawing.SystemColors.Window;
}
else
{
control.BackColor = System.Drawing.SystemColors.Control;
}
control.ForeColor = System.Drawing.SystemColors.WindowText;
}
}
}
return result ;
}
/// <summary>
/// CheckBox version: the background is always Transparent when colors change, and the text uses def
/// or WindowText.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
internal static bool SetControlColors(APMGUIDesign* design, System.Windows.Forms.CheckBox control, uint dwOption, System.Drawing.Color def) 
{
bool result ;
uint flags ;
if ((control) != null) 
{
result = true;
}
else
{
result = false;
return result ;
}
flags = design->dwFlags;
if (((flags&2)) == 0) 
{
if (dwOption == (1)) 
{
control.BackColor = System.Drawing.Color.Transparent;
control.ForeColor = def;
}
else
{
if (((flags&4)) != 0) 
{
control.BackColor = System.Drawing.Color.Transparent;
control.ForeColor = System.Drawing.SystemColors.WindowText;
}
if ((design->dwFlags & 8)!= 0)
{
control.BackColor = System.Drawing.Color.Transparent;
control.ForeColor = System.Drawing.SystemColors.WindowText;
}
}
}
return result ;
}
/// <summary>
/// RadioButton version, identical in behavior to the CheckBox overload.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
internal static bool SetControlColors(APMGUIDesign* design, System.Windows.Forms.RadioButton control, uint dwOption, System.Drawing.Color def) 
{
bool result ;
uint flags ;
if ((control) != null) 
{
result = true;
}
else
{
result = false;
return result ;
}
flags = design->dwFlags;
if (((flags&2)) == 0) 
{
if (dwOption == (1)) 
{
control.BackColor = System.Drawing.Color.Transparent;
control.ForeColor = def;
}
else
{
if (((flags&4)) != 0) 
{
control.BackColor = System.Drawing.Color.Transparent;
control.ForeColor = System.Drawing.SystemColors.WindowText;
}
if ((design->dwFlags & 8)!= 0)
{
control.BackColor = System.Drawing.Color.Transparent;
control.ForeColor = System.Drawing.SystemColors.WindowText;
}
}
}
return result ;
}


/// <summary>
/// A track bar only ever has its background changed, to def or to the system Control color;
/// ForeColor is never touched.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
internal static bool SetControlColors(APMGUIDesign* design, System.Windows.Forms.TrackBar control, uint dwOption, System.Drawing.Color def) 
{
bool result ;
uint flags ;
if ((control) != null) 
{
result = true;
}
else
{
result = false;
return result ;
}
flags = design->dwFlags;
if (((flags&2)) == 0) 
{
if (dwOption == (1)) 
{
control.BackColor = def;
}
else
{
if (((flags&4)) != 0) 
{
control.BackColor = System.Drawing.SystemColors.Control;
}
if ((design->dwFlags & 8)!= 0)
{
control.BackColor = System.Drawing.SystemColors.Control;
}
}
}
return result ;
}
[return: MarshalAs(UnmanagedType.U1)]
internal static bool SetControlColors(APMGUIDesign* design, System.Windows.Forms.PictureBox control, uint dwOption, System.Drawing.Color def) 
{
bool result ;
uint flags ;
if ((control) != null) 
{
result = true;
}
else
{
result = false;
return result ;
}
flags = design->dwFlags;
if (((flags&2)) == 0) 
{
if (dwOption == (1)) 
{
control.BackColor = def;
}
else
{
// For a picture box, bits 4 and 8 make the background Transparent, while dwOption 1 uses def
// instead.
if (((flags&4)) != 0) 
{
control.BackColor = System.Drawing.Color.Transparent;
}
if ((design->dwFlags & 8)!= 0)
{
control.BackColor = System.Drawing.Color.Transparent;
}
}
}
return result ;
}
/// <summary>
/// TabPage version: dwOption 1 sets only the background, and the system branch uses Control with
/// WindowText.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
internal static bool SetControlColors(APMGUIDesign* design, System.Windows.Forms.TabPage control, uint dwOption, System.Drawing.Color def) 
{
bool result ;
uint flags ;
if ((control) != null) 
{
result = true;
}
else
{
result = false;
return result ;
}
flags = design->dwFlags;
if (((flags&2)) == 0) 
{
if (dwOption == (1)) 
{
control.BackColor = def;
}
else
{
if (((flags&4)) != 0) 
{
control.BackColor = System.Drawing.SystemColors.Control;
control.ForeColor = System.Drawing.SystemColors.WindowText;
}
if ((design->dwFlags & 8)!= 0)
{
control.BackColor = System.Drawing.SystemColors.Control;
control.ForeColor = System.Drawing.SystemColors.WindowText;
}
}
}
return result ;
}

/// <summary>
/// Writes fixed int values at byte offsets 0 through 192 and a zero byte at offset 196 of the
/// TLSSkin memory, then returns the same pointer. The caller must supply at least 197 writable
/// bytes.
/// </summary>
internal static TLSSkin* InitSkin(TLSSkin* skin, [MarshalAs(UnmanagedType.U1)] bool bClassic) 
{
*(int*)(((nint)(skin)) + 0) = 6684672;
*(int*)(((nint)(skin)) + 4) = 10040064;
*(int*)(((nint)(skin)) + 8) = 16751001;
*(int*)(((nint)(skin)) + 12) = 13369599;
*(int*)(((nint)(skin)) + 16) = 204;
*(int*)(((nint)(skin)) + 20) = 6684774;
*(int*)(((nint)(skin)) + 24) = 39423;
*(int*)(((nint)(skin)) + 28) = 52479;
*(int*)(((nint)(skin)) + 32) = 6697881;
*(int*)(((nint)(skin)) + 36) = 16751052;
*(int*)(((nint)(skin)) + 40) = 10066176;
*(int*)(((nint)(skin)) + 72) = 8388608;
*(int*)(((nint)(skin)) + 76) = 8421504;
*(int*)(((nint)(skin)) + 80) = -16777208;
*(int*)(((nint)(skin)) + 84) = 255;
*(int*)(((nint)(skin)) + 88) = 32768;
*(int*)(((nint)(skin)) + 92) = 8388736;
*(int*)(((nint)(skin)) + 96) = 8388608;
*(int*)(((nint)(skin)) + 100) = 8421376;
*(int*)(((nint)(skin)) + 104) = 8421504;
*(int*)(((nint)(skin)) + 144) = 0;
*(int*)(((nint)(skin)) + 148) = 0;
*(int*)(((nint)(skin)) + 152) = 0;
*(int*)(((nint)(skin)) + 156) = 255;
*(int*)(((nint)(skin)) + 160) = 32768;
*(int*)(((nint)(skin)) + 164) = 0;
*(int*)(((nint)(skin)) + 168) = 0;
*(int*)(((nint)(skin)) + 172) = 8388608;
*(int*)(((nint)(skin)) + 184) = 200;
*(int*)(((nint)(skin)) + 188) = 0;
*(int*)(((nint)(skin)) + 192) = 1;
*(sbyte*)(((nint)(skin)) + 196) = 0;
// The two branches write the same offsets and differ only in the values at offsets 60, 68 and 108;
// all other values are the same in both.
if (bClassic) 
{
*(int*)(((nint)(skin)) + 44) = 16777215;
*(int*)(((nint)(skin)) + 48) = 15790320;
*(int*)(((nint)(skin)) + 52) = 16777215;
*(int*)(((nint)(skin)) + 56) = 15790320;
*(int*)(((nint)(skin)) + 60) = 0;
*(int*)(((nint)(skin)) + 64) = 8421504;
*(int*)(((nint)(skin)) + 68) = -16777201;
*(int*)(((nint)(skin)) + 108) = -16777201;
*(int*)(((nint)(skin)) + 112) = 16777215;
*(int*)(((nint)(skin)) + 116) = 16777215;
*(int*)(((nint)(skin)) + 120) = 16777215;
*(int*)(((nint)(skin)) + 124) = 16056319;
*(int*)(((nint)(skin)) + 128) = 0;
*(int*)(((nint)(skin)) + 132) = 8388608;
*(int*)(((nint)(skin)) + 136) = 8388608;
*(int*)(((nint)(skin)) + 140) = 8388608;
*(int*)(((nint)(skin)) + 176) = 6684672;
*(int*)(((nint)(skin)) + 180) = 6684672;
}
else
{
*(int*)(((nint)(skin)) + 44) = 16777215;
*(int*)(((nint)(skin)) + 48) = 15790320;
*(int*)(((nint)(skin)) + 52) = 16777215;
*(int*)(((nint)(skin)) + 56) = 15790320;
*(int*)(((nint)(skin)) + 60) = 8388608;
*(int*)(((nint)(skin)) + 64) = 8421504;
*(int*)(((nint)(skin)) + 68) = 15132390;
*(int*)(((nint)(skin)) + 108) = 15132390;
*(int*)(((nint)(skin)) + 112) = 16777215;
*(int*)(((nint)(skin)) + 116) = 16777215;
*(int*)(((nint)(skin)) + 120) = 16777215;
*(int*)(((nint)(skin)) + 124) = 16056319;
*(int*)(((nint)(skin)) + 128) = 0;
*(int*)(((nint)(skin)) + 132) = 8388608;
*(int*)(((nint)(skin)) + 136) = 8388608;
*(int*)(((nint)(skin)) + 140) = 8388608;
*(int*)(((nint)(skin)) + 176) = 6684672;
*(int*)(((nint)(skin)) + 180) = 6684672;
}
// Returning the input pointer lets a caller initialize and use the structure in one expression.
return skin ;
}
/// <summary>
/// The first pointer-sized field of APMGUIDesign holds a TLSOwner pointer, and its reference is
/// released through ReleaseLSObjRef.
/// </summary>
internal static void ReleaseDesignOwner(APMGUIDesign* design) 
{
TLSOwner* owner;
owner = (*(TLSOwner**)(((nint)(design)) + 0));
// A null owner is skipped, so a design with no owner can be passed safely; the stored pointer is
// not changed by this method.
if (owner != null) 
{
ReleaseLSObjRef(owner);
}
}

/// <summary>
/// Fills a TBackupJobList with a 256-byte source path buffer at offset 0, a target path buffer at
/// offset 256, the two progress values, and a job name buffer at offset 520. Returns the same
/// pointer.
/// </summary>
internal static TBackupJobList* InitBackupJobList(TBackupJobList* list, sbyte* pSrcFile, sbyte* pTrgFile, uint dwCurP, uint dwMaxP, sbyte* pJobName) 
{
sbyte* end ;
sbyte* src ;
sbyte* dst ;
sbyte ch ;
*(sbyte*)(((nint)(list)) + 0) = 0;
// The source buffer is emptied first, so a null or too-long path leaves an empty string there
// rather than old bytes.
if (pSrcFile != null) 
{
end = pSrcFile;
while ((*end) != 0) 
{
end += 1;
}
// The copy runs only when the length without the terminator is below 256, so the string and its
// terminator fit in 256 bytes. A 300-character path is skipped and the buffer stays empty.
if (((nuint)((nint)(end) - (nint)(pSrcFile))) < 256) 
{
src = pSrcFile;
dst = (sbyte*)(((nint)(list)) + 0);
do 
{
ch = *src;
*dst = ch;
src += 1;
dst += 1;
}
while (ch != 0);
}
}
*(sbyte*)(((nint)(list)) + 256) = 0;
if (pTrgFile != null) 
{
end = pTrgFile;
while ((*end) != 0) 
{
end += 1;
}
// The target path follows the same rule: 255 characters or fewer are copied, and longer ones leave
// the empty string written just above.
if (((nuint)((nint)(end) - (nint)(pTrgFile))) < 256) 
{
src = pTrgFile;
dst = (sbyte*)(((nint)(list)) + 256);
do 
{
ch = *src;
*dst = ch;
src += 1;
dst += 1;
}
while (ch != 0);
}
}
// The uint arguments are cast without a checked context, so a value above int.MaxValue is stored
// as a negative int.
list->dwCurP = (int)dwCurP;
list->dwMaxP = (int)dwMaxP;
// The job name is copied byte by byte through its terminator; a null name leaves an empty string.
if (pJobName != null) 
{
src = pJobName;
dst = (sbyte*)(((nint)(list)) + 520);
do 
{
ch = *src;
*dst = ch;
src += 1;
dst += 1;
}
while (ch != 0);
}
else
{
*(sbyte*)(((nint)(list)) + 520) = 0;
}
return list ;
}
/// <summary>
/// Sets defaults in TLSCryptOptions: eight one-byte flags in which only offset 4 is true, int 1 at
/// offset 8, zeros at offsets 12 to 20, a zero byte at 24, and int 2 at offsets 280 and 284.
/// </summary>
internal static TLSCryptOptions* InitCryptOptions(TLSCryptOptions* options) 
{
*(bool*)(((nint)(options)) + 0) = false;
*(bool*)(((nint)(options)) + 1) = false;
*(bool*)(((nint)(options)) + 2) = false;
*(bool*)(((nint)(options)) + 3) = false;
*(bool*)(((nint)(options)) + 4) = true;
*(bool*)(((nint)(options)) + 5) = false;
*(bool*)(((nint)(options)) + 6) = false;
*(bool*)(((nint)(options)) + 7) = false;
*(int*)(((nint)(options)) + 8) = 1;
*(int*)(((nint)(options)) + 12) = 0;
*(int*)(((nint)(options)) + 16) = 0;
*(int*)(((nint)(options)) + 20) = 0;
*(sbyte*)(((nint)(options)) + 24) = (sbyte)0;
*(int*)(((nint)(options)) + 280) = 2;
*(int*)(((nint)(options)) + 284) = 2;
return options ;
}
/// <summary>
/// Sets up a TOnlineUpdateThr: int 0 at offset 0, byte 1 at offset 4, and the URL, install URL and
/// setup file copied to offsets 12, 2061 and 4116. The port goes to offset 4112 and int 0 to offset
/// 4372.
/// </summary>
internal static TOnlineUpdateThr* InitOnlineUpdateThr(TOnlineUpdateThr* thread, bool* pbThreadRunP, sbyte* pUrl, sbyte* pInstallUrl, int iPortP, sbyte* pSetupFile) 
{
sbyte* src ;
sbyte* dst ;
sbyte ch ;
*(int*)(((nint)(thread)) + 0) = 0;
*(sbyte*)(((nint)(thread)) + 4) = (sbyte)1;
*(int*)(((nint)(thread)) + 8) = (*(int*)&pbThreadRunP);
// Each string argument is copied through its terminator, and a null argument leaves an empty
// string at that buffer.
if (pUrl != null) 
{
src = pUrl;
dst = (sbyte*)(((nint)(thread)) + 12);
do 
{
ch = *src;
*dst = ch;
src += 1;
dst += 1;
}
while (ch != 0);
}
else
{
*(sbyte*)(((nint)(thread)) + 12) = (sbyte)0;
}
if (pInstallUrl != null) 
{
src = pInstallUrl;
dst = (sbyte*)(((nint)(thread)) + 2061);
do 
{
ch = *src;
*dst = ch;
src += 1;
dst += 1;
}
while (ch != 0);
}
else
{
*(sbyte*)(((nint)(thread)) + 2061) = (sbyte)0;
}
if (pSetupFile != null) 
{
src = pSetupFile;
dst = (sbyte*)(((nint)(thread)) + 4116);
do 
{
ch = *src;
*dst = ch;
src += 1;
dst += 1;
}
while (ch != 0);
}
else
{
*(sbyte*)(((nint)(thread)) + 4116) = (sbyte)0;
}
*(int*)(((nint)(thread)) + 4112) = iPortP;
*(int*)(((nint)(thread)) + 4372) = 0;
return thread ;
}
/// <summary>
/// Disposes the TBackupJob objects held in node tags, then clears the tags. With a tree and no
/// node, it walks every top-level node; with a node, it handles that node's direct children.
/// Returns false only when both the tree and the node are null.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
internal static bool ClearJobTree(TBackupBox* box, System.Windows.Forms.TreeView ptvJobs, System.Windows.Forms.TreeNode pNode) 
{
TBackupJob job ;
System.Windows.Forms.TreeNode node ;
System.Windows.Forms.TreeNodeCollection nodes ;
// Tree mode: each top-level node is first passed back in with a null tree, so its children's jobs
// are disposed without the tree being cleared mid-loop, and then the node's own job is disposed.
if ((ptvJobs != null) && (pNode == null)) 
{
nodes = ptvJobs.Nodes;
for (int index = 0; index < nodes.Count; index++) 
{
node = nodes[index];
// This call passes a null tree, so it only disposes the children of node and never touches the
// tree's node collection.
ClearJobTree(box, null, node);
if (node.Tag != null) 
{
// A non-null Tag must be a TBackupJob; any other type makes this cast throw InvalidCastException.
job = ((TBackupJob)(node.Tag));
if (job != null) 
{
job.Dispose();
}
node.Tag = null;
}
}
// Clearing after the loop keeps the indexes of nodes valid while they are being visited.
ptvJobs.Nodes.Clear();
return true ;
}
if (pNode == null) 
{
return false ;
}
// Only the direct children of pNode are visited here; deeper nodes keep their tags.
for (int index = 0; index < pNode.Nodes.Count; index++) 
{
if (pNode.Nodes[index].Tag != null) 
{
job = ((TBackupJob)(pNode.Nodes[index].Tag));
if (job != null) 
{
job.Dispose();
}
pNode.Nodes[index].Tag = null;
}
}
// When both a tree and a node are given, the node's children are handled first and then the whole
// tree is emptied.
if (ptvJobs != null) 
{
ptvJobs.Nodes.Clear();
}
return true ;
}
/// <summary>
/// Starts the job's first action through StartJobAction, using code 2 and the job's name.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
internal static bool RunJobAction(TBackupBox* box, TBackupJob pBackupJob) 
{
bool result;
// bJobDone is cleared before the validity check, so a null or invalid job still resets the flag
// while returning false.
box->bJobDone = false;
if ((pBackupJob == null) || !(pBackupJob.bValid)) 
{
result = false;
}
else
{
result = StartJobAction(box->pTools, 2, pBackupJob.pName);
}
return result ;
}
/// <summary>
/// Same as RunJobAction, except that it passes code 4 to StartJobAction.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
internal static bool RunJobSecondAction(TBackupBox* box, TBackupJob pBackupJob) 
{
bool result;
box->bJobDone = false;
if ((pBackupJob == null) || !(pBackupJob.bValid)) 
{
result = false;
}
else
{
// The result of StartJobAction is returned unchanged. Only a valid, non-null job reaches this
// call.
result = StartJobAction(box->pTools, 4, pBackupJob.pName);
}
return result ;
}
}

/*
 * Declares a 16-byte, sequentially laid out value type of four 32-bit integers in the Win32 RECT
 * order left, top, right, bottom. It has only private fields and no members, so it serves purely
 * as a layout carrier.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace CG.Animation.APMPGInterop
{
    /// <summary>Contains the coordinates of a rectangle.</summary>
    // https://learn.microsoft.com/en-us/previous-versions//dd162897(v=vs.85)?redirectedfrom=MSDN
    [CLSCompliant(false)]
    [UnsafeValueType]
    [NativeCppClass]
    [StructLayout( LayoutKind.Sequential, CharSet = CharSet.Ansi, Size = 16 )]
    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
    internal unsafe struct tagRECT
    {
        // ****************************************************************
        // Private data members
        // ****************************************************************

        #region Private data members
        int left;
        /// <summary>
        /// With sequential layout the offsets are left 0, top 4, right 8, bottom 12, which sum to
        /// the declared Size of 16, so reordering these fields changes the layout.
        /// </summary>
        int top;
        int right;
        int bottom;
        #endregion
    }
}

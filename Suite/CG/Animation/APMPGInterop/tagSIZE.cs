/*
 * Declares an 8-byte, sequentially laid out value type of two 32-bit integers, width then height,
 * matching the Win32 SIZE layout. Like the other tag structs it has no members beyond its private
 * fields.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace CG.Animation.APMPGInterop
{
    /// <summary>
    /// Specifies the width and height of a rectangle.
    /// </summary>
    [CLSCompliant(false)]
    [NativeCppClass]
    [StructLayout( LayoutKind.Sequential, CharSet = CharSet.Ansi, Size = 8 )]
    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
    internal unsafe struct tagSIZE
    {
        // ****************************************************************
        // Private data members
        // ****************************************************************

        #region Private data members
        int cx;
        /// <summary>
        /// cy sits at offset 4 after cx at 0, and together they fill the declared Size of 8.
        /// </summary>
        int cy;
        #endregion
    }
}

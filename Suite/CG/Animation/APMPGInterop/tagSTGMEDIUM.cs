/*
 * Mirrors the 24-byte STGMEDIUM layout. An 8-byte tymed field sits at offset 0, and the declared
 * Size pads the struct to 24 bytes. The union is a nested type, not a field, so it adds no bytes
 * here.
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
    /// A structure that contains the COM STGMEDIUM structure, as laid out on 64-bit platforms.
    /// </summary>
    [CLSCompliant(false)]
    [NativeCppClass]
    [StructLayout( LayoutKind.Sequential, Size = 24 )]
    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
    internal unsafe struct tagSTGMEDIUM
    {
        // ****************************************************************
        // Private data members
        // ****************************************************************

        #region Private data members
        long tymed;

        #region union {...}
        /// <summary>
        /// Explicit layout puts each member at offset 0, overlaying them the way a C union does.
        /// </summary>
        [NativeCppClass]
        [StructLayout( LayoutKind.Explicit, Size = 8 )]
        internal struct ci
        {
            /// <summary>
            /// A 64-bit handle at offset 0 fills the whole 8-byte size of ci.
            /// </summary>
            [FieldOffset( 0 )]
            readonly long hBitmap;
        }
        #endregion
        #endregion
    }
}

using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace CG.Animation.APMPGInterop
{
    /// <summary>
    /// Contains basic information about a physical font. All sizes are specified in logical
    /// units; that is, they depend on the current mapping mode of the display context. This
    /// structure is a Unicode version of the <see cref="tagTEXTMETRICA"/> structure.
    /// </summary>
    [CLSCompliant(false)]
    [UnsafeValueType]
    [NativeCppClass]
    [StructLayout( LayoutKind.Sequential, Size = 60 )]
    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
    internal unsafe struct tagTEXTMETRICW
    {
        // ****************************************************************
        // Private data members
        // ****************************************************************

        #region Private data members
        int tmHeight;
        /// <summary>
        /// The int block matches the ANSI variant, 44 bytes, so both structs share the same offsets
        /// up to the character fields.
        /// </summary>
        int tmAscent;
        int tmDescent;
        int tmInternalLeading;
        int tmExternalLeading;
        int tmAveCharWidth;
        int tmMaxCharWidth;
        int tmWeight;
        int tmOverhang;
        int tmDigitizedAspectX;
        int tmDigitizedAspectY;
        /// <summary>
        /// Character fields follow the ints in this order; Size = 60 fixes the total native size,
        /// so only reordering or retyping fields moves the byte fields that follow.
        /// </summary>
        char tmFirstChar;
        char tmLastChar;
        char tmDefaultChar;
        char tmBreakChar;
        byte tmItalic;
        byte tmUnderlined;
        byte tmStruckOut;
        byte tmPitchAndFamily;
        byte tmCharSet;
        #endregion
    }
}

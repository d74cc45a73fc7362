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
    /// units; that is, they depend on the current mapping mode of the display context.
    /// </summary>
    [CLSCompliant(false)]
    [UnsafeValueType]
    [NativeCppClass]
    [StructLayout( LayoutKind.Sequential, CharSet = CharSet.Ansi, Size = 56 )]
    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "<Pending>")]
    internal unsafe struct tagTEXTMETRICA
    {
        // ****************************************************************
        // Private data members
        // ****************************************************************

        #region Private data members
        int tmHeight;
        /// <summary>
        /// The eleven int fields come first and take 11 × 4 = 44 bytes; reordering them shifts
        /// every later field that native code reads by offset.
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
        /// The nine single-byte fields bring the data to 44 + 9 = 53 bytes; Size = 56 pads the
        /// struct to a 4-byte multiple, so the tail bytes are padding.
        /// </summary>
        byte tmFirstChar;
        byte tmLastChar;
        byte tmDefaultChar;
        byte tmBreakChar;
        byte tmItalic;
        byte tmUnderlined;
        byte tmStruckOut;
        byte tmPitchAndFamily;
        byte tmCharSet;
        #endregion
    }
}

/*
 * Restyles WinForms controls and tool-strip items by choosing between caller colours and system
 * colours. There is one StyleControl overload for each control type, so the compiler picks the
 * overload from the control's static type. Each overload reads only the flags of the design record
 * and the values passed in, and writes colour properties on the control; nothing is kept between
 * calls. When both bit 4 and bit 8 are set, the bit-8 block runs second, so its colours are the
 * ones that remain. When dwOption is not 1 (and, for a ToolStrip, not 2) and neither bit is set,
 * nothing changes and the call still returns true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Security;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Net.NetworkInformation;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;

using CG.Animation;

unsafe partial class Module1
{
	/// <summary>
	/// Overloads of StyleControl style one control according to design-&gt;dwFlags. Bit 2 set means a
	/// fixed-colour scheme and the control is left untouched. Otherwise dwOption 1 applies def, and
	/// any other value picks system colours by bits 4 and 8. Every overload returns false only for
	/// a null control; a null design is never checked and is dereferenced at once.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool StyleControl(APMGUIDesign *design, Button control, UInt32 dwOption, Color def)
	{
		// The null check comes before design is read, so a null control returns false even when
		// design is also null.
		if(control==null) return false;
		uint flags = design->dwFlags;
		// A value with bit 2 set, such as 0x12, skips the whole block, including the bit-16
		// flat-style change below. For a button, bit 16 therefore only takes effect alongside a
		// clear bit 2.
		if((flags & 2) == 0)
		{
			// With dwOption 1 a button gets only its foreground colour from def; its background,
			// flat style and border stay as they were, and bits 4, 8 and 16 are ignored.
			if(dwOption == 1) control.ForeColor = def;
			else
			{
				// Bit 16 makes the button flat with no border. Each property is written only when
				// it differs, so repeated calls leave an already flat button alone.
				if((flags & 16) != 0)
				{
					if(control.FlatStyle != FlatStyle.Flat) control.FlatStyle = FlatStyle.Flat;
					if(control.FlatAppearance.BorderSize != 0) control.FlatAppearance.BorderSize = 0;
				}
				// Bit 16 is independent of bits 4 and 8, so flags of 0x14 give a flat, borderless
				// button with highlight colours.
				if((design->dwFlags & 4) != 0)
				{
					control.BackColor = SystemColors.ButtonHighlight;
					control.ForeColor = SystemColors.WindowText;
				}
				// With flags 0x0C the background is first set to ButtonHighlight and then
				// overwritten with ButtonFace here, so the button ends up ButtonFace.
				if((design->dwFlags & 8) != 0)
				{
					control.BackColor = SystemColors.ButtonFace;
					control.ForeColor = SystemColors.WindowText;
				}
			}
		}
		// True means only that the control was not null; it is returned even when no property
		// changed.
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool StyleControl(APMGUIDesign *design, ToolStripButton control, UInt32 dwOption, Color def)
	{
		if(control==null) return false;
		uint flags = design->dwFlags;
		if((flags & 2) == 0)
		{
			// For tool-strip buttons, def is the text colour, and the background is made
			// transparent so the strip's own background shows through.
			if(dwOption == 1)
			{
				control.BackColor = Color.Transparent;
				control.ForeColor = def;
			}
			else
			{
				if((flags & 4) != 0)
				{
					control.BackColor = Color.Transparent;
					control.ForeColor = SystemColors.WindowText;
				}
				// Both flag blocks set the same colours, so bit 4, bit 8 or both give the same
				// result.
				if((design->dwFlags & 8) != 0)
				{
					control.BackColor = Color.Transparent;
					control.ForeColor = SystemColors.WindowText;
				}
			}
		}
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool StyleControl(APMGUIDesign *design, ToolStripComboBox control, UInt32 dwOption, Color def)
	{
		if(control==null) return false;
		uint flags = design->dwFlags;
		if((flags & 2) == 0)
		{
			// For combo and text boxes, def is the background colour and the text colour is left
			// as it is.
			if(dwOption == 1) control.BackColor = def;
			else
			{
				if((flags & 4) != 0)
				{
					control.BackColor = SystemColors.Window;
					control.ForeColor = SystemColors.WindowText;
				}
				if((design->dwFlags & 8) != 0)
				{
					control.BackColor = SystemColors.Window;
					control.ForeColor = SystemColors.WindowText;
				}
			}
		}
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool StyleControl(APMGUIDesign *design, ToolStripTextBox control, UInt32 dwOption, Color def)
	{
		if(control==null) return false;
		uint flags = design->dwFlags;
		if((flags & 2) == 0)
		{
			if(dwOption == 1) control.BackColor = def;
			else
			{
				if((flags & 4) != 0)
				{
					// Enabled, editable boxes get the Window colour. Disabled or read-only ones
					// get Control, so they look different from boxes the user can type in.
					if(control.Enabled && !control.ReadOnly) control.BackColor = SystemColors.Window;
					else control.BackColor = SystemColors.Control;
				}
				// The colour depends on the control's state at the time of the call, so changing
				// Enabled or ReadOnly later needs another call to update it.
				if((design->dwFlags & 8) != 0)
				{
					if(control.Enabled && !control.ReadOnly) control.BackColor = SystemColors.Window;
					else control.BackColor = SystemColors.Control;
				}
			}
		}
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool StyleControl(APMGUIDesign *design, TextBox control, UInt32 dwOption, Color def)
	{
		if(control==null) return false;
		uint flags = design->dwFlags;
		if((flags & 2) == 0)
		{
			if(dwOption == 1) control.BackColor = def;
			else
			{
				if((flags & 4) != 0)
				{
					if(control.Enabled && !control.ReadOnly) control.BackColor = SystemColors.Window;
					else control.BackColor = SystemColors.Control;
				}
				if((design->dwFlags & 8) != 0)
				{
					if(control.Enabled && !control.ReadOnly) control.BackColor = SystemColors.Window;
					else control.BackColor = SystemColors.Control;
				}
			}
		}
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool StyleControl(APMGUIDesign *design, RichTextBox control, UInt32 dwOption, Color def, [MarshalAs(UnmanagedType.U1)] bool bShowDisabled)
	{
		if(control==null) return false;
		uint flags = design->dwFlags;
		if((flags & 2) == 0)
		{
			if(dwOption == 1)
			{
				control.BackColor = def;
				control.ForeColor = SystemColors.WindowText;
			}
			else
			{
				if((flags & 4) != 0)
				{
					// bShowDisabled forces the Control background even on an enabled, editable
					// box. For example, an enabled box with bShowDisabled true gets Control.
					if(control.Enabled && !control.ReadOnly && !bShowDisabled) control.BackColor = SystemColors.Window;
					else control.BackColor = SystemColors.Control;
					// The text colour is set after the background in both branches, so a rich text
					// box always ends up with WindowText unless bit 2 is set.
					control.ForeColor = SystemColors.WindowText;
				}
				if((design->dwFlags & 8) != 0)
				{
					if(control.Enabled && !control.ReadOnly && !bShowDisabled) control.BackColor = SystemColors.Window;
					else control.BackColor = SystemColors.Control;
					control.ForeColor = SystemColors.WindowText;
				}
			}
		}
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool StyleControl(APMGUIDesign *design, LinkLabel control, UInt32 dwOption, Color def)
	{
		if(control==null) return false;
		uint flags = design->dwFlags;
		if((flags & 2) == 0)
		{
			if(dwOption == 1)
			{
				control.BackColor = Color.Transparent;
				control.ForeColor = def;
				// LinkColor is copied from ForeColor after ForeColor has been set, so links take
				// the same colour as the plain text. Reversing these two lines would leave links
				// with the old colour.
				control.LinkColor = control.ForeColor;
			}
			else
			{
				if((flags & 4) != 0)
				{
					control.BackColor = Color.Transparent;
					control.ForeColor = SystemColors.WindowText;
					control.LinkColor = control.ForeColor;
				}
				if((design->dwFlags & 8) != 0)
				{
					control.BackColor = Color.Transparent;
					control.ForeColor = SystemColors.WindowText;
					control.LinkColor = control.ForeColor;
				}
			}
		}
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool StyleControl(APMGUIDesign *design, Label control, UInt32 dwOption, Color def)
	{
		if(control==null) return false;
		uint flags = design->dwFlags;
		if((flags & 2) == 0)
		{
			if(dwOption == 1)
			{
				control.BackColor = Color.Transparent;
				control.ForeColor = def;
			}
			else
			{
				if((flags & 4) != 0)
				{
					control.BackColor = Color.Transparent;
					control.ForeColor = SystemColors.WindowText;
				}
				if((design->dwFlags & 8) != 0)
				{
					control.BackColor = Color.Transparent;
					control.ForeColor = SystemColors.WindowText;
				}
			}
		}
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool StyleControl(APMGUIDesign *design, ComboBox control, UInt32 dwOption, Color def)
	{
		if(control==null) return false;
		uint flags = design->dwFlags;
		if((flags & 2) == 0)
		{
			if(dwOption == 1) control.BackColor = def;
			else
			{
				if((flags & 4) != 0)
				{
					control.BackColor = SystemColors.Window;
					control.ForeColor = SystemColors.WindowText;
				}
				if((design->dwFlags & 8) != 0)
				{
					control.BackColor = SystemColors.Window;
					control.ForeColor = SystemColors.WindowText;
				}
			}
		}
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool StyleControl(APMGUIDesign *design, Form control, UInt32 dwOption, Color def)
	{
		if(control==null) return false;
		uint flags = design->dwFlags;
		if((flags & 2) == 0)
		{
			if(dwOption == 1) control.BackColor = def;
			else
			{
				if((flags & 4) != 0)
				{
					control.BackColor = SystemColors.ButtonHighlight;
					control.ForeColor = SystemColors.WindowText;
				}
				if((design->dwFlags & 8) != 0)
				{
					control.BackColor = SystemColors.AppWorkspace;
					control.ForeColor = SystemColors.WindowText;
				}
			}
		}
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool StyleControl(APMGUIDesign *design, ToolStrip control, UInt32 dwOption, Color defBack, Color defFore)
	{
		if(control==null) return false;
		uint flags = design->dwFlags;
		if((flags & 2) == 0)
		{
			// Only the ToolStrip overload has two defaults: dwOption 2 sets both background and
			// foreground, while dwOption 1 sets only the background from defBack and leaves
			// defFore unused.
			if(dwOption == 2)
			{
				control.BackColor = defBack;
				control.ForeColor = defFore;
			}
			else if(dwOption == 1) control.BackColor = defBack;
			else
			{
				// In system-colour mode only the background changes; the strip's text colour is
				// kept.
				if((flags & 4) != 0) control.BackColor = SystemColors.Control;
				if((design->dwFlags & 8) != 0) control.BackColor = SystemColors.Control;
			}
		}
		// Visible is set outside the flag check, so a strip is shown even when bit 2 leaves its
		// colours untouched.
		control.Visible = true;
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool StyleControl(APMGUIDesign *design, ToolStripLabel control, UInt32 dwOption, Color def)
	{
		if(control==null) return false;
		uint flags = design->dwFlags;
		if((flags & 2) == 0)
		{
			if(dwOption == 1)
			{
				control.BackColor = Color.Transparent;
				control.ForeColor = def;
				// As with the link label, the label's LinkColor follows the ForeColor just
				// assigned.
				control.LinkColor = control.ForeColor;
			}
			else
			{
				if((flags & 4) != 0)
				{
					control.BackColor = Color.Transparent;
					control.ForeColor = SystemColors.WindowText;
					control.LinkColor = control.ForeColor;
				}
				if((design->dwFlags & 8) != 0)
				{
					control.BackColor = Color.Transparent;
					control.ForeColor = SystemColors.WindowText;
					control.LinkColor = control.ForeColor;
				}
			}
		}
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool StyleControl(APMGUIDesign *design, ToolStripDropDownButton control, UInt32 dwOption, Color def)
	{
		if(control==null) return false;
		uint flags = design->dwFlags;
		if((flags & 2) == 0)
		{
			// With dwOption 1 the drop-down button gets only the text colour, unlike
			// ToolStripButton, which also clears its background.
			if(dwOption == 1) control.ForeColor = def;
			else
			{
				if((flags & 4) != 0)
				{
					control.BackColor = Color.Transparent;
					control.ForeColor = SystemColors.WindowText;
				}
				if((design->dwFlags & 8) != 0)
				{
					control.BackColor = Color.Transparent;
					control.ForeColor = SystemColors.WindowText;
				}
			}
		}
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool StyleControl(APMGUIDesign *design, ToolStripSeparator control, UInt32 dwOption, Color def)
	{
		if(control==null) return false;
		uint flags = design->dwFlags;
		if((flags & 2) == 0)
		{
			if(dwOption == 1)
			{
				control.BackColor = Color.Transparent;
				control.ForeColor = def;
			}
			else
			{
				if((flags & 4) != 0)
				{
					control.BackColor = Color.Transparent;
					control.ForeColor = SystemColors.WindowText;
				}
				if((design->dwFlags & 8) != 0)
				{
					control.BackColor = Color.Transparent;
					control.ForeColor = SystemColors.WindowText;
				}
			}
		}
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool StyleControl(APMGUIDesign *design, Splitter control, UInt32 dwOption, Color def)
	{
		if(control==null) return false;
		uint flags = design->dwFlags;
		if((flags & 2) == 0)
		{
			// For a splitter, def is a background colour, and with dwOption 1 its foreground is
			// not touched.
			if(dwOption == 1) control.BackColor = def;
			else
			{
				if((flags & 4) != 0)
				{
					control.BackColor = SystemColors.Control;
					control.ForeColor = SystemColors.WindowText;
				}
				if((design->dwFlags & 8) != 0)
				{
					control.BackColor = SystemColors.Control;
					control.ForeColor = SystemColors.WindowText;
				}
			}
		}
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool StyleControl(APMGUIDesign *design, TreeView control, UInt32 dwOption, Color def)
	{
		if(control==null) return false;
		uint flags = design->dwFlags;
		if((flags & 2) == 0)
		{
			if(dwOption == 1)
			{
				// Here dwOption 1 takes the background from the control's Enabled state, not from
				// def; def colours only the text. For example, a disabled tree gets a Control
				// background and def text.
				if(control.Enabled) control.BackColor = SystemColors.Window;
				else control.BackColor = SystemColors.Control;
				control.ForeColor = def;
			}
			else
			{
				if((flags & 4) != 0)
				{
					if(control.Enabled) control.BackColor = SystemColors.Window;
					else control.BackColor = SystemColors.Control;
					control.ForeColor = SystemColors.WindowText;
				}
				if((design->dwFlags & 8) != 0)
				{
					if(control.Enabled) control.BackColor = SystemColors.Window;
					else control.BackColor = SystemColors.Control;
					control.ForeColor = SystemColors.WindowText;
				}
			}
		}
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool StyleControl(APMGUIDesign *design, ListView control, UInt32 dwOption, Color def)
	{
		if(control==null) return false;
		uint flags = design->dwFlags;
		if((flags & 2) == 0)
		{
			if(dwOption == 1)
			{
				// A list view follows the same rule as the tree view: def is the text colour, and
				// the background is Window or Control depending on Enabled.
				if(control.Enabled) control.BackColor = SystemColors.Window;
				else control.BackColor = SystemColors.Control;
				control.ForeColor = def;
			}
			else
			{
				if((flags & 4) != 0)
				{
					if(control.Enabled) control.BackColor = SystemColors.Window;
					else control.BackColor = SystemColors.Control;
					control.ForeColor = SystemColors.WindowText;
				}
				if((design->dwFlags & 8) != 0)
				{
					if(control.Enabled) control.BackColor = SystemColors.Window;
					else control.BackColor = SystemColors.Control;
					control.ForeColor = SystemColors.WindowText;
				}
			}
		}
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool StyleControl(APMGUIDesign *design, CheckBox control, UInt32 dwOption, Color def)
	{
		if(control==null) return false;
		uint flags = design->dwFlags;
		if((flags & 2) == 0)
		{
			if(dwOption == 1)
			{
				// Check boxes and radio buttons become transparent so the colour of their
				// container shows behind the box and its caption.
				control.BackColor = Color.Transparent;
				control.ForeColor = def;
			}
			else
			{
				if((flags & 4) != 0)
				{
					control.BackColor = Color.Transparent;
					control.ForeColor = SystemColors.WindowText;
				}
				if((design->dwFlags & 8) != 0)
				{
					control.BackColor = Color.Transparent;
					control.ForeColor = SystemColors.WindowText;
				}
			}
		}
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool StyleControl(APMGUIDesign *design, RadioButton control, UInt32 dwOption, Color def)
	{
		if(control==null) return false;
		uint flags = design->dwFlags;
		if((flags & 2) == 0)
		{
			if(dwOption == 1)
			{
				control.BackColor = Color.Transparent;
				control.ForeColor = def;
			}
			else
			{
				if((flags & 4) != 0)
				{
					control.BackColor = Color.Transparent;
					control.ForeColor = SystemColors.WindowText;
				}
				if((design->dwFlags & 8) != 0)
				{
					control.BackColor = Color.Transparent;
					control.ForeColor = SystemColors.WindowText;
				}
			}
		}
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool StyleControl(APMGUIDesign *design, TrackBar control, UInt32 dwOption, Color def)
	{
		if(control==null) return false;
		uint flags = design->dwFlags;
		if((flags & 2) == 0)
		{
			if(dwOption == 1) control.BackColor = def;
			else
			{
				// A track bar has only its background styled; bit 4 and bit 8 both give Control.
				if((flags & 4) != 0) control.BackColor = SystemColors.Control;
				if((design->dwFlags & 8) != 0) control.BackColor = SystemColors.Control;
			}
		}
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool StyleControl(APMGUIDesign *design, PictureBox control, UInt32 dwOption, Color def)
	{
		if(control==null) return false;
		uint flags = design->dwFlags;
		if((flags & 2) == 0)
		{
			if(dwOption == 1) control.BackColor = def;
			else
			{
				// In system-colour mode a picture box becomes transparent rather than taking a
				// system colour, so whatever is behind it shows around the image.
				if((flags & 4) != 0) control.BackColor = Color.Transparent;
				if((design->dwFlags & 8) != 0) control.BackColor = Color.Transparent;
			}
		}
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool StyleControl(APMGUIDesign *design, TabPage control, UInt32 dwOption, Color def)
	{
		if(control==null) return false;
		uint flags = design->dwFlags;
		if((flags & 2) == 0)
		{
			// With dwOption 1 a tab page takes def as its background and keeps its text colour.
			if(dwOption == 1) control.BackColor = def;
			else
			{
				if((flags & 4) != 0)
				{
					control.BackColor = SystemColors.Control;
					control.ForeColor = SystemColors.WindowText;
				}
				// Here both flag blocks are identical, so unlike the Form and Button overloads,
				// setting both bits gives the same page colours as setting either one.
				if((design->dwFlags & 8) != 0)
				{
					control.BackColor = SystemColors.Control;
					control.ForeColor = SystemColors.WindowText;
				}
			}
		}
		return true;
	}
}

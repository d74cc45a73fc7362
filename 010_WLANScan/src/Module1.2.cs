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
	/// Overloads of aud style one control according to e-&gt;dwFlags. Bit 2 set means a
	/// fixed-colour scheme and the control is left untouched. Otherwise dwOption 1 applies def, and
	/// any other value picks system colours by bits 4 and 8. Every overload returns false only for
	/// a null control; a null e is never checked and is dereferenced at once.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool aud(APMGUIDesign *e, Button ths, UInt32 dwOption, Color def)
	{
		if(ths==null) return false;
		uint uToolmk = e->dwFlags;
		if((uToolmk & 2) == 0)
		{
			// With dwOption 1 only the text colour changes; the button keeps its current
			// background.
			if(dwOption == 1) ths.ForeColor = def;
			else
			{
				// Bit 16 flattens the button and removes its border. It is applied only on the
				// system-colour path, never when dwOption is 1.
				if((uToolmk & 16) != 0)
				{
					// The current values are compared before assigning so that repeated restyling
					// does not reassign style properties that already hold the wanted value.
					if(ths.FlatStyle != FlatStyle.Flat) ths.FlatStyle = FlatStyle.Flat;
					if(ths.FlatAppearance.BorderSize != 0) ths.FlatAppearance.BorderSize = 0;
				}
				// The bit 4 and bit 8 tests are independent, not else-if. When both bits are set,
				// the bit 8 block runs last and its colours win, so ButtonFace replaces
				// ButtonHighlight here.
				if((e->dwFlags & 4) != 0)
				{
					ths.BackColor = SystemColors.ButtonHighlight;
					ths.ForeColor = SystemColors.WindowText;
				}
				if((e->dwFlags & 8) != 0)
				{
					ths.BackColor = SystemColors.ButtonFace;
					ths.ForeColor = SystemColors.WindowText;
				}
			}
		}
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool aud(APMGUIDesign *e, ToolStripButton ths, UInt32 dwOption, Color def)
	{
		if(ths==null) return false;
		uint uToolmk = e->dwFlags;
		if((uToolmk & 2) == 0)
		{
			// The overloads differ in which property receives def. Buttons, labels and links get
			// it as ForeColor, while boxes, forms and panels get it as BackColor.
			if(dwOption == 1)
			{
				ths.BackColor = Color.Transparent;
				ths.ForeColor = def;
			}
			else
			{
				if((uToolmk & 4) != 0)
				{
					ths.BackColor = Color.Transparent;
					ths.ForeColor = SystemColors.WindowText;
				}
				if((e->dwFlags & 8) != 0)
				{
					ths.BackColor = Color.Transparent;
					ths.ForeColor = SystemColors.WindowText;
				}
			}
		}
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool aud(APMGUIDesign *e, ToolStripComboBox ths, UInt32 dwOption, Color def)
	{
		if(ths==null) return false;
		uint uToolmk = e->dwFlags;
		if((uToolmk & 2) == 0)
		{
			if(dwOption == 1) ths.BackColor = def;
			else
			{
				if((uToolmk & 4) != 0)
				{
					ths.BackColor = SystemColors.Window;
					ths.ForeColor = SystemColors.WindowText;
				}
				if((e->dwFlags & 8) != 0)
				{
					ths.BackColor = SystemColors.Window;
					ths.ForeColor = SystemColors.WindowText;
				}
			}
		}
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool aud(APMGUIDesign *e, ToolStripTextBox ths, UInt32 dwOption, Color def)
	{
		if(ths==null) return false;
		uint uToolmk = e->dwFlags;
		if((uToolmk & 2) == 0)
		{
			if(dwOption == 1) ths.BackColor = def;
			else
			{
				if((uToolmk & 4) != 0)
				{
					// Editable text uses the Window colour, and a disabled or read-only box uses
					// Control so it looks inactive. The Enabled and ReadOnly state is read only at
					// call time, so the background must be reapplied after either one changes.
					if(ths.Enabled && !ths.ReadOnly) ths.BackColor = SystemColors.Window;
					else ths.BackColor = SystemColors.Control;
				}
				if((e->dwFlags & 8) != 0)
				{
					if(ths.Enabled && !ths.ReadOnly) ths.BackColor = SystemColors.Window;
					else ths.BackColor = SystemColors.Control;
				}
			}
		}
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool aud(APMGUIDesign *e, TextBox ths, UInt32 dwOption, Color def)
	{
		if(ths==null) return false;
		uint uToolmk = e->dwFlags;
		if((uToolmk & 2) == 0)
		{
			if(dwOption == 1) ths.BackColor = def;
			else
			{
				if((uToolmk & 4) != 0)
				{
					if(ths.Enabled && !ths.ReadOnly) ths.BackColor = SystemColors.Window;
					else ths.BackColor = SystemColors.Control;
				}
				if((e->dwFlags & 8) != 0)
				{
					if(ths.Enabled && !ths.ReadOnly) ths.BackColor = SystemColors.Window;
					else ths.BackColor = SystemColors.Control;
				}
			}
		}
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool aud(APMGUIDesign *e, RichTextBox ths, UInt32 dwOption, Color def, [MarshalAs(UnmanagedType.U1)] bool bShowDisabled)
	{
		if(ths==null) return false;
		uint uToolmk = e->dwFlags;
		if((uToolmk & 2) == 0)
		{
			if(dwOption == 1)
			{
				ths.BackColor = def;
				// Text stays WindowText under the default option so it remains readable on def.
				ths.ForeColor = SystemColors.WindowText;
			}
			else
			{
				if((uToolmk & 4) != 0)
				{
					// bShowDisabled forces the inactive Control background even when the box is
					// enabled and editable.
					if(ths.Enabled && !ths.ReadOnly && !bShowDisabled) ths.BackColor = SystemColors.Window;
					else ths.BackColor = SystemColors.Control;
					ths.ForeColor = SystemColors.WindowText;
				}
				if((e->dwFlags & 8) != 0)
				{
					if(ths.Enabled && !ths.ReadOnly && !bShowDisabled) ths.BackColor = SystemColors.Window;
					else ths.BackColor = SystemColors.Control;
					ths.ForeColor = SystemColors.WindowText;
				}
			}
		}
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool aud(APMGUIDesign *e, LinkLabel ths, UInt32 dwOption, Color def)
	{
		if(ths==null) return false;
		uint uToolmk = e->dwFlags;
		if((uToolmk & 2) == 0)
		{
			if(dwOption == 1)
			{
				ths.BackColor = Color.Transparent;
				ths.ForeColor = def;
				// LinkColor is copied from ForeColor after ForeColor is set, so links match the
				// surrounding text instead of the standard link blue.
				ths.LinkColor = ths.ForeColor;
			}
			else
			{
				if((uToolmk & 4) != 0)
				{
					ths.BackColor = Color.Transparent;
					ths.ForeColor = SystemColors.WindowText;
					ths.LinkColor = ths.ForeColor;
				}
				if((e->dwFlags & 8) != 0)
				{
					ths.BackColor = Color.Transparent;
					ths.ForeColor = SystemColors.WindowText;
					ths.LinkColor = ths.ForeColor;
				}
			}
		}
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool aud(APMGUIDesign *e, Label ths, UInt32 dwOption, Color def)
	{
		if(ths==null) return false;
		uint uToolmk = e->dwFlags;
		if((uToolmk & 2) == 0)
		{
			if(dwOption == 1)
			{
				ths.BackColor = Color.Transparent;
				ths.ForeColor = def;
			}
			else
			{
				if((uToolmk & 4) != 0)
				{
					ths.BackColor = Color.Transparent;
					ths.ForeColor = SystemColors.WindowText;
				}
				if((e->dwFlags & 8) != 0)
				{
					ths.BackColor = Color.Transparent;
					ths.ForeColor = SystemColors.WindowText;
				}
			}
		}
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool aud(APMGUIDesign *e, ComboBox ths, UInt32 dwOption, Color def)
	{
		if(ths==null) return false;
		uint uToolmk = e->dwFlags;
		if((uToolmk & 2) == 0)
		{
			if(dwOption == 1) ths.BackColor = def;
			else
			{
				if((uToolmk & 4) != 0)
				{
					ths.BackColor = SystemColors.Window;
					ths.ForeColor = SystemColors.WindowText;
				}
				if((e->dwFlags & 8) != 0)
				{
					ths.BackColor = SystemColors.Window;
					ths.ForeColor = SystemColors.WindowText;
				}
			}
		}
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool aud(APMGUIDesign *e, Form ths, UInt32 dwOption, Color def)
	{
		if(ths==null) return false;
		uint uToolmk = e->dwFlags;
		if((uToolmk & 2) == 0)
		{
			if(dwOption == 1) ths.BackColor = def;
			else
			{
				if((uToolmk & 4) != 0)
				{
					ths.BackColor = SystemColors.ButtonHighlight;
					ths.ForeColor = SystemColors.WindowText;
				}
				if((e->dwFlags & 8) != 0)
				{
					// When bits 4 and 8 are both set, the form ends with AppWorkspace, because the
					// bit 8 block runs after the bit 4 block.
					ths.BackColor = SystemColors.AppWorkspace;
					ths.ForeColor = SystemColors.WindowText;
				}
			}
		}
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool aud(APMGUIDesign *e, ToolStrip ths, UInt32 dwOption, Color defBack, Color defFore)
	{
		if(ths==null) return false;
		uint uToolmk = e->dwFlags;
		if((uToolmk & 2) == 0)
		{
			// Only ToolStrip handles dwOption 2, which sets both the background and the
			// foreground. Option 1 sets only the background.
			if(dwOption == 2)
			{
				ths.BackColor = defBack;
				ths.ForeColor = defFore;
			}
			else if(dwOption == 1) ths.BackColor = defBack;
			else
			{
				if((uToolmk & 4) != 0) ths.BackColor = SystemColors.Control;
				if((e->dwFlags & 8) != 0) ths.BackColor = SystemColors.Control;
			}
		}
		// Visible is set even when bit 2 leaves the colours alone, so a ToolStrip passed in is
		// always shown on return.
		ths.Visible = true;
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool aud(APMGUIDesign *e, ToolStripLabel ths, UInt32 dwOption, Color def)
	{
		if(ths==null) return false;
		uint uToolmk = e->dwFlags;
		if((uToolmk & 2) == 0)
		{
			if(dwOption == 1)
			{
				ths.BackColor = Color.Transparent;
				ths.ForeColor = def;
				ths.LinkColor = ths.ForeColor;
			}
			else
			{
				if((uToolmk & 4) != 0)
				{
					ths.BackColor = Color.Transparent;
					ths.ForeColor = SystemColors.WindowText;
					ths.LinkColor = ths.ForeColor;
				}
				if((e->dwFlags & 8) != 0)
				{
					ths.BackColor = Color.Transparent;
					ths.ForeColor = SystemColors.WindowText;
					ths.LinkColor = ths.ForeColor;
				}
			}
		}
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool aud(APMGUIDesign *e, ToolStripDropDownButton ths, UInt32 dwOption, Color def)
	{
		if(ths==null) return false;
		uint uToolmk = e->dwFlags;
		if((uToolmk & 2) == 0)
		{
			if(dwOption == 1) ths.ForeColor = def;
			else
			{
				if((uToolmk & 4) != 0)
				{
					ths.BackColor = Color.Transparent;
					ths.ForeColor = SystemColors.WindowText;
				}
				if((e->dwFlags & 8) != 0)
				{
					ths.BackColor = Color.Transparent;
					ths.ForeColor = SystemColors.WindowText;
				}
			}
		}
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool aud(APMGUIDesign *e, ToolStripSeparator ths, UInt32 dwOption, Color def)
	{
		if(ths==null) return false;
		uint uToolmk = e->dwFlags;
		if((uToolmk & 2) == 0)
		{
			if(dwOption == 1)
			{
				ths.BackColor = Color.Transparent;
				ths.ForeColor = def;
			}
			else
			{
				if((uToolmk & 4) != 0)
				{
					ths.BackColor = Color.Transparent;
					ths.ForeColor = SystemColors.WindowText;
				}
				if((e->dwFlags & 8) != 0)
				{
					ths.BackColor = Color.Transparent;
					ths.ForeColor = SystemColors.WindowText;
				}
			}
		}
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool aud(APMGUIDesign *e, Splitter ths, UInt32 dwOption, Color def)
	{
		if(ths==null) return false;
		uint uToolmk = e->dwFlags;
		if((uToolmk & 2) == 0)
		{
			if(dwOption == 1) ths.BackColor = def;
			else
			{
				if((uToolmk & 4) != 0)
				{
					ths.BackColor = SystemColors.Control;
					ths.ForeColor = SystemColors.WindowText;
				}
				if((e->dwFlags & 8) != 0)
				{
					ths.BackColor = SystemColors.Control;
					ths.ForeColor = SystemColors.WindowText;
				}
			}
		}
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool aud(APMGUIDesign *e, TreeView ths, UInt32 dwOption, Color def)
	{
		if(ths==null) return false;
		uint uToolmk = e->dwFlags;
		if((uToolmk & 2) == 0)
		{
			if(dwOption == 1)
			{
				// Even under the default option the background follows the Enabled state; def goes
				// to the text only.
				if(ths.Enabled) ths.BackColor = SystemColors.Window;
				else ths.BackColor = SystemColors.Control;
				ths.ForeColor = def;
			}
			else
			{
				if((uToolmk & 4) != 0)
				{
					if(ths.Enabled) ths.BackColor = SystemColors.Window;
					else ths.BackColor = SystemColors.Control;
					ths.ForeColor = SystemColors.WindowText;
				}
				if((e->dwFlags & 8) != 0)
				{
					if(ths.Enabled) ths.BackColor = SystemColors.Window;
					else ths.BackColor = SystemColors.Control;
					ths.ForeColor = SystemColors.WindowText;
				}
			}
		}
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool aud(APMGUIDesign *e, ListView ths, UInt32 dwOption, Color def)
	{
		if(ths==null) return false;
		uint uToolmk = e->dwFlags;
		if((uToolmk & 2) == 0)
		{
			if(dwOption == 1)
			{
				if(ths.Enabled) ths.BackColor = SystemColors.Window;
				else ths.BackColor = SystemColors.Control;
				ths.ForeColor = def;
			}
			else
			{
				if((uToolmk & 4) != 0)
				{
					if(ths.Enabled) ths.BackColor = SystemColors.Window;
					else ths.BackColor = SystemColors.Control;
					ths.ForeColor = SystemColors.WindowText;
				}
				if((e->dwFlags & 8) != 0)
				{
					if(ths.Enabled) ths.BackColor = SystemColors.Window;
					else ths.BackColor = SystemColors.Control;
					ths.ForeColor = SystemColors.WindowText;
				}
			}
		}
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool aud(APMGUIDesign *e, CheckBox ths, UInt32 dwOption, Color def)
	{
		if(ths==null) return false;
		uint uToolmk = e->dwFlags;
		if((uToolmk & 2) == 0)
		{
			if(dwOption == 1)
			{
				ths.BackColor = Color.Transparent;
				ths.ForeColor = def;
			}
			else
			{
				if((uToolmk & 4) != 0)
				{
					ths.BackColor = Color.Transparent;
					ths.ForeColor = SystemColors.WindowText;
				}
				if((e->dwFlags & 8) != 0)
				{
					ths.BackColor = Color.Transparent;
					ths.ForeColor = SystemColors.WindowText;
				}
			}
		}
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool aud(APMGUIDesign *e, RadioButton ths, UInt32 dwOption, Color def)
	{
		if(ths==null) return false;
		uint uToolmk = e->dwFlags;
		if((uToolmk & 2) == 0)
		{
			if(dwOption == 1)
			{
				ths.BackColor = Color.Transparent;
				ths.ForeColor = def;
			}
			else
			{
				if((uToolmk & 4) != 0)
				{
					ths.BackColor = Color.Transparent;
					ths.ForeColor = SystemColors.WindowText;
				}
				if((e->dwFlags & 8) != 0)
				{
					ths.BackColor = Color.Transparent;
					ths.ForeColor = SystemColors.WindowText;
				}
			}
		}
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool aud(APMGUIDesign *e, TrackBar ths, UInt32 dwOption, Color def)
	{
		if(ths==null) return false;
		uint uToolmk = e->dwFlags;
		if((uToolmk & 2) == 0)
		{
			if(dwOption == 1) ths.BackColor = def;
			else
			{
				// A TrackBar gets only a background colour; its ForeColor is never changed.
				if((uToolmk & 4) != 0) ths.BackColor = SystemColors.Control;
				if((e->dwFlags & 8) != 0) ths.BackColor = SystemColors.Control;
			}
		}
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool aud(APMGUIDesign *e, PictureBox ths, UInt32 dwOption, Color def)
	{
		if(ths==null) return false;
		uint uToolmk = e->dwFlags;
		if((uToolmk & 2) == 0)
		{
			if(dwOption == 1) ths.BackColor = def;
			else
			{
				// The picture box is made transparent so the parent's colour shows through around
				// the image.
				if((uToolmk & 4) != 0) ths.BackColor = Color.Transparent;
				if((e->dwFlags & 8) != 0) ths.BackColor = Color.Transparent;
			}
		}
		return true;
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool aud(APMGUIDesign *e, TabPage ths, UInt32 dwOption, Color def)
	{
		if(ths==null) return false;
		uint uToolmk = e->dwFlags;
		if((uToolmk & 2) == 0)
		{
			if(dwOption == 1) ths.BackColor = def;
			else
			{
				if((uToolmk & 4) != 0)
				{
					ths.BackColor = SystemColors.Control;
					ths.ForeColor = SystemColors.WindowText;
				}
				if((e->dwFlags & 8) != 0)
				{
					ths.BackColor = SystemColors.Control;
					ths.ForeColor = SystemColors.WindowText;
				}
			}
		}
		return true;
	}
}

/*
 * Filters Windows Forms messages so that message 2035 makes the owning GUIDlgSafe dialog show
 * normally, and holds a lock on a native TLSOwner reference from construction until disposal.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace APMPGUI;

public class LSMessageFilter : IMessageFilter, IDisposable
{
	private GUIDlgSafe FOwner;

	private unsafe TLSOwner* m_pLSOwner;

	public unsafe LSMessageFilter(TLSOwner* pLSOwner, GUIDlgSafe aOwner)
	{
		this.m_pLSOwner = pLSOwner;
		if (this.m_pLSOwner != null)
		{
			Module1.LockLSObjRef(this.m_pLSOwner);
		}
		this.FOwner = aOwner;
	}

	private unsafe void ReleaseOwnerRef()
	{
		if (this.m_pLSOwner != null)
		{
			Module1.ReleaseLSObjRef(this.m_pLSOwner);
		}
		// Clearing the pointer makes repeated Dispose calls release the reference only once.
		this.m_pLSOwner = null;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public virtual bool PreFilterMessage(ref Message m)
	{
		bool handled = false;
		if (m.Msg == 2035)
		{
			// Returning true stops the message from being dispatched further.
			handled = true;
			this.FOwner.DoShowNormal();
		}
		return handled;
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.ReleaseOwnerRef();
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}
}

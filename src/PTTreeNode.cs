/*
 * Tree node that holds one retained native object pointer. Assigning ObjectReference releases
 * whatever is held and keeps the pointer returned by CFRetain, and Dispose releases the held
 * pointer.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal class PTTreeNode : TreeNode, IDisposable
{
	private unsafe void* _reference;

	public unsafe PTTreeNode()
	{
		this._reference = null;
	}

	private void DisposeManaged()
	{
	}

	private unsafe void ReleaseReference()
	{
		if (this._reference != null)
		{
			Module1.CFRelease(this._reference);
			// Clearing the field makes any later release call do nothing.
			this._reference = null;
		}
	}

	public unsafe void* ObjectReference
	{
		get
		{
			return this._reference;
		}
		set
		{
			if (this._reference != null)
			{
				Module1.CFRelease(this._reference);
				this._reference = null;
			}
			// Assigning null only drops the old reference and leaves the field null.
			if (value != null)
			{
				this._reference = Module1.CFRetain(value);
			}
		}
	}

	/// <summary>
	/// Releases the reference, once, on explicit Dispose and on the finalizer path.
	/// </summary>
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.DisposeManaged();
			this.ReleaseReference();
		}
		else
		{
			this.ReleaseReference();
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}
}

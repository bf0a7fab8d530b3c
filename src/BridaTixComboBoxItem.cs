/*
 * Pairs a display string with a native object pointer that the item keeps retained. The setter
 * moves its retain from the old pointer to the new one, and Dispose hands the last retain back
 * through CFRelease.
 */
using System;
using System.Runtime.InteropServices;

internal class BridaTixComboBoxItem : IDisposable
{
	private unsafe void* _objectReference;

	private string _text;

	public unsafe BridaTixComboBoxItem()
	{
		this._objectReference = null;
	}

	private unsafe void ReleaseReference()
	{
		if (this._objectReference != null)
		{
			Module1.CFRelease(this._objectReference);
		}
	}

	public unsafe void* ObjectReference
	{
		get
		{
			return this._objectReference;
		}
		set
		{
			// Setting the same pointer again changes nothing.
			if (this._objectReference == value)
			{
				return;
			}
			if (this._objectReference != null)
			{
				// The old pointer is released before the new one is stored and retained, so the
				// item's own retain moves with the pointer.
				Module1.CFRelease(this._objectReference);
				this._objectReference = null;
			}
			this._objectReference = value;
			if (this._objectReference != null)
			{
				Module1.CFRetain(this._objectReference);
			}
		}
	}

	public string Text
	{
		get
		{
			return this._text;
		}
		set
		{
			this._text = value;
		}
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Only the explicit Dispose path releases the reference; with disposing false nothing
		// happens.
		if (disposing)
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

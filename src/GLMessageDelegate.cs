/*
 * Declares a callback signature for handlers of Windows Forms messages.
 */
using System.Windows.Forms;

/// <summary>
/// Passed by ref, so a handler can change the message itself.
/// </summary>
public delegate void GLMessageDelegate(ref Message msg);

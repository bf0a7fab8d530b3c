using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// 16-byte native layout: its owner's message function (the C++ virtual HandleMessage) and
/// whether messages pass.
/// </summary>
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 16)]
public unsafe struct BridaTixMessageHandler
{
	internal void* dispatch;

	internal bool active;

	public long HandleMessage(int message, long longParam, double doubleParam)
	{
		fixed (BridaTixMessageHandler* self = &this)
		{
			return ((delegate*<BridaTixMessageHandler*, int, long, double, long>)dispatch)(self, message, longParam, doubleParam);
		}
	}
}

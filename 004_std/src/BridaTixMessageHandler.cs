using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// 16-byte native layout; must match the C++ side. Its first slot points to the HandleMessage of
/// the class built on it (the C++ virtual call), a static method taking the handler, the message
/// and its two values; the rest is opaque. (Mono cannot load a field of function pointer type,
/// hence void*.)
/// </summary>
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 16)]
public unsafe struct BridaTixMessageHandler
{
	internal void* handleMessage;

	public long HandleMessage(int message, long longParam, double doubleParam)
	{
		fixed (BridaTixMessageHandler* self = &this)
			return ((delegate*<BridaTixMessageHandler*, int, long, double, long>)handleMessage)(self, message, longParam, doubleParam);
	}
}

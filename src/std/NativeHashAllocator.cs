using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace std
{
	/// <summary>
	/// Opaque native value; assignment goes through native code.
	/// </summary>
	[NativeCppClass]
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	internal struct NativeHashAllocator
	{
		/// <summary>
		/// Copies b into a by native assignment.
		/// </summary>
		[SpecialName]
		public static unsafe void Assign(NativeHashAllocator* a, NativeHashAllocator* b)
		{
			Module1.AssignHashAllocator(a, b);
		}
	}
}

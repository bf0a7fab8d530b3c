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
	internal struct NativeAllocatorBase
	{
		/// <summary>
		/// Copies b into a by native assignment.
		/// </summary>
		[SpecialName]
		public static unsafe void Assign(NativeAllocatorBase* a, NativeAllocatorBase* b)
		{
			Module1.AssignAllocatorBase(a, b);
		}
	}
}

/*
 * Named speed levels for expand animations, such as the collapsible view's; a faster level has a
 * smaller value.
 */
namespace ValvoNix
{
	public enum AnimationSpeed : int
	{
		Low = 3,
		Medium = 2,
		High = 1,
		/// <summary>
		/// Zero, so this is what a default or uninitialized value of the enum holds.
		/// </summary>
		NoAnimation = 0,
	}
}

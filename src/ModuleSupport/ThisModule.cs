namespace ModuleSupport
{
	/// <summary>
	/// Marks this module, so its handle can be found through the type.
	/// </summary>
	internal class ThisModule
	{
	}
}

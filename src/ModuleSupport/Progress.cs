namespace ModuleSupport
{
	/// <summary>
	/// Module-support bookkeeping: where one part of the module's start-up or shutdown stands.
	/// </summary>
	internal class Progress
	{
		internal enum State
		{
			Uninitialized,
			__FREE = Uninitialized
		}
	}
}

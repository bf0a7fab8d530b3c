/// <summary>
/// Where the native start-up of the module stands.
/// </summary>
internal enum __enative_startup_state
{
	__uninitialized,
	uninitialized = __uninitialized,
}

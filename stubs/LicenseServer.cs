/// <summary>
/// Stand-in for the maker's licence server, which is not part of this source. It always refuses:
/// no registration can be had here, so every licence check fails.
/// </summary>
internal static class LicenseServer
{
	/// <summary>
	/// Answers a registration request: 0 would be an accepted registration, anything else a
	/// refusal.
	/// </summary>
	internal static int Register()
	{
		return 1;
	}
}

/// <summary>
/// The kind of licence the plug-in runs under.
/// </summary>
internal enum LicenseMode
{
	kTrial12Release,
	kSubscriptionRelease,
}

namespace DortaLin
{
	/// <summary>
	/// The plug-in's exported helpers under their other name; GetString is the one loader of the
	/// numbered UI strings.
	/// </summary>
	internal static class GfExports
	{
		internal static unsafe sbyte* GetString(int strID)
		{
			return Module1.GetResourceText(strID);
		}
	}
}

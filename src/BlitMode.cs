/// <summary>
/// How a blitter copies pixels; the int mode sits at offset 0 of LTBlitter.
/// </summary>
internal enum BlitMode
{
	BMNormal,
}

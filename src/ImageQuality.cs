/// <summary>
/// Quality of the preview's resampling.
/// </summary>
internal enum ImageQuality
{
	GFImageQualityExactAboveWindowSize,
}

/// <summary>
/// Units of a document resolution, in the order of the units pop-up.
/// </summary>
internal enum ResUnits
{
	GFResPIXELSPERINCH,
	GFResPIXELSPERCM,
}

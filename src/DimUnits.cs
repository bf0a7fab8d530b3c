/// <summary>
/// Units of a document dimension, in the order of the units pop-ups.
/// </summary>
internal enum DimUnits
{
	GFDimPIXELS,
	GFDimPERCENT,
	GFDimINCHES,
	GFDimMM,
	GFDimCM,
	GFDimPOINTS,
	GFDimPICAS,
}

/// <summary>
/// Units of a document dimension.
/// </summary>
internal enum DimUnits
{
	GFDimINCHES,
}

/// <summary>
/// Units of a document resolution.
/// </summary>
internal enum ResUnits
{
}

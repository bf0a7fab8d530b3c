/// <summary>
/// Direction of one zoom step.
/// </summary>
internal enum ZoomDirection
{
	ZoomDirectionIn,
	ZoomDirectionOut,
}

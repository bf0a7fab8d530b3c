namespace DortaLin
{
	/// <summary>
	/// Which sizing setting takes priority when a batch opens a file.
	/// </summary>
	public enum BatchReadPriority
	{
		BPRIOR_FILE_SIZE,
		BPRIOR_PERCENT_ZOOM,
		BPRIOR_PIXEL_DIMS,
		BPRIOR_RESOLUTION,
		BPRIOR_SCALING_PRESET,
	}
}

/*
 * Holds one batch job's settings as a single sequential block that the dialog edits in place:
 * where files come from, a primary output, an optional secondary output with the same fields, then
 * the sharpening, film grain, texture and watermark options. No size is fixed on the struct, so
 * its layout follows the field order, and adding, removing or reordering a field moves the offset
 * of every field after it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// The batch plug-in's settings, edited in place by the batch dialog through a pointer. Paths are
/// NUL-terminated UTF-16 buffers. Each naming list holds 1 to 3 rules in three fixed slots (so
/// the dialog's pointers to them stay valid); mXxxNamingOrder lists the slots in use, in order.
/// </summary>
[MiscellaneousBits(65)]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
public unsafe struct BatchSettings
{
	public int mPresetIndex;

	public int mSrcType;
	/// <summary>
	/// Room for 259 characters plus the terminating NUL.
	/// </summary>
	public fixed char mSrcPath[260];
	public bool mSrcSubfolders;

	public int mPrmDstType;
	public fixed char mPrmDstPath[260];
	public bool mPrmDstSubfolders;
	/// <summary>
	/// How many entries of mPrmNamingOrder are in use; with a count of 2 and an order of {2, 0,
	/// ...}, rule mPrmNaming2 comes first, then mPrmNaming0, and the third entry is not in use.
	/// </summary>
	public int mPrmNamingCount;
	public fixed int mPrmNamingOrder[3];
	public BatchNaming mPrmNaming0;
	public BatchNaming mPrmNaming1;
	public BatchNaming mPrmNaming2;
	public int mPrmFileType;
	public bool mPrmFlatten;
	public int mPrmJpegQuality;
	public int mPrmTiffCompression;
	public int mPrmStnCompression;
	public ResizeOptions mPrmResize;

	/// <summary>
	/// Turns on the second output, whose fields below mirror the primary ones one for one.
	/// </summary>
	public bool mSecEnabled;
	public int mSecDstType;
	public fixed char mSecDstPath[260];
	public bool mSecDstSubfolders;
	public int mSecNamingCount;
	public fixed int mSecNamingOrder[3];
	public BatchNaming mSecNaming0;
	public BatchNaming mSecNaming1;
	public BatchNaming mSecNaming2;
	public int mSecFileType;
	public bool mSecFlatten;
	public int mSecJpegQuality;
	public int mSecTiffCompression;
	public int mSecStnCompression;
	public ResizeOptions mSecResize;

	public bool mSharpening;
	public int mSharpeningMethod;
	public int mSharpeningAmount;
	public int mSharpeningRadius;
	public int mSharpeningThreshold;
	public int mSharpeningShadow;

	public bool mFilmGrain;
	public int mFilmGrainAmount;

	public int mTextureAmount;
	public int mTextureThreshold;
	public int mTextureSmoothness;

	/// <summary>
	/// Each output has its own watermark switch, but both outputs share one position and one image
	/// path.
	/// </summary>
	public bool mPrmWatermark;
	public bool mSecWatermark;
	public int mWatermarkPosition;
	public fixed char mWatermarkPath[260];

	[StructLayout(LayoutKind.Sequential)]
	[NativeCppClass]
	public struct BatchNaming
	{
		public int mSequenceType;
		public int mSequenceStart;
	}

	[StructLayout(LayoutKind.Sequential)]
	[NativeCppClass]
	public struct ResizeOptions
	{
		public bool mResize;
		public bool mConstrainProportions;
		public int mResizeMode;
		public double mWidth;
		public int mWidthType;
		public bool mIsWidthInt;
		public double mHeight;
		public int mHeightType;
		public bool mIsHeightInt;
		public double mResolution;
		public int mResolutionType;
		public bool mConvertProfile;
		public int mProfileIndex;
		public bool mEmbedProfile;
	}
}

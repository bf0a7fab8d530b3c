// The host stand-in's batch commands: "batch" does what the host does for the automation plug-in
// (creates it, sends it the action message with the batch settings, prints what comes back);
// "batch-try" shows the batch dialog behind the licence check, through DoGFBatch.
using System;

/// <summary>
/// Run hands the plug-in a zeroed BatchSettings through mSettings. Print therefore shows whatever
/// the plug-in wrote back, and zeros for any field it did not touch.
/// </summary>
internal static unsafe class BatchCommand
{
	internal static int Run()
	{
		AutomationPlugin* plugin = Module1.AllocatePlugin(null);
		BatchSettings settings = default(BatchSettings);
		PSActionsPlugInMessage message = default(PSActionsPlugInMessage);
		message.mSettings = &settings;
		int result = Module1.OnPlugInAction(plugin, &message);
		Console.WriteLine("OnPlugInAction: " + result);
		Print(&settings);
		return result;
	}

	internal static int Try()
	{
		BatchSettings settings = default(BatchSettings);
		int result = Module1.DoGFBatch(&settings, true);
		Console.WriteLine("DoGFBatch: " + result);
		Print(&settings);
		return result;
	}

	private static void Print(BatchSettings* s)
	{
		Console.WriteLine("source: type " + s->mSrcType + ", path '" + new string(s->mSrcPath) + "', subfolders " + s->mSrcSubfolders);
		Console.WriteLine("primary: type " + s->mPrmDstType + ", path '" + new string(s->mPrmDstPath) + "', naming rules " + s->mPrmNamingCount
			+ ", file type " + s->mPrmFileType + ", JPEG quality " + s->mPrmJpegQuality + ", resize " + s->mPrmResize.mResize
			+ " " + s->mPrmResize.mWidth + " x " + s->mPrmResize.mHeight + " at " + s->mPrmResize.mResolution);
		Console.WriteLine("secondary: on " + s->mSecEnabled + ", type " + s->mSecDstType + ", path '" + new string(s->mSecDstPath) + "', naming rules "
			+ s->mSecNamingCount + ", file type " + s->mSecFileType + ", JPEG quality " + s->mSecJpegQuality);
		Console.WriteLine("sharpening: on " + s->mSharpening + ", method " + s->mSharpeningMethod + ", amount " + s->mSharpeningAmount + ", radius "
			+ s->mSharpeningRadius + ", threshold " + s->mSharpeningThreshold + ", shadow " + s->mSharpeningShadow);
		Console.WriteLine("film grain: on " + s->mFilmGrain + ", amount " + s->mFilmGrainAmount + "; texture: amount " + s->mTextureAmount
			+ ", threshold " + s->mTextureThreshold + ", smoothness " + s->mTextureSmoothness);
		Console.WriteLine("watermark: primary " + s->mPrmWatermark + ", secondary " + s->mSecWatermark + ", position " + s->mWatermarkPosition
			+ ", path '" + new string(s->mWatermarkPath) + "'; preset " + s->mPresetIndex);
	}
}

// Host commands "filter WIDTH HEIGHT RESOLUTION" and "try-filter WIDTH HEIGHT RESOLUTION": play the host's filter calls on a document of that size with a generated image, and print the document before and after; "try-filter" calls the code behind the licence check instead of the start.
using System;
using System.Runtime.InteropServices;

internal static unsafe class FilterCommand
{
	internal static int Run(string[] args, bool behindCheck)
	{
		GFFilter* filter = (GFFilter*)Marshal.AllocHGlobal(sizeof(GFFilter));
		*filter = default(GFFilter);
		int width = filter->documentWidth = int.Parse(args[1]);
		int height = filter->documentHeight = int.Parse(args[2]);
		filter->documentResolution = double.Parse(args[3]);
		// A colour ramp with a grid of lines, so the preview and the navigator show where they are.
		filter->pixels = (int*)Marshal.AllocHGlobal(width * height * 4);
		for (int y = 0; y < height; y++)
			for (int x = 0; x < width; x++)
				filter->pixels[y * width + x] = x % 200 < 8 || y % 200 < 8 ? 0xFFFFFF : (x * 255 / width) << 16 | (y * 255 / height) << 8 | 160;
		Print("document", filter);
		Module1.FilterPrepare(filter);
		if (behindCheck)
			Module1.RunScaleDialog(filter);
		else
			Module1.FilterStart(filter);
		Module1.FilterFinish(filter);
		Print("returned", filter);
		GFModel* m = &filter->model;
		Console.WriteLine("constrain crop tool {0}; sharpening {1} amount {2} radius {3} threshold {4}; film grain {5} strength {6}; texture type {7} bias {8} threshold {9}",
			m->constrainCropTool, m->sharpeningEnabled, m->sharpeningAmount, m->sharpeningRadius, m->sharpeningThreshold, m->filmGrainEnabled, m->filmGrainStrength, m->textureType, m->textureBias, m->textureThreshold);
		Console.WriteLine("gallery wrap {0} {1} {2} method {3}; tiling {4} {5} {6} x {7} {8} overlap {9} {10}: {11} tiles",
			m->galleryWrapEnabled, m->galleryWrapThickness, m->galleryWrapUnits, m->galleryWrapMethod, m->tilingEnabled, m->tileWidth, m->tileWidthUnits, m->tileHeight, m->tileHeightUnits, m->tileOverlap, m->tileOverlapUnits, m->tileCount);
		Marshal.FreeHGlobal((IntPtr)filter->pixels);
		Marshal.FreeHGlobal((IntPtr)filter);
		return 0;
	}

	private static void Print(string what, GFFilter* filter)
	{
		Console.WriteLine("{0}: {1} x {2} px at {3} ppi", what, filter->documentWidth, filter->documentHeight, filter->documentResolution);
	}
}

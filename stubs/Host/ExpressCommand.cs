// Host commands "express WIDTH HEIGHT RESOLUTION" and "try-express WIDTH HEIGHT RESOLUTION": play the native express dialog's call on a document of that size and print its size before and after; "try-express" calls the code behind the licence check instead of the start.
using System;

internal static unsafe class ExpressCommand
{
	internal static int Run(string[] args, bool behindCheck)
	{
		ScaleExpressDialog dialog = default(ScaleExpressDialog);
		Module1.OpenModel(&dialog.model, int.Parse(args[1]), int.Parse(args[2]), double.Parse(args[3]));
		Print("document", &dialog);
		int result = behindCheck ? Module1.RunExpressDialog(&dialog) : Module1.DoExpressDialog(&dialog);
		Print(result == 0 ? "OK" : "Cancel", &dialog);
		return 0;
	}

	private static void Print(string what, ScaleExpressDialog* dialog)
	{
		Console.WriteLine("{0}: {1} x {2} px at {3} ppi", what, Math.Round(Module1.GetModelWidth(&dialog->model, DimUnits.GFDimPIXELS)),
			Math.Round(Module1.GetModelHeight(&dialog->model, DimUnits.GFDimPIXELS)), dialog->model.resolution);
	}
}

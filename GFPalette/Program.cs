// The palette program (GFPalette.exe FILE): the palette for the document FILE, which Open hands
// with the chosen options to the chosen editor.
using System;
using System.Windows.Forms;
using GFPalette;

internal static class Program
{
	[STAThread]
	private static unsafe void Main(string[] args)
	{
		MainPalette palette = new MainPalette();
		palette.SetEventHandler(Module1.CreatePaletteController(palette, args[0]));
		palette.RefreshFromModel();
		Application.Run(palette);
	}
}

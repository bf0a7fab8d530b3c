// Stand-in for the photo-editing host, which is not part of this source: it loads the plug-in,
// fills in what the host would hand it, calls the plug-in's entries and prints what comes back.
// One command per entry; each command's code is in its own file beside this one.
using System;

internal static class Program
{
	[STAThread]
	private static int Main(string[] args)
	{
		string command = args.Length > 0 ? args[0] : string.Empty;
		switch (command)
		{
			case "gl": return GLCommand.Run();
			default:
				Console.Error.WriteLine("usage: Host.exe COMMAND [ARGS]");
				return 2;
		}
	}
}

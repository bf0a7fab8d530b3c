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
			case "filter": return FilterCommand.Run(args, false);
			case "try-filter": return FilterCommand.Run(args, true);
			case "naming-conflict": return BatchScreensCommand.NamingConflict(args);
			case "progress": return BatchScreensCommand.Progress(args);
			case "summary": return BatchScreensCommand.Summary(args);
			case "flatten": return BatchScreensCommand.Flatten(args);
			case "message": return DialogsCommand.Message(args);
			case "error": return DialogsCommand.Error(args);
			case "report-error": return DialogsCommand.ReportError(args);
			case "about": return DialogsCommand.About(args);
			case "batch": return BatchCommand.Run();
			case "batch-try": return BatchCommand.Try();
			case "gl": return GLCommand.Run();
			case "prefs": return PrefsCommand.Prefs();
			case "batch-read-prefs": return PrefsCommand.BatchReadPrefs(args);
			case "write": return PrefsCommand.Write();
			case "express": return ExpressCommand.Run(args, false);
			case "try-express": return ExpressCommand.Run(args, true);
			default:
				Console.Error.WriteLine("usage: Host.exe COMMAND [ARGS]");
				return 2;
		}
	}
}

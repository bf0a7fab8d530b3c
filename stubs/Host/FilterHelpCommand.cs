// Host command "filter-help N": calls the resize dialog's help or video handler N as the native dialog does
// (1 help document, 2-4 first/second/third web page, 5-19 videos 1-15) and prints what it handed to the shell.
using System;
using System.Diagnostics;

internal static unsafe class FilterHelpCommand
{
	delegate void Handler(ScaleDialog* dialog);

	internal static int Run(string[] args)
	{
		Handler[] handlers = { Module1.OpenHelpDocument, Module1.OpenFirstWebPage, Module1.OpenSecondWebPage, Module1.OpenThirdWebPage,
			Module1.PlayVideo1, Module1.PlayVideo2, Module1.PlayVideo3, Module1.PlayVideo4, Module1.PlayVideo5, Module1.PlayVideo6, Module1.PlayVideo7, Module1.PlayVideo8,
			Module1.PlayVideo9, Module1.PlayVideo10, Module1.PlayVideo11, Module1.PlayVideo12, Module1.PlayVideo13, Module1.PlayVideo14, Module1.PlayVideo15 };
		Trace.Listeners.Add(new ConsoleTraceListener());
		ScaleDialog dialog = default(ScaleDialog);
		handlers[int.Parse(args[1]) - 1](&dialog);
		return 0;
	}
}

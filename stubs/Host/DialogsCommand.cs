// Host commands for the message, error and about dialogs: each opens its dialog with the given input and prints how it closed.
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using DortaLin;

internal static class DialogsCommand
{
	static unsafe sbyte* C(string[] args, int index)
	{
		return (sbyte*)Marshal.StringToHGlobalAnsi(index < args.Length ? args[index] : string.Empty);
	}

	// message TEXT [TITLE [BUTTON]]
	internal static unsafe int Message(string[] args)
	{
		MessageDialogWin dialog = new MessageDialogWin();
		dialog.SetIcon(SystemIcons.Information);
		dialog.SetMessage(C(args, 1));
		dialog.SetDialogTitle(C(args, 2));
		dialog.SetButtonTitle(C(args, 3));
		Console.WriteLine(dialog.ShowDialog());
		return 0;
	}

	// error CODE [TEXT]
	internal static unsafe int Error(string[] args)
	{
		ErrorDialogWin dialog = new ErrorDialogWin();
		dialog.SetErrorCode(int.Parse(args[1]));
		dialog.SetErrorDesc(C(args, 2));
		Console.WriteLine(dialog.ShowDialog());
		return 0;
	}

	// report-error CODE [TEXT]: the plug-in's error path.
	internal static unsafe int ReportError(string[] args)
	{
		Module1.ReportError(int.Parse(args[1]), C(args, 2));
		Console.WriteLine("reported");
		return 0;
	}

	// about
	internal static int About(string[] args)
	{
		Console.WriteLine(new AboutDialogWin().ShowDialog());
		return 0;
	}
}

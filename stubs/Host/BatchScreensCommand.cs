// Host commands for the batch run's screens (naming conflict, progress, summary, flatten): each plays the batch run's part and prints what the user chose.
using System;
using System.Threading;
using System.Windows.Forms;
using DortaLin;
using std;

internal static class BatchScreensCommand
{
	// naming-conflict PATH: the output file PATH exists; prints the choice (1 abort .. 5 overwrite all, 0 none).
	internal static unsafe int NamingConflict(string[] args)
	{
		NativeBuffer2 path = default(NativeBuffer2);
		StringUtils.MarshalString(args[1], &path);
		Console.WriteLine(Module1.ShowNamingConflict(null, &path));
		Module1.DisposeNative(&path);
		return 0;
	}

	// progress N: runs N made-up files through the progress window, each in ten steps; prints how the run ended.
	internal static unsafe int Progress(string[] args)
	{
		int total = int.Parse(args[1]);
		BatchProgress progress = default(BatchProgress);
		Module1.ProgressInit(&progress);
		BatchProgressDialogWin window = Module1.ProgressWindow(&progress);
		for (int done = 0; done < total; done++)
		{
			NativeBuffer2 name = default(NativeBuffer2);
			StringUtils.MarshalString("image" + (done + 1) + ".tif", &name);
			window.SetDocumentName(&name);
			Module1.DisposeNative(&name);
			if (!window.SetProgress(done, total))
			{
				Module1.ProgressCancel(&progress);
				Console.WriteLine("canceled " + done + " of " + total);
				return 1;
			}
			for (int percent = 10; percent <= 100; percent += 10)
			{
				Module1.SetProgressState(&progress, percent);
				Application.DoEvents();
				Thread.Sleep(100);
			}
		}
		Module1.ProgressComplete(&progress);
		Console.WriteLine("complete " + total);
		return 0;
	}

	// summary CHECKED ERRORS WARNINGS [ENTRY ...]: the run's log with its counts and entries; prints when closed.
	internal static unsafe int Summary(string[] args)
	{
		BatchLog log = default(BatchLog);
		log.checkCount = int.Parse(args[1]);
		log.errorCount = int.Parse(args[2]);
		log.warningCount = int.Parse(args[3]);
		StringUtils.MarshalString(string.Join("\n", args, 4, args.Length - 4), (NativeBuffer2*)&log.entries);
		new BatchSummaryDialogWin(&log).ShowDialog();
		Module1.DisposeNative((NativeBuffer2*)&log.entries);
		Console.WriteLine("closed");
		return 0;
	}

	// flatten: prints Yes (flatten the original), No (flatten a copy) or Cancel.
	internal static int Flatten(string[] args)
	{
		Console.WriteLine(new FlattenDialogWin().ShowDialog());
		return 0;
	}
}

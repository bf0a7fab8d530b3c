// Host commands for the preference dialogs (prefs, batch-read-prefs, write): each opens its dialog
// as the plug-in's native side would and prints what comes back.
using System;
using System.Windows.Forms;
using DortaLin;

internal static class PrefsCommand
{
	internal static int Prefs()
	{
		ScalePrefsDialogWin dialog = new ScalePrefsDialogWin();
		DialogResult result = dialog.ShowDialog();
		Console.WriteLine("{0}: show welcome {1}, use last document size {2}, batch priority {3}", result,
			dialog.ShowWelcomeCheckBox.Checked, dialog.UseLastDocSizeCheckBox.Checked, dialog.BatchPriorityComboBox.SelectedIndex);
		return 0;
	}

	/// <summary>
	/// args[1], if given, is the priority handed in (a BatchReadPriority name); else BPRIOR_FILE_SIZE.
	/// </summary>
	internal static int BatchReadPrefs(string[] args)
	{
		BatchReadPrefsDialogWin dialog = new BatchReadPrefsDialogWin();
		dialog.SetPriority(args.Length > 1 ? (BatchReadPriority)Enum.Parse(typeof(BatchReadPriority), args[1]) : BatchReadPriority.BPRIOR_FILE_SIZE);
		DialogResult result = dialog.ShowDialog();
		Console.WriteLine("{0}: {1}", result, dialog.GetPriority());
		return 0;
	}

	/// <summary>
	/// OK is standard compression, Yes lossless, Cancel neither.
	/// </summary>
	internal static int Write()
	{
		Console.WriteLine(new WriteDialogWin().ShowDialog());
		return 0;
	}
}

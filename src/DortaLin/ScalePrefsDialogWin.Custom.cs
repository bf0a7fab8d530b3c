using System;
using Microsoft.Win32;

namespace DortaLin
{
	/// <summary>
	/// The handmade half: the check boxes and the batch priority pop-up are read from the plug-in's
	/// settings (the current user's registry key) when the dialog is built, and written back only by
	/// OK, so Cancel changes nothing.
	/// </summary>
	public partial class ScalePrefsDialogWin
	{
		internal const string PrefsKey = @"HKEY_CURRENT_USER\Software\DortaLin";

		private void InitializeCustomComponent()
		{
			ShowWelcomeCheckBox.Checked = (int)(Registry.GetValue(PrefsKey, "ShowWelcome", null) ?? 1) != 0;
			UseLastDocSizeCheckBox.Checked = (int)(Registry.GetValue(PrefsKey, "UseLastDocSize", null) ?? 0) != 0;
			BatchPriorityComboBox.SelectedIndex = (int)(Registry.GetValue(PrefsKey, "BatchPriority", null) ?? 1);
		}

		private void PrefsOkButton_Click(Object sender, EventArgs e)
		{
			Registry.SetValue(PrefsKey, "ShowWelcome", ShowWelcomeCheckBox.Checked ? 1 : 0);
			Registry.SetValue(PrefsKey, "UseLastDocSize", UseLastDocSizeCheckBox.Checked ? 1 : 0);
			Registry.SetValue(PrefsKey, "BatchPriority", BatchPriorityComboBox.SelectedIndex);
		}
	}
}

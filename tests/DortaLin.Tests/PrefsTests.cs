/*
 * Drives the preference dialogs modally, as a user would, and checks both the dialog result and
 * the values a later instance shows. Controls are found by name from inside the Shown handler, and
 * a click on OK or Cancel ends the modal loop.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace DortaLin.Tests
{
    public class PrefsTests
    {
        // Shows the dialog modally; once shown, act drives it (the last click must close it).
        static DialogResult Run(Form dialog, Action<Func<string, Control>> act)
        {
            // Shown fires once the form is up, so act runs inside the modal loop. If act never
            // closes the dialog, ShowDialog does not return. Find searches nested controls, and
            // [0] throws when no control has that name.
            dialog.Shown += (s, e) => act(name => dialog.Controls.Find(name, true)[0]);
            return dialog.ShowDialog();
        }

        /// <summary>
        /// Only radio buttons and buttons are expected; any other control fails the cast.
        /// </summary>
        static void Click(Control c) { if (c is RadioButton r) r.PerformClick(); else ((Button)c).PerformClick(); }

        [Fact]
        public void PrefsSavedOnOkAreShownOnTheNextOpeningAndCancelSavesNothing()
        {
            // Passing false means a missing key is not an error, so every run starts with no
            // stored key and leaves none behind.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\DortaLin", false);
            try
            {
                var first = new ScalePrefsDialogWin();
                Assert.Equal(DialogResult.OK, Run(first, find =>
                {
                    first.ShowWelcomeCheckBox.Checked = false;
                    first.UseLastDocSizeCheckBox.Checked = true;
                    first.BatchPriorityComboBox.SelectedIndex = 2;
                    Click(find("PrefsOkButton"));
                }));
                // The second dialog changes values and then cancels. The third must still show
                // what the first one saved on OK.
                var second = new ScalePrefsDialogWin();
                Assert.Equal(DialogResult.Cancel, Run(second, find =>
                {
                    second.UseLastDocSizeCheckBox.Checked = false;
                    second.BatchPriorityComboBox.SelectedIndex = 0;
                    Click(find("PrefsCancelButton"));
                }));
                var third = new ScalePrefsDialogWin();
                Assert.Equal(new object[] { false, true, 2 }, new object[] { third.ShowWelcomeCheckBox.Checked, third.UseLastDocSizeCheckBox.Checked, third.BatchPriorityComboBox.SelectedIndex });
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\DortaLin", false);
            }
        }

        [Fact]
        public void BatchReadPrefsReturnsThePriorityPicked()
        {
            var dialog = new BatchReadPrefsDialogWin();
            // Starting from file size means the resolution result can only come from the click.
            dialog.SetPriority(BatchReadPriority.BPRIOR_FILE_SIZE);
            Run(dialog, find => { Click(find("ResolutionRadioButton")); Click(find("OKButton")); });
            Assert.Equal(BatchReadPriority.BPRIOR_RESOLUTION, dialog.GetPriority());
        }

        [Fact]
        public void EveryPriorityRoundTripsThroughItsRadioButton()
        {
            foreach (BatchReadPriority priority in Enum.GetValues(typeof(BatchReadPriority)))
            {
                // A new dialog for each value keeps earlier runs from affecting the result.
                var dialog = new BatchReadPrefsDialogWin();
                dialog.SetPriority(priority);
                Run(dialog, find => Click(find("OKButton")));
                Assert.Equal(priority, dialog.GetPriority());
            }
        }

        [Fact]
        public void WriteDialogReturnsTheButtonPressed()
        {
            // The lossless button closes the dialog with Yes.
            Assert.Equal(DialogResult.Yes, Run(new WriteDialogWin(), find => Click(find("LosslessButton"))));
        }
    }
}

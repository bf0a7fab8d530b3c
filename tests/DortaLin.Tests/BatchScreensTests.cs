/*
 * Tests for the batch run's modal screens, all driven from Application.Idle. WhenShown waits for
 * the newest visible form and acts on it once. The action must close that form, usually through a
 * button click, or ShowDialog never returns. Native strings go into NativeBuffer2 through
 * StringUtils.MarshalString, and each test frees them with DisposeNative once the call has used
 * them. Controls are found by name, so renaming one in a dialog breaks these tests.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using std;
using Xunit;

namespace DortaLin.Tests
{
    public class BatchScreensTests
    {
        // Runs act on the next modal form once it is up, then lets the dialog close.
        internal static void WhenShown(Action<Form> act)
        {
            EventHandler idle = null;
            idle = (s, e) =>
            {
                // The newest open form is taken, so a message box opened from a dialog is picked
                // ahead of the dialog behind it.
                Form form = Application.OpenForms.Count > 0 ? Application.OpenForms[Application.OpenForms.Count - 1] : null;
                // On a tick with no form, or with a hidden one, the handler stays hooked and tries
                // again on a later tick.
                if (form == null || !form.Visible) return;
                Application.Idle -= idle;
                act(form);
            };
            Application.Idle += idle;
        }

        internal static T Find<T>(Form form, string name) where T : Control
        {
            // The search goes through nested controls. With no match, indexing the empty result
            // throws IndexOutOfRangeException.
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public unsafe void NamingConflictShowsThePathAndGivesEachButtonsCode()
        {
            string[] buttons = { "abortButton", "renameThisButton", "renameAllButton", "overwriteThisButton", "overwriteAllButton" };
            // Each button is expected to give its position in the list plus one: abort 1, rename
            // this 2, rename all 3, overwrite this 4, overwrite all 5.
            for (int code = 1; code <= 5; code++)
            {
                NativeBuffer2 path = default(NativeBuffer2);
                StringUtils.MarshalString("C:\\out\\a b.tif", &path);
                string shown = null;
                string button = buttons[code - 1];
                WhenShown(f => { shown = Find<Label>(f, "titleText").Text; Find<Button>(f, button).PerformClick(); });
                Assert.Equal(code, Module1.ShowNamingConflict(null, &path));
                // The title label is expected to show the path exactly as it was passed in, spaces
                // included.
                Assert.Equal("C:\\out\\a b.tif", shown);
                Module1.DisposeNative(&path);
            }
        }

        [Fact]
        public unsafe void ProgressWindowFollowsTheRunAndACancelFailsTheNextSetProgress()
        {
            BatchProgress progress = default(BatchProgress);
            Module1.ProgressInit(&progress);
            BatchProgressDialogWin window = Module1.ProgressWindow(&progress);
            NativeBuffer2 name = default(NativeBuffer2);
            StringUtils.MarshalString("b.tif", &name);
            window.SetDocumentName(&name);
            Module1.DisposeNative(&name);
            Assert.True(window.SetProgress(2, 5));
            Module1.SetProgressState(&progress, 40);
            Assert.True(window.Visible);
            Assert.Equal("b.tif", Find<Label>(window, "progressTitle").Text);
            // 240 matches 2 × 100 + 40, after SetProgress(2, 5) and a state of 40.
            Assert.Equal(240, Find<ProgressBar>(window, "progressBar").Value);

            // After the cancel button is clicked, the next SetProgress returns false, and
            // ProgressCancel is expected to dispose the window.
            Find<Button>(window, "cancelButton").PerformClick();
            Assert.False(window.SetProgress(3, 5));
            Module1.ProgressCancel(&progress);
            Assert.True(window.IsDisposed);
        }

        [Fact]
        public unsafe void SummaryShowsTheLogsCountsAndShowLogItsEntries()
        {
            BatchLog log = default(BatchLog);
            log.checkCount = 12;
            log.errorCount = 1;
            log.warningCount = 2;
            StringUtils.MarshalString("a.tif -43\nb.tif 7", (NativeBuffer2*)&log.entries);
            string title = null, entries = null;
            // The inner WhenShown is hooked before showLogButton is clicked. The message box that
            // click opens runs its own modal loop, and the box has to be caught and closed before
            // okButton can be clicked.
            WhenShown(f =>
            {
                title = Find<Label>(f, "titleText").Text;
                // Mono's message box keeps its text in msgbox_text.
                WhenShown(box => { entries = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box); box.Close(); });
                Find<Button>(f, "showLogButton").PerformClick();
                Find<Button>(f, "okButton").PerformClick();
            });
            new BatchSummaryDialogWin(&log).ShowDialog();
            Module1.DisposeNative((NativeBuffer2*)&log.entries);
            // The title is expected to join the check, error and warning counts with spaces. The
            // log entries are expected to reach the message box unchanged.
            Assert.Equal("12 1 2", title);
            Assert.Equal("a.tif -43\nb.tif 7", entries);
        }

        [Fact]
        public void FlattenGivesYesNoOrCancel()
        {
            // Each pair is a button name and the DialogResult that clicking it should give.
            foreach (var pair in new[] { Tuple.Create("FlattenOriginal", DialogResult.Yes), Tuple.Create("FlattenCopyButton", DialogResult.No), Tuple.Create("CancelButton", DialogResult.Cancel) })
            {
                WhenShown(f => Find<Button>(f, pair.Item1).PerformClick());
                using (var dialog = new FlattenDialogWin())
                    Assert.Equal(pair.Item2, dialog.ShowDialog());
            }
        }
    }
}

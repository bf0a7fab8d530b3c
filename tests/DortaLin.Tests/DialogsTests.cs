/*
 * Checks that the message, error and about dialogs show the values passed to them, and that
 * Module1.ReportError puts up the error box. Each test registers a WhenShown callback before
 * opening the dialog, because ShowDialog blocks until that callback clicks OK. The callback reads
 * the controls while the form is still open.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;
using static DortaLin.Tests.BatchScreensTests;

namespace DortaLin.Tests
{
    public class DialogsTests
    {
        /// <summary>
        /// Copies the string into unmanaged memory as zero-terminated ANSI bytes, which is the
        /// sbyte pointer form the dialog setters take.
        /// </summary>
        static unsafe sbyte* C(string s)
        {
            return (sbyte*)Marshal.StringToHGlobalAnsi(s);
        }

        static DialogResult ShowAndClickOK(Form dialog, Action<Form> read)
        {
            WhenShown(f => { read(f); Find<Button>(f, "OKButton").PerformClick(); });
            return dialog.ShowDialog();
        }

        [Fact]
        public unsafe void MessageDialogShowsMessageTitleAndButton()
        {
            var dialog = new MessageDialogWin();
            dialog.SetMessage(C("Three files were skipped."));
            dialog.SetDialogTitle(C("Batch"));
            dialog.SetButtonTitle(C("Fine"));
            string[] shown = null;
            Assert.Equal(DialogResult.OK, ShowAndClickOK(dialog, f => shown = new[] { Find<Label>(f, "MessageTextLabel").Text, f.Text, Find<Button>(f, "OKButton").Text }));
            Assert.Equal(new[] { "Three files were skipped.", "Batch", "Fine" }, shown);
        }

        [Fact]
        public unsafe void ErrorDialogShowsCodeAndDescriptionAnEmptyOneAsEmpty()
        {
            // The null pass checks that a missing description appears as an empty text box.
            foreach (string desc in new[] { "File not found", null })
            {
                var dialog = new ErrorDialogWin();
                dialog.SetErrorCode(-43);
                dialog.SetErrorDesc(desc == null ? null : C(desc));
                string[] shown = null;
                Assert.Equal(DialogResult.OK, ShowAndClickOK(dialog, f => shown = new[] { Find<TextBox>(f, "ErrorCodeTextBox").Text, Find<TextBox>(f, "ErrorDetailsTextBox").Text }));
                Assert.Equal(new[] { "-43", desc ?? "" }, shown);
            }
        }

        [Fact]
        public unsafe void ReportErrorShowsTheErrorBoxWithCodeAndText()
        {
            foreach (string desc in new[] { "Out of memory", null })
            {
                string[] shown = null;
                WhenShown(f => { shown = new[] { f.GetType().Name, Find<TextBox>(f, "ErrorCodeTextBox").Text, Find<TextBox>(f, "ErrorDetailsTextBox").Text }; Find<Button>(f, "OKButton").PerformClick(); });
                // ReportError creates and shows its own dialog, so the callback records the form's
                // type name to show which form appeared.
                Module1.ReportError(-108, desc == null ? null : C(desc));
                Assert.Equal(new[] { "BridaTixErrorDialogWin", "-108", desc ?? "" }, shown);
            }
        }

        [Fact]
        public void AboutShowsTheVersionAndNoSerial()
        {
            string[] shown = null;
            Assert.Equal(DialogResult.OK, ShowAndClickOK(new AboutDialogWin(), f => shown = new[] { Find<Label>(f, "AboutBuildLabel").Text, Find<Label>(f, "AboutSerialNumberLabel").Text }));
            // The build label should show the version of the assembly that holds AboutDialogWin,
            // and the serial label should stay empty.
            Assert.Equal(new[] { typeof(AboutDialogWin).Assembly.GetName().Version.ToString(), "" }, shown);
        }
    }
}

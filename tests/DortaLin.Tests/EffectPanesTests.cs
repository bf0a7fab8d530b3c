/*
 * Tests the sharpening and tiling panes of the scale dialog, along with the Module1 helpers that
 * hand a path to the shell. HandedToShell replaces PATH with a temporary folder holding at most
 * one xdg-open and collects Trace output while the call runs. Its finally block restores PATH and
 * removes the folder even if the call throws. The dialog tests go through ScaleDialogTests.Run,
 * whose callback returns the button that closes the dialog and which returns the resulting
 * GFFilter. Type and Raise use reflection to call protected Control handlers, which lets them edit
 * number fields the way a user does.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ValvoNix;
using Xunit;

namespace DortaLin.Tests
{
    public unsafe class EffectPanesTests
    {
        // What the shell helper hands to the shell, as it traces it, with PATH holding only an
        // xdg-open that links to the given opener (none: no opener at all).
        static string HandedToShell(string opener, Action call)
        {
            // PATH is saved so the finally block can put it back. The GUID gives each call its own
            // folder.
            string dir = Path.Combine(Path.GetTempPath(), "opener" + Guid.NewGuid()), path = Environment.GetEnvironmentVariable("PATH");
            Directory.CreateDirectory(dir);
            if (opener != null)
                File.Copy(opener, Path.Combine(dir, "xdg-open"));
            var seen = new StringWriter();
            var listener = new TextWriterTraceListener(seen);
            Trace.Listeners.Add(listener);
            Environment.SetEnvironmentVariable("PATH", dir);
            try { call(); }
            finally { Trace.Listeners.Remove(listener); Environment.SetEnvironmentVariable("PATH", path); Directory.Delete(dir, true); }
            // Trimming drops the line ending the listener writes after the traced command.
            return seen.ToString().Trim();
        }

        [Fact]
        public void VideoLinkHandsItsPathInTheDataFolderToTheShell()
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            // Expects the traced command to be xdg-open followed by the common application data
            // folder in quotes.
            Assert.Equal("xdg-open \"" + folder + "\"", HandedToShell("/bin/true", () => Module1.PlayVideo1(null)));
        }
    
        [Fact]
        public void AMissingOpenerGoesToTheErrorBox()
        {
            string[] shown = null;
            // Registered first because the error box opens modally inside the call; its code and
            // text are read before OK closes it.
            BatchScreensTests.WhenShown(f => { shown = new[] { BatchScreensTests.Find<TextBox>(f, "ErrorCodeTextBox").Text, BatchScreensTests.Find<TextBox>(f, "ErrorDetailsTextBox").Text }; BatchScreensTests.Find<Button>(f, "OKButton").PerformClick(); });
            // With no opener, PATH holds only an empty folder, so xdg-open cannot be started.
            HandedToShell(null, () => Module1.OpenFirstWebPage(null));
            Assert.Equal(new[] { "2", "Cannot find the specified file" }, shown);
        }

        static void Raise(Control c, string method)
        {
            // Calls the non-public instance handler with EventArgs.Empty, firing the event as the
            // control itself would.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        // Types into a number field as the user does: the label gives way to its editor, then focus leaves.
        static void Type(Label field, string typed)
        {
            // Focusing the label brings up a sibling editor named after it with :Editor appended.
            // The text goes there, and losing focus commits it.
            Raise(field, "OnGotFocus");
            var editor = field.Parent.Controls[field.Name + ":Editor"];
            editor.Text = typed;
            Raise(editor, "OnLostFocus");
        }

        [Fact]
        public void TheDialogShowsTheEffectPanesAndOkHandsBackTheSharpeningAmount()
        {
            int[] heights = null;
            string field = null;
            GFFilter filter = ScaleDialogTests.Run(dialog =>
            {
                // The dialog's only scroll view holds the collapsible panes. Toggling pane 2 twice
                // shows the height it adds and whether reopening restores the height.
                var panes = (BridaTixCollapsiblePanesView)dialog.Controls.OfType<BridaTixScrollView>().Single().contentView;
                int open = panes.Height;
                panes.togglePaneAtIndex(2);
                int collapsed = panes.Height;
                panes.togglePaneAtIndex(2);
                heights = new[] { panes.Controls.Count, open - collapsed, panes.Height - open };
                // Moving the slider has to update both the label text and the model's sharpening
                // amount.
                dialog.sharpeningForm.sharpeningAmountSlider.Value = 8;
                field = dialog.sharpeningForm.sharpeningAmountLabel.Text;
                return dialog.AcceptButton;
            });
            // Eight panes; collapsing pane 2 removes 112 px, and reopening it returns to the
            // original height.
            Assert.Equal(new[] { 8, 112, 0 }, heights);
            Assert.Equal("8", field);
            Assert.Equal(8, filter.model.sharpeningAmount);
        }

        [Fact]
        public void TypedAmountsAreClampedResetRestoresOnlyItsPaneAndCancelHandsBackTheOpeningValues()
        {
            string[] shown = null;
            int[] reset = null;
            GFFilter filter = ScaleDialogTests.Run(dialog =>
            {
                SharpeningForm sharp = dialog.sharpeningForm;
                // Out-of-range typing is clamped: 42 shows as 10 and -3 as 0, and the slider
                // follows the clamped amount.
                Type(sharp.sharpeningAmountLabel, "42");
                Type(sharp.sharpeningRadiusLabel, "-3");
                sharp.sharpeningEnabledCheckBox.Checked = true;
                shown = new[] { sharp.sharpeningAmountLabel.Text, sharp.sharpeningRadiusLabel.Text, sharp.sharpeningAmountSlider.Value.ToString() };
                dialog.tileForm.tilingEnabledCheckBox.Checked = true;
                // Reset sets the sharpening amount and radius to 5 and unchecks sharpening, but
                // leaves the tile pane's checked box as it was.
                Raise(sharp.resetButton, "OnClick");
                reset = new[] { sharp.sharpeningAmountSlider.Value, sharp.sharpeningRadiusSlider.Value, sharp.sharpeningEnabledCheckBox.Checked ? 1 : 0, dialog.tileForm.tilingEnabledCheckBox.Checked ? 1 : 0 };
                Type(sharp.sharpeningAmountLabel, "9");
                // Cancel after this last edit must hand back the opening values: amount 5 and
                // tiling off, not 9 and on.
                return dialog.CancelButton;
            });
            Assert.Equal(new[] { "10", "0", "10" }, shown);
            Assert.Equal(new[] { 5, 5, 0, 1 }, reset);
            Assert.Equal(new[] { 5, 0 }, new[] { filter.model.sharpeningAmount, filter.model.tilingEnabled ? 1 : 0 });
        }

        [Fact]
        public void TileCountFollowsTileWidthAndOverlap()
        {
            var counts = new System.Collections.Generic.List<string>();
            ScaleDialogTests.Run(dialog =>
            {
                TileForm tile = dialog.tileForm;
                // 3000 px wide: 30 % tiles are 900 px; 100 px overlap, an overlap as wide as the tile, none.
                foreach (var set in new[] { new[] { "30", "0" }, new[] { "30", "100" }, new[] { "30", "900" }, new[] { "30", "0" } })
                {
                    // Width is set before overlap, and the count label is read after both. The
                    // expected counts are 4 with 0 px or 100 px overlap, 0 when the overlap equals
                    // the tile width, and 4 again with none.
                    tile.tileWidthTextBox.Text = set[0];
                    tile.tileOverlapTextBox.Text = set[1];
                    counts.Add(tile.tileCountLabel.Text);
                }
                // Choosing the first width unit with the same entered values changes the count to
                // 100.
                tile.tileWidthUnitsPopUp.ContextMenu.MenuItems[0].PerformClick();
                counts.Add(tile.tileCountLabel.Text);
                return dialog.AcceptButton;
            });
            Assert.Equal(new[] { "Anzahl der kacheln: 4", "Anzahl der kacheln: 4", "Anzahl der kacheln: 0", "Anzahl der kacheln: 4", "Anzahl der kacheln: 100" }, counts);
        }
    }
}

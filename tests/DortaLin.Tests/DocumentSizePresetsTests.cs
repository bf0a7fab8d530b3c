/*
 * Exercises the document size presets pop-up and the custom presets manager, including what
 * reaches the custom presets file. The customFile initializer points XDG_CONFIG_HOME at a new
 * temporary folder, so the class's tests share one file that starts out absent. Tests that depend
 * on its contents delete it first. WhenManagerShows registers an idle handler that drives the
 * manager once it opens. It has to be registered before the click that opens the manager, because
 * that modal click returns only after the dialog closes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ValvoNix;
using Xunit;

namespace DortaLin.Tests
{
    public unsafe class DocumentSizePresetsTests
    {
        // The custom presets go to a fresh settings folder (Mono's ApplicationData follows XDG_CONFIG_HOME).
        static string customFile = Path.Combine(FreshSettings(), "DortaLin", "CustomDocumentSizePresets.plist");

        static string FreshSettings()
        {
            string dir = Path.Combine(Path.GetTempPath(), "presets-tests-" + Guid.NewGuid());
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
            return dir;
        }

        // Runs the steps on the manager once it shows, then clicks OK or Cancel.
        static void WhenManagerShows(params string[] buttons) => WhenManagerShows(f => { }, buttons);

        /// <summary>
        /// The handler looks for an open CustomSizePresetsForm on each idle pass and unhooks itself
        /// on the first hit, so it acts once. It clicks every button except the last, calls edit on
        /// the grid, and then clicks the last button. With PlusButton and CustomSizesOKButton it
        /// adds a row, lets edit change it, and closes with OK. With a single button, only edit and
        /// that button run.
        /// </summary>
        static void WhenManagerShows(Action<DataGridView> edit, params string[] buttons)
        {
            EventHandler idle = null;
            idle = (s, e) =>
            {
                var form = Application.OpenForms.OfType<CustomSizePresetsForm>().FirstOrDefault();
                if (form == null) return;
                Application.Idle -= idle;
                foreach (string b in buttons.Take(buttons.Length - 1))
                    ((Button)form.Controls[b]).PerformClick();
                edit((DataGridView)form.Controls["CustomSizePresetsGrid"]);
                foreach (string b in buttons.Skip(buttons.Length - 1))
                    ((Button)form.Controls[b]).PerformClick();
            };
            Application.Idle += idle;
        }

        /// <summary>
        /// Wraps a combo box on the given form in the pop-up that buildDocumentSizePresetsMenu
        /// fills, so the menu can be built without opening the scale dialog.
        /// </summary>
        static BridaTixPopUpButton PopUp(Form form)
        {
            var combo = new ComboBox();
            form.Controls.Add(combo);
            return new BridaTixPopUpButton(combo);
        }

        static string[] Texts(Menu.MenuItemCollection items) => items.Cast<MenuItem>().Select(i => i.Text).ToArray();

        [Fact]
        public void ThePresetsPopUpListsTheShippedSizesSetsThePaneAndTheNextOpeningListsACustomSizeTheManagerWrote()
        {
            File.Delete(customFile);
            string[] texts = null, a4 = null;
            object[] custom = null;
            ScaleDialogTests.Run(dialog =>
            {
                DocumentSizeForm doc = dialog.documentSizeForm;
                var menu = doc.documentSizePresetsPopUp.ContextMenu.MenuItems;
                texts = Texts(menu);
                // Item 4 is A4 in the expected list below. Clicking it fills the size fields, and
                // menu[0] is read back to see that the pop-up now names the chosen preset.
                menu[4].PerformClick();
                a4 = new[] { doc.imageWidthTextBox.Text, doc.imageHeightTextBox.Text, ((DimUnits)doc.docHeightUnitsPopUp.SelectedIndex).ToString(), menu[0].Text };
                // Registered before the click on the last item's first sub-item, which opens the
                // manager modally. The new row takes the pane's current size, and OK writes it
                // out.
                WhenManagerShows("PlusButton", "CustomSizesOKButton");
                menu[menu.Count - 1].MenuItems[0].PerformClick();
                return dialog.CancelButton;
            });
            ScaleDialogTests.Run(dialog =>
            {
                // On the second opening, the custom sub-menu at index 5 holds the preset written
                // during the first opening as its first item.
                var item = (DocumentSizePresetMenuItem)dialog.documentSizeForm.documentSizePresetsPopUp.ContextMenu.MenuItems[5].MenuItems[0];
                custom = new[] { "name", "width", "height", "units" }.Select(k => DocumentSizePresetsWin.presetValue(item.RepresentedObject, k)).ToArray();
                return dialog.CancelButton;
            });

            Assert.Equal(new[] { "None", "4 x 6 in", "5 x 7 in", "8 x 10 in", "A4", "Manage\u00a0Custom\u00a0Size..." }, texts);
            Assert.Equal(new[] { "21", "29.7", "GFDimCM", "A4" }, a4);
            // The + row takes the pane's size as width 21 and height 29.7, not swapped.
            Assert.Equal(new object[] { "New P", 21f, 29.7f, "cm" }, custom.Select(v => v is double ? (object)Convert.ToSingle(v) : v));
        }

        [Fact]
        public void APresetItemClearedAndDisposedTwiceReleasesItsPresetOnce()
        {
            __CFDictionary* preset = CoreFoundation.CFDictionaryCreateMutable(null, 0, null, null);
            var item = new DocumentSizePresetMenuItem("A4") { RepresentedObject = preset };
            // Clearing the property, reassigning the same pointer and then disposing twice must
            // release the item's hold only once, leaving the test's own reference intact.
            item.RepresentedObject = null;
            item.RepresentedObject = preset;
            item.Dispose();
            item.Dispose();
            CoreFoundation.CFRelease(preset); // the test's own reference, still held
        }

        [Fact]
        public void DuplicateCopiesTheSelectedRowBelowItAndMinusRemovesTheSelectedRow()
        {
            // An empty mutable array for the dialog to fill; each preset's name is read from it
            // after the dialog closes.
            __CFArray* array = CoreFoundation.CFArrayCreateMutable(null, 0, null);
            // Plus, two Duplicates and a Minus add three rows and remove one; the final OK leaves
            // the two names asserted below in the array.
            WhenManagerShows("PlusButton", "DuplicateButton", "DuplicateButton", "MinusButton", "CustomSizesOKButton");
            new CustomSizePresetsDialogWin(array, null).ShowDialog();
            var names = Enumerable.Range(0, (int)CoreFoundation.CFArrayGetCount(array)).Select(i => DocumentSizePresetsWin.presetValue((__CFDictionary*)CoreFoundation.CFArrayGetValueAtIndex(array, i), "name"));
            Assert.Equal(new[] { "New P", "New P Copy" }, names);
        }

        [Fact]
        public void CancelWritesNothingAndANameLeftEmptyIsWrittenAsTheDefaultName()
        {
            File.Delete(customFile);
            using (var form = new Form())
            {
                var popup = PopUp(form);
                new DocumentSizePresetsWin().buildDocumentSizePresetsMenu(popup, (s, e) => { });
                var custom = popup.ContextMenu.MenuItems[5].MenuItems;
                WhenManagerShows("PlusButton", "CustomSizesCancelButton");
                // Cancel writes no file, and the custom sub-menu keeps only the manage item.
                custom[0].PerformClick();
                Assert.False(File.Exists(customFile));
                Assert.Single(custom);

                // The edit empties the new row's name through the grid's binding list before OK is
                // clicked.
                WhenManagerShows(grid => ((System.ComponentModel.BindingList<CustomPreset>)grid.DataSource)[0].Name = "", "PlusButton", "CustomSizesOKButton");
                custom[0].PerformClick();
                // After OK the new preset comes before the manage item, and its empty name was
                // written as New P.
                Assert.Equal("New P", custom[0].Text);
            }
        }
    }
}

using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using GFPalette;
using Xunit;

namespace DortaLin.Tests
{
    public unsafe class PaletteTests
    {
        static readonly string Log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Editor.log");

        // Shows the palette on FILE as its program does, runs act once it is up, and returns the
        // editor stand-in's record (null when nothing reached it within a second or two).
        static string Run(Action<MainPalette> act)
        {
            File.Delete(Log);
            using (var palette = new MainPalette())
            {
                palette.SetEventHandler(Module1.CreatePaletteController(palette, "/tmp/my doc.tif"));
                palette.Shown += (s, e) => act(palette);
                palette.ShowDialog();
                Assert.False(palette.Visible);
            }
            for (int i = 0; i < 40 && !File.Exists(Log); i++)
                Thread.Sleep(50);
            return File.Exists(Log) ? File.ReadAllText(Log).Trim() : null;
        }

        [Fact]
        public void OpenHandsTheDocumentAndTheChosenOptionsToTheChosenEditor()
        {
            string record = Run(p =>
            {
                p.EditCopyWithAdjRadioButton.PerformClick();
                p.FileFormatComboBox.ContextMenu.MenuItems[1].PerformClick();
                p.ColorSpaceComboBox.ContextMenu.MenuItems[2].PerformClick();
                p.BitDepthComboBox.ContextMenu.MenuItems[1].PerformClick();
                p.StackWithOrigCheckBox.Checked = true;
                p.EditWithComboBox.ContextMenu.MenuItems[1].PerformClick();
                p.OpenButton.PerformClick();
            });
            // Document, editor id (the second listed editor's tag), edit a copy, format, colour space, bit depth, stack.
            Assert.Equal("/tmp/my doc.tif 3 1 1 2 1 1", record);
        }

        [Fact]
        public void CancelClosesWithoutStartingTheEditor()
        {
            Assert.Null(Run(p => p.CancelButton.PerformClick()));
        }

        [Fact]
        public void MessagesPassOnlyWhileTheHandlerIsActiveAndRefreshSelectsTheModelsEditorInThePopUp()
        {
            using (var palette = new MainPalette())
            {
                BridaTixMessageHandler* handler = Module1.CreatePaletteController(palette, "x");
                handler->HandleMessage(0, 2, 0.0);
                Assert.Equal(0, Module1.PaletteModelInstance->colorSpace);
                handler->active = true;
                handler->HandleMessage(0, 2, 0.0);
                Assert.Equal(2, Module1.PaletteModelInstance->colorSpace);

                // Every editor's name is the same empty numbered string here, so the first item matches.
                palette.EditWithComboBox.SelectedIndex = 2;
                palette.RefreshFromModel();
                Assert.Equal(0, palette.EditWithComboBox.SelectedIndex);
            }
        }
    }
}

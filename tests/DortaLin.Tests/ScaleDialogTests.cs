using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DortaLin.Tests
{
    public unsafe class ScaleDialogTests
    {
        // Plays the host's filter calls on a 3000 x 2000 px, 300 ppi document through the code behind the
        // licence check. Once the dialog shows, act gets it from its slot and returns the button to click.
        internal static GFFilter Run(Func<ScaleDialogWin, IButtonControl> act)
        {
            // 3000 x 2000 px at 300 ppi is 10 x 6.667 in, which are the opening field values.
            GFFilter filter = new GFFilter { documentWidth = 3000, documentHeight = 2000, documentResolution = 300 };
            GFFilter* f = &filter;
            Exception failure = null;
            EventHandler idle = null;
            // The handler removes itself first, so act runs only once even though Idle keeps
            // firing.
            idle = (s, e) =>
            {
                Application.Idle -= idle;
                ScaleDialogWin dialog = Module1.GetGcHandleTarget(&f->dialog);
                // A failure closes the dialog so the modal call returns. It is rethrown only after
                // FilterFinish has run.
                try { act(dialog).PerformClick(); }
                catch (Exception x) { failure = x; dialog.Close(); }
            };
            Application.Idle += idle;
            Module1.FilterPrepare(f);
            Module1.RunScaleDialog(f);
            Module1.FilterFinish(f);
            if (failure != null)
                throw new Exception("in the dialog", failure);
            // This is a copy of the filter taken after Finish, holding what the dialog left.
            return filter;
        }

        static string[] Fields(ScaleDialogWin dialog)
        {
            DocumentSizeForm doc = dialog.documentSizeForm;
            PixelDimensionsForm pix = dialog.pixelDimensionsForm;
            return new[] { doc.imageWidthTextBox.Text, doc.imageHeightTextBox.Text, doc.imageResTextBox.Text, pix.pixelWidthTextBox.Text, pix.pixelHeightTextBox.Text, pix.imageSizeTextBox.Text };
        }

        [Fact]
        public void TheDialogShowsTheDocumentAndOkHandsTheChosenSizeBack()
        {
            string[] opened = null, constrained = null, inCm = null, reset = null;
            GFFilter filter = Run(dialog =>
            {
                DocumentSizeForm doc = dialog.documentSizeForm;
                opened = Fields(dialog);
                doc.constrainProportionsCheckBox.Checked = true;
                // Constrained, doubling the width doubles the height to 13.333 in, or 6000 x 4000
                // px. The image size grows fourfold, from 17.2 to 68.7.
                doc.imageWidthTextBox.Text = "20";
                constrained = Fields(dialog);
                // Switching the width to cm shows the same 20 in as 50.8.
                doc.docWidthUnitsPopUp.ContextMenu.MenuItems[(int)DimUnits.GFDimCM].PerformClick();
                inCm = Fields(dialog);
                // The oval button is not selectable, so it is clicked as the mouse would.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(doc.resetButton, new object[] { EventArgs.Empty });
                // Reset restores 3000 x 2000 px but keeps cm for the width, which reads 25.4. The
                // height stays in inches.
                reset = Fields(dialog);
                // 50.8 cm is 20 in, so OK hands back 6000 x 4000.
                doc.imageWidthTextBox.Text = "50.8";
                return dialog.AcceptButton;
            });

            Assert.Equal(new[] { "10", "6.667", "300", "3000", "2000", "17.2" }, opened);
            Assert.Equal(new[] { "20", "13.333", "300", "6000", "4000", "68.7" }, constrained);
            Assert.Equal("50.8", inCm[0]);
            Assert.Equal(new[] { "25.4", "6.667", "300", "3000", "2000", "17.2" }, reset);
            Assert.Equal(new[] { 6000, 4000, 300.0 }, new[] { filter.documentWidth, filter.documentHeight, filter.documentResolution });
        }

        [Fact]
        public void AnEmptyOrNonNumericFieldOrKeyIsRefusedAndCancelLeavesTheDocument()
        {
            string[] afterRefused = null;
            bool letterHandled = false, digitHandled = true;
            GFFilter filter = Run(dialog =>
            {
                TextBox width = dialog.documentSizeForm.imageWidthTextBox;
                // Neither the empty nor the non-numeric text reaches the model. The field keeps
                // "abc", but every other field stays put.
                width.Text = "";
                width.Text = "abc";
                afterRefused = Fields(dialog);
                // The letter is suppressed and the digit is let through.
                letterHandled = Type(width, Keys.A, 'a');
                digitHandled = Type(width, Keys.D4, '4');
                // Cancel discards even a valid width.
                width.Text = "30";
                return dialog.CancelButton;
            });

            Assert.Equal(new[] { "abc", "6.667", "300", "3000", "2000", "17.2" }, afterRefused);
            Assert.True(letterHandled);
            Assert.False(digitHandled);
            Assert.Equal(new[] { 3000, 2000, 300.0 }, new[] { filter.documentWidth, filter.documentHeight, filter.documentResolution });
        }

        [Fact]
        public void AZeroSizeIsRefusedTheExchangeBoxSwapsTheSidesAndOkHandsBackTheCropToolBox()
        {
            string[] typed = null, exchanged = null;
            GFFilter filter = Run(dialog =>
            {
                DocumentSizeForm doc = dialog.documentSizeForm;
                doc.constrainProportionsCheckBox.Checked = true;
                // "0" and "0." are refused. 0.5 in gives 150 px, and the constrained 0.333 in
                // height gives 100 px.
                foreach (string text in new[] { "0", "0.", "0.5" })
                    doc.imageWidthTextBox.Text = text;
                typed = Fields(dialog);
                // Exchanging swaps both the inch values and the pixel values.
                doc.exchangeWidthHeightCheckBox.Checked = true;
                exchanged = Fields(dialog);
                doc.constrainCropToolCheckBox.Checked = true;
                return dialog.AcceptButton;
            });

            Assert.Equal(new[] { "0.5", "0.333", "300", "150", "100", "0.0" }, typed);
            Assert.Equal(new[] { "0.333", "0.5", "300", "100", "150", "0.0" }, exchanged);
            Assert.Equal(new[] { 100, 150 }, new[] { filter.documentWidth, filter.documentHeight });
            Assert.True(filter.model.constrainCropTool);
        }

        [Fact]
        public void ADragInTheNavigatorMovesTheVisibleAreaUntilTheButtonIsLetGo()
        {
            RectangleF zoomed = RectangleF.Empty, dragged = RectangleF.Empty;
            Run(dialog =>
            {
                Control preview = dialog.Controls.OfType<PreviewViewWin>().Single();
                Control nav = dialog.Controls.OfType<NavViewWin>().Single();
                // Two clicks zoom in around the centre, leaving a smaller visible area centred on
                // the image.
                Mouse(preview, "OnMouseClick", MouseButtons.Left, 100, 100);
                Mouse(preview, "OnMouseClick", MouseButtons.Left, 100, 100);
                zoomed = VisibleRect(dialog);
                // Pressing mid-navigator and dragging past its top-left corner pins the area at
                // the origin.
                Mouse(nav, "OnMouseDown", MouseButtons.Left, nav.Width / 2, nav.Height / 2);
                Mouse(nav, "OnMouseMove", MouseButtons.Left, -50, -50);
                Mouse(nav, "OnMouseUp", MouseButtons.Left, -50, -50);
                // Once the button is let go, a move no longer drags.
                Mouse(nav, "OnMouseMove", MouseButtons.None, nav.Width, nav.Height);
                dragged = VisibleRect(dialog);
                return dialog.CancelButton;
            });

            Assert.True(zoomed.Width < 3000);
            Assert.Equal(new PointF((3000 - zoomed.Width) / 2, (2000 - zoomed.Height) / 2), zoomed.Location);
            Assert.Equal(new RectangleF(PointF.Empty, zoomed.Size), dragged);
        }

        static void Mouse(Control control, string call, MouseButtons button, int x, int y)
        {
            typeof(Control).GetMethod(call, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
        }

        static RectangleF VisibleRect(ScaleDialogWin dialog)
        {
            return (RectangleF)typeof(ScaleDialogWin).GetMethod("VisibleRect", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, null);
        }

        // Sends one key through the field's key events; true when the character is suppressed.
        static bool Type(TextBox field, Keys key, char c)
        {
            KeyPressEventArgs press = new KeyPressEventArgs(c);
            // KeyDown runs before KeyPress, as in real typing. Only KeyPress's Handled flag is
            // read.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(field, new object[] { new KeyEventArgs(key) });
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(field, new object[] { press });
            return press.Handled;
        }

        [Fact]
        public void TheModelConvertsEachUnitAndPixelsFollowTheResolution()
        {
            GFModel model = default(GFModel);
            Module1.OpenModel(&model, 3000, 2000, 300);
            // Index i holds the width in (DimUnits)i, for all seven units.
            double[] widths = new double[7];
            for (int units = 0; units < 7; units++)
                widths[units] = Math.Round(Module1.GetModelWidth(&model, (DimUnits)units), 3);
            // 10.16 cm is 4 in, and 100 px/cm is 254 ppi, so the height is 4 x 254 = 1016 px.
            Module1.SetModelHeight(&model, 10.16, DimUnits.GFDimCM);
            Module1.SetModelResolution(&model, 100, ResUnits.GFResPIXELSPERCM);

            Assert.Equal(new double[] { 3000, 100, 10, 254, 25.4, 720, 60 }, widths);
            Assert.Equal(new double[] { 4, 1016, 254, 100 }, new[] { model.height, Module1.GetModelHeight(&model, DimUnits.GFDimPIXELS), model.resolution, Module1.GetModelResolution(&model, ResUnits.GFResPIXELSPERCM) }, new Rounded());
        }

        [Fact]
        public void OnlyConstrainedProportionsCarryTheOtherSide()
        {
            GFModel model = default(GFModel);
            Module1.OpenModel(&model, 3000, 2000, 300);
            // Unconstrained, a new height leaves the width at 10 in.
            Module1.SetModelHeight(&model, 4, DimUnits.GFDimINCHES);
            double unconstrainedWidth = model.width;
            model.constrainProportions = true;
            // Constrained, halving the width to 5 in takes the height from 4 to 2. Then 1000 px at
            // 300 ppi is 3.333 in, and the width follows by 3.333 / 2, giving 8.333.
            Module1.SetModelWidth(&model, 5, DimUnits.GFDimINCHES);
            double heightAfterWidth = model.height;
            Module1.SetModelHeight(&model, 1000, DimUnits.GFDimPIXELS);

            Assert.Equal(new double[] { 10, 2, 8.333 }, new[] { unconstrainedWidth, heightAfterWidth, model.width }, new Rounded());
        }

        class Rounded : System.Collections.Generic.IEqualityComparer<double>
        {
            /// <summary>
            /// The tolerance lets rounded expectations such as 8.333 match 8.3333.
            /// </summary>
            public bool Equals(double x, double y) { return Math.Abs(x - y) < 0.001; }
            /// <summary>
            /// A constant hash keeps values that are equal within the tolerance from hashing apart.
            /// </summary>
            public int GetHashCode(double x) { return 0; }
        }
    }
}

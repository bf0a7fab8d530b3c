/*
 * Drives the express resize dialog through Module1.RunExpressDialog and checks the model size it
 * leaves behind. Run registers its idle handler before the blocking call, so act runs while the
 * dialog is open. The caller gets the result code and the rounded pixel width and height in one
 * array.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace DortaLin.Tests
{
    public unsafe class ExpressTests
    {
        // Opens the express dialog behind the licence check on a 3000 x 2000 px, 300 ppi document;
        // act drives the open dialog (its last click closes it). Returns the result and the size in pixels.
        static int[] Run(Action<Form> act)
        {
            ScaleExpressDialog dialog = default(ScaleExpressDialog);
            // The model lives inside the local dialog struct, so its address stays valid for the
            // whole RunExpressDialog call.
            Module1.OpenModel(&dialog.model, 3000, 2000, 300);
            EventHandler idle = null;
            idle = (s, e) =>
            {
                Form open = Application.OpenForms[Application.OpenForms.Count - 1];
                // The handler stays hooked until the last open form is a visible ExpressDialogWin,
                // then unhooks so act runs once.
                if (!(open is ExpressDialogWin) || !open.Visible) return;
                Application.Idle -= idle;
                act(open);
            };
            Application.Idle += idle;
            int result = Module1.RunExpressDialog(&dialog);
            return new[] { result, (int)Math.Round(Module1.GetModelWidth(&dialog.model, DimUnits.GFDimPIXELS)), (int)Math.Round(Module1.GetModelHeight(&dialog.model, DimUnits.GFDimPIXELS)) };
        }

        static Control Find(Form form, string name) { return form.Controls.Find(name, true)[0]; }

        [Fact]
        public void OkReturnsTheNewSizeWithProportionsConstrained()
        {
            // Entering 20 in the width field doubles the width to 6000 px, and the constrained
            // height follows to 4000. OK yields result 0.
            Assert.Equal(new[] { 0, 6000, 4000 }, Run(form =>
            {
                ((CheckBox)Find(form, "ConstrainProportionsCheckBox")).Checked = true;
                Find(form, "ImageWidthTextBox").Text = "20";
                ((Button)form.AcceptButton).PerformClick();
            }));
        }

        [Fact]
        public void CancelHandsBackTheSizeTheDialogOpenedWith()
        {
            // Cancel yields 1 and keeps the opening 3000 x 2000 px size even though the width was
            // edited.
            Assert.Equal(new[] { 1, 3000, 2000 }, Run(form =>
            {
                Find(form, "ImageWidthTextBox").Text = "20";
                ((Button)form.CancelButton).PerformClick();
            }));
        }
    }
}

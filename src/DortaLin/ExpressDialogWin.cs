/*
 * Builds the express resize dialog in two steps. The layout places the panes view and the two
 * buttons. The custom setup then takes the button captions from the string table, adds the
 * document size pane and the pixel dimensions pane in that order, and hands their fields to a
 * ModelFields that ties them to the model.
 */
using System.Windows.Forms;
using ValvoNix;

namespace DortaLin
{
	/// <summary>
	/// The express resize dialog: the express document size and pixel dimensions panes in a
	/// collapsible panes view, on the same GFModel as the full dialog, with OK and Cancel. The
	/// caller reads the model.
	/// </summary>
	public unsafe partial class ExpressDialogWin : Form
	{
		private BridaTixCollapsiblePanesView PanesView;
		private Button ExpressOKButton;
		private Button ExpressCancelButton;
		private ExpressDocumentSizeForm mDocumentSizeForm;
		private ExpressPixelDimensionsForm mPixelDimensionsForm;

		internal ExpressDialogWin(GFModel* model)
		{
			// The controls must exist before the custom setup captions and binds them.
			InitializeComponent();
			InitializeCustomComponent(model);
		}

		private void InitializeComponent()
		{
			this.PanesView = new ValvoNix.BridaTixCollapsiblePanesView();
			this.ExpressOKButton = new System.Windows.Forms.Button();
			this.ExpressCancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.PanesView.Location = new System.Drawing.Point(10, 10);
			this.PanesView.Width = 240;
			this.ExpressOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ExpressOKButton.Location = new System.Drawing.Point(94, 297);
			this.ExpressOKButton.Size = new System.Drawing.Size(75, 23);
			this.ExpressCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ExpressCancelButton.Location = new System.Drawing.Point(175, 297);
			this.ExpressCancelButton.Size = new System.Drawing.Size(75, 23);
			this.AcceptButton = this.ExpressOKButton;
			this.CancelButton = this.ExpressCancelButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.ClientSize = new System.Drawing.Size(260, 330);
			this.Controls.Add(this.PanesView);
			this.Controls.Add(this.ExpressOKButton);
			this.Controls.Add(this.ExpressCancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}

		private void InitializeCustomComponent(GFModel* model)
		{
			// 1100 and 1107 are the same string numbers the full resize dialog uses for OK and
			// Cancel.
			ExpressOKButton.Text = new string(Module1.GetFilterString(1100));
			ExpressCancelButton.Text = new string(Module1.GetFilterString(1107));
			mDocumentSizeForm = new ExpressDocumentSizeForm();
			PanesView.appendCollapsibleViewFromForm(mDocumentSizeForm);
			mPixelDimensionsForm = new ExpressPixelDimensionsForm();
			PanesView.appendCollapsibleViewFromForm(mPixelDimensionsForm);

			ExpressDocumentSizeForm doc = mDocumentSizeForm;
			ExpressPixelDimensionsForm pix = mPixelDimensionsForm;
			new ModelFields(model, doc.imageWidthTextBox, doc.imageHeightTextBox, doc.imageResTextBox, doc.docWidthUnitsPopUp, doc.docHeightUnitsPopUp,
				doc.docResUnitsPopUp, doc.constrainProportionsCheckBox, doc.resetButton, pix.pixelWidthTextBox, pix.pixelHeightTextBox,
				pix.pixelWidthUnitsPopUp, pix.pixelHeightUnitsPopUp, pix.imageSizeTextBox, pix.resetButton);
		}
	}
}

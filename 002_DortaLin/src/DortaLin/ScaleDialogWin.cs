using System;
using System.Drawing;
using System.Windows.Forms;
using ValvoNix;

namespace DortaLin
{
	/// <summary>
	/// The resize dialog: the preview of the document, the navigator, and the panes in a
	/// collapsible panes view, all showing and editing one GFModel. OK and Cancel close it; the
	/// caller reads the model.
	/// </summary>
	public unsafe partial class ScaleDialogWin : Form, CustomSizePresetsDelegate
	{
		private PreviewViewWin PreviewView;
		private Panel NavPanel;
		private NavViewWin NavView;
		private BridaTixCollapsiblePanesView PanesView;
		private Button ScaleOKButton;
		private Button ScaleCancelButton;
		private DocumentSizeForm mDocumentSizeForm;
		private PixelDimensionsForm mPixelDimensionsForm;
		private ModelFields mModelFields;
		private DocumentSizePresetsWin mDocumentSizePresets = new DocumentSizePresetsWin();
		private GFModel* mModel;
		private Image mImage;
		private float mZoom;
		private float mFitZoom;

		internal ScaleDialogWin(GFModel* model, Image image)
		{
			mModel = model;
			mImage = image;
			InitializeComponent();
			InitializeCustomComponent();
		}

		public DocumentSizeForm documentSizeForm
		{
			get { return mDocumentSizeForm; }
		}

		public PixelDimensionsForm pixelDimensionsForm
		{
			get { return mPixelDimensionsForm; }
		}

		private void InitializeComponent()
		{
			this.PreviewView = new PreviewViewWin();
			this.NavPanel = new System.Windows.Forms.Panel();
			this.PanesView = new ValvoNix.BridaTixCollapsiblePanesView();
			this.ScaleOKButton = new System.Windows.Forms.Button();
			this.ScaleCancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.PreviewView.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
			this.PreviewView.Location = new System.Drawing.Point(10, 10);
			this.PreviewView.Size = new System.Drawing.Size(490, 510);
			this.NavPanel.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
			this.NavPanel.Location = new System.Drawing.Point(510, 10);
			this.NavPanel.Size = new System.Drawing.Size(240, 160);
			this.PanesView.Location = new System.Drawing.Point(510, 180);
			this.PanesView.Width = 240;
			this.ScaleOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ScaleOKButton.Location = new System.Drawing.Point(594, 527);
			this.ScaleOKButton.Size = new System.Drawing.Size(75, 23);
			this.ScaleCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ScaleCancelButton.Location = new System.Drawing.Point(675, 527);
			this.ScaleCancelButton.Size = new System.Drawing.Size(75, 23);
			this.AcceptButton = this.ScaleOKButton;
			this.CancelButton = this.ScaleCancelButton;
			this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.ClientSize = new System.Drawing.Size(760, 560);
			this.Controls.Add(this.PreviewView);
			this.Controls.Add(this.NavPanel);
			this.Controls.Add(this.PanesView);
			this.Controls.Add(this.ScaleOKButton);
			this.Controls.Add(this.ScaleCancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}

		private void InitializeCustomComponent()
		{
			NavView = new NavViewWin(NavPanel);
			ScaleOKButton.Text = new string(Module1.aml(1100));
			ScaleCancelButton.Text = new string(Module1.aml(1107));

			// The zoom starts where the whole document fits the preview and never goes below it.
			mFitZoom = Math.Min(1f, Math.Min((float)PreviewView.Width / mImage.Width, (float)PreviewView.Height / mImage.Height));
			mZoom = mFitZoom;
			PreviewView.Paint += new PaintEventHandler(PreviewView_Paint);
			PreviewView.MouseClick += new MouseEventHandler(PreviewView_MouseClick);
			NavView.Paint += new PaintEventHandler(NavView_Paint);

			mDocumentSizeForm = new DocumentSizeForm();
			PanesView.appendCollapsibleViewFromForm(mDocumentSizeForm);
			mPixelDimensionsForm = new PixelDimensionsForm();
			PanesView.appendCollapsibleViewFromForm(mPixelDimensionsForm);

			DocumentSizeForm doc = mDocumentSizeForm;
			PixelDimensionsForm pix = mPixelDimensionsForm;
			mModelFields = new ModelFields(mModel, doc.imageWidthTextBox, doc.imageHeightTextBox, doc.imageResTextBox, doc.docWidthUnitsPopUp, doc.docHeightUnitsPopUp,
				doc.docResUnitsPopUp, doc.constrainProportionsCheckBox, doc.resetButton, pix.pixelWidthTextBox, pix.pixelHeightTextBox,
				pix.pixelWidthUnitsPopUp, pix.pixelHeightUnitsPopUp, pix.imageSizeTextBox, pix.resetButton);
			mDocumentSizePresets.CustomDialogDelegate = this;
			mDocumentSizePresets.buildDocumentSizePresetsMenu(doc.documentSizePresetsPopUp, DocumentSizePreset_Click);
		}

		/// <summary>
		/// A chosen preset shows at the top of its pop-up and sets the document's width and height in
		/// the preset's units (named as DimUnits are, less "GFDim"); the two sides are set apart from
		/// the constrain rule. "None" leaves the size as it is.
		/// </summary>
		private void DocumentSizePreset_Click(object sender, DocumentSizePresetsWin.DocumentSizePresetsEventArgs e)
		{
			mDocumentSizePresets.setSelectedPreset(e.Preset);
			if (e.Preset == null)
				return;
			DimUnits units = (DimUnits)Enum.Parse(typeof(DimUnits), "GFDim" + ((string)DocumentSizePresetsWin.presetValue(e.Preset, "units")).ToUpperInvariant());
			bool constrain = mModel->constrainProportions;
			mModel->constrainProportions = false;
			Module1.SetWidthUnits(mModel, units);
			Module1.SetHeightUnits(mModel, units);
			Module1.bof(mModel, Convert.ToDouble(DocumentSizePresetsWin.presetValue(e.Preset, "width")), units);
			Module1.boh(mModel, Convert.ToDouble(DocumentSizePresetsWin.presetValue(e.Preset, "height")), units);
			mModel->constrainProportions = constrain;
			mModelFields.ShowModel(null);
		}

		// A new custom size starts as the document's size now, in its width units.
		public void customSizeDialogWillBegin(CustomSizePresetsDialogWin dialog)
		{
			dialog.setDefaultWidthHeightUnits((float)Module1.bof(mModel, mModel->widthUnits), (float)Module1.boh(mModel, mModel->widthUnits), mModel->widthUnits.ToString().Substring(5).ToLowerInvariant());
		}

		public void customSizeDialogWillEnd(CustomSizePresetsDialogWin dialog)
		{
		}

		/// <summary>
		/// The part of the document the preview shows at its zoom, kept in the middle.
		/// </summary>
		private RectangleF VisibleRect()
		{
			SizeF seen = new SizeF(Math.Min(mImage.Width, PreviewView.Width / mZoom), Math.Min(mImage.Height, PreviewView.Height / mZoom));
			return new RectangleF((mImage.Width - seen.Width) / 2, (mImage.Height - seen.Height) / 2, seen.Width, seen.Height);
		}

		private void PreviewView_Paint(object sender, PaintEventArgs e)
		{
			RectangleF seen = VisibleRect();
			SizeF size = new SizeF(seen.Width * mZoom, seen.Height * mZoom);
			e.Graphics.DrawImage(mImage, new RectangleF((PreviewView.Width - size.Width) / 2, (PreviewView.Height - size.Height) / 2, size.Width, size.Height), seen, GraphicsUnit.Pixel);
		}

		/// <summary>
		/// A click zooms the preview in one step, with Alt out, between the fitting zoom and 1.
		/// </summary>
		private void PreviewView_MouseClick(object sender, MouseEventArgs e)
		{
			mZoom = Module1.NextZoomLevel(mZoom, mFitZoom, 1f, (ModifierKeys & Keys.Alt) != 0 ? ZoomDirection.ZoomDirectionOut : ZoomDirection.ZoomDirectionIn);
			PreviewView.Invalidate();
			NavView.Invalidate();
		}

		/// <summary>
		/// The thumbnail of the document fitted to the navigator, framing the part the preview shows.
		/// </summary>
		private void NavView_Paint(object sender, PaintEventArgs e)
		{
			float scale = Math.Min((float)NavView.Width / mImage.Width, (float)NavView.Height / mImage.Height);
			RectangleF seen = VisibleRect();
			e.Graphics.TranslateTransform((NavView.Width - mImage.Width * scale) / 2, (NavView.Height - mImage.Height * scale) / 2);
			e.Graphics.ScaleTransform(scale, scale);
			e.Graphics.DrawImage(mImage, 0, 0, mImage.Width, mImage.Height);
			e.Graphics.DrawRectangle(new Pen(Color.Red, 2 / scale), seen.X, seen.Y, seen.Width, seen.Height);
		}
	}
}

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
		// The panes are taller than the dialog together, so they scroll.
		private BridaTixScrollView PanesScrollView;
		private Button ScaleOKButton;
		private Button ScaleCancelButton;
		private DocumentSizeForm mDocumentSizeForm;
		private PixelDimensionsForm mPixelDimensionsForm;
		private SharpeningForm mSharpeningForm;
		private FilmGrainForm mFilmGrainForm;
		private AlgorithmVariablesForm mAlgorithmVariablesForm;
		private GalleryWrap mGalleryWrap;
		private TileForm mTileForm;
		private GlobalPresetsForm mGlobalPresetsForm;
		// The gallery wrap and tile units pop-ups list these units.
		private static readonly DimUnits[] PaneUnits = { DimUnits.GFDimPIXELS, DimUnits.GFDimPERCENT, DimUnits.GFDimINCHES, DimUnits.GFDimCM };
		private string mTileCountTitle;
		// Set while the effect panes show the model, so their change events do not write it back.
		private bool mUpdating;
		private ModelFields mModelFields;
		private DocumentSizePresetsWin mDocumentSizePresets = new DocumentSizePresetsWin();
		private GFModel* mModel;
		private Image mImage;
		private float mZoom;
		private float mFitZoom;
		private global::NavView mNav;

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

		public SharpeningForm sharpeningForm
		{
			get { return mSharpeningForm; }
		}

		public TileForm tileForm
		{
			get { return mTileForm; }
		}

		private void InitializeComponent()
		{
			this.PreviewView = new PreviewViewWin();
			this.NavPanel = new System.Windows.Forms.Panel();
			this.PanesView = new ValvoNix.BridaTixCollapsiblePanesView();
			this.PanesScrollView = new ValvoNix.BridaTixScrollView();
			this.ScaleOKButton = new System.Windows.Forms.Button();
			this.ScaleCancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.PreviewView.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
			this.PreviewView.Location = new System.Drawing.Point(10, 10);
			this.PreviewView.Size = new System.Drawing.Size(490, 510);
			this.NavPanel.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
			this.NavPanel.Location = new System.Drawing.Point(510, 10);
			this.NavPanel.Size = new System.Drawing.Size(240, 160);
			this.PanesView.Width = 240;
			this.PanesScrollView.Location = new System.Drawing.Point(510, 180);
			this.PanesScrollView.Size = new System.Drawing.Size(258, 337);
			this.PanesScrollView.contentView = this.PanesView;
			this.ScaleOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ScaleOKButton.Location = new System.Drawing.Point(594, 527);
			this.ScaleOKButton.Size = new System.Drawing.Size(75, 23);
			this.ScaleCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ScaleCancelButton.Location = new System.Drawing.Point(675, 527);
			this.ScaleCancelButton.Size = new System.Drawing.Size(75, 23);
			this.AcceptButton = this.ScaleOKButton;
			this.CancelButton = this.ScaleCancelButton;
			this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.ClientSize = new System.Drawing.Size(778, 560);
			this.Controls.Add(this.PreviewView);
			this.Controls.Add(this.NavPanel);
			this.Controls.Add(this.PanesScrollView);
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
			ScaleOKButton.Text = new string(Module1.GetFilterString(1100));
			ScaleCancelButton.Text = new string(Module1.GetFilterString(1107));

			// The zoom starts where the whole document fits the preview and never goes below it.
			mFitZoom = Math.Min(1f, Math.Min((float)PreviewView.Width / mImage.Width, (float)PreviewView.Height / mImage.Height));
			mZoom = mFitZoom;
			PreviewView.Paint += new PaintEventHandler(PreviewView_Paint);
			PreviewView.MouseClick += new MouseEventHandler(PreviewView_MouseClick);
			NavView.Paint += new PaintEventHandler(NavView_Paint);
			// The navigator fits the document's thumbnail in its middle; the preview starts on the document's centre.
			mNav.scale = Math.Min((float)NavView.Width / mImage.Width, (float)NavView.Height / mImage.Height);
			mNav.left = (NavView.Width - mImage.Width * mNav.scale) / 2;
			mNav.top = (NavView.Height - mImage.Height * mNav.scale) / 2;
			mNav.documentWidth = mImage.Width;
			mNav.documentHeight = mImage.Height;
			mNav.centerX = mImage.Width / 2f;
			mNav.centerY = mImage.Height / 2f;
			NavView.MouseDown += (s, e) => NavView_Mouse(Module1.NavMouseDown, e);
			NavView.MouseMove += (s, e) => NavView_Mouse(Module1.NavMouseMove, e);
			NavView.MouseUp += (s, e) => NavView_Mouse(Module1.NavMouseUp, e);

			mDocumentSizeForm = new DocumentSizeForm();
			PanesView.appendCollapsibleViewFromForm(mDocumentSizeForm);
			mPixelDimensionsForm = new PixelDimensionsForm();
			PanesView.appendCollapsibleViewFromForm(mPixelDimensionsForm);
			mSharpeningForm = new SharpeningForm();
			PanesView.appendCollapsibleViewFromForm(mSharpeningForm);
			mFilmGrainForm = new FilmGrainForm();
			PanesView.appendCollapsibleViewFromForm(mFilmGrainForm);
			mAlgorithmVariablesForm = new AlgorithmVariablesForm();
			PanesView.appendCollapsibleViewFromForm(mAlgorithmVariablesForm);
			mGalleryWrap = new GalleryWrap();
			PanesView.appendCollapsibleViewFromForm(mGalleryWrap);
			mTileForm = new TileForm();
			PanesView.appendCollapsibleViewFromForm(mTileForm);
			mGlobalPresetsForm = new GlobalPresetsForm();
			PanesView.appendCollapsibleViewFromForm(mGlobalPresetsForm);
			// Panes that scale with their font come out wider than the panes view; the panes view, its
			// scroll view and the dialog widen to the widest pane.
			int wider = 0;
			foreach (Control pane in PanesView.Controls)
				wider = Math.Max(wider, pane.Width - PanesView.Width);
			PanesView.Width += wider;
			PanesScrollView.Width += wider;
			ClientSize = new Size(ClientSize.Width + wider, ClientSize.Height);

			DocumentSizeForm doc = mDocumentSizeForm;
			PixelDimensionsForm pix = mPixelDimensionsForm;
			mModelFields = new ModelFields(mModel, doc.imageWidthTextBox, doc.imageHeightTextBox, doc.imageResTextBox, doc.docWidthUnitsPopUp, doc.docHeightUnitsPopUp,
				doc.docResUnitsPopUp, doc.constrainProportionsCheckBox, doc.resetButton, pix.pixelWidthTextBox, pix.pixelHeightTextBox,
				pix.pixelWidthUnitsPopUp, pix.pixelHeightUnitsPopUp, pix.imageSizeTextBox, pix.resetButton);
			// Each toggle of the exchange box exchanges the document's width and height.
			doc.exchangeWidthHeightCheckBox.CheckedChanged += (s, e) => { double width = mModel->width; mModel->width = mModel->height; mModel->height = width; mModelFields.ShowModel(null); };
			doc.constrainCropToolCheckBox.Checked = mModel->constrainCropTool;
			doc.constrainCropToolCheckBox.CheckedChanged += (s, e) => mModel->constrainCropTool = doc.constrainCropToolCheckBox.Checked;
			mDocumentSizePresets.CustomDialogDelegate = this;
			mDocumentSizePresets.buildDocumentSizePresetsMenu(doc.documentSizePresetsPopUp, DocumentSizePreset_Click);

			SharpeningForm sharp = mSharpeningForm;
			FilmGrainForm grain = mFilmGrainForm;
			AlgorithmVariablesForm texture = mAlgorithmVariablesForm;
			GalleryWrap wrap = mGalleryWrap;
			TileForm tile = mTileForm;
			BindSlider(sharp.sharpeningAmountSlider, sharp.sharpeningAmountLabel, &mModel->sharpeningAmount);
			BindSlider(sharp.sharpeningRadiusSlider, sharp.sharpeningRadiusLabel, &mModel->sharpeningRadius);
			BindSlider(sharp.sharpeningThresholdSlider, sharp.sharpeningThresholdLabel, &mModel->sharpeningThreshold);
			BindSlider(grain.grainStrengthTrackBar, grain.grainStrengthLabel, &mModel->filmGrainStrength);
			BindSlider(texture.biasYTrackBar, texture.biasYLabel, &mModel->textureBias);
			BindSlider(texture.thresholdTrackBar, texture.thresholdLabel, &mModel->textureThreshold);
			sharp.sharpeningEnabledCheckBox.CheckedChanged += (s, e) => mModel->sharpeningEnabled = sharp.sharpeningEnabledCheckBox.Checked;
			grain.grainEnabledCheckBox.CheckedChanged += (s, e) => mModel->filmGrainEnabled = grain.grainEnabledCheckBox.Checked;
			wrap.GWEnabledCheckBox.CheckedChanged += (s, e) => mModel->galleryWrapEnabled = wrap.GWEnabledCheckBox.Checked;
			tile.tilingEnabledCheckBox.CheckedChanged += (s, e) => mModel->tilingEnabled = tile.tilingEnabledCheckBox.Checked;
			texture.textureImageTypePopUp.Click += (s, e) => mModel->textureType = texture.textureImageTypePopUp.SelectedIndex;
			wrap.GWMethodPopUp.Click += (s, e) => mModel->galleryWrapMethod = wrap.GWMethodPopUp.SelectedIndex;
			wrap.GWThicknessUnitsPopUp.Click += (s, e) => mModel->galleryWrapUnits = PaneUnits[wrap.GWThicknessUnitsPopUp.SelectedIndex];
			tile.tileWidthUnitsPopUp.Click += (s, e) => { mModel->tileWidthUnits = PaneUnits[tile.tileWidthUnitsPopUp.SelectedIndex]; ShowPanes(null); };
			tile.tileHeightUnitsPopUp.Click += (s, e) => { mModel->tileHeightUnits = PaneUnits[tile.tileHeightUnitsPopUp.SelectedIndex]; ShowPanes(null); };
			tile.tileOverlapUnitsPopUp.Click += (s, e) => { mModel->tileOverlapUnits = PaneUnits[tile.tileOverlapUnitsPopUp.SelectedIndex]; ShowPanes(null); };
			wrap.GWThicknessTextBox.TextChanged += (s, e) => PaneFieldChanged(s, &mModel->galleryWrapThickness);
			tile.tileWidthTextBox.TextChanged += (s, e) => PaneFieldChanged(s, &mModel->tileWidth);
			tile.tileHeightTextBox.TextChanged += (s, e) => PaneFieldChanged(s, &mModel->tileHeight);
			tile.tileOverlapTextBox.TextChanged += (s, e) => PaneFieldChanged(s, &mModel->tileOverlap);
			// The document's new size shows in the pixel dimensions; the tile count follows it.
			pix.pixelWidthTextBox.TextChanged += (s, e) => ShowPanes(null);
			pix.pixelHeightTextBox.TextChanged += (s, e) => ShowPanes(null);
			sharp.resetButton.Click += (s, e) => { Module1.ResetSharpening(mModel); ShowPanes(null); };
			grain.resetButton.Click += (s, e) => { Module1.ResetFilmGrain(mModel); ShowPanes(null); };
			texture.resetButton.Click += (s, e) => { Module1.ResetTexture(mModel); ShowPanes(null); };
			wrap.resetButton.Click += (s, e) => { Module1.ResetGalleryWrap(mModel); ShowPanes(null); };
			mTileCountTitle = tile.tileCountLabel.Text;
			ShowPanes(null);
		}

		/// <summary>
		/// A slider and its number field show one model value: the field holds what is typed to the
		/// slider's range and moves the slider, and the slider's value goes into the model.
		/// </summary>
		private void BindSlider(BridaTixSlider slider, Label field, int* value)
		{
			slider.ValueChanged += (s, v) => { if (!mUpdating) { *value = (int)v; ShowPanes(null); } };
			((BridaTixTextBox)field).TextDidChange += (s, e) => slider.Value = (int)Math.Round(double.Parse(field.Text));
		}

		/// <summary>
		/// A number typed into a pane's field goes into the model; other text leaves the model as it is.
		/// </summary>
		private void PaneFieldChanged(object sender, double* value)
		{
			double typed;
			if (!mUpdating && double.TryParse(((TextBox)sender).Text, out typed))
			{
				*value = typed;
				ShowPanes(sender);
			}
		}

		private void ShowSlider(BridaTixSlider slider, Label field, int value)
		{
			slider.Value = value;
			field.Text = value.ToString();
		}

		/// <summary>
		/// Shows the model in the effect panes, but for the field being typed in, with the tile count
		/// the tiles give on the document's new size.
		/// </summary>
		private void ShowPanes(object typedIn)
		{
			SharpeningForm sharp = mSharpeningForm;
			AlgorithmVariablesForm texture = mAlgorithmVariablesForm;
			GalleryWrap wrap = mGalleryWrap;
			TileForm tile = mTileForm;
			mUpdating = true;
			sharp.sharpeningEnabledCheckBox.Checked = mModel->sharpeningEnabled;
			ShowSlider(sharp.sharpeningAmountSlider, sharp.sharpeningAmountLabel, mModel->sharpeningAmount);
			ShowSlider(sharp.sharpeningRadiusSlider, sharp.sharpeningRadiusLabel, mModel->sharpeningRadius);
			ShowSlider(sharp.sharpeningThresholdSlider, sharp.sharpeningThresholdLabel, mModel->sharpeningThreshold);
			mFilmGrainForm.grainEnabledCheckBox.Checked = mModel->filmGrainEnabled;
			ShowSlider(mFilmGrainForm.grainStrengthTrackBar, mFilmGrainForm.grainStrengthLabel, mModel->filmGrainStrength);
			texture.textureImageTypePopUp.SelectedIndex = mModel->textureType;
			ShowSlider(texture.biasYTrackBar, texture.biasYLabel, mModel->textureBias);
			ShowSlider(texture.thresholdTrackBar, texture.thresholdLabel, mModel->textureThreshold);
			wrap.GWEnabledCheckBox.Checked = mModel->galleryWrapEnabled;
			ModelFields.ShowValue(wrap.GWThicknessTextBox, mModel->galleryWrapThickness, typedIn);
			wrap.GWThicknessUnitsPopUp.SelectedIndex = Array.IndexOf(PaneUnits, mModel->galleryWrapUnits);
			wrap.GWMethodPopUp.SelectedIndex = mModel->galleryWrapMethod;
			tile.tilingEnabledCheckBox.Checked = mModel->tilingEnabled;
			ModelFields.ShowValue(tile.tileWidthTextBox, mModel->tileWidth, typedIn);
			ModelFields.ShowValue(tile.tileHeightTextBox, mModel->tileHeight, typedIn);
			ModelFields.ShowValue(tile.tileOverlapTextBox, mModel->tileOverlap, typedIn);
			tile.tileWidthUnitsPopUp.SelectedIndex = Array.IndexOf(PaneUnits, mModel->tileWidthUnits);
			tile.tileHeightUnitsPopUp.SelectedIndex = Array.IndexOf(PaneUnits, mModel->tileHeightUnits);
			tile.tileOverlapUnitsPopUp.SelectedIndex = Array.IndexOf(PaneUnits, mModel->tileOverlapUnits);
			Module1.SetTileCount(mModel);
			tile.tileCountLabel.Text = mTileCountTitle + mModel->tileCount;
			mUpdating = false;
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
			Module1.SetModelWidth(mModel, Convert.ToDouble(DocumentSizePresetsWin.presetValue(e.Preset, "width")), units);
			Module1.SetModelHeight(mModel, Convert.ToDouble(DocumentSizePresetsWin.presetValue(e.Preset, "height")), units);
			mModel->constrainProportions = constrain;
			mModelFields.ShowModel(null);
		}

		// A new custom size starts as the document's size now, in its width units.
		public void customSizeDialogWillBegin(CustomSizePresetsDialogWin dialog)
		{
			dialog.setDefaultWidthHeightUnits((float)Module1.GetModelWidth(mModel, mModel->widthUnits), (float)Module1.GetModelHeight(mModel, mModel->widthUnits), mModel->widthUnits.ToString().Substring(5).ToLowerInvariant());
		}

		public void customSizeDialogWillEnd(CustomSizePresetsDialogWin dialog)
		{
		}

		/// <summary>
		/// The part of the document the preview shows at its zoom, centred on the navigator's centre
		/// and kept inside the document.
		/// </summary>
		private RectangleF VisibleRect()
		{
			SizeF seen = new SizeF(Math.Min(mImage.Width, PreviewView.Width / mZoom), Math.Min(mImage.Height, PreviewView.Height / mZoom));
			float x = Math.Max(0, Math.Min(mImage.Width - seen.Width, mNav.centerX - seen.Width / 2));
			float y = Math.Max(0, Math.Min(mImage.Height - seen.Height, mNav.centerY - seen.Height / 2));
			return new RectangleF(x, y, seen.Width, seen.Height);
		}

		private delegate void NavMouseCall(global::NavView* a, VPoint* ptMouse);

		/// <summary>
		/// Hands a mouse event in the navigator to its call; with a button held the preview and the
		/// frame follow the centre it leaves.
		/// </summary>
		private void NavView_Mouse(NavMouseCall call, MouseEventArgs e)
		{
			VPoint point = new VPoint { x = e.X, y = e.Y };
			fixed (global::NavView* nav = &mNav)
				call(nav, &point);
			if (e.Button != MouseButtons.None)
			{
				PreviewView.Invalidate();
				NavView.Invalidate();
			}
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
			RectangleF seen = VisibleRect();
			e.Graphics.TranslateTransform(mNav.left, mNav.top);
			e.Graphics.ScaleTransform(mNav.scale, mNav.scale);
			e.Graphics.DrawImage(mImage, 0, 0, mImage.Width, mImage.Height);
			using (Pen frame = new Pen(Color.Red, 2 / mNav.scale))
				e.Graphics.DrawRectangle(frame, seen.X, seen.Y, seen.Width, seen.Height);
		}
	}
}

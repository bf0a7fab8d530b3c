using System;
using System.Windows.Forms;
using ValvoNix;

namespace DortaLin
{
	/// <summary>
	/// The document size and pixel dimensions fields of a resize dialog, the full or the express
	/// one, on one GFModel: width, height and resolution with their unit pop-ups, constrain
	/// proportions, Reset, and the pixel dimensions with the file size.
	/// </summary>
	internal unsafe class ModelFields
	{
		private GFModel* mModel;
		private TextBox mWidth, mHeight, mResolution, mPixelWidth, mPixelHeight;
		private BridaTixPopUpButton mWidthUnits, mHeightUnits, mResolutionUnits, mPixelWidthUnits, mPixelHeightUnits;
		private CheckBox mConstrain;
		private Label mFileSize;
		// Set while the model is being shown, so the fields' change events do not write it back.
		private bool mUpdating;
		// KeyDown decides and KeyPress, which follows it for the same key, suppresses the character.
		private bool mKeyValid;

		internal ModelFields(GFModel* model, TextBox width, TextBox height, TextBox resolution, BridaTixPopUpButton widthUnits,
			BridaTixPopUpButton heightUnits, BridaTixPopUpButton resolutionUnits, CheckBox constrain, Button docReset,
			TextBox pixelWidth, TextBox pixelHeight, BridaTixPopUpButton pixelWidthUnits, BridaTixPopUpButton pixelHeightUnits,
			Label fileSize, Button pixelReset)
		{
			mModel = model;
			mWidth = width;
			mHeight = height;
			mResolution = resolution;
			mWidthUnits = widthUnits;
			mHeightUnits = heightUnits;
			mResolutionUnits = resolutionUnits;
			mConstrain = constrain;
			mPixelWidth = pixelWidth;
			mPixelHeight = pixelHeight;
			mPixelWidthUnits = pixelWidthUnits;
			mPixelHeightUnits = pixelHeightUnits;
			mFileSize = fileSize;

			width.TextChanged += (s, e) => FieldChanged(s, v => Module1.SetModelWidth(mModel, v, mModel->widthUnits));
			height.TextChanged += (s, e) => FieldChanged(s, v => Module1.SetModelHeight(mModel, v, mModel->heightUnits));
			resolution.TextChanged += (s, e) => FieldChanged(s, v => Module1.SetModelResolution(mModel, v, mModel->resolutionUnits));
			pixelWidth.TextChanged += (s, e) => FieldChanged(s, v => Module1.SetModelWidth(mModel, v, (DimUnits)pixelWidthUnits.SelectedIndex));
			pixelHeight.TextChanged += (s, e) => FieldChanged(s, v => Module1.SetModelHeight(mModel, v, (DimUnits)pixelHeightUnits.SelectedIndex));
			foreach (TextBox field in new TextBox[] { width, height, resolution, pixelWidth, pixelHeight })
			{
				field.KeyDown += (s, e) => mKeyValid = !e.Shift && (Module1.IsNumber(e) || Module1.IsDelete(e) || Module1.IsSeparator(e));
				field.KeyPress += (s, e) => e.Handled = !mKeyValid;
			}

			// The units pop-ups list their units in the order of DimUnits and ResUnits.
			widthUnits.Click += (s, e) => { Module1.SetWidthUnits(mModel, (DimUnits)widthUnits.SelectedIndex); ShowModel(null); };
			heightUnits.Click += (s, e) => { Module1.SetHeightUnits(mModel, (DimUnits)heightUnits.SelectedIndex); ShowModel(null); };
			resolutionUnits.Click += (s, e) => { Module1.SetResolutionUnits(mModel, (ResUnits)resolutionUnits.SelectedIndex); ShowModel(null); };
			pixelWidthUnits.Click += (s, e) => ShowModel(null);
			pixelHeightUnits.Click += (s, e) => ShowModel(null);
			constrain.CheckedChanged += (s, e) => mModel->constrainProportions = constrain.Checked;
			docReset.Click += (s, e) => { Module1.ResetModel(mModel); ShowModel(null); };
			pixelReset.Click += (s, e) => { Module1.ResetModel(mModel); ShowModel(null); };
			ShowModel(null);
		}

		/// <summary>
		/// A field's value goes into the model only when it reads as a number other than 0; an empty,
		/// zero or other field is refused and the model keeps its value. The other fields then follow
		/// the model.
		/// </summary>
		private void FieldChanged(object sender, Action<double> setValue)
		{
			double value;
			if (mUpdating || !double.TryParse(((TextBox)sender).Text, out value) || value == 0)
				return;
			setValue(value);
			ShowModel(sender);
		}

		/// <summary>
		/// Shows the model in every field but the one being typed in, and the file size of the
		/// pixel dimensions at three bytes a pixel.
		/// </summary>
		internal void ShowModel(object typedIn)
		{
			mUpdating = true;
			mWidthUnits.SelectedIndex = (int)mModel->widthUnits;
			mHeightUnits.SelectedIndex = (int)mModel->heightUnits;
			mResolutionUnits.SelectedIndex = (int)mModel->resolutionUnits;
			mConstrain.Checked = mModel->constrainProportions;
			ShowValue(mWidth, Module1.GetModelWidth(mModel, mModel->widthUnits), typedIn);
			ShowValue(mHeight, Module1.GetModelHeight(mModel, mModel->heightUnits), typedIn);
			ShowValue(mResolution, Module1.GetModelResolution(mModel, mModel->resolutionUnits), typedIn);
			ShowValue(mPixelWidth, Module1.GetModelWidth(mModel, (DimUnits)mPixelWidthUnits.SelectedIndex), typedIn);
			ShowValue(mPixelHeight, Module1.GetModelHeight(mModel, (DimUnits)mPixelHeightUnits.SelectedIndex), typedIn);
			double bytes = Math.Round(Module1.GetModelWidth(mModel, DimUnits.GFDimPIXELS)) * Math.Round(Module1.GetModelHeight(mModel, DimUnits.GFDimPIXELS)) * 3;
			mFileSize.Text = (bytes / 1048576).ToString("0.0");
			mUpdating = false;
		}

		internal static void ShowValue(TextBox field, double value, object typedIn)
		{
			if (field != typedIn)
				field.Text = value.ToString("0.###");
		}
	}
}

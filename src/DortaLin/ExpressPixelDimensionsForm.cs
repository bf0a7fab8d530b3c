/*
 * Builds the pixel dimensions panel. The constructor runs the designer layout, then
 * InitializeCustomComponent sets colors, passes each unit combo box to a BridaTixPopUpButton, and
 * replaces the reset button field with a BridaTixOvalButton made from it. Read-only properties
 * hand these controls to the code that uses the form.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DortaLin {
  public partial class ExpressPixelDimensionsForm : Form {
		private ValvoNix.BridaTixPopUpButton _pixelHeightUnitsPopUp;
    private ValvoNix.BridaTixPopUpButton _pixelWidthUnitsPopUp;

    public ExpressPixelDimensionsForm() {
      try {
        InitializeComponent();
        InitializeCustomComponent();
      }
      catch {
        Dispose(true);
        throw;
      }
    }

    public ValvoNix.BridaTixPopUpButton pixelHeightUnitsPopUp {
			get{return _pixelHeightUnitsPopUp;}
		}

    public ValvoNix.BridaTixPopUpButton pixelWidthUnitsPopUp {
      get { return _pixelWidthUnitsPopUp; }
    }
    
    protected override void Dispose(bool disposing) {
      if (disposing) {
        try {
          if (components != null) {
            components.Dispose();
          }
        }
        finally {
          base.Dispose(disposing);
        }
      }
      else {
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Returns the BridaTixOvalButton assigned in InitializeCustomComponent, not the button the
    /// designer created.
    /// </summary>
    public Button resetButton {
      get{ return ResetButton;}
    }
    
    public Label imageSizeLabel {
      get { return ImageSizeLabel; }
    }

    public Label pixelWidthLabel {
      get { return PixelWidthLabel; }
    }
    
    public Label imageSizeTextBox {
      get { return ImageSizeTextBox; }
    }

    public TextBox pixelHeightTextBox {
      get { return PixelHeightTextBox; }
    }

    public TextBox pixelWidthTextBox {
      get { return PixelWidthTextBox; }
    }

    public Label pixelHeightLabel {
      get { return PixelHeightLabel; }
    }
    
    private void InitializeCustomComponent() {
			bridaTixCollapsibleView1.BackColor = Color.FromArgb(78, 78, 78);
			ResetButton.FlatAppearance.BorderColor = Color.Black;
			ImageSizeTextBox.ForeColor = Color.FromArgb(175, 175, 175);
			
      ImageSizeLabel.InitializeCustomComponent();
      PixelWidthLabel.InitializeCustomComponent();
      PixelHeightLabel.InitializeCustomComponent();
      collapsibleHeaderLabel.InitializeCustomComponent();

			// Each combo box goes to its pop-up button's constructor first and is disposed only
			// afterward.
			_pixelHeightUnitsPopUp = new ValvoNix.BridaTixPopUpButton(PixelHeightUnitsComboBox);
			PixelHeightUnitsComboBox.Dispose();
			
			_pixelWidthUnitsPopUp = new ValvoNix.BridaTixPopUpButton(PixelWidthUnitsComboBox);
			PixelWidthUnitsComboBox.Dispose();
			
			ResetButton = new ValvoNix.BridaTixOvalButton(this.ResetButton);
		}
  }
}

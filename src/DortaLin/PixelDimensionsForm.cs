/*
 * Builds a collapsible panel showing the image size and editable pixel width and height, each with
 * a units choice, plus a reset button, and exposes these controls through read-only properties.
 * InitializeComponent takes most positions, sizes and texts from the form's resource file by
 * control name, so changing the layout means editing those resources rather than this code. After
 * layout, InitializeCustomComponent recolors labels and replaces the two unit combo boxes and the
 * reset button with ValvoNix controls. The constructor disposes the form if either step throws.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

using ValvoNix;

namespace DortaLin
{
	public class PixelDimensionsForm : System.Windows.Forms.Form
	{		
		/// <summary>
		/// Built from PixelHeightUnitsComboBox during construction; that combo box is disposed
		/// right after, so this popup is the live control.
		/// </summary>
		private ValvoNix.BridaTixPopUpButton _pixelHeightUnitsPopUp;
		private ValvoNix.BridaTixPopUpButton _pixelWidthUnitsPopUp;
		private ValvoNix.BridaTixCollapsibleView bridaTixCollapsibleView1;
		private ValvoNix.BridaTixCollapsibleHeaderView bridaTixCollapsibleHeaderView1;
		private ValvoNix.BridaTixDisclosureTriangleControl bridaTixDisclosureTriangleControl1;
		private System.Windows.Forms.Button ResetButton;
        private ValvoNix.BridaTixLabel ImageSizeLabel;
        private ValvoNix.BridaTixLabel PixelWidthLabel;
		/// <summary>
		/// Declared as a label despite its name, so the imageSizeTextBox property returns
		/// display-only text, not an editable box.
		/// </summary>
		private ValvoNix.BridaTixLabel ImageSizeTextBox;
		private System.Windows.Forms.TextBox PixelHeightTextBox;
		private System.Windows.Forms.TextBox PixelWidthTextBox;
		private ValvoNix.BridaTixLabel PixelHeightLabel;
        private ValvoNix.BridaTixLabel collapsibleHeaderLabel;
        private System.Windows.Forms.ComboBox PixelHeightUnitsComboBox;
		private System.Windows.Forms.ComboBox PixelWidthUnitsComboBox;

        
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
			
		public PixelDimensionsForm()
        {
			// Stays false unless both setup steps complete, letting the finally block dispose a
			// half-built form.
			bool initialized = false;
			//
			// Required for Windows Form Designer support
			//
			try
			{
				InitializeComponent();
				InitializeCustomComponent();
				initialized = true;
			}
			finally
			{
				// Uses the base Dispose to release controls already created; the exception then
				// continues to the caller.
				if (!initialized)
					base.Dispose(true);
			}
		}
		
		public ValvoNix.BridaTixPopUpButton pixelHeightUnitsPopUp
        { get { return _pixelHeightUnitsPopUp; } }
        
        public ValvoNix.BridaTixPopUpButton pixelWidthUnitsPopUp
        { get { return _pixelWidthUnitsPopUp; } }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			// The finally guarantees the base form is disposed even if disposing the container
			// throws.
			try
			{
				if( disposing )
				{
					if( components != null )
						components.Dispose();
				}
			}

			finally
			{
				base.Dispose( disposing );
			}
		}
		
		/// <summary>
		/// Reads the field at call time, so it returns the BridaTixOvalButton assigned in
		/// InitializeCustomComponent.
		/// </summary>
		public System.Windows.Forms.Button resetButton
        {
            get { return ResetButton; }
	    }
	    
	    /// <summary>
	    /// Typed as a plain Label, which compiles because BridaTixLabel derives from it; callers
	    /// need a cast to reach members such as HasShadow.
	    /// </summary>
	    public System.Windows.Forms.Label imageSizeLabel
        {
            get { return ImageSizeLabel; }
	    }
	    
	    public System.Windows.Forms.Label pixelWidthLabel
        {
            get { return PixelWidthLabel; }
	    }
	    
	    public System.Windows.Forms.Label imageSizeTextBox
        {
            get { return ImageSizeTextBox; }
	    }
	    
	    public System.Windows.Forms.TextBox pixelHeightTextBox
        {
            get { return PixelHeightTextBox; }
	    }
	    
	    public System.Windows.Forms.TextBox pixelWidthTextBox
        {
            get { return PixelWidthTextBox; }
	    }
	    
	    public System.Windows.Forms.Label pixelHeightLabel
        {
            get { return PixelHeightLabel; }
	    }
	        
		/// <summary>
		/// Must run after InitializeComponent, since it adjusts and replaces controls that method
		/// creates.
		/// </summary>
		private void InitializeCustomComponent()
        {
            bridaTixCollapsibleView1.BackColor = Color.FromArgb(78,78,78);
            // Sets the border colour on the designer button before that button is passed to the
            // BridaTixOvalButton constructor below.
            ResetButton.FlatAppearance.BorderColor = Color.Black;
                      
            // Overrides the InfoText colour assigned in InitializeComponent, because this runs
            // afterwards.
            ImageSizeTextBox.ForeColor = Color.FromArgb(175,175,175);
            ImageSizeLabel.InitializeCustomComponent();
            PixelWidthLabel.InitializeCustomComponent();
            PixelHeightLabel.InitializeCustomComponent();
            collapsibleHeaderLabel.InitializeCustomComponent();
            
            // Each popup is built before its combo box is disposed; reversing the order would hand
            // the constructor a disposed control.
            _pixelHeightUnitsPopUp = new ValvoNix.BridaTixPopUpButton(PixelHeightUnitsComboBox);
			PixelHeightUnitsComboBox.Dispose();
			_pixelWidthUnitsPopUp = new ValvoNix.BridaTixPopUpButton(PixelWidthUnitsComboBox);
			PixelWidthUnitsComboBox.Dispose();
			
			// Replaces the field, so the resetButton property returns the oval button and not the
			// designer button.
			ResetButton = new ValvoNix.BridaTixOvalButton(ResetButton);
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PixelDimensionsForm));
			this.bridaTixCollapsibleView1 = new ValvoNix.BridaTixCollapsibleView();
			this.ResetButton = new System.Windows.Forms.Button();
			this.PixelHeightUnitsComboBox = new System.Windows.Forms.ComboBox();
			this.PixelWidthUnitsComboBox = new System.Windows.Forms.ComboBox();
			this.PixelHeightTextBox = new System.Windows.Forms.TextBox();
			this.PixelWidthTextBox = new System.Windows.Forms.TextBox();
			this.PixelHeightLabel = new ValvoNix.BridaTixLabel();
			this.PixelWidthLabel = new ValvoNix.BridaTixLabel();
			this.ImageSizeTextBox = new ValvoNix.BridaTixLabel();
			this.ImageSizeLabel = new ValvoNix.BridaTixLabel();
			this.bridaTixCollapsibleHeaderView1 = new ValvoNix.BridaTixCollapsibleHeaderView();
			this.collapsibleHeaderLabel = new ValvoNix.BridaTixLabel();
			this.bridaTixDisclosureTriangleControl1 = new ValvoNix.BridaTixDisclosureTriangleControl();
			this.bridaTixCollapsibleView1.SuspendLayout();
			this.bridaTixCollapsibleHeaderView1.SuspendLayout();
			this.SuspendLayout();
			// 
			// bridaTixCollapsibleView1
			// 
			this.bridaTixCollapsibleView1.Controls.Add(this.ResetButton);
			this.bridaTixCollapsibleView1.Controls.Add(this.PixelHeightUnitsComboBox);
			this.bridaTixCollapsibleView1.Controls.Add(this.PixelWidthUnitsComboBox);
			this.bridaTixCollapsibleView1.Controls.Add(this.PixelHeightTextBox);
			this.bridaTixCollapsibleView1.Controls.Add(this.PixelWidthTextBox);
			this.bridaTixCollapsibleView1.Controls.Add(this.PixelHeightLabel);
			this.bridaTixCollapsibleView1.Controls.Add(this.PixelWidthLabel);
			this.bridaTixCollapsibleView1.Controls.Add(this.ImageSizeTextBox);
			this.bridaTixCollapsibleView1.Controls.Add(this.ImageSizeLabel);
			this.bridaTixCollapsibleView1.Controls.Add(this.bridaTixCollapsibleHeaderView1);
			this.bridaTixCollapsibleView1.ExpandAnimationSpeed = ValvoNix.AnimationSpeed.Medium;
			this.bridaTixCollapsibleView1.Expanded = true;
			this.bridaTixCollapsibleView1.Header = this.bridaTixCollapsibleHeaderView1;
			this.bridaTixCollapsibleView1.IsCollapsible = true;
			resources.ApplyResources(this.bridaTixCollapsibleView1, "bridaTixCollapsibleView1");
			this.bridaTixCollapsibleView1.Name = "bridaTixCollapsibleView1";
			this.bridaTixCollapsibleView1.Title = "Pixel Dimensions";
			// 
			// ResetButton
			// 
			this.ResetButton.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(this.ResetButton, "ResetButton");
			this.ResetButton.Name = "ResetButton";
			this.ResetButton.UseVisualStyleBackColor = true;
			// 
			// PixelHeightUnitsComboBox
			// 
			this.PixelHeightUnitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.PixelHeightUnitsComboBox, "PixelHeightUnitsComboBox");
			this.PixelHeightUnitsComboBox.FormattingEnabled = true;
			this.PixelHeightUnitsComboBox.Items.AddRange(new object[] {
            resources.GetString("PixelHeightUnitsComboBox.Items"),
            resources.GetString("PixelHeightUnitsComboBox.Items1")});
			this.PixelHeightUnitsComboBox.Name = "PixelHeightUnitsComboBox";
			// 
			// PixelWidthUnitsComboBox
			// 
			this.PixelWidthUnitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.PixelWidthUnitsComboBox, "PixelWidthUnitsComboBox");
			this.PixelWidthUnitsComboBox.FormattingEnabled = true;
			this.PixelWidthUnitsComboBox.Items.AddRange(new object[] {
            resources.GetString("PixelWidthUnitsComboBox.Items"),
            resources.GetString("PixelWidthUnitsComboBox.Items1")});
			this.PixelWidthUnitsComboBox.Name = "PixelWidthUnitsComboBox";
			// 
			// PixelHeightTextBox
			// 
			resources.ApplyResources(this.PixelHeightTextBox, "PixelHeightTextBox");
			this.PixelHeightTextBox.Name = "PixelHeightTextBox";
			// 
			// PixelWidthTextBox
			// 
			resources.ApplyResources(this.PixelWidthTextBox, "PixelWidthTextBox");
			this.PixelWidthTextBox.Name = "PixelWidthTextBox";
			// 
			// PixelHeightLabel
			// 
			this.PixelHeightLabel.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.PixelHeightLabel, "PixelHeightLabel");
			this.PixelHeightLabel.ForeColor = System.Drawing.SystemColors.InfoText;
			this.PixelHeightLabel.HasShadow = false;
			this.PixelHeightLabel.Name = "PixelHeightLabel";
			this.PixelHeightLabel.ShadowColor = System.Drawing.Color.Black;
			this.PixelHeightLabel.ShadowOffset = new System.Drawing.Size(2, 2);
			// 
			// PixelWidthLabel
			// 
			this.PixelWidthLabel.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.PixelWidthLabel, "PixelWidthLabel");
			this.PixelWidthLabel.ForeColor = System.Drawing.SystemColors.InfoText;
			this.PixelWidthLabel.HasShadow = false;
			this.PixelWidthLabel.Name = "PixelWidthLabel";
			this.PixelWidthLabel.ShadowColor = System.Drawing.Color.Black;
			this.PixelWidthLabel.ShadowOffset = new System.Drawing.Size(2, 2);
			// 
			// ImageSizeTextBox
			// 
			this.ImageSizeTextBox.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.ImageSizeTextBox, "ImageSizeTextBox");
			this.ImageSizeTextBox.ForeColor = System.Drawing.SystemColors.InfoText;
			this.ImageSizeTextBox.HasShadow = false;
			this.ImageSizeTextBox.Name = "ImageSizeTextBox";
			this.ImageSizeTextBox.ShadowColor = System.Drawing.Color.Black;
			this.ImageSizeTextBox.ShadowOffset = new System.Drawing.Size(2, 2);
			// 
			// ImageSizeLabel
			// 
			this.ImageSizeLabel.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.ImageSizeLabel, "ImageSizeLabel");
			this.ImageSizeLabel.ForeColor = System.Drawing.SystemColors.InfoText;
			this.ImageSizeLabel.HasShadow = false;
			this.ImageSizeLabel.Name = "ImageSizeLabel";
			this.ImageSizeLabel.ShadowColor = System.Drawing.Color.Black;
			this.ImageSizeLabel.ShadowOffset = new System.Drawing.Size(2, 2);
			// 
			// bridaTixCollapsibleHeaderView1
			// 
			this.bridaTixCollapsibleHeaderView1.Controls.Add(this.collapsibleHeaderLabel);
			this.bridaTixCollapsibleHeaderView1.Controls.Add(this.bridaTixDisclosureTriangleControl1);
			resources.ApplyResources(this.bridaTixCollapsibleHeaderView1, "bridaTixCollapsibleHeaderView1");
			this.bridaTixCollapsibleHeaderView1.Name = "bridaTixCollapsibleHeaderView1";
			this.bridaTixCollapsibleHeaderView1.Title = "Pixel Dimensions";
			// 
			// collapsibleHeaderLabel
			// 
			resources.ApplyResources(this.collapsibleHeaderLabel, "collapsibleHeaderLabel");
			this.collapsibleHeaderLabel.BackColor = System.Drawing.Color.Transparent;
			this.collapsibleHeaderLabel.ForeColor = System.Drawing.Color.FromArgb(175, 175, 175);
			this.collapsibleHeaderLabel.HasShadow = false;
			this.collapsibleHeaderLabel.Name = "collapsibleHeaderLabel";
			this.collapsibleHeaderLabel.ShadowColor = System.Drawing.Color.Black;
			this.collapsibleHeaderLabel.ShadowOffset = new System.Drawing.Size(2, 2);
			// 
			// bridaTixDisclosureTriangleControl1
			// 
			this.bridaTixDisclosureTriangleControl1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.bridaTixDisclosureTriangleControl1, "bridaTixDisclosureTriangleControl1");
			this.bridaTixDisclosureTriangleControl1.Name = "bridaTixDisclosureTriangleControl1";
			this.bridaTixDisclosureTriangleControl1.State = ValvoNix.BridaTixDisclosureTriangleControl.States.Expanded;
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.bridaTixCollapsibleView1);
			this.Name = "PixelDimensionsForm";
			this.bridaTixCollapsibleView1.ResumeLayout(false);
			this.bridaTixCollapsibleView1.PerformLayout();
			this.bridaTixCollapsibleHeaderView1.ResumeLayout(false);
			this.bridaTixCollapsibleHeaderView1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}

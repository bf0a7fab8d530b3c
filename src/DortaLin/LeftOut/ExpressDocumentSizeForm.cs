/*
 * A WinForms form that builds a collapsible "Document Size" panel holding width, height and
 * resolution text boxes, three unit pickers, a constrain-proportions check box and a reset button.
 * Callers reach these controls only through read-only properties. The constructor runs the
 * designer layout first and then InitializeCustomComponent. That second step replaces the three
 * unit combo boxes with BridaTixPopUpButton wrappers and swaps the reset button and check box
 * fields for BridaTix types. Disposal releases the components container and then the base form.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValvoNix;

namespace DortaLin
{
	/// <summary>
	/// Summary description for the ExpressDocumentSizeForm.
	/// </summary>
	public class ExpressDocumentSizeForm : System.Windows.Forms.Form
	{
		private ValvoNix.BridaTixCollapsibleView bridaTixCollapsibleView1;
		private ValvoNix.BridaTixCollapsibleHeaderView bridaTixCollapsibleHeaderView1;
		private System.Windows.Forms.TextBox ImageResTextBox;
		private System.Windows.Forms.TextBox ImageHeightTextBox;
		private System.Windows.Forms.TextBox ImageWidthTextBox;
		private System.Windows.Forms.CheckBox ConstrainProportionsCheckBox;
		private ValvoNix.BridaTixLabel ImageResLabel;
		private ValvoNix.BridaTixLabel ImageHeightLabel;
		private ValvoNix.BridaTixLabel ImageWidthLabel;
		private ValvoNix.BridaTixLabel collapsibleHeaderLabel;
		private System.Windows.Forms.Button ResetButton;
		private System.Windows.Forms.ComboBox DocWidthUnitsComboBox;
		private System.Windows.Forms.ComboBox DocHeightUnitsComboBox;
		private System.Windows.Forms.ComboBox DocResUnitsComboBox;
		/// <summary>
		/// InitializeComponent never assigns this, so it stays null and the null check in CleanUp
		/// skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ExpressDocumentSizeForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// This has to run after InitializeComponent, because it reads and wraps controls that
			// InitializeComponent creates.
			InitializeCustomComponent();
		}

		public BridaTixPopUpButton documentSizePresetsPopUp
		{ 
			get{ return _documentSizePresetsPopUp; }
		}
		private BridaTixPopUpButton _documentSizePresetsPopUp = null;

		/// <summary>
		/// This is filled during construction with a wrapper built from the width units combo box.
		/// Callers get the wrapper, never the combo box itself.
		/// </summary>
		public BridaTixPopUpButton docWidthUnitsPopUp
		{
			get{ return _docWidthUnitsPopUp; }
		}
		private BridaTixPopUpButton _docWidthUnitsPopUp = null;

		public BridaTixPopUpButton docHeightUnitsPopUp
		{ 
			get{ return _docHeightUnitsPopUp; }
		}
		private BridaTixPopUpButton _docHeightUnitsPopUp = null;

		public BridaTixPopUpButton docResUnitsPopUp
		{
			get{ return _docResUnitsPopUp; }
		}
		private BridaTixPopUpButton _docResUnitsPopUp = null;

		/// <summary>
		/// The only managed cleanup here; Dispose calls it when disposing is true.
		/// </summary>
		private void CleanUp()
		{
			if (components != null)
			{
				components.Dispose();
			}
		}

		public System.Windows.Forms.TextBox imageResTextBox
		{
			get {return this.ImageResTextBox; }
		}

		public System.Windows.Forms.TextBox imageHeightTextBox
		{
			get {return this.ImageHeightTextBox; }
		}
		
		public System.Windows.Forms.TextBox imageWidthTextBox
		{
			get {return this.ImageWidthTextBox; }
		}

		public System.Windows.Forms.CheckBox constrainProportionsCheckBox
		{
			get {return this.ConstrainProportionsCheckBox; }
		}

		public System.Windows.Forms.Label imageResLabel
		{
			get {return this.ImageResLabel; }
		}

		public System.Windows.Forms.Label imageHeightLabel
		{
			get {return this.ImageHeightLabel; }
		}

		public System.Windows.Forms.Label imageWidthLabel
		{
			get {return this.ImageWidthLabel; }
		}
		
		public System.Windows.Forms.Button resetButton
		{
			get{ return this.ResetButton; }
		}


		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExpressDocumentSizeForm));
			this.bridaTixCollapsibleView1 = new ValvoNix.BridaTixCollapsibleView();
			this.ResetButton = new System.Windows.Forms.Button();
			this.ImageResLabel = new ValvoNix.BridaTixLabel();
			this.ImageHeightLabel = new ValvoNix.BridaTixLabel();
			this.ImageWidthLabel = new ValvoNix.BridaTixLabel();
			this.ConstrainProportionsCheckBox = new System.Windows.Forms.CheckBox();
			this.DocResUnitsComboBox = new System.Windows.Forms.ComboBox();
			this.DocHeightUnitsComboBox = new System.Windows.Forms.ComboBox();
			this.DocWidthUnitsComboBox = new System.Windows.Forms.ComboBox();
			this.ImageResTextBox = new System.Windows.Forms.TextBox();
			this.ImageHeightTextBox = new System.Windows.Forms.TextBox();
			this.ImageWidthTextBox = new System.Windows.Forms.TextBox();
			this.bridaTixCollapsibleHeaderView1 = new ValvoNix.BridaTixCollapsibleHeaderView();
			this.collapsibleHeaderLabel = new ValvoNix.BridaTixLabel();
			this.bridaTixCollapsibleView1.SuspendLayout();
			this.bridaTixCollapsibleHeaderView1.SuspendLayout();
			this.SuspendLayout();
			// 
			// bridaTixCollapsibleView1
			// 
			this.bridaTixCollapsibleView1.Controls.Add(this.ResetButton);
			this.bridaTixCollapsibleView1.Controls.Add(this.ImageResLabel);
			this.bridaTixCollapsibleView1.Controls.Add(this.ImageHeightLabel);
			this.bridaTixCollapsibleView1.Controls.Add(this.ImageWidthLabel);
			this.bridaTixCollapsibleView1.Controls.Add(this.ConstrainProportionsCheckBox);
			this.bridaTixCollapsibleView1.Controls.Add(this.DocResUnitsComboBox);
			this.bridaTixCollapsibleView1.Controls.Add(this.DocHeightUnitsComboBox);
			this.bridaTixCollapsibleView1.Controls.Add(this.DocWidthUnitsComboBox);
			this.bridaTixCollapsibleView1.Controls.Add(this.ImageResTextBox);
			this.bridaTixCollapsibleView1.Controls.Add(this.ImageHeightTextBox);
			this.bridaTixCollapsibleView1.Controls.Add(this.ImageWidthTextBox);
			this.bridaTixCollapsibleView1.Controls.Add(this.bridaTixCollapsibleHeaderView1);
			this.bridaTixCollapsibleView1.ExpandAnimationSpeed = ValvoNix.AnimationSpeed.Medium;
			this.bridaTixCollapsibleView1.Expanded = true;
			this.bridaTixCollapsibleView1.Header = this.bridaTixCollapsibleHeaderView1;
			this.bridaTixCollapsibleView1.IsCollapsible = true;
			resources.ApplyResources(this.bridaTixCollapsibleView1, "bridaTixCollapsibleView1");
			this.bridaTixCollapsibleView1.Name = "bridaTixCollapsibleView1";
			this.bridaTixCollapsibleView1.Title = "Document Size";
			// 
			// ResetButton
			// 
			this.ResetButton.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(this.ResetButton, "ResetButton");
			this.ResetButton.Name = "ResetButton";
			this.ResetButton.UseVisualStyleBackColor = true;
			// 
			// ImageResLabel
			// 
			resources.ApplyResources(this.ImageResLabel, "ImageResLabel");
			this.ImageResLabel.BackColor = System.Drawing.Color.Transparent;
			this.ImageResLabel.ForeColor = System.Drawing.SystemColors.InfoText;
			this.ImageResLabel.HasShadow = false;
			this.ImageResLabel.Name = "ImageResLabel";
			this.ImageResLabel.ShadowColor = System.Drawing.Color.Black;
			this.ImageResLabel.ShadowOffset = new System.Drawing.Size(2, 2);
			// 
			// ImageHeightLabel
			// 
			resources.ApplyResources(this.ImageHeightLabel, "ImageHeightLabel");
			this.ImageHeightLabel.BackColor = System.Drawing.Color.Transparent;
			this.ImageHeightLabel.ForeColor = System.Drawing.SystemColors.InfoText;
			this.ImageHeightLabel.HasShadow = false;
			this.ImageHeightLabel.Name = "ImageHeightLabel";
			this.ImageHeightLabel.ShadowColor = System.Drawing.Color.Black;
			this.ImageHeightLabel.ShadowOffset = new System.Drawing.Size(2, 2);
			// 
			// ImageWidthLabel
			// 
			resources.ApplyResources(this.ImageWidthLabel, "ImageWidthLabel");
			this.ImageWidthLabel.BackColor = System.Drawing.Color.Transparent;
			this.ImageWidthLabel.ForeColor = System.Drawing.SystemColors.InfoText;
			this.ImageWidthLabel.HasShadow = false;
			this.ImageWidthLabel.Name = "ImageWidthLabel";
			this.ImageWidthLabel.ShadowColor = System.Drawing.Color.Black;
			this.ImageWidthLabel.ShadowOffset = new System.Drawing.Size(2, 2);
			// 
			// ConstrainProportionsCheckBox
			// 
			this.ConstrainProportionsCheckBox.BackColor = System.Drawing.Color.Transparent;
			this.ConstrainProportionsCheckBox.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.ConstrainProportionsCheckBox, "ConstrainProportionsCheckBox");
			this.ConstrainProportionsCheckBox.Name = "ConstrainProportionsCheckBox";
			this.ConstrainProportionsCheckBox.UseVisualStyleBackColor = false;
			// 
			// DocResUnitsComboBox
			// 
			this.DocResUnitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.DocResUnitsComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.DocResUnitsComboBox, "DocResUnitsComboBox");
			this.DocResUnitsComboBox.Items.AddRange(new object[] {
            resources.GetString("DocResUnitsComboBox.Items"),
            resources.GetString("DocResUnitsComboBox.Items1")});
			this.DocResUnitsComboBox.Name = "DocResUnitsComboBox";
			this.DocResUnitsComboBox.TabStop = false;
			// 
			// DocHeightUnitsComboBox
			// 
			this.DocHeightUnitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.DocHeightUnitsComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.DocHeightUnitsComboBox, "DocHeightUnitsComboBox");
			this.DocHeightUnitsComboBox.Items.AddRange(new object[] {
            resources.GetString("DocHeightUnitsComboBox.Items"),
            resources.GetString("DocHeightUnitsComboBox.Items1"),
            resources.GetString("DocHeightUnitsComboBox.Items2"),
            resources.GetString("DocHeightUnitsComboBox.Items3"),
            resources.GetString("DocHeightUnitsComboBox.Items4"),
            resources.GetString("DocHeightUnitsComboBox.Items5"),
            resources.GetString("DocHeightUnitsComboBox.Items6")});
			this.DocHeightUnitsComboBox.Name = "DocHeightUnitsComboBox";
			this.DocHeightUnitsComboBox.TabStop = false;
			// 
			// DocWidthUnitsComboBox
			// 
			this.DocWidthUnitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.DocWidthUnitsComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.DocWidthUnitsComboBox, "DocWidthUnitsComboBox");
			this.DocWidthUnitsComboBox.Items.AddRange(new object[] {
            resources.GetString("DocWidthUnitsComboBox.Items"),
            resources.GetString("DocWidthUnitsComboBox.Items1"),
            resources.GetString("DocWidthUnitsComboBox.Items2"),
            resources.GetString("DocWidthUnitsComboBox.Items3"),
            resources.GetString("DocWidthUnitsComboBox.Items4"),
            resources.GetString("DocWidthUnitsComboBox.Items5"),
            resources.GetString("DocWidthUnitsComboBox.Items6")});
			this.DocWidthUnitsComboBox.Name = "DocWidthUnitsComboBox";
			this.DocWidthUnitsComboBox.TabStop = false;
			// 
			// ImageResTextBox
			// 
			resources.ApplyResources(this.ImageResTextBox, "ImageResTextBox");
			this.ImageResTextBox.Name = "ImageResTextBox";
			// 
			// ImageHeightTextBox
			// 
			resources.ApplyResources(this.ImageHeightTextBox, "ImageHeightTextBox");
			this.ImageHeightTextBox.Name = "ImageHeightTextBox";
			// 
			// ImageWidthTextBox
			// 
			resources.ApplyResources(this.ImageWidthTextBox, "ImageWidthTextBox");
			this.ImageWidthTextBox.Name = "ImageWidthTextBox";
			// 
			// bridaTixCollapsibleHeaderView1
			// 
			resources.ApplyResources(this.bridaTixCollapsibleHeaderView1, "bridaTixCollapsibleHeaderView1");
			this.bridaTixCollapsibleHeaderView1.Controls.Add(this.collapsibleHeaderLabel);
			this.bridaTixCollapsibleHeaderView1.Name = "bridaTixCollapsibleHeaderView1";
			this.bridaTixCollapsibleHeaderView1.Title = "Document Size";
			// 
			// collapsibleHeaderLabel
			// 
			this.collapsibleHeaderLabel.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.collapsibleHeaderLabel, "collapsibleHeaderLabel");
			this.collapsibleHeaderLabel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.collapsibleHeaderLabel.HasShadow = false;
			this.collapsibleHeaderLabel.Name = "collapsibleHeaderLabel";
			this.collapsibleHeaderLabel.ShadowColor = System.Drawing.Color.Black;
			this.collapsibleHeaderLabel.ShadowOffset = new System.Drawing.Size(2, 2);
			// 
			// ExpressDocumentSizeForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.bridaTixCollapsibleView1);
			this.Name = "ExpressDocumentSizeForm";
			this.bridaTixCollapsibleView1.ResumeLayout(false);
			this.bridaTixCollapsibleView1.PerformLayout();
			this.bridaTixCollapsibleHeaderView1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Post-designer setup that the designer file cannot express: colours, the labels' own
		/// initialisation and replacing controls with wrapper types.
		/// </summary>
		private void InitializeCustomComponent()
		{
			// Dark grey, with 78 for each of red, green and blue, set after ApplyResources so it
			// overrides any resource value.
			this.bridaTixCollapsibleView1.BackColor = 
				System.Drawing.Color.FromArgb( 78, 78, 78 );

			this.ResetButton.FlatAppearance.BorderColor = System.Drawing.Color.Black;

			// Each label runs its own setup only after the designer has applied its properties.
			this.ImageResLabel.InitializeCustomComponent();
			this.ImageHeightLabel.InitializeCustomComponent();
			this.ImageWidthLabel.InitializeCustomComponent();
			this.collapsibleHeaderLabel.InitializeCustomComponent();

			// Each wrapper is built from its combo box before that combo box is disposed. The
			// popup properties therefore return only the wrappers.
			_docWidthUnitsPopUp = new BridaTixPopUpButton(this.DocWidthUnitsComboBox);
			this.DocWidthUnitsComboBox.Dispose();
			_docHeightUnitsPopUp = new BridaTixPopUpButton(this.DocHeightUnitsComboBox);
			this.DocHeightUnitsComboBox.Dispose();
			_docResUnitsPopUp = new BridaTixPopUpButton(this.DocResUnitsComboBox);
			this.DocResUnitsComboBox.Dispose();
			// The field is replaced with a BridaTixOvalButton built from the designer button. From
			// here on, resetButton returns the new object, not the one added to the collapsible
			// view in InitializeComponent.
			ResetButton = new BridaTixOvalButton(this.ResetButton);
			// This swaps the field the same way, so constrainProportionsCheckBox returns the
			// BridaTixCheckBox.
			ConstrainProportionsCheckBox = new BridaTixCheckBox(this.ConstrainProportionsCheckBox);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The finally block makes base.Dispose run even when CleanUp throws.
			if( disposing )
			{
				try
				{
					CleanUp();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{

				// On the finalizer path, CleanUp is skipped so other managed objects are not
				// touched.
				base.Dispose(false);
			}
		}
	}
}

using System.ComponentModel;
using System.Windows.Forms;
using ValvoNix;

namespace DortaLin
{
	public class ExpressDocumentSizeForm : Form
	{
		public ExpressDocumentSizeForm()
		{
			this.InitializeComponent();
			this.InitializeCustomComponent();
		}
		public BridaTixPopUpButton documentSizePresetsPopUp => this._documentSizePresetsPopUp;
		public BridaTixPopUpButton docWidthUnitsPopUp => this._docWidthUnitsPopUp;
		public BridaTixPopUpButton docHeightUnitsPopUp => this._docHeightUnitsPopUp;
		public BridaTixPopUpButton docResUnitsPopUp => this._docResUnitsPopUp;
		private BridaTixPopUpButton _documentSizePresetsPopUp;
		private BridaTixPopUpButton _docWidthUnitsPopUp;
		private BridaTixPopUpButton _docHeightUnitsPopUp;
		private BridaTixPopUpButton _docResUnitsPopUp;
		private BridaTixCollapsibleView bridaTixCollapsibleView1;
		private BridaTixCollapsibleHeaderView bridaTixCollapsibleHeaderView1;

		private System.Windows.Forms.TextBox ImageResTextBox;
		public System.Windows.Forms.TextBox imageResTextBox => this.ImageResTextBox;

		private System.Windows.Forms.TextBox ImageHeightTextBox;
		public System.Windows.Forms.TextBox imageHeightTextBox => this.ImageHeightTextBox;

		private System.Windows.Forms.TextBox ImageWidthTextBox;
		public System.Windows.Forms.TextBox imageWidthTextBox => this.ImageWidthTextBox;

		private System.Windows.Forms.CheckBox ConstrainProportionsCheckBox;
		public System.Windows.Forms.CheckBox constrainProportionsCheckBox => this.ConstrainProportionsCheckBox;

		private BridaTixLabel ImageResLabel;
		public System.Windows.Forms.Label imageResLabel => this.ImageResLabel;

		private BridaTixLabel ImageHeightLabel;
		public System.Windows.Forms.Label imageHeightLabel => this.ImageHeightLabel;

		private BridaTixLabel ImageWidthLabel;
		public System.Windows.Forms.Label imageWidthLabel => this.ImageWidthLabel;

		private BridaTixLabel collapsibleHeaderLabel;
		private System.Windows.Forms.Button ResetButton;
		public System.Windows.Forms.Button resetButton => this.ResetButton;

		private System.Windows.Forms.ComboBox DocWidthUnitsComboBox;

		private System.Windows.Forms.ComboBox DocHeightUnitsComboBox;

		private System.Windows.Forms.ComboBox DocResUnitsComboBox;

		private System.ComponentModel.Container components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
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
			this.bridaTixCollapsibleView1.ExpandAnimationSpeed = AnimationSpeed.Medium;
			this.bridaTixCollapsibleView1.Expanded = true;
			this.bridaTixCollapsibleView1.Header = this.bridaTixCollapsibleHeaderView1;
			this.bridaTixCollapsibleView1.Location = new System.Drawing.Point(12, 12);
			this.bridaTixCollapsibleView1.Margin = new System.Windows.Forms.Padding(0);
			this.bridaTixCollapsibleView1.Name = "ExpressDocumentSizePane";
			this.bridaTixCollapsibleView1.Size = new System.Drawing.Size(240, 165);
			this.bridaTixCollapsibleView1.TabIndex = 0;
			this.bridaTixCollapsibleView1.Text = "Document Size";
			this.bridaTixCollapsibleView1.Title = "Document Size";
			// 
			// ResetButton
			// 
			this.ResetButton.FlatAppearance.BorderSize = 0;
			this.ResetButton.FlatStyle = FlatStyle.Flat;
			this.ResetButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ResetButton.Location = new System.Drawing.Point(174, 30);
			this.ResetButton.Name = "ResetButton";
			this.ResetButton.Size = new System.Drawing.Size(55, 20);
			this.ResetButton.TabIndex = 15;
			this.ResetButton.Text = "Reset";
			this.ResetButton.UseVisualStyleBackColor = true;
			// 
			// ImageResLabel
			// 
			this.ImageResLabel.AutoSize = true;
			this.ImageResLabel.BackColor = System.Drawing.Color.Transparent;
			this.ImageResLabel.ForeColor = System.Drawing.SystemColors.InfoText;
			this.ImageResLabel.HasShadow = false;
			this.ImageResLabel.Location = new System.Drawing.Point(10, 111);
			this.ImageResLabel.Name = "ImageResLabel";
			this.ImageResLabel.ShadowColor = System.Drawing.Color.Black;
			this.ImageResLabel.ShadowOffset = new System.Drawing.Size(2, 2);
			this.ImageResLabel.Size = new System.Drawing.Size(60, 13);
			this.ImageResLabel.TabIndex = 12;
			this.ImageResLabel.Text = "Resolution:";
			// 
			// ImageHeightLabel
			// 
			this.ImageHeightLabel.AutoSize = true;
			this.ImageHeightLabel.BackColor = System.Drawing.Color.Transparent;
			this.ImageHeightLabel.ForeColor = System.Drawing.SystemColors.InfoText;
			this.ImageHeightLabel.HasShadow = false;
			this.ImageHeightLabel.Location = new System.Drawing.Point(26, 85);
			this.ImageHeightLabel.Name = "ImageHeightLabel";
			this.ImageHeightLabel.ShadowColor = System.Drawing.Color.Black;
			this.ImageHeightLabel.ShadowOffset = new System.Drawing.Size(2, 2);
			this.ImageHeightLabel.Size = new System.Drawing.Size(41, 13);
			this.ImageHeightLabel.TabIndex = 11;
			this.ImageHeightLabel.Text = "Height:";
			// 
			// ImageWidthLabel
			// 
			this.ImageWidthLabel.AutoSize = true;
			this.ImageWidthLabel.BackColor = System.Drawing.Color.Transparent;
			this.ImageWidthLabel.ForeColor = System.Drawing.SystemColors.InfoText;
			this.ImageWidthLabel.HasShadow = false;
			this.ImageWidthLabel.Location = new System.Drawing.Point(32, 59);
			this.ImageWidthLabel.Name = "ImageWidthLabel";
			this.ImageWidthLabel.ShadowColor = System.Drawing.Color.Black;
			this.ImageWidthLabel.ShadowOffset = new System.Drawing.Size(2, 2);
			this.ImageWidthLabel.Size = new System.Drawing.Size(38, 13);
			this.ImageWidthLabel.TabIndex = 10;
			this.ImageWidthLabel.Text = "Width:";
			// 
			// ConstrainProportionsCheckBox
			// 
			this.ConstrainProportionsCheckBox.BackColor = System.Drawing.Color.Transparent;
			this.ConstrainProportionsCheckBox.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.ConstrainProportionsCheckBox.Location = new System.Drawing.Point(13, 138);
			this.ConstrainProportionsCheckBox.Name = "ConstrainProportionsCheckBox";
			this.ConstrainProportionsCheckBox.Size = new System.Drawing.Size(133, 17);
			this.ConstrainProportionsCheckBox.TabIndex = 7;
			this.ConstrainProportionsCheckBox.Text = "Constrain Proportions";
			this.ConstrainProportionsCheckBox.UseVisualStyleBackColor = false;
			// 
			// DocResUnitsComboBox
			// 
			this.DocResUnitsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.DocResUnitsComboBox.FormattingEnabled = true;
			this.DocResUnitsComboBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.DocResUnitsComboBox.Items.AddRange(new object[] {
            "pixels/inch",
            "pixels/cm"});
			this.DocResUnitsComboBox.Location = new System.Drawing.Point(139, 108);
			this.DocResUnitsComboBox.Name = "DocResUnitsComboBox";
			this.DocResUnitsComboBox.Size = new System.Drawing.Size(90, 21);
			this.DocResUnitsComboBox.TabIndex = 6;
			this.DocResUnitsComboBox.TabStop = false;
			// 
			// DocHeightUnitsComboBox
			// 
			this.DocHeightUnitsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.DocHeightUnitsComboBox.FormattingEnabled = true;
			this.DocHeightUnitsComboBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.DocHeightUnitsComboBox.Items.AddRange(new object[] {
            "pixels",
            "percent",
            "inches",
            "mm",
            "cm",
            "points",
            "picas"});
			this.DocHeightUnitsComboBox.Location = new System.Drawing.Point(139, 82);
			this.DocHeightUnitsComboBox.Name = "DocHeightUnitsComboBox";
			this.DocHeightUnitsComboBox.Size = new System.Drawing.Size(90, 21);
			this.DocHeightUnitsComboBox.TabIndex = 5;
			this.DocHeightUnitsComboBox.TabStop = false;
			// 
			// DocWidthUnitsComboBox
			// 
			this.DocWidthUnitsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.DocWidthUnitsComboBox.FormattingEnabled = true;
			this.DocWidthUnitsComboBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.DocWidthUnitsComboBox.Items.AddRange(new object[] {
            "pixels",
            "percent",
            "inches",
            "mm",
            "cm",
            "points",
            "picas"});
			this.DocWidthUnitsComboBox.Location = new System.Drawing.Point(139, 56);
			this.DocWidthUnitsComboBox.Name = "DocWidthUnitsComboBox";
			this.DocWidthUnitsComboBox.Size = new System.Drawing.Size(90, 21);
			this.DocWidthUnitsComboBox.TabIndex = 4;
			this.DocWidthUnitsComboBox.TabStop = false;
			// 
			// ImageResTextBox
			// 
			this.ImageResTextBox.Location = new System.Drawing.Point(73, 108);
			this.ImageResTextBox.Name = "ImageResTextBox";
			this.ImageResTextBox.Size = new System.Drawing.Size(60, 20);
			this.ImageResTextBox.TabIndex = 3;
			// 
			// ImageHeightTextBox
			// 
			this.ImageHeightTextBox.Location = new System.Drawing.Point(73, 82);
			this.ImageHeightTextBox.Name = "ImageHeightTextBox";
			this.ImageHeightTextBox.Size = new System.Drawing.Size(60, 20);
			this.ImageHeightTextBox.TabIndex = 2;
			// 
			// ImageWidthTextBox
			// 
			this.ImageWidthTextBox.Location = new System.Drawing.Point(73, 56);
			this.ImageWidthTextBox.Name = "ImageWidthTextBox";
			this.ImageWidthTextBox.Size = new System.Drawing.Size(60, 20);
			this.ImageWidthTextBox.TabIndex = 1;
			// 
			// bridaTixCollapsibleHeaderView1
			// 
			this.bridaTixCollapsibleHeaderView1.Anchor = AnchorStyles.None;
			this.bridaTixCollapsibleHeaderView1.Controls.Add(this.collapsibleHeaderLabel);
			this.bridaTixCollapsibleHeaderView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.bridaTixCollapsibleHeaderView1.Location = new System.Drawing.Point(1, 1);
			this.bridaTixCollapsibleHeaderView1.Margin = new System.Windows.Forms.Padding(0);
			this.bridaTixCollapsibleHeaderView1.Name = "bridaTixCollapsibleHeaderView1";
			this.bridaTixCollapsibleHeaderView1.Size = new System.Drawing.Size(238, 26);
			this.bridaTixCollapsibleHeaderView1.TabIndex = 0;
			this.bridaTixCollapsibleHeaderView1.Text = "Document Size";
			this.bridaTixCollapsibleHeaderView1.Title = "Document Size";
			// 
			// collapsibleHeaderLabel
			// 
			this.collapsibleHeaderLabel.BackColor = System.Drawing.Color.Transparent;
			this.collapsibleHeaderLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.collapsibleHeaderLabel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.collapsibleHeaderLabel.HasShadow = false;
			this.collapsibleHeaderLabel.Location = new System.Drawing.Point(12, 6);
			this.collapsibleHeaderLabel.Name = "collapsibleHeaderLabel";
			this.collapsibleHeaderLabel.ShadowColor = System.Drawing.Color.Black;
			this.collapsibleHeaderLabel.ShadowOffset = new System.Drawing.Size(2, 2);
			this.collapsibleHeaderLabel.Size = new System.Drawing.Size(86, 13);
			this.collapsibleHeaderLabel.TabIndex = 2;
			this.collapsibleHeaderLabel.Text = "Document Size";
			// 
			// ExpressDocumentSizeForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(461, 373);
			this.Controls.Add(this.bridaTixCollapsibleView1);
			this.Name = "ExpressDocumentSizeForm";
			this.Text = "ExpressDocumentSizeForm";
			this.bridaTixCollapsibleView1.ResumeLayout(false);
			this.bridaTixCollapsibleView1.PerformLayout();
			this.bridaTixCollapsibleHeaderView1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#region Custom Implementation - Handmade code

		private void InitializeCustomComponent()
		{
			this.bridaTixCollapsibleView1.BackColor = System.Drawing.Color.FromArgb(78, 78, 78);
			this.ResetButton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.ImageResLabel.InitializeCustomComponent();
			this.ImageHeightLabel.InitializeCustomComponent();
			this.ImageWidthLabel.InitializeCustomComponent();
			this.collapsibleHeaderLabel.InitializeCustomComponent();
			this._docWidthUnitsPopUp = new BridaTixPopUpButton(this.DocWidthUnitsComboBox);
			this.DocWidthUnitsComboBox.Dispose();
			this._docHeightUnitsPopUp = new BridaTixPopUpButton(this.DocHeightUnitsComboBox);
			this.DocHeightUnitsComboBox.Dispose();
			this._docResUnitsPopUp = new BridaTixPopUpButton(this.DocResUnitsComboBox);
			this.DocResUnitsComboBox.Dispose();
			this.ResetButton = new BridaTixOvalButton(this.ResetButton);
			this.ConstrainProportionsCheckBox = new BridaTixCheckBox(this.ConstrainProportionsCheckBox);
		}

		#endregion Custom Implementation - Handmade code
	}
}

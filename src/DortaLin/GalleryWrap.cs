/*
 * Builds a collapsible settings panel with a header check box, a reset button, a thickness entry
 * with a units choice and a method choice, and exposes those controls through read-only
 * properties. The constructor runs the designer layout first and then InitializeCustomComponent,
 * which swaps several designer controls for ValvoNix replacements, so callers must go through the
 * properties rather than the designer combo boxes. If either setup step throws, the partly built
 * form is disposed before the exception leaves the constructor.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

using ValvoNix;

namespace DortaLin
{
	public class GalleryWrap : System.Windows.Forms.Form
	{
		/// <summary>
		/// Assigned in InitializeCustomComponent from the designer units combo box; that combo box
		/// is disposed right after, so this popup is the control to use.
		/// </summary>
		private ValvoNix.BridaTixPopUpButton _gfThicknessUnitsPopUp;
		private ValvoNix.BridaTixPopUpButton _gfMethodPopUp;
		private ValvoNix.BridaTixCollapsibleView bridaTixCollapsibleView1;
		private ValvoNix.BridaTixCollapsibleHeaderView bridaTixCollapsibleHeaderView1;
		public ValvoNix.BridaTixLabel collapsibleHeaderLabel;
		private ValvoNix.BridaTixDisclosureTriangleControl bridaTixDisclosureTriangleControl1;
		private System.Windows.Forms.CheckBox gfEnabledCheckBox;
		private System.Windows.Forms.Button ResetButton;
		private System.Windows.Forms.TextBox gfThicknessTextBox;
		private System.Windows.Forms.ComboBox gfThicknessUnitsComboBox;
		private ValvoNix.BridaTixLabel gfMethodtLabel;
		private System.Windows.Forms.ComboBox gfMethodComboBox;

		private ValvoNix.BridaTixLabel gfThicknessTitle;
		
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public GalleryWrap()
        {
            // Stays false unless both setup steps finish, so the finally block can tell a failed
            // construction from a completed one.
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
                // Releases the controls created so far through the base Dispose; the original
                // exception still propagates to the caller.
                if (!initialized)
                    base.Dispose(true);
            }
        }
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
		    // The finally below makes the base form release its window and child controls even if
		    // disposing the container throws.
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
		
		public ValvoNix.BridaTixPopUpButton GWThicknessUnitsPopUp
        { get { return _gfThicknessUnitsPopUp; } }
        
        public ValvoNix.BridaTixPopUpButton GWMethodPopUp
        { get { return _gfMethodPopUp; } }
           
        public System.Windows.Forms.CheckBox GWEnabledCheckBox
        { get { return gfEnabledCheckBox; } }
        
        public System.Windows.Forms.TextBox GWThicknessTextBox
        { get { return gfThicknessTextBox; } }
        
        public ValvoNix.BridaTixLabel GWThicknessTitle 
        { get { return gfThicknessTitle; } }
    
        public ValvoNix.BridaTixLabel GWMethodLabel
        { get { return gfMethodtLabel; } }
        
        /// <summary>
        /// Reads the field on each call, so it returns the BridaTixOvalButton installed by
        /// InitializeCustomComponent, not the designer button.
        /// </summary>
        public System.Windows.Forms.Button resetButton
        {
            get { return ResetButton; }
	    }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gfThicknessTitle = new ValvoNix.BridaTixLabel();
			this.bridaTixCollapsibleView1 = new ValvoNix.BridaTixCollapsibleView();
			this.gfMethodComboBox = new System.Windows.Forms.ComboBox();
			this.gfMethodtLabel = new ValvoNix.BridaTixLabel();
			this.gfThicknessUnitsComboBox = new System.Windows.Forms.ComboBox();
			this.gfThicknessTextBox = new System.Windows.Forms.TextBox();
			this.ResetButton = new System.Windows.Forms.Button();
			this.bridaTixCollapsibleHeaderView1 = new ValvoNix.BridaTixCollapsibleHeaderView();
			this.gfEnabledCheckBox = new System.Windows.Forms.CheckBox();
			this.collapsibleHeaderLabel = new ValvoNix.BridaTixLabel();
			this.bridaTixDisclosureTriangleControl1 = new ValvoNix.BridaTixDisclosureTriangleControl();
			this.bridaTixCollapsibleView1.SuspendLayout();
			this.bridaTixCollapsibleHeaderView1.SuspendLayout();
			this.SuspendLayout();
			// 
			// bridaTixCollapsibleView1
			// 
			this.bridaTixCollapsibleView1.Controls.Add(this.gfMethodComboBox);
			this.bridaTixCollapsibleView1.Controls.Add(this.gfMethodtLabel);
			this.bridaTixCollapsibleView1.Controls.Add(this.gfThicknessUnitsComboBox);
			this.bridaTixCollapsibleView1.Controls.Add(this.gfThicknessTextBox);
			this.bridaTixCollapsibleView1.Controls.Add(this.gfThicknessTitle);
			this.bridaTixCollapsibleView1.Controls.Add(this.ResetButton);
			this.bridaTixCollapsibleView1.Controls.Add(this.bridaTixCollapsibleHeaderView1);
			this.bridaTixCollapsibleView1.ExpandAnimationSpeed = ValvoNix.AnimationSpeed.Medium;
			this.bridaTixCollapsibleView1.Expanded = true;
			this.bridaTixCollapsibleView1.Header = this.bridaTixCollapsibleHeaderView1;
			this.bridaTixCollapsibleView1.IsCollapsible = true;
			this.bridaTixCollapsibleView1.Location = new System.Drawing.Point(18, 20);
			this.bridaTixCollapsibleView1.Margin = new System.Windows.Forms.Padding(0);
			this.bridaTixCollapsibleView1.Name = "bridaTixCollapsibleView1";
			this.bridaTixCollapsibleView1.Size = new System.Drawing.Size(240, 115);
			this.bridaTixCollapsibleView1.TabIndex = 1;
			this.bridaTixCollapsibleView1.Text = "Keilrahmen";
			this.bridaTixCollapsibleView1.Title = "Keilrahmen";
			// 
			// bridaTixCollapsibleHeaderView1
			// 
			this.bridaTixCollapsibleHeaderView1.Controls.Add(this.gfEnabledCheckBox);
			this.bridaTixCollapsibleHeaderView1.Controls.Add(this.collapsibleHeaderLabel);
			this.bridaTixCollapsibleHeaderView1.Controls.Add(this.bridaTixDisclosureTriangleControl1);
			this.bridaTixCollapsibleHeaderView1.Location = new System.Drawing.Point(1, 1);
			this.bridaTixCollapsibleHeaderView1.Margin = new System.Windows.Forms.Padding(0);
			this.bridaTixCollapsibleHeaderView1.Name = "bridaTixCollapsibleHeaderView1";
			this.bridaTixCollapsibleHeaderView1.Size = new System.Drawing.Size(238, 26);
			this.bridaTixCollapsibleHeaderView1.TabIndex = 0;
			this.bridaTixCollapsibleHeaderView1.Text = "Keilrahmen";
			this.bridaTixCollapsibleHeaderView1.Title = "Keilrahmen";
			// 
			// gfThicknessTitle
			// 
			this.gfThicknessTitle.BackColor = System.Drawing.Color.Transparent;
			this.gfThicknessTitle.ForeColor = System.Drawing.SystemColors.InfoText;
			this.gfThicknessTitle.HasShadow = false;
			this.gfThicknessTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gfThicknessTitle.Location = new System.Drawing.Point(8, 58);
			this.gfThicknessTitle.Name = "gfThicknessTitle";
			this.gfThicknessTitle.ShadowColor = System.Drawing.Color.Black;
			this.gfThicknessTitle.ShadowOffset = new System.Drawing.Size(2, 2);
			this.gfThicknessTitle.Size = new System.Drawing.Size(59, 13);
			this.gfThicknessTitle.TabIndex = 13;
			this.gfThicknessTitle.Text = "Tiefe:";
			this.gfThicknessTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// gfMethodComboBox
			// 
			this.gfMethodComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.gfMethodComboBox.FormattingEnabled = true;
			this.gfMethodComboBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gfMethodComboBox.Items.AddRange(new object[] {
            "Spiegeln",
            "Soft-Spiegeln",
            "Strecken",
            "Soft-Strecken"});
			this.gfMethodComboBox.Location = new System.Drawing.Point(73, 82);
			this.gfMethodComboBox.Name = "gfMethodComboBox";
			this.gfMethodComboBox.Size = new System.Drawing.Size(152, 21);
			this.gfMethodComboBox.TabIndex = 17;
			this.gfMethodComboBox.TabStop = false;
			// 
			// gfMethodtLabel
			// 
			this.gfMethodtLabel.BackColor = System.Drawing.Color.Transparent;
			this.gfMethodtLabel.ForeColor = System.Drawing.SystemColors.InfoText;
			this.gfMethodtLabel.HasShadow = false;
			this.gfMethodtLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gfMethodtLabel.Location = new System.Drawing.Point(14, 85);
			this.gfMethodtLabel.Name = "gfMethodtLabel";
			this.gfMethodtLabel.ShadowColor = System.Drawing.Color.Black;
			this.gfMethodtLabel.ShadowOffset = new System.Drawing.Size(2, 2);
			this.gfMethodtLabel.Size = new System.Drawing.Size(53, 13);
			this.gfMethodtLabel.TabIndex = 16;
			this.gfMethodtLabel.Text = "Methode:";
			this.gfMethodtLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// gfThicknessUnitsComboBox
			// 
			this.gfThicknessUnitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.gfThicknessUnitsComboBox.FormattingEnabled = true;
			this.gfThicknessUnitsComboBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gfThicknessUnitsComboBox.Items.AddRange(new object[] {
            "Pixel",
            "Prozent",
            "Zoll",
            "cm"});
			this.gfThicknessUnitsComboBox.Location = new System.Drawing.Point(139, 56);
			this.gfThicknessUnitsComboBox.Name = "gfThicknessUnitsComboBox";
			this.gfThicknessUnitsComboBox.Size = new System.Drawing.Size(86, 21);
			this.gfThicknessUnitsComboBox.TabIndex = 15;
			this.gfThicknessUnitsComboBox.TabStop = false;
			// 
			// gfThicknessTextBox
			// 
			this.gfThicknessTextBox.Location = new System.Drawing.Point(73, 56);
			this.gfThicknessTextBox.Name = "gfThicknessTextBox";
			this.gfThicknessTextBox.Size = new System.Drawing.Size(60, 20);
			this.gfThicknessTextBox.TabIndex = 14;
			// 
			// ResetButton
			// 
			this.ResetButton.FlatAppearance.BorderSize = 0;
			this.ResetButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ResetButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ResetButton.Location = new System.Drawing.Point(145, 30);
			this.ResetButton.Name = "ResetButton";
			this.ResetButton.Size = new System.Drawing.Size(84, 20);
			this.ResetButton.TabIndex = 12;
			this.ResetButton.Text = "Zurücksetzen";
			this.ResetButton.UseVisualStyleBackColor = true;
			// 
			// gfEnabledCheckBox
			// 
			this.gfEnabledCheckBox.BackColor = System.Drawing.Color.Transparent;
			this.gfEnabledCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gfEnabledCheckBox.Location = new System.Drawing.Point(174, 5);
			this.gfEnabledCheckBox.Margin = new System.Windows.Forms.Padding(0);
			this.gfEnabledCheckBox.Name = "gfEnabledCheckBox";
			this.gfEnabledCheckBox.Size = new System.Drawing.Size(55, 15);
			this.gfEnabledCheckBox.TabIndex = 2;
			this.gfEnabledCheckBox.Text = "Aus";
			this.gfEnabledCheckBox.UseVisualStyleBackColor = false;
			// 
			// collapsibleHeaderLabel
			// 
			this.collapsibleHeaderLabel.BackColor = System.Drawing.Color.Transparent;
			this.collapsibleHeaderLabel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.collapsibleHeaderLabel.HasShadow = false;
			this.collapsibleHeaderLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.collapsibleHeaderLabel.Location = new System.Drawing.Point(37, 6);
			this.collapsibleHeaderLabel.Name = "collapsibleHeaderLabel";
			this.collapsibleHeaderLabel.ShadowColor = System.Drawing.Color.Black;
			this.collapsibleHeaderLabel.ShadowOffset = new System.Drawing.Size(2, 2);
			this.collapsibleHeaderLabel.Size = new System.Drawing.Size(86, 13);
			this.collapsibleHeaderLabel.TabIndex = 2;
			this.collapsibleHeaderLabel.Text = "Keilrahmen";
			// 
			// bridaTixDisclosureTriangleControl1
			// 
			this.bridaTixDisclosureTriangleControl1.BackColor = System.Drawing.Color.Transparent;
			this.bridaTixDisclosureTriangleControl1.Location = new System.Drawing.Point(9, 9);
			this.bridaTixDisclosureTriangleControl1.Name = "bridaTixDisclosureTriangleControl1";
			this.bridaTixDisclosureTriangleControl1.Size = new System.Drawing.Size(9, 9);
			this.bridaTixDisclosureTriangleControl1.State = ValvoNix.BridaTixDisclosureTriangleControl.States.Expanded;
			this.bridaTixDisclosureTriangleControl1.TabIndex = 0;
			// 
			// GalleryWrap
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(299, 196);
			this.Controls.Add(this.bridaTixCollapsibleView1);
			this.Name = "GalleryWrap";
			this.Text = "Keilrahmen";
			this.bridaTixCollapsibleView1.ResumeLayout(false);
			this.bridaTixCollapsibleView1.PerformLayout();
			this.bridaTixCollapsibleHeaderView1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		
		/// <summary>
		/// Must run after InitializeComponent, because it reads and replaces the controls that
		/// method creates and positions.
		/// </summary>
		private void InitializeCustomComponent()
        {
            bridaTixCollapsibleView1.BackColor = Color.FromArgb(78,78,78);
            
            gfMethodtLabel.InitializeCustomComponent();
            gfThicknessTitle.InitializeCustomComponent();
            collapsibleHeaderLabel.InitializeCustomComponent();
                 
			// The popup must be constructed before the combo box is disposed; afterwards the combo
			// box field still refers to the disposed control.
			_gfThicknessUnitsPopUp = new ValvoNix.BridaTixPopUpButton(gfThicknessUnitsComboBox);
			gfThicknessUnitsComboBox.Dispose();
			_gfMethodPopUp = new ValvoNix.BridaTixPopUpButton(gfMethodComboBox);
			gfMethodComboBox.Dispose();
			// Reassigns the field to an on-off button built from the designer check box; the cast
			// on the next line holds because the field now refers to that type.
			gfEnabledCheckBox = new ValvoNix.BridaTixOnOffButton(gfEnabledCheckBox);
			((ValvoNix.BridaTixOnOffButton)gfEnabledCheckBox).AlternateText = "ALTERNATE_TEXT";
			gfEnabledCheckBox.Enabled = true;
			// Same replacement pattern as the check box, so the resetButton property hands out the
			// oval button rather than the designer one.
			ResetButton = new ValvoNix.BridaTixOvalButton(ResetButton);
        }
		#endregion
	}
}

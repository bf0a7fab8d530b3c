/*
 * Builds a settings panel for tiling: text boxes for tile width, height and overlap, each beside a
 * unit choice (Pixel, Prozent, Zoll, cm), plus a tile-count label and an enabling check box in a
 * collapsible header. The constructor runs the designer layout first and then
 * InitializeCustomComponent, which swaps the standard unit combo boxes and check box for ValvoNix
 * controls built from them. Read-only properties hand these controls to outside code, which reads
 * the entered values and updates the labels.
 */
namespace DortaLin {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    public class TileForm : Form {
        /// <summary>
        /// Set only in InitializeCustomComponent, so these three stay null until the constructor
        /// has finished both init steps.
        /// </summary>
        private ValvoNix.BridaTixPopUpButton _tileWidthUnitsPopUp;
        private ValvoNix.BridaTixPopUpButton _tileHeightUnitsPopUp;
        private ValvoNix.BridaTixPopUpButton _tileOverlapUnitsPopUp;
        private ValvoNix.BridaTixLabel TileOverlapLabel;
        private ValvoNix.BridaTixLabel TileHeightLabel;
        private ValvoNix.BridaTixLabel TileWidthLabel;
        private ValvoNix.BridaTixLabel TileCountLabel;
        private ValvoNix.BridaTixCollapsibleView bridaTixCollapsibleView1;
        private ValvoNix.BridaTixCollapsibleHeaderView bridaTixCollapsibleHeaderView1;
        public ValvoNix.BridaTixLabel collapsibleHeaderLabel;
        private ValvoNix.BridaTixDisclosureTriangleControl bridaTixDisclosureTriangleControl1;
        private ComboBox TileOverlapUnitsComboBox;
        private ComboBox TileHeightUnitsComboBox;
        private ComboBox TileWidthUnitsComboBox;
        private CheckBox TilingEnabledCheckBox;
        private TextBox TileOverlapTextBox;
        private TextBox TileHeightTextBox;
        private TextBox TileWidthTextBox;
        /// <summary>
        /// Disposed by DisposeComponents when not null.
        /// </summary>
        private System.ComponentModel.Container components;
        
        public TileForm() {
            // The order matters: InitializeCustomComponent reads the controls that
            // InitializeComponent creates.
            try {
                this.InitializeComponent();
                this.InitializeCustomComponent();
            } catch {
                // If either init step throws, the partly built form is released before the
                // exception is rethrown.
                base.Dispose(true);
                throw;
            }
        }
        
        private void DisposeComponents() {
            if ((this.components != null)) {
                this.components.Dispose();
            }
        }
        
        public ValvoNix.BridaTixPopUpButton tileWidthUnitsPopUp {
            get {
                return this._tileWidthUnitsPopUp;
            }
        }
        
        public ValvoNix.BridaTixPopUpButton tileHeightUnitsPopUp {
            get {
                return this._tileHeightUnitsPopUp;
            }
        }
        
        public ValvoNix.BridaTixPopUpButton tileOverlapUnitsPopUp {
            get {
                return this._tileOverlapUnitsPopUp;
            }
        }
        
        public ValvoNix.BridaTixLabel tileOverlapLabel {
            get {
                return this.TileOverlapLabel;
            }
        }
        
        public ValvoNix.BridaTixLabel tileHeightLabel {
            get {
                return this.TileHeightLabel;
            }
        }
        
        public ValvoNix.BridaTixLabel tileWidthLabel {
            get {
                return this.TileWidthLabel;
            }
        }
        
        public ValvoNix.BridaTixLabel tileCountLabel {
            get {
                return this.TileCountLabel;
            }
        }
        
        /// <summary>
        /// After construction this returns the BridaTixOnOffButton that replaced the designer check
        /// box, not the original CheckBox.
        /// </summary>
        public CheckBox tilingEnabledCheckBox {
            get {
                return this.TilingEnabledCheckBox;
            }
        }
        
        public TextBox tileOverlapTextBox {
            get {
                return this.TileOverlapTextBox;
            }
        }
        
        public TextBox tileHeightTextBox {
            get {
                return this.TileHeightTextBox;
            }
        }
        
        public TextBox tileWidthTextBox {
            get {
                return this.TileWidthTextBox;
            }
        }
        
        /// <summary>
        /// Layout is suspended on the collapsible view, its header and the form while children are
        /// added, and resumed at the end. The view starts expanded, and its Header is the header
        /// view that holds the check box. Tab order runs width, height, overlap (1 to 3), and the
        /// unit combo boxes have TabStop set to false.
        /// </summary>
        private void InitializeComponent() {
            this.bridaTixCollapsibleView1 = new ValvoNix.BridaTixCollapsibleView();
            this.TileCountLabel = new ValvoNix.BridaTixLabel();
            this.TileOverlapLabel = new ValvoNix.BridaTixLabel();
            this.TileHeightLabel = new ValvoNix.BridaTixLabel();
            this.TileWidthLabel = new ValvoNix.BridaTixLabel();
            this.TileOverlapUnitsComboBox = new ComboBox();
            this.TileHeightUnitsComboBox = new ComboBox();
            this.TileWidthUnitsComboBox = new ComboBox();
            this.TileOverlapTextBox = new TextBox();
            this.TileHeightTextBox = new TextBox();
            this.TileWidthTextBox = new TextBox();
            this.bridaTixCollapsibleHeaderView1 = new ValvoNix.BridaTixCollapsibleHeaderView();
            this.TilingEnabledCheckBox = new CheckBox();
            this.collapsibleHeaderLabel = new ValvoNix.BridaTixLabel();
            this.bridaTixDisclosureTriangleControl1 = new ValvoNix.BridaTixDisclosureTriangleControl();
            this.bridaTixCollapsibleView1.SuspendLayout();
            this.bridaTixCollapsibleHeaderView1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bridaTixCollapsibleView1
            // 
            this.bridaTixCollapsibleView1.Controls.Add(this.TileCountLabel);
            this.bridaTixCollapsibleView1.Controls.Add(this.TileOverlapLabel);
            this.bridaTixCollapsibleView1.Controls.Add(this.TileHeightLabel);
            this.bridaTixCollapsibleView1.Controls.Add(this.TileWidthLabel);
            this.bridaTixCollapsibleView1.Controls.Add(this.TileOverlapUnitsComboBox);
            this.bridaTixCollapsibleView1.Controls.Add(this.TileHeightUnitsComboBox);
            this.bridaTixCollapsibleView1.Controls.Add(this.TileWidthUnitsComboBox);
            this.bridaTixCollapsibleView1.Controls.Add(this.TileOverlapTextBox);
            this.bridaTixCollapsibleView1.Controls.Add(this.TileHeightTextBox);
            this.bridaTixCollapsibleView1.Controls.Add(this.TileWidthTextBox);
            this.bridaTixCollapsibleView1.Controls.Add(this.bridaTixCollapsibleHeaderView1);
            this.bridaTixCollapsibleView1.ExpandAnimationSpeed = ValvoNix.AnimationSpeed.Medium;
            this.bridaTixCollapsibleView1.Expanded = true;
            this.bridaTixCollapsibleView1.Header = this.bridaTixCollapsibleHeaderView1;
            this.bridaTixCollapsibleView1.IsCollapsible = true;
            this.bridaTixCollapsibleView1.Location = new Point(18, 20);
            this.bridaTixCollapsibleView1.Margin = new Padding(0);
            this.bridaTixCollapsibleView1.Name = "bridaTixCollapsibleView1";
            this.bridaTixCollapsibleView1.Size = new Size(240, 145);
            this.bridaTixCollapsibleView1.TabIndex = 1;
            this.bridaTixCollapsibleView1.Text = "Kacheln";
            this.bridaTixCollapsibleView1.Title = "Kacheln";
            // 
            // TileCountLabel
            // 
            this.TileCountLabel.BackColor = Color.Transparent;
            this.TileCountLabel.ForeColor = SystemColors.ControlLightLight;
            this.TileCountLabel.HasShadow = false;
            this.TileCountLabel.ImeMode = ImeMode.NoControl;
            this.TileCountLabel.Location = new Point(56, 120);
            this.TileCountLabel.Name = "TileCountLabel";
            this.TileCountLabel.ShadowColor = Color.Black;
            this.TileCountLabel.ShadowOffset = new Size(2, 2);
            this.TileCountLabel.Size = new Size(159, 13);
            this.TileCountLabel.TabIndex = 3;
            this.TileCountLabel.Text = "Anzahl der kacheln: ";
            // 
            // TileOverlapLabel
            // 
            this.TileOverlapLabel.AutoSize = true;
            this.TileOverlapLabel.BackColor = Color.Transparent;
            this.TileOverlapLabel.ForeColor = SystemColors.InfoText;
            this.TileOverlapLabel.HasShadow = false;
            this.TileOverlapLabel.ImeMode = ImeMode.NoControl;
            this.TileOverlapLabel.Location = new Point(2, 85);
            this.TileOverlapLabel.Name = "TileOverlapLabel";
            this.TileOverlapLabel.ShadowColor = Color.Black;
            this.TileOverlapLabel.ShadowOffset = new Size(2, 2);
            this.TileOverlapLabel.Size = new Size(63, 26);
            this.TileOverlapLabel.TabIndex = 12;
            this.TileOverlapLabel.Text = "Über-\nschneidung:";
            this.TileOverlapLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // TileHeightLabel
            // 
            this.TileHeightLabel.AutoSize = true;
            this.TileHeightLabel.BackColor = Color.Transparent;
            this.TileHeightLabel.ForeColor = SystemColors.InfoText;
            this.TileHeightLabel.HasShadow = false;
            this.TileHeightLabel.ImeMode = ImeMode.NoControl;
            this.TileHeightLabel.Location = new Point(30, 64);
            this.TileHeightLabel.Name = "TileHeightLabel";
            this.TileHeightLabel.ShadowColor = Color.Black;
            this.TileHeightLabel.ShadowOffset = new Size(2, 2);
            this.TileHeightLabel.Size = new Size(41, 13);
            this.TileHeightLabel.TabIndex = 11;
            this.TileHeightLabel.Text = "Höhe:";
            this.TileHeightLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // TileWidthLabel
            // 
            this.TileWidthLabel.AutoSize = true;
            this.TileWidthLabel.BackColor = Color.Transparent;
            this.TileWidthLabel.ForeColor = SystemColors.InfoText;
            this.TileWidthLabel.HasShadow = false;
            this.TileWidthLabel.ImeMode = ImeMode.NoControl;
            this.TileWidthLabel.Location = new Point(29, 38);
            this.TileWidthLabel.Name = "TileWidthLabel";
            this.TileWidthLabel.ShadowColor = Color.Black;
            this.TileWidthLabel.ShadowOffset = new Size(2, 2);
            this.TileWidthLabel.Size = new Size(38, 13);
            this.TileWidthLabel.TabIndex = 10;
            this.TileWidthLabel.Text = "Breite:";
            this.TileWidthLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // TileOverlapUnitsComboBox
            // 
            this.TileOverlapUnitsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.TileOverlapUnitsComboBox.FormattingEnabled = true;
            this.TileOverlapUnitsComboBox.ImeMode = ImeMode.NoControl;
            this.TileOverlapUnitsComboBox.Items.AddRange(new object[] {
                        "Pixel",
                        "Prozent",
                        "Zoll",
                        "cm"});
            this.TileOverlapUnitsComboBox.Location = new Point(139, 87);
            this.TileOverlapUnitsComboBox.Name = "TileOverlapUnitsComboBox";
            this.TileOverlapUnitsComboBox.Size = new Size(86, 21);
            this.TileOverlapUnitsComboBox.TabIndex = 6;
            this.TileOverlapUnitsComboBox.TabStop = false;
            // 
            // TileHeightUnitsComboBox
            // 
            this.TileHeightUnitsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.TileHeightUnitsComboBox.FormattingEnabled = true;
            this.TileHeightUnitsComboBox.ImeMode = ImeMode.NoControl;
            this.TileHeightUnitsComboBox.Items.AddRange(new object[] {
                        "Pixel",
                        "Prozent",
                        "Zoll",
                        "cm"});
            this.TileHeightUnitsComboBox.Location = new Point(139, 60);
            this.TileHeightUnitsComboBox.Name = "TileHeightUnitsComboBox";
            this.TileHeightUnitsComboBox.Size = new Size(86, 21);
            this.TileHeightUnitsComboBox.TabIndex = 5;
            this.TileHeightUnitsComboBox.TabStop = false;
            // 
            // TileWidthUnitsComboBox
            // 
            this.TileWidthUnitsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.TileWidthUnitsComboBox.FormattingEnabled = true;
            this.TileWidthUnitsComboBox.ImeMode = ImeMode.NoControl;
            this.TileWidthUnitsComboBox.Items.AddRange(new object[] {
                        "Pixel",
                        "Prozent",
                        "Zoll",
                        "cm"});
            this.TileWidthUnitsComboBox.Location = new Point(139, 35);
            this.TileWidthUnitsComboBox.Name = "TileWidthUnitsComboBox";
            this.TileWidthUnitsComboBox.Size = new Size(86, 21);
            this.TileWidthUnitsComboBox.TabIndex = 4;
            this.TileWidthUnitsComboBox.TabStop = false;
            // 
            // TileOverlapTextBox
            // 
            this.TileOverlapTextBox.Location = new Point(73, 87);
            this.TileOverlapTextBox.Name = "TileOverlapTextBox";
            this.TileOverlapTextBox.Size = new Size(60, 20);
            this.TileOverlapTextBox.TabIndex = 3;
            // 
            // TileHeightTextBox
            // 
            this.TileHeightTextBox.Location = new Point(73, 61);
            this.TileHeightTextBox.Name = "TileHeightTextBox";
            this.TileHeightTextBox.Size = new Size(60, 20);
            this.TileHeightTextBox.TabIndex = 2;
            // 
            // TileWidthTextBox
            // 
            this.TileWidthTextBox.Location = new Point(73, 35);
            this.TileWidthTextBox.Name = "TileWidthTextBox";
            this.TileWidthTextBox.Size = new Size(60, 20);
            this.TileWidthTextBox.TabIndex = 1;
            // 
            // bridaTixCollapsibleHeaderView1
            // 
            this.bridaTixCollapsibleHeaderView1.Controls.Add(this.TilingEnabledCheckBox);
            this.bridaTixCollapsibleHeaderView1.Controls.Add(this.collapsibleHeaderLabel);
            this.bridaTixCollapsibleHeaderView1.Controls.Add(this.bridaTixDisclosureTriangleControl1);
            this.bridaTixCollapsibleHeaderView1.Location = new Point(1, 1);
            this.bridaTixCollapsibleHeaderView1.Margin = new Padding(0);
            this.bridaTixCollapsibleHeaderView1.Name = "bridaTixCollapsibleHeaderView1";
            this.bridaTixCollapsibleHeaderView1.Size = new Size(238, 26);
            this.bridaTixCollapsibleHeaderView1.TabIndex = 0;
            this.bridaTixCollapsibleHeaderView1.Text = "Kacheln";
            this.bridaTixCollapsibleHeaderView1.Title = "Kacheln";
            // 
            // TilingEnabledCheckBox
            // 
            this.TilingEnabledCheckBox.BackColor = Color.Transparent;
            this.TilingEnabledCheckBox.ImeMode = ImeMode.NoControl;
            this.TilingEnabledCheckBox.Location = new Point(174, 5);
            this.TilingEnabledCheckBox.Margin = new Padding(0);
            this.TilingEnabledCheckBox.Name = "TilingEnabledCheckBox";
            this.TilingEnabledCheckBox.Size = new Size(55, 15);
            this.TilingEnabledCheckBox.TabIndex = 2;
            this.TilingEnabledCheckBox.Text = "Aus";
            this.TilingEnabledCheckBox.UseVisualStyleBackColor = false;
            // 
            // collapsibleHeaderLabel
            // 
            this.collapsibleHeaderLabel.BackColor = Color.Transparent;
            this.collapsibleHeaderLabel.ForeColor = SystemColors.ControlLightLight;
            this.collapsibleHeaderLabel.HasShadow = false;
            this.collapsibleHeaderLabel.ImeMode = ImeMode.NoControl;
            this.collapsibleHeaderLabel.Location = new Point(37, 6);
            this.collapsibleHeaderLabel.Name = "collapsibleHeaderLabel";
            this.collapsibleHeaderLabel.ShadowColor = Color.Black;
            this.collapsibleHeaderLabel.ShadowOffset = new Size(2, 2);
            this.collapsibleHeaderLabel.Size = new Size(86, 13);
            this.collapsibleHeaderLabel.TabIndex = 2;
            this.collapsibleHeaderLabel.Text = "Kacheln";
            // 
            // bridaTixDisclosureTriangleControl1
            // 
            this.bridaTixDisclosureTriangleControl1.BackColor = Color.Transparent;
            this.bridaTixDisclosureTriangleControl1.Location = new Point(9, 9);
            this.bridaTixDisclosureTriangleControl1.Name = "bridaTixDisclosureTriangleControl1";
            this.bridaTixDisclosureTriangleControl1.Size = new Size(9, 9);
            this.bridaTixDisclosureTriangleControl1.State = ValvoNix.BridaTixDisclosureTriangleControl.States.Expanded;
            this.bridaTixDisclosureTriangleControl1.TabIndex = 0;
            // 
            // TileForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(299, 196);
            this.Controls.Add(this.bridaTixCollapsibleView1);
            this.Name = "TileForm";
            this.Text = "TileForm";
            this.bridaTixCollapsibleView1.ResumeLayout(false);
            this.bridaTixCollapsibleView1.PerformLayout();
            this.bridaTixCollapsibleHeaderView1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        
        /// <summary>
        /// Must run after InitializeComponent.
        /// </summary>
        private void InitializeCustomComponent() {
            this.bridaTixCollapsibleView1.BackColor = Color.FromArgb(78, 78, 78);
            this.TileOverlapLabel.InitializeCustomComponent();
            this.TileHeightLabel.InitializeCustomComponent();
            this.TileWidthLabel.InitializeCustomComponent();
            this.TileCountLabel.InitializeCustomComponent();
            this.collapsibleHeaderLabel.InitializeCustomComponent();
            // Each pop-up button is constructed from its combo box before that combo box is
            // disposed; reversing the two steps would hand it a disposed control.
            this._tileWidthUnitsPopUp = new ValvoNix.BridaTixPopUpButton(this.TileWidthUnitsComboBox);
            if ((this.TileWidthUnitsComboBox != null)) {
                this.TileWidthUnitsComboBox.Dispose();
            }
            this._tileHeightUnitsPopUp = new ValvoNix.BridaTixPopUpButton(this.TileHeightUnitsComboBox);
            if ((this.TileHeightUnitsComboBox != null)) {
                this.TileHeightUnitsComboBox.Dispose();
            }
            this._tileOverlapUnitsPopUp = new ValvoNix.BridaTixPopUpButton(this.TileOverlapUnitsComboBox);
            if ((this.TileOverlapUnitsComboBox != null)) {
                this.TileOverlapUnitsComboBox.Dispose();
            }
            // The field is reassigned, so the property now returns the replacement, which the cast
            // on the next line relies on. Its AlternateText "An" sits beside the designer Text
            // "Aus".
            this.TilingEnabledCheckBox = new ValvoNix.BridaTixOnOffButton(this.TilingEnabledCheckBox);
            ((ValvoNix.BridaTixOnOffButton)(this.TilingEnabledCheckBox)).AlternateText = "An";
            this.TilingEnabledCheckBox.Enabled = true;
        }
        
        /// <summary>
        /// With disposing true, owned components go first and the base form is disposed in finally,
        /// so it still runs if that step throws. With false, only the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                try {
                    this.DisposeComponents();
                } finally {
                    base.Dispose(true);
                }
            }
            else {
                base.Dispose(false);
            }
        }
    }
}

/*
 * Builds a collapsible "Pixel Dimensions" panel with width and height text boxes, unit pickers, an
 * image-size label and a reset button. It exposes these through read-only properties for other
 * code to fill and wire up, and attaches no event handlers itself. The designer step creates
 * standard controls. InitializeCustomComponent then recolors them and replaces the unit combo
 * boxes and the reset button with ValvoNix controls built from them. The constructor must keep
 * this order, because the custom step reads the controls the designer created.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using ValvoNix;

namespace DortaLin {
    public class ExpressPixelDimensionsForm : Form {
        /// <summary>
        /// Assigned only in InitializeCustomComponent, each from the matching combo box, and
        /// exposed through the pixelHeightUnitsPopUp and pixelWidthUnitsPopUp properties.
        /// </summary>
        private ValvoNix.BridaTixPopUpButton _pixelHeightUnitsPopUp;
        private ValvoNix.BridaTixPopUpButton _pixelWidthUnitsPopUp;
        private ValvoNix.BridaTixCollapsibleView bridaTixCollapsibleView1;
        private ValvoNix.BridaTixCollapsibleHeaderView bridaTixCollapsibleHeaderView1;
        private System.Windows.Forms.Button ResetButton;
        private ValvoNix.BridaTixLabel ImageSizeLabel;
        private ValvoNix.BridaTixLabel PixelWidthLabel;
        private ValvoNix.BridaTixLabel ImageSizeTextBox;
        private System.Windows.Forms.TextBox PixelHeightTextBox;
        private System.Windows.Forms.TextBox PixelWidthTextBox;
        private ValvoNix.BridaTixLabel PixelHeightLabel;
        private ValvoNix.BridaTixLabel collapsibleHeaderLabel;
        private System.Windows.Forms.ComboBox PixelHeightUnitsComboBox;
        private System.Windows.Forms.ComboBox PixelWidthUnitsComboBox;
        private System.ComponentModel.Container components;

        public ExpressPixelDimensionsForm() {
            InitializeComponent();
            InitializeCustomComponent();
        }

        public ValvoNix.BridaTixPopUpButton pixelHeightUnitsPopUp {
            get { return _pixelHeightUnitsPopUp; }
        }

        public ValvoNix.BridaTixPopUpButton pixelWidthUnitsPopUp {
            get { return _pixelWidthUnitsPopUp; }
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns the BridaTixOvalButton assigned at the end of InitializeCustomComponent, not the
        /// button created by the designer.
        /// </summary>
        public Button resetButton {
            get { return ResetButton; }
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
            get { return  PixelWidthTextBox; }
        }
        public Label pixelHeightLabel{
            get { return PixelHeightLabel; }
        }
        
        private void InitializeCustomComponent() {
            // Dark gray background for the panel, with light gray text for the image-size label
            // below.
            Color backroundview = Color.FromArgb(78, 78, 78);
            bridaTixCollapsibleView1.BackColor = backroundview;

            Color borderColor = Color.Black;
            // The border color is set on the designer button before that button is wrapped at the
            // end of this method.
            ResetButton.FlatAppearance.BorderColor = borderColor;
            
            Color textColor = Color.FromArgb(175, 175, 175);
            ImageSizeTextBox.ForeColor = textColor;

            // Each ValvoNix label gets its own custom setup after the designer has applied
            // resources and colors to it.
            ImageSizeLabel.InitializeCustomComponent();
            PixelWidthLabel.InitializeCustomComponent();
            PixelHeightLabel.InitializeCustomComponent();
            collapsibleHeaderLabel.InitializeCustomComponent();

            // Each pop-up button is constructed from its combo box before that combo box is
            // disposed, so the box is still live when it is handed over. Afterwards the combo-box
            // field refers to a disposed control.
            _pixelHeightUnitsPopUp = new BridaTixPopUpButton(PixelHeightUnitsComboBox);
            PixelHeightUnitsComboBox.Dispose();

            _pixelWidthUnitsPopUp = new BridaTixPopUpButton(PixelWidthUnitsComboBox);
            PixelWidthUnitsComboBox.Dispose();

            ResetButton = new BridaTixOvalButton(ResetButton);
        }

        /// <summary>
        /// Creates each unit combo box as a drop-down list holding two items from resources; both
        /// boxes are replaced later in InitializeCustomComponent.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExpressPixelDimensionsForm));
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
            resources.ApplyResources(this.PixelHeightLabel, "PixelHeightLabel");
            this.PixelHeightLabel.BackColor = System.Drawing.Color.Transparent;
            this.PixelHeightLabel.ForeColor = System.Drawing.SystemColors.InfoText;
            this.PixelHeightLabel.HasShadow = false;
            this.PixelHeightLabel.Name = "PixelHeightLabel";
            this.PixelHeightLabel.ShadowColor = System.Drawing.Color.Black;
            this.PixelHeightLabel.ShadowOffset = new System.Drawing.Size(2, 2);
            // 
            // PixelWidthLabel
            // 
            resources.ApplyResources(this.PixelWidthLabel, "PixelWidthLabel");
            this.PixelWidthLabel.BackColor = System.Drawing.Color.Transparent;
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
            resources.ApplyResources(this.ImageSizeLabel, "ImageSizeLabel");
            this.ImageSizeLabel.BackColor = System.Drawing.Color.Transparent;
            this.ImageSizeLabel.ForeColor = System.Drawing.SystemColors.InfoText;
            this.ImageSizeLabel.HasShadow = false;
            this.ImageSizeLabel.Name = "ImageSizeLabel";
            this.ImageSizeLabel.ShadowColor = System.Drawing.Color.Black;
            this.ImageSizeLabel.ShadowOffset = new System.Drawing.Size(2, 2);
            // 
            // bridaTixCollapsibleHeaderView1
            // 
            this.bridaTixCollapsibleHeaderView1.Controls.Add(this.collapsibleHeaderLabel);
            resources.ApplyResources(this.bridaTixCollapsibleHeaderView1, "bridaTixCollapsibleHeaderView1");
            this.bridaTixCollapsibleHeaderView1.Name = "bridaTixCollapsibleHeaderView1";
            this.bridaTixCollapsibleHeaderView1.Title = "Pixel Dimensions";
            // 
            // collapsibleHeaderLabel
            // 
            resources.ApplyResources(this.collapsibleHeaderLabel, "collapsibleHeaderLabel");
            this.collapsibleHeaderLabel.BackColor = System.Drawing.Color.Transparent;
            this.collapsibleHeaderLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(175)))), ((int)(((byte)(175)))));
            this.collapsibleHeaderLabel.HasShadow = false;
            this.collapsibleHeaderLabel.Name = "collapsibleHeaderLabel";
            this.collapsibleHeaderLabel.ShadowColor = System.Drawing.Color.Black;
            this.collapsibleHeaderLabel.ShadowOffset = new System.Drawing.Size(2, 2);
            // 
            // ExpressPixelDimensionsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bridaTixCollapsibleView1);
            this.Name = "ExpressPixelDimensionsForm";
            this.bridaTixCollapsibleView1.ResumeLayout(false);
            this.bridaTixCollapsibleView1.PerformLayout();
            this.bridaTixCollapsibleHeaderView1.ResumeLayout(false);
            this.bridaTixCollapsibleHeaderView1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}

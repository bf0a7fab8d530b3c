/*
 * Builds a collapsible "Document Size" panel with text boxes for width, height and resolution,
 * unit and scaling preset lists, three checkboxes and a reset button, and exposes those controls
 * to outside code through read-only properties. The constructor runs the designer layout first and
 * then InitializeCustomComponent, which needs the controls already created and placed inside
 * bridaTixCollapsibleView1. That second step wraps each of the four combo boxes in a
 * BridaTixPopUpButton and then disposes the combo box. It also swaps the reset button and the
 * three checkboxes for ValvoNix replacements and repoints their fields at them. The accessors read
 * those fields when called, so after construction they return the replacements.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using ValvoNix;

namespace DortaLin
{
    /// <summary>
    /// Summary description for DocumentSizeForm.
    /// </summary>
    public class DocumentSizeForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// These four stay null until InitializeCustomComponent builds them from the designer combo
        /// boxes. The combo boxes have no accessors, so outside code reaches the preset and unit
        /// lists only through these properties.
        /// </summary>
        private ValvoNix.BridaTixPopUpButton _documentSizePresetsPopUp;
        private ValvoNix.BridaTixPopUpButton _docWidthUnitsPopUp;
        private ValvoNix.BridaTixPopUpButton _docHeightUnitsPopUp;
        private ValvoNix.BridaTixPopUpButton _docResUnitsPopUp;
        #region Widget Declarations
        private ValvoNix.BridaTixCollapsibleView bridaTixCollapsibleView1;
        private System.Windows.Forms.TextBox ImageResTextBox;
        private System.Windows.Forms.TextBox ImageHeightTextBox;
        private System.Windows.Forms.TextBox ImageWidthTextBox;
        /// <summary>
        /// ConstrainCropToolCheckBox, ConstrainProportionsCheckBox and ExchangeWidthHeightCheckBox
        /// are reassigned to BridaTixCheckBox instances during custom initialization, so after
        /// construction they no longer hold the designer checkboxes.
        /// </summary>
        private System.Windows.Forms.CheckBox ConstrainCropToolCheckBox;
        private System.Windows.Forms.CheckBox ConstrainProportionsCheckBox;
        private ValvoNix.BridaTixLabel ScalingPresetLabel;
        private ValvoNix.BridaTixLabel ImageResLabel;
        private ValvoNix.BridaTixLabel ImageHeightLabel;
        private ValvoNix.BridaTixLabel ImageWidthLabel;
        private System.Windows.Forms.CheckBox ExchangeWidthHeightCheckBox;
        private ValvoNix.BridaTixLabel collapsibleHeaderLabel;
        private ValvoNix.BridaTixCollapsibleHeaderView bridaTixCollapsibleHeaderView1;
        private ValvoNix.BridaTixDisclosureTriangleControl bridaTixDisclosureTriangleControl1;
        /// <summary>
        /// Reassigned to a BridaTixOvalButton during custom initialization; before that it holds
        /// the designer button that the oval button copies its settings from.
        /// </summary>
        private System.Windows.Forms.Button ResetButton;
        private System.Windows.Forms.ComboBox DocWidthUnitsComboBox;
        private System.Windows.Forms.ComboBox DocHeightUnitsComboBox;
        private System.Windows.Forms.ComboBox DocResUnitsComboBox;
        private System.Windows.Forms.ComboBox ScalingPresetComboBox;
        #endregion
        private System.ComponentModel.Container components;

        #region constructors/destructors
        public DocumentSizeForm()
        {
            // InitializeCustomComponent must run second because it reads controls that
            // InitializeComponent creates and parents. If either step throws, the partly built
            // form and its child controls are disposed before the exception is rethrown to the
            // caller.
            try
            {
                InitializeComponent();
                InitializeCustomComponent();
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }
        #endregion
        #region managed control accessors

        public ValvoNix.BridaTixPopUpButton documentSizePresetsPopUp
        {
            get
            {
                return _documentSizePresetsPopUp;
            }
        }

        public ValvoNix.BridaTixPopUpButton docWidthUnitsPopUp
        {
            get
            {
                return _docWidthUnitsPopUp;
            }
        }

        public ValvoNix.BridaTixPopUpButton docHeightUnitsPopUp
        {
            get
            {
                return _docHeightUnitsPopUp;
            }
        }

        public ValvoNix.BridaTixPopUpButton docResUnitsPopUp
        {
            get
            {
                return _docResUnitsPopUp;
            }
        }
        #endregion
        #region gui accessors
        /// <summary>
        /// Because these getters return BridaTixCheckBox and BridaTixOvalButton instances through
        /// CheckBox and Button types, callers can use only members of those base types without a
        /// cast.
        /// </summary>
        public TextBox imageResTextBox
        {
            get
            {
                return ImageResTextBox;
            }
        }

        public TextBox imageHeightTextBox
        {
            get
            {
                return ImageHeightTextBox;
            }
        }

        public TextBox imageWidthTextBox
        {
            get
            {
                return ImageWidthTextBox;
            }
        }

        public CheckBox constrainCropToolCheckBox
        {
            get
            {
                return ConstrainCropToolCheckBox;
            }
        }

        public CheckBox constrainProportionsCheckBox
        {
            get
            {
                return ConstrainProportionsCheckBox;
            }
        }

        public Label scalingPresetLabel
        {
            get
            {
                return ScalingPresetLabel;
            }
        }

        public Label imageResLabel
        {
            get
            {
                return ImageResLabel;
            }
        }

        public Label imageHeightLabel
        {
            get
            {
                return ImageHeightLabel;
            }
        }

        public Label imageWidthLabel
        {
            get
            {
                return ImageWidthLabel;
            }
        }

        public CheckBox exchangeWidthHeightCheckBox
        {
            get
            {
                return ExchangeWidthHeightCheckBox;
            }
        }

        public Button resetButton
        {
            get
            {
                return ResetButton;
            }
        }
        #endregion
        #region dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        private void DisposeComponents()
        {
            // Called only from Dispose when disposing is true.
            if (components != null)
                components.Dispose();
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentSizeForm));
            this.bridaTixCollapsibleView1 = new ValvoNix.BridaTixCollapsibleView();
            this.ResetButton = new System.Windows.Forms.Button();
            this.ExchangeWidthHeightCheckBox = new System.Windows.Forms.CheckBox();
            this.ScalingPresetLabel = new ValvoNix.BridaTixLabel();
            this.ImageResLabel = new ValvoNix.BridaTixLabel();
            this.ImageHeightLabel = new ValvoNix.BridaTixLabel();
            this.ImageWidthLabel = new ValvoNix.BridaTixLabel();
            this.ScalingPresetComboBox = new System.Windows.Forms.ComboBox();
            this.ConstrainCropToolCheckBox = new System.Windows.Forms.CheckBox();
            this.ConstrainProportionsCheckBox = new System.Windows.Forms.CheckBox();
            this.DocResUnitsComboBox = new System.Windows.Forms.ComboBox();
            this.DocHeightUnitsComboBox = new System.Windows.Forms.ComboBox();
            this.DocWidthUnitsComboBox = new System.Windows.Forms.ComboBox();
            this.ImageResTextBox = new System.Windows.Forms.TextBox();
            this.ImageHeightTextBox = new System.Windows.Forms.TextBox();
            this.ImageWidthTextBox = new System.Windows.Forms.TextBox();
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
            this.bridaTixCollapsibleView1.Controls.Add(this.ExchangeWidthHeightCheckBox);
            this.bridaTixCollapsibleView1.Controls.Add(this.ScalingPresetLabel);
            this.bridaTixCollapsibleView1.Controls.Add(this.ImageResLabel);
            this.bridaTixCollapsibleView1.Controls.Add(this.ImageHeightLabel);
            this.bridaTixCollapsibleView1.Controls.Add(this.ImageWidthLabel);
            this.bridaTixCollapsibleView1.Controls.Add(this.ScalingPresetComboBox);
            this.bridaTixCollapsibleView1.Controls.Add(this.ConstrainCropToolCheckBox);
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
            this.ExchangeWidthHeightCheckBox.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ExchangeWidthHeightCheckBox, "ExchangeWidthHeightCheckBox");
            this.ExchangeWidthHeightCheckBox.Name = "ExchangeWidthHeightCheckBox";
            this.ExchangeWidthHeightCheckBox.UseVisualStyleBackColor = false;
            this.ScalingPresetLabel.BackColor = System.Drawing.Color.Transparent;
            this.ScalingPresetLabel.ForeColor = System.Drawing.SystemColors.InfoText;
            this.ScalingPresetLabel.HasShadow = false;
            resources.ApplyResources(this.ScalingPresetLabel, "ScalingPresetLabel");
            this.ScalingPresetLabel.Name = "ScalingPresetLabel";
            this.ScalingPresetLabel.ShadowColor = System.Drawing.Color.Black;
            this.ScalingPresetLabel.ShadowOffset = new System.Drawing.Size(2, 2);
            this.ImageResLabel.BackColor = System.Drawing.Color.Transparent;
            this.ImageResLabel.ForeColor = System.Drawing.SystemColors.InfoText;
            this.ImageResLabel.HasShadow = false;
            resources.ApplyResources(this.ImageResLabel, "ImageResLabel");
            this.ImageResLabel.Name = "ImageResLabel";
            this.ImageResLabel.ShadowColor = System.Drawing.Color.Black;
            this.ImageResLabel.ShadowOffset = new System.Drawing.Size(2, 2);
            this.ImageHeightLabel.BackColor = System.Drawing.Color.Transparent;
            this.ImageHeightLabel.ForeColor = System.Drawing.SystemColors.InfoText;
            this.ImageHeightLabel.HasShadow = false;
            resources.ApplyResources(this.ImageHeightLabel, "ImageHeightLabel");
            this.ImageHeightLabel.Name = "ImageHeightLabel";
            this.ImageHeightLabel.ShadowColor = System.Drawing.Color.Black;
            this.ImageHeightLabel.ShadowOffset = new System.Drawing.Size(2, 2);
            this.ImageWidthLabel.BackColor = System.Drawing.Color.Transparent;
            this.ImageWidthLabel.ForeColor = System.Drawing.SystemColors.InfoText;
            this.ImageWidthLabel.HasShadow = false;
            resources.ApplyResources(this.ImageWidthLabel, "ImageWidthLabel");
            this.ImageWidthLabel.Name = "ImageWidthLabel";
            this.ImageWidthLabel.ShadowColor = System.Drawing.Color.Black;
            this.ImageWidthLabel.ShadowOffset = new System.Drawing.Size(2, 2);
            this.ScalingPresetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ScalingPresetComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.ScalingPresetComboBox, "ScalingPresetComboBox");
            this.ScalingPresetComboBox.Items.AddRange(new object[] {
            resources.GetString("ScalingPresetComboBox.Items"),
            resources.GetString("ScalingPresetComboBox.Items1"),
            resources.GetString("ScalingPresetComboBox.Items2"),
            resources.GetString("ScalingPresetComboBox.Items3"),
            resources.GetString("ScalingPresetComboBox.Items4"),
            resources.GetString("ScalingPresetComboBox.Items5"),
            resources.GetString("ScalingPresetComboBox.Items6"),
            resources.GetString("ScalingPresetComboBox.Items7"),
            resources.GetString("ScalingPresetComboBox.Items8"),
            resources.GetString("ScalingPresetComboBox.Items9"),
            resources.GetString("ScalingPresetComboBox.Items10"),
            resources.GetString("ScalingPresetComboBox.Items11"),
            resources.GetString("ScalingPresetComboBox.Items12"),
            resources.GetString("ScalingPresetComboBox.Items13"),
            resources.GetString("ScalingPresetComboBox.Items14")});
            this.ScalingPresetComboBox.Name = "ScalingPresetComboBox";
            this.ScalingPresetComboBox.TabStop = false;
            this.ConstrainCropToolCheckBox.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ConstrainCropToolCheckBox, "ConstrainCropToolCheckBox");
            this.ConstrainCropToolCheckBox.Name = "ConstrainCropToolCheckBox";
            this.ConstrainCropToolCheckBox.UseVisualStyleBackColor = false;
            this.ConstrainProportionsCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.ConstrainProportionsCheckBox.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.ConstrainProportionsCheckBox, "ConstrainProportionsCheckBox");
            this.ConstrainProportionsCheckBox.Name = "ConstrainProportionsCheckBox";
            this.ConstrainProportionsCheckBox.UseVisualStyleBackColor = false;
            this.DocResUnitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DocResUnitsComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.DocResUnitsComboBox, "DocResUnitsComboBox");
            this.DocResUnitsComboBox.Items.AddRange(new object[] {
            resources.GetString("DocResUnitsComboBox.Items"),
            resources.GetString("DocResUnitsComboBox.Items1")});
            this.DocResUnitsComboBox.Name = "DocResUnitsComboBox";
            this.DocResUnitsComboBox.TabStop = false;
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
            resources.ApplyResources(this.ImageResTextBox, "ImageResTextBox");
            this.ImageResTextBox.Name = "ImageResTextBox";
            resources.ApplyResources(this.ImageHeightTextBox, "ImageHeightTextBox");
            this.ImageHeightTextBox.Name = "ImageHeightTextBox";
            resources.ApplyResources(this.ImageWidthTextBox, "ImageWidthTextBox");
            this.ImageWidthTextBox.Name = "ImageWidthTextBox";
            // 
            // bridaTixCollapsibleHeaderView1
            // 
            this.bridaTixCollapsibleHeaderView1.Controls.Add(this.collapsibleHeaderLabel);
            this.bridaTixCollapsibleHeaderView1.Controls.Add(this.bridaTixDisclosureTriangleControl1);
            resources.ApplyResources(this.bridaTixCollapsibleHeaderView1, "bridaTixCollapsibleHeaderView1");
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
            // bridaTixDisclosureTriangleControl1
            // 
            this.bridaTixDisclosureTriangleControl1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.bridaTixDisclosureTriangleControl1, "bridaTixDisclosureTriangleControl1");
            this.bridaTixDisclosureTriangleControl1.Name = "bridaTixDisclosureTriangleControl1";
            this.bridaTixDisclosureTriangleControl1.State = ValvoNix.BridaTixDisclosureTriangleControl.States.Expanded;
            // 
            // DocumentSizeForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bridaTixCollapsibleView1);
            this.Name = "DocumentSizeForm";
            this.bridaTixCollapsibleView1.ResumeLayout(false);
            this.bridaTixCollapsibleView1.PerformLayout();
            this.bridaTixCollapsibleHeaderView1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Custom Initialization
        /// </summary>
        private void InitializeCustomComponent()
        {
            // The autogenerated code (InitializeComponent) cannot instantiate custom 
            // components and popups so custom code goes here.

            Color viewBackColor = Color.FromArgb(78, 78, 78);
            // This gray is the same colour that BridaTixOvalButton fills its whole client
            // rectangle with before drawing the oval, so the corners outside the oval blend into
            // the panel.
            bridaTixCollapsibleView1.BackColor = viewBackColor;

            Color resetBorderColor = Color.Black;
            // The border color is set on the designer button before it is replaced;
            // BridaTixOvalButton copies BorderColor from it, but BorderSize 0 from the designer
            // still means no outline is drawn.
            ResetButton.FlatAppearance.BorderColor = resetBorderColor;

            // InitializeComponent only sets these labels' properties, so each label's own custom
            // initialization is invoked here, after those properties are in place.
            ScalingPresetLabel.InitializeCustomComponent();
            ImageResLabel.InitializeCustomComponent();
            ImageHeightLabel.InitializeCustomComponent();
            ImageWidthLabel.InitializeCustomComponent();
            collapsibleHeaderLabel.InitializeCustomComponent();

            // Each combo box is handed to its popup constructor while it is still alive and
            // parented, and it is disposed only afterwards. The same construct, store and dispose
            // order repeats for the width, height and resolution lists, which hold 7, 7 and 2
            // resource strings; the preset list holds 15.
            ValvoNix.BridaTixPopUpButton presetsPopUp = new ValvoNix.BridaTixPopUpButton(ScalingPresetComboBox);
            _documentSizePresetsPopUp = presetsPopUp;
            IDisposable presetsComboBox = ScalingPresetComboBox;
            if (presetsComboBox != null)
                presetsComboBox.Dispose();

            ValvoNix.BridaTixPopUpButton widthUnitsPopUp = new ValvoNix.BridaTixPopUpButton(DocWidthUnitsComboBox);
            _docWidthUnitsPopUp = widthUnitsPopUp;
            IDisposable widthUnitsComboBox = DocWidthUnitsComboBox;
            if (widthUnitsComboBox != null)
                widthUnitsComboBox.Dispose();

            ValvoNix.BridaTixPopUpButton heightUnitsPopUp = new ValvoNix.BridaTixPopUpButton(DocHeightUnitsComboBox);
            _docHeightUnitsPopUp = heightUnitsPopUp;
            IDisposable heightUnitsComboBox = DocHeightUnitsComboBox;
            if (heightUnitsComboBox != null)
                heightUnitsComboBox.Dispose();

            ValvoNix.BridaTixPopUpButton resUnitsPopUp = new ValvoNix.BridaTixPopUpButton(DocResUnitsComboBox);
            _docResUnitsPopUp = resUnitsPopUp;
            IDisposable resUnitsComboBox = DocResUnitsComboBox;
            if (resUnitsComboBox != null)
                resUnitsComboBox.Dispose();

            // The oval button moves itself into the designer button's place inside
            // bridaTixCollapsibleView1. The field is then pointed at the replacement, so
            // resetButton returns the oval button. The old button is detached and disposed.
            ValvoNix.BridaTixOvalButton ovalResetButton = new ValvoNix.BridaTixOvalButton(ResetButton);
            // The oval constructor reads Parent, Location, Size, Text, tab settings and
            // FlatAppearance from this button, so disposing it first would leave nothing to copy.
            // At this point the button has already been detached from the view, so disposing it
            // releases only the designer button.
            ResetButton.Dispose();
            ResetButton = ovalResetButton;

            // The checkboxes follow the same order as the reset button. The wrapper is built from
            // the designer checkbox, the designer checkbox is disposed, and then the field is
            // repointed so the accessors return the wrapper.
            ValvoNix.BridaTixCheckBox exchangeCheckBox = new ValvoNix.BridaTixCheckBox(ExchangeWidthHeightCheckBox);
            ExchangeWidthHeightCheckBox.Dispose();
            ExchangeWidthHeightCheckBox = exchangeCheckBox;
            ValvoNix.BridaTixCheckBox proportionsCheckBox = new ValvoNix.BridaTixCheckBox(ConstrainProportionsCheckBox);
            ConstrainProportionsCheckBox.Dispose();
            ConstrainProportionsCheckBox = proportionsCheckBox;
            ValvoNix.BridaTixCheckBox cropToolCheckBox = new ValvoNix.BridaTixCheckBox(ConstrainCropToolCheckBox);
            ConstrainCropToolCheckBox.Dispose();
            ConstrainCropToolCheckBox = cropToolCheckBox;
        }
        #region IDisposable Members

        /// <summary>
        /// Releases the resources used by the form.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // On the disposing path, the finally block makes sure base.Dispose(true) still runs if
            // DisposeComponents throws, so child controls such as the oval reset button are
            // released. The finalizer path passes false and calls only the base implementation.
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }

        #endregion

    } // DocumentSizeForm

} // DortaLin

/*
 * Builds a collapsible "Texture Control" panel holding threshold and Y-bias slider rows, an
 * image-type drop-down and a reset button, and hands those controls to other code through
 * read-only properties. InitializeComponent creates standard controls and takes layout and text
 * from the form's resources. InitializeCustomComponent must run after it, because it restyles
 * those controls and replaces several fields with wrapper objects built from them. Dispose
 * releases the components container before base disposal.
 */
namespace DortaLin {
    using System;
    using System.Windows.Forms;
    using ValvoNix;

    public class AlgorithmVariablesForm : Form {
        BridaTixCollapsibleView bridaTixCollapsibleView1;
        BridaTixDisclosureTriangleControl bridaTixDisclosureTriangleControl1;
        BridaTixLabel BiasYTitle;
        BridaTixSlider BiasYTrackBar;
        Label BiasYLabel;
        BridaTixLabel ThresholdTitle;
        BridaTixSlider ThresholdTrackBar;
        Label ThresholdLabel;
        BridaTixLabel BiasNoteLabel;
        BridaTixLabel collapsibleHeaderLabel;
        Button ResetButton;
        public ComboBox m_textureImageTypePopUp;
        System.ComponentModel.IContainer components;
        ValvoNix.BridaTixPopUpButton _textureImageTypePopUp;

        /// <summary>
        /// If either initializer throws, the form disposes itself before rethrowing, so the
        /// controls already created are released rather than left on a form that was never
        /// returned.
        /// </summary>
        public AlgorithmVariablesForm()
        {
            try {
                InitializeComponent();
                InitializeCustomComponent();
            }
            catch (Exception) {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// Called only from Dispose(true); the null check covers a form whose components container
        /// was never created.
        /// </summary>
        void DisposeComponents()
        {
            if (components != null) {
                components.Dispose();
            }
        }

        /// <summary>
        /// These getters return whatever the fields hold now, so after construction they return the
        /// wrapper controls, not the designer-created ones.
        /// </summary>
        public Label biasYTitle {
            get {
                return BiasYTitle;
            }
        }

        public BridaTixSlider biasYTrackBar {
            get {
                return BiasYTrackBar;
            }
        }

        public Label biasYLabel {
            get {
                return BiasYLabel;
            }
        }

        public Label thresholdTitle {
            get {
                return ThresholdTitle;
            }
        }

        public BridaTixSlider thresholdTrackBar {
            get {
                return ThresholdTrackBar;
            }
        }

        public Label thresholdLabel {
            get {
                return ThresholdLabel;
            }
        }

        public Label biasNoteLabel {
            get {
                return BiasNoteLabel;
            }
        }

        public Button resetButton {
            get {
                return ResetButton;
            }
        }

        public ValvoNix.BridaTixPopUpButton textureImageTypePopUp {
            get {
                return _textureImageTypePopUp;
            }
        }

        /// <summary>
        /// Each ApplyResources call is keyed by a control name and supplies its layout and text.
        /// Layout stays suspended while children are added and resumes at the end. The drop-down
        /// gets six items from resource strings.
        /// </summary>
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DortaLin.AlgorithmVariablesForm));
            this.collapsibleHeaderLabel = new ValvoNix.BridaTixLabel();
            this.bridaTixDisclosureTriangleControl1 = new ValvoNix.BridaTixDisclosureTriangleControl();
            this.bridaTixCollapsibleView1 = new ValvoNix.BridaTixCollapsibleView();
            this.m_textureImageTypePopUp = new System.Windows.Forms.ComboBox();
            this.ResetButton = new System.Windows.Forms.Button();
            this.ThresholdLabel = new System.Windows.Forms.Label();
            this.BiasYLabel = new System.Windows.Forms.Label();
            this.BiasNoteLabel = new ValvoNix.BridaTixLabel();
            this.ThresholdTitle = new ValvoNix.BridaTixLabel();
            this.ThresholdTrackBar = new ValvoNix.BridaTixSlider();
            this.BiasYTitle = new ValvoNix.BridaTixLabel();
            this.BiasYTrackBar = new ValvoNix.BridaTixSlider();
            ValvoNix.BridaTixCollapsibleHeaderView headerView = new ValvoNix.BridaTixCollapsibleHeaderView();
            ValvoNix.BridaTixLabel imageTypeTitle = new ValvoNix.BridaTixLabel();
            this.bridaTixCollapsibleView1.SuspendLayout();
            headerView.SuspendLayout();
            this.SuspendLayout();
            // 
            // bridaTixCollapsibleView1
            // 
            this.bridaTixCollapsibleView1.Controls.Add(this.m_textureImageTypePopUp);
            this.bridaTixCollapsibleView1.Controls.Add(imageTypeTitle);
            this.bridaTixCollapsibleView1.Controls.Add(this.ResetButton);
            this.bridaTixCollapsibleView1.Controls.Add(this.ThresholdLabel);
            this.bridaTixCollapsibleView1.Controls.Add(this.BiasYLabel);
            this.bridaTixCollapsibleView1.Controls.Add(this.BiasNoteLabel);
            this.bridaTixCollapsibleView1.Controls.Add(this.ThresholdTitle);
            this.bridaTixCollapsibleView1.Controls.Add(this.ThresholdTrackBar);
            this.bridaTixCollapsibleView1.Controls.Add(this.BiasYTitle);
            this.bridaTixCollapsibleView1.Controls.Add(headerView);
            this.bridaTixCollapsibleView1.Controls.Add(this.BiasYTrackBar);
            this.bridaTixCollapsibleView1.ExpandAnimationSpeed = ValvoNix.AnimationSpeed.Medium;
            this.bridaTixCollapsibleView1.Expanded = true;
            this.bridaTixCollapsibleView1.Header = headerView;
            this.bridaTixCollapsibleView1.IsCollapsible = true;
            resources.ApplyResources(this.bridaTixCollapsibleView1, "bridaTixCollapsibleView1");
            this.bridaTixCollapsibleView1.Name = "bridaTixCollapsibleView1";
            this.bridaTixCollapsibleView1.Title = "Texture Control";
            // 
            // headerView
            // 
            headerView.Controls.Add(this.collapsibleHeaderLabel);
            headerView.Controls.Add(this.bridaTixDisclosureTriangleControl1);
            resources.ApplyResources(headerView, "Variables");
            headerView.Name = "Variables";
            headerView.Title = "Texture Control";
            // 
            // collapsibleHeaderLabel
            // 
            this.collapsibleHeaderLabel.BackColor = System.Drawing.Color.Transparent;
            this.collapsibleHeaderLabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.collapsibleHeaderLabel.HasShadow = false;
            resources.ApplyResources(this.collapsibleHeaderLabel, "collapsibleHeaderLabel");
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
            // imageTypeTitle
            // 
            imageTypeTitle.BackColor = System.Drawing.Color.Transparent;
            imageTypeTitle.ForeColor = System.Drawing.SystemColors.InfoText;
            imageTypeTitle.HasShadow = false;
            resources.ApplyResources(imageTypeTitle, "imageTypeTitle");
            imageTypeTitle.Name = "imageTypeTitle";
            imageTypeTitle.ShadowColor = System.Drawing.Color.Black;
            imageTypeTitle.ShadowOffset = new System.Drawing.Size(2, 2);
            // 
            // m_textureImageTypePopUp
            // 
            this.m_textureImageTypePopUp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_textureImageTypePopUp.FormattingEnabled = true;
            resources.ApplyResources(this.m_textureImageTypePopUp, "m_textureImageTypePopUp");
            this.m_textureImageTypePopUp.Items.AddRange(new object[] {
            resources.GetString("m_textureImageTypePopUp.Items"),
            resources.GetString("m_textureImageTypePopUp.Items1"),
            resources.GetString("m_textureImageTypePopUp.Items2"),
            resources.GetString("m_textureImageTypePopUp.Items3"),
            resources.GetString("m_textureImageTypePopUp.Items4"),
            resources.GetString("m_textureImageTypePopUp.Items5")});
            this.m_textureImageTypePopUp.Name = "m_textureImageTypePopUp";
            this.m_textureImageTypePopUp.TabStop = false;
            // 
            // ResetButton
            // 
            this.ResetButton.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.ResetButton, "ResetButton");
            this.ResetButton.Name = "ResetButton";
            this.ResetButton.UseVisualStyleBackColor = true;
            // 
            // ThresholdLabel
            // 
            this.ThresholdLabel.BackColor = System.Drawing.Color.Transparent;
            this.ThresholdLabel.ForeColor = System.Drawing.SystemColors.InfoText;
            resources.ApplyResources(this.ThresholdLabel, "ThresholdLabel");
            this.ThresholdLabel.Name = "ThresholdLabel";
            // 
            // BiasYLabel
            // 
            this.BiasYLabel.BackColor = System.Drawing.Color.Transparent;
            this.BiasYLabel.ForeColor = System.Drawing.SystemColors.InfoText;
            resources.ApplyResources(this.BiasYLabel, "BiasYLabel");
            this.BiasYLabel.Name = "BiasYLabel";
            // 
            // BiasNoteLabel
            // 
            this.BiasNoteLabel.BackColor = System.Drawing.Color.Transparent;
            this.BiasNoteLabel.ForeColor = System.Drawing.SystemColors.InfoText;
            this.BiasNoteLabel.HasShadow = false;
            resources.ApplyResources(this.BiasNoteLabel, "BiasNoteLabel");
            this.BiasNoteLabel.Name = "BiasNoteLabel";
            this.BiasNoteLabel.ShadowColor = System.Drawing.Color.Black;
            this.BiasNoteLabel.ShadowOffset = new System.Drawing.Size(2, 2);
            // 
            // ThresholdTitle
            // 
            this.ThresholdTitle.BackColor = System.Drawing.Color.Transparent;
            this.ThresholdTitle.ForeColor = System.Drawing.SystemColors.InfoText;
            this.ThresholdTitle.HasShadow = false;
            resources.ApplyResources(this.ThresholdTitle, "ThresholdTitle");
            this.ThresholdTitle.Name = "ThresholdTitle";
            this.ThresholdTitle.ShadowColor = System.Drawing.Color.Black;
            this.ThresholdTitle.ShadowOffset = new System.Drawing.Size(2, 2);
            // 
            // ThresholdTrackBar
            // 
            this.ThresholdTrackBar.BackColor = System.Drawing.Color.Transparent;
            this.ThresholdTrackBar.floatMax = 10F;
            this.ThresholdTrackBar.floatMin = 10F;
            this.ThresholdTrackBar.floatValue = 10F;
            this.ThresholdTrackBar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            resources.ApplyResources(this.ThresholdTrackBar, "ThresholdTrackBar");
            this.ThresholdTrackBar.Maximum = 10;
            this.ThresholdTrackBar.Minimum = 0;
            this.ThresholdTrackBar.Name = "ThresholdTrackBar";
            this.ThresholdTrackBar.Value = 5;
            // 
            // BiasYTitle
            // 
            this.BiasYTitle.BackColor = System.Drawing.Color.Transparent;
            this.BiasYTitle.ForeColor = System.Drawing.SystemColors.InfoText;
            this.BiasYTitle.HasShadow = false;
            resources.ApplyResources(this.BiasYTitle, "BiasYTitle");
            this.BiasYTitle.Name = "BiasYTitle";
            this.BiasYTitle.ShadowColor = System.Drawing.Color.Black;
            this.BiasYTitle.ShadowOffset = new System.Drawing.Size(2, 2);
            // 
            // BiasYTrackBar
            // 
            this.BiasYTrackBar.BackColor = System.Drawing.Color.Transparent;
            this.BiasYTrackBar.floatMax = 10F;
            this.BiasYTrackBar.floatMin = 10F;
            this.BiasYTrackBar.floatValue = 10F;
            this.BiasYTrackBar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            resources.ApplyResources(this.BiasYTrackBar, "BiasYTrackBar");
            this.BiasYTrackBar.Maximum = 10;
            this.BiasYTrackBar.Minimum = 0;
            this.BiasYTrackBar.Name = "BiasYTrackBar";
            this.BiasYTrackBar.Value = 5;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bridaTixCollapsibleView1);
            this.Name = "AlgorithmVariablesForm";
            this.bridaTixCollapsibleView1.ResumeLayout(false);
            headerView.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Each replacement below reads the designer-created control, so this must run after
        /// InitializeComponent.
        /// </summary>
        void InitializeCustomComponent()
        {
            bridaTixCollapsibleView1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(78)))), ((int)(((byte)(78)))));
            ResetButton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            ThresholdTitle.InitializeCustomComponent();
            BiasYTitle.InitializeCustomComponent();
            BiasNoteLabel.InitializeCustomComponent();
            collapsibleHeaderLabel.InitializeCustomComponent();
            // The field now holds the BridaTixTextBox built from the designer label. The cast
            // below relies on this replacement having happened first.
            ThresholdLabel = new BridaTixTextBox(ThresholdLabel);
            BiasYLabel = new BridaTixTextBox(BiasYLabel);
            BridaTixTextBox thresholdTextBox;
            thresholdTextBox = (BridaTixTextBox)ThresholdLabel;
            // The text box follows later changes to the slider's limits through these events.
            ThresholdTrackBar.MinimumChanged += new BridaTixSlider.MinimumChangedHandler(thresholdTextBox.bound_MinimumChanged);
            ThresholdTrackBar.MaximumChanged += new BridaTixSlider.MaximumChangedHandler(thresholdTextBox.bound_MaximumChanged);
            thresholdTextBox.Limits = true;
            // Events report only later changes, so the current limits (0 to 10 from the designer)
            // are copied here once.
            thresholdTextBox.Maximum = ThresholdTrackBar.Maximum;
            thresholdTextBox.Minimum = ThresholdTrackBar.Minimum;
            thresholdTextBox.NumbersOnly = true;
            BridaTixTextBox biasYTextBox;
            biasYTextBox = (BridaTixTextBox)BiasYLabel;
            BiasYTrackBar.MinimumChanged += new BridaTixSlider.MinimumChangedHandler(biasYTextBox.bound_MinimumChanged);
            BiasYTrackBar.MaximumChanged += new BridaTixSlider.MaximumChangedHandler(biasYTextBox.bound_MaximumChanged);
            biasYTextBox.Limits = true;
            biasYTextBox.Maximum = BiasYTrackBar.Maximum;
            biasYTextBox.Minimum = BiasYTrackBar.Minimum;
            biasYTextBox.NumbersOnly = true;
            // The wrapper is built from the combo box before the combo box is disposed below;
            // textureImageTypePopUp returns this wrapper.
            _textureImageTypePopUp = new ValvoNix.BridaTixPopUpButton(m_textureImageTypePopUp);
            System.IDisposable replacedPopUp;
            replacedPopUp = m_textureImageTypePopUp;
            if (replacedPopUp != null) {
                replacedPopUp.Dispose();
            }
            // From here on resetButton returns the oval button built from the designer button.
            ResetButton = new BridaTixOvalButton(ResetButton);
        }

        /// <summary>
        /// On the managed path, base disposal still runs if releasing components throws; on the
        /// finalizer path, only the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                try {
                    DisposeComponents();
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                base.Dispose(false);
            }
        }
    }
}

/*
 * Builds a collapsible Film Grain panel. The header holds a title label, an enable checkbox and a
 * disclosure triangle, and the body holds a strength slider, its value label, a title and a reset
 * button. After the designer layout, some stock controls are swapped for styled ones and the
 * fields are pointed at the replacements, so the public accessors return the styled controls.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValvoNix;

namespace DortaLin
{
	public class FilmGrainForm : Form
	{
		private BridaTixCollapsibleView bridaTixCollapsibleView1;
		private BridaTixCollapsibleHeaderView bridaTixCollapsibleHeaderView1;
		private BridaTixDisclosureTriangleControl bridaTixDisclosureTriangleControl1;
		private BridaTixLabel GrainStrengthTitle;
		private BridaTixSlider GrainStrengthTrackBar;
		private Label GrainStrengthLabel;
		private CheckBox GrainEnabledCheckBox;
		private Button ResetButton;
		private BridaTixLabel collapsibleHeaderLabel;

		private System.ComponentModel.Container components;

		public FilmGrainForm()
		{
			InitializeComponent();
			// Must run after InitializeComponent, because the on/off button constructor reads the
			// checkbox's Parent, so the checkbox must already sit in the header view.
			InitializeCustomComponent ();

		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		// accessors
		public Label grainStrengthTitle
		{
			get {
				return GrainStrengthTitle;
			}
		}

		public BridaTixSlider grainStrengthTrackBar
		{
			get {
				return GrainStrengthTrackBar;
			}
		}

		public Label grainStrengthLabel
		{
			get {
				return GrainStrengthLabel;
			}
		}

		public CheckBox grainEnabledCheckBox
		{
			get {
				return GrainEnabledCheckBox;
			}
		}

		public Button resetButton
		{
			get {
				return ResetButton;
			}
		}

		private void InitializeComponent()
		{
			this.bridaTixCollapsibleHeaderView1 = new ValvoNix.BridaTixCollapsibleHeaderView();
			this.collapsibleHeaderLabel = new ValvoNix.BridaTixLabel();
			this.GrainEnabledCheckBox = new System.Windows.Forms.CheckBox();
			this.bridaTixDisclosureTriangleControl1 = new ValvoNix.BridaTixDisclosureTriangleControl();
			this.bridaTixCollapsibleView1 = new ValvoNix.BridaTixCollapsibleView();
			this.ResetButton = new System.Windows.Forms.Button();
			this.GrainStrengthLabel = new System.Windows.Forms.Label();
			this.GrainStrengthTitle = new ValvoNix.BridaTixLabel();
			this.GrainStrengthTrackBar = new ValvoNix.BridaTixSlider();
			this.bridaTixCollapsibleView1.SuspendLayout ();
			this.bridaTixCollapsibleHeaderView1.SuspendLayout ();
			this.SuspendLayout ();
			// 
			// bridaTixCollapsibleHeaderView1
			// 
			this.bridaTixCollapsibleHeaderView1.Controls.Add (this.collapsibleHeaderLabel);
			this.bridaTixCollapsibleHeaderView1.Controls.Add (this.GrainEnabledCheckBox);
			this.bridaTixCollapsibleHeaderView1.Controls.Add (this.bridaTixDisclosureTriangleControl1);
			ComponentResourceManager resources = new ComponentResourceManager (typeof(FilmGrainForm));
			resources.ApplyResources (this.bridaTixCollapsibleHeaderView1, "bridaTixCollapsibleHeaderView1");
			this.bridaTixCollapsibleHeaderView1.Name = "bridaTixCollapsibleHeaderView1";
			this.bridaTixCollapsibleHeaderView1.Title = "Film Grain";
			// 
			// collapsibleHeaderLabel
			// 
			this.collapsibleHeaderLabel.BackColor = Color.Transparent;
			this.collapsibleHeaderLabel.ForeColor = SystemColors.Info;
			this.collapsibleHeaderLabel.HasShadow = false;
			resources.ApplyResources (this.collapsibleHeaderLabel, "collapsibleHeaderLabel");
			this.collapsibleHeaderLabel.Name = "collapsibleHeaderLabel";
			this.collapsibleHeaderLabel.ShadowColor = Color.Black;
			this.collapsibleHeaderLabel.ShadowOffset = new Size (2, 2);
			// 
			// GrainEnabledCheckBox
			// 
			this.GrainEnabledCheckBox.BackColor = Color.Transparent;
			resources.ApplyResources (this.GrainEnabledCheckBox, "GrainEnabledCheckBox");
			this.GrainEnabledCheckBox.Name = "GrainEnabledCheckBox";
			this.GrainEnabledCheckBox.UseVisualStyleBackColor = false;
			// 
			// bridaTixDisclosureTriangleControl1
			// 
			this.bridaTixDisclosureTriangleControl1.BackColor = Color.Transparent;
			resources.ApplyResources (this.bridaTixDisclosureTriangleControl1, "bridaTixDisclosureTriangleControl1");
			this.bridaTixDisclosureTriangleControl1.Name = "bridaTixDisclosureTriangleControl1";
			this.bridaTixDisclosureTriangleControl1.State = ValvoNix.BridaTixDisclosureTriangleControl.States.Expanded;
			// 
			// bridaTixCollapsibleView1
			// 
			this.bridaTixCollapsibleView1.Controls.Add (this.ResetButton);
			this.bridaTixCollapsibleView1.Controls.Add (this.GrainStrengthLabel);
			this.bridaTixCollapsibleView1.Controls.Add (this.GrainStrengthTitle);
			this.bridaTixCollapsibleView1.Controls.Add (this.GrainStrengthTrackBar);
			this.bridaTixCollapsibleView1.Controls.Add (this.bridaTixCollapsibleHeaderView1);
			this.bridaTixCollapsibleView1.ExpandAnimationSpeed = ValvoNix.AnimationSpeed.Medium;
			this.bridaTixCollapsibleView1.Expanded = true;
			this.bridaTixCollapsibleView1.Header = this.bridaTixCollapsibleHeaderView1;
			this.bridaTixCollapsibleView1.IsCollapsible = true;
			resources.ApplyResources (this.bridaTixCollapsibleView1, "bridaTixCollapsibleView1");
			this.bridaTixCollapsibleView1.Name = "bridaTixCollapsibleView1";
			this.bridaTixCollapsibleView1.Title = "Film Grain";
			// 
			// ResetButton
			// 
			this.ResetButton.FlatAppearance.BorderSize = 0;
			resources.ApplyResources (this.ResetButton, "ResetButton");
			this.ResetButton.Name = "ResetButton";
			this.ResetButton.UseVisualStyleBackColor = true;
			// 
			// GrainStrengthLabel
			// 
			this.GrainStrengthLabel.BackColor = Color.Transparent;
			resources.ApplyResources (this.GrainStrengthLabel, "GrainStrengthLabel");
			this.GrainStrengthLabel.Name = "GrainStrengthLabel";
			// 
			// GrainStrengthTitle
			// 
			resources.ApplyResources (this.GrainStrengthTitle, "GrainStrengthTitle");
			this.GrainStrengthTitle.BackColor = Color.Transparent;
			this.GrainStrengthTitle.ForeColor = Color.FromArgb (175, 175, 175);
			this.GrainStrengthTitle.HasShadow = false;
			this.GrainStrengthTitle.Name = "GrainStrengthTitle";
			this.GrainStrengthTitle.ShadowColor = Color.Black;
			this.GrainStrengthTitle.ShadowOffset = new Size (2, 2);
			// 
			// GrainStrengthTrackBar
			// 
			this.GrainStrengthTrackBar.BackColor = Color.Transparent;
			this.GrainStrengthTrackBar.floatMax = 10f;
			this.GrainStrengthTrackBar.floatMin = 10f;
			this.GrainStrengthTrackBar.floatValue = 10f;
			this.GrainStrengthTrackBar.ForeColor = Color.FromArgb (123, 125, 123);
			resources.ApplyResources (this.GrainStrengthTrackBar, "GrainStrengthTrackBar");
			this.GrainStrengthTrackBar.Maximum = 10;
			this.GrainStrengthTrackBar.Minimum = 0;
			this.GrainStrengthTrackBar.Name = "GrainStrengthTrackBar";
			this.GrainStrengthTrackBar.Value = 5;
			// 
			// FilmGrainForm
			// 
			resources.ApplyResources (this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add (this.bridaTixCollapsibleView1);
			this.Name = "FilmGrainForm";
			this.bridaTixCollapsibleView1.ResumeLayout (false);
			this.bridaTixCollapsibleView1.PerformLayout ();
			this.bridaTixCollapsibleHeaderView1.ResumeLayout (false);
			this.ResumeLayout (false);
		}

		private void InitializeCustomComponent ()
		{
			this.bridaTixCollapsibleView1.BackColor = Color.FromArgb (78, 78, 78);
			this.ResetButton.FlatAppearance.BorderColor = Color.Black;
			this.GrainStrengthTitle.InitializeCustomComponent ();
			this.collapsibleHeaderLabel.InitializeCustomComponent ();
			// The new button removes the stock checkbox from the header and adds itself in its
			// place, copying location, size, anchor, name and text.
			GrainEnabledCheckBox = new BridaTixOnOffButton (this.GrainEnabledCheckBox);
			string AlternateText = "Film Grain is Starring!";
			((BridaTixOnOffButton)GrainEnabledCheckBox).AlternateText = AlternateText;
			GrainEnabledCheckBox.Enabled = true;
			// inited in InitializeComponents
			BridaTixTextBox boundedTextBox1 = new BridaTixTextBox (this.GrainStrengthLabel);
			GrainStrengthLabel = boundedTextBox1;
			GrainStrengthTrackBar.MinimumChanged += new BridaTixSlider.MinimumChangedHandler (boundedTextBox1.bound_MinimumChanged);
			GrainStrengthTrackBar.MaximumChanged += new BridaTixSlider.MaximumChangedHandler (boundedTextBox1.bound_MaximumChanged);
			boundedTextBox1.Limits = true;
			// Seeds the limits with the slider's current range, 0 to 10 from InitializeComponent;
			// the handlers above follow later range changes.
			boundedTextBox1.Maximum = (float)this.GrainStrengthTrackBar.Maximum;
			boundedTextBox1.Minimum = (float)this.GrainStrengthTrackBar.Minimum;
			boundedTextBox1.NumbersOnly = true;
			ResetButton = new BridaTixOvalButton(ResetButton);
		}
	}
}

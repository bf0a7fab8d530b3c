/*
 * Builds the sharpening panel: a collapsible view holding three sliders (radius, amount,
 * threshold, each 0 to 10 with value 5), a numeric field for each, a header with an enable toggle,
 * and a reset button. The constructor runs the designer setup and then InitializeCustomComponent,
 * which replaces several designer controls with ValvoNix wrappers built from them and binds each
 * numeric field to its slider's range. Read-only properties expose the controls, and return the
 * wrappers once construction is done. DocumentSizePresetMenuItem is a menu item that owns one
 * CoreFoundation retain on an attached dictionary; its setter takes the retain, and replacement or
 * disposal gives it back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DortaLin
{
	// Class extending MenuItem to enable the representation object for the document size presets.
	// - NSMenuItem implements representation objects natively.
	internal unsafe class DocumentSizePresetMenuItem : MenuItem
	{
		/// <summary>
		/// Non-null only while this item holds a retain on it; null means there is nothing to
		/// release.
		/// </summary>
		private __CFDictionary* _representedObject;
		public DocumentSizePresetMenuItem(string itemText)
			: base(itemText)
		{
			_representedObject = null;
		}
		public DocumentSizePresetMenuItem()
			: base()
		{
			_representedObject = null;
		}
		public __CFDictionary* RepresentedObject
		{
			get
			{
				return _representedObject;
			}
			set
			{
				__CFDictionary* cur = _representedObject;
				// Equal pointers are skipped, so reassigning the current dictionary never releases
				// it first, which could free it before the retain.
				if (cur != value)
				{
					if (cur != null)
						Module1.CFRelease(cur);
					// A null value is stored without a retain; the next replacement skips the
					// release because the pointer is null.
					_representedObject = value != null ? (__CFDictionary*)Module1.CFRetain(value) : null;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			// The retained dictionary is released once, on the disposing or the finalizer path; the
			// field is cleared so a second Dispose releases nothing.
			if (disposing)
			{
				try
				{
					__CFDictionary* ptr = _representedObject;
					_representedObject = null;
					if (ptr != null) Module1.CFRelease(ptr);
				}
				finally
				{
					// base.Dispose runs in finally, so the menu item is torn down even if the
					// release throws.
					base.Dispose(true);
				}
			}
			else
			{
				if (_representedObject != null) Module1.CFRelease(_representedObject);
				base.Dispose(false);
			}
		}
	}

	public class SharpeningForm : Form
	{
		#region Dynamic Default Setup

		void InitializeCustomComponent()
		{
			// Sets the collapsible view background to an even gray of 78,78,78 and the reset
			// button's flat border to black.
			this.bridaTixCollapsibleView1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(78)))), ((int)(((byte)(78)))));
			this.ResetButton.FlatAppearance.BorderColor = System.Drawing.Color.Black;

			// The four BridaTixLabel controls run their own custom setup before any wrapping
			// below.
			this.SharpeningThresholdTitle.InitializeCustomComponent();
			this.SharpeningAmountTitle.InitializeCustomComponent();
			this.SharpeningRadiusTitle.InitializeCustomComponent();
			this.collapsibleHeaderLabel.InitializeCustomComponent();

			// Each designer Label is wrapped in a BridaTixTextBox and the field is replaced, so
			// the casts below rely on this running first.
			this.SharpeningThresholdLabel = new ValvoNix.BridaTixTextBox(this.SharpeningThresholdLabel);
			this.SharpeningAmountLabel = new ValvoNix.BridaTixTextBox(this.SharpeningAmountLabel);
			this.SharpeningRadiusLabel = new ValvoNix.BridaTixTextBox(this.SharpeningRadiusLabel);

			unsafe
			{
				// SharpeningThresholdLabel
				ValvoNix.BridaTixTextBox boundTextField = (ValvoNix.BridaTixTextBox)SharpeningThresholdLabel;
				// Subscribing to the slider's MinimumChanged and MaximumChanged lets the field
				// follow later range changes. The lines after copy the current range as the
				// starting limits, here Minimum 0 and Maximum 10 from the designer slider.
				this.SharpeningThresholdSlider.MinimumChanged += new ValvoNix.BridaTixSlider.MinimumChangedHandler(boundTextField.bound_MinimumChanged);
				this.SharpeningThresholdSlider.MaximumChanged += new ValvoNix.BridaTixSlider.MaximumChangedHandler(boundTextField.bound_MaximumChanged);
				boundTextField.Limits = true;
				boundTextField.Maximum = (float)(this.SharpeningThresholdSlider.Maximum);
				boundTextField.Minimum = (float)(this.SharpeningThresholdSlider.Minimum);
				boundTextField.NumbersOnly = true;

				// SharpeningAmountLabel
				boundTextField = (ValvoNix.BridaTixTextBox)SharpeningAmountLabel;
				// Same binding as above, for the amount slider and its field.
				this.SharpeningAmountSlider.MinimumChanged += new ValvoNix.BridaTixSlider.MinimumChangedHandler(boundTextField.bound_MinimumChanged);
				this.SharpeningAmountSlider.MaximumChanged += new ValvoNix.BridaTixSlider.MaximumChangedHandler(boundTextField.bound_MaximumChanged);
				boundTextField.Limits = true;
				boundTextField.Maximum = (float)(this.SharpeningAmountSlider.Maximum);
				boundTextField.Minimum = (float)(this.SharpeningAmountSlider.Minimum);
				boundTextField.NumbersOnly = true;

				// SharpeningRadiusLabel
				boundTextField = (ValvoNix.BridaTixTextBox)SharpeningRadiusLabel;
				this.SharpeningRadiusSlider.MinimumChanged += new ValvoNix.BridaTixSlider.MinimumChangedHandler(boundTextField.bound_MinimumChanged);
				this.SharpeningRadiusSlider.MaximumChanged += new ValvoNix.BridaTixSlider.MaximumChangedHandler(boundTextField.bound_MaximumChanged);
				boundTextField.Limits = true;
				boundTextField.Maximum = (float)(this.SharpeningRadiusSlider.Maximum);
				boundTextField.Minimum = (float)(this.SharpeningRadiusSlider.Minimum);
				boundTextField.NumbersOnly = true;

				// SharpeningEnabledCheckBox
				SharpeningEnabledCheckBox = new ValvoNix.BridaTixOnOffButton(SharpeningEnabledCheckBox);
				// The on/off button's AlternateText comes from Module1.GetFilterString, converted
				// to a managed string. The new button must replace the field first, since the cast
				// on the next line requires the wrapper type.
				string buttonName = new string(Module1.GetFilterString(4123));
				((ValvoNix.BridaTixOnOffButton)this.SharpeningEnabledCheckBox).AlternateText = buttonName;
				this.SharpeningEnabledCheckBox.Enabled = true;

				// ResetButton
				this.ResetButton = new ValvoNix.BridaTixOvalButton(this.ResetButton);
			}
		}

		#endregion Dynamic Default Setup

		#region Controls for this form.
		private ValvoNix.BridaTixCollapsibleView bridaTixCollapsibleView1;
		private ValvoNix.BridaTixCollapsibleHeaderView bridaTixCollapsibleHeaderView1;
		private ValvoNix.BridaTixDisclosureTriangleControl bridaTixDisclosureTriangleControl1;
		private System.Windows.Forms.Button ResetButton;
		public System.Windows.Forms.CheckBox SharpeningEnabledCheckBox;
		private ValvoNix.BridaTixSlider SharpeningRadiusSlider;
		private ValvoNix.BridaTixSlider SharpeningThresholdSlider;
		private ValvoNix.BridaTixSlider SharpeningAmountSlider;
		/// <summary>
		/// Declared as Label but holding BridaTixTextBox wrappers after InitializeCustomComponent,
		/// which casts them back to reach the text-box members.
		/// </summary>
		private System.Windows.Forms.Label SharpeningRadiusLabel;
		private System.Windows.Forms.Label SharpeningAmountLabel;
		private System.Windows.Forms.Label SharpeningThresholdLabel;
		private ValvoNix.BridaTixLabel SharpeningRadiusTitle;
		private ValvoNix.BridaTixLabel SharpeningAmountTitle;
		private ValvoNix.BridaTixLabel SharpeningThresholdTitle;
		private ValvoNix.BridaTixLabel collapsibleHeaderLabel;
		#endregion Controls for this form.

		#region Form Setup

		/// <summary>
		/// Read-only accessors for outside code. Each returns the field's current value, so after
		/// construction resetButton yields the BridaTixOvalButton and the three value labels yield
		/// their BridaTixTextBox wrappers.
		/// </summary>
		public Button resetButton
		{
			get { return this.ResetButton; }
		}

		public CheckBox sharpeningEnabledCheckBox
		{
			get { return this.SharpeningEnabledCheckBox; }
		}

		public ValvoNix.BridaTixSlider sharpeningRadiusSlider
		{
			get { return this.SharpeningRadiusSlider; }
		}

		public ValvoNix.BridaTixSlider sharpeningThresholdSlider
		{
			get { return this.SharpeningThresholdSlider; }
		}

		public ValvoNix.BridaTixSlider sharpeningAmountSlider
		{
			get { return this.SharpeningAmountSlider; }
		}

		public Label sharpeningRadiusLabel
		{
			get { return this.SharpeningRadiusLabel; }
		}

		public Label sharpeningAmountLabel
		{
			get { return this.SharpeningAmountLabel; }
		}

		public Label sharpeningThresholdLabel
		{
			get { return this.SharpeningThresholdLabel; }
		}

		public Label sharpeningRadiusTitle
		{
			get { return this.SharpeningRadiusTitle; }
		}

		public Label sharpeningAmountTitle
		{
			get { return this.SharpeningAmountTitle; }
		}

		public Label sharpeningThresholdTitle
		{
			get { return this.SharpeningThresholdTitle; }
		}

		#endregion

		#region Form Generated by Visual Studio.

		private System.ComponentModel.Container components = null;

		public SharpeningForm()
		{
			// Set only after both setup steps finish; on any exception the finally block disposes
			// the partly built form before the exception propagates. InitializeCustomComponent
			// must follow InitializeComponent because it reads and replaces the designer's
			// controls.
			bool initialized = false;
			try
			{
				//
				// Required for Windows Form Designer support.
				//
				InitializeComponent();
				InitializeCustomComponent();
				initialized = true;
			}
			finally
			{
				if (!initialized)
					base.Dispose(true);
			}
		}

		protected override void Dispose(bool disposing)   // Disposing = true only when called from the application code.
		{
			// components is disposed first, and base.Dispose(true) runs in finally so it happens
			// even if that throws. The finalizer path only calls base.Dispose(false).
			if (disposing)
			{
				try
				{
					if (components != null)
					{
						components.Dispose();
					}
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				base.Dispose(false);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DortaLin.SharpeningForm));
			this.bridaTixCollapsibleView1 = new ValvoNix.BridaTixCollapsibleView();
			this.ResetButton = new System.Windows.Forms.Button();
			this.SharpeningThresholdLabel = new System.Windows.Forms.Label();
			this.SharpeningThresholdTitle = new ValvoNix.BridaTixLabel();
			this.SharpeningThresholdSlider = new ValvoNix.BridaTixSlider();
			this.SharpeningAmountLabel = new System.Windows.Forms.Label();
			this.SharpeningAmountTitle = new ValvoNix.BridaTixLabel();
			this.SharpeningAmountSlider = new ValvoNix.BridaTixSlider();
			this.SharpeningRadiusLabel = new System.Windows.Forms.Label();
			this.SharpeningRadiusTitle = new ValvoNix.BridaTixLabel();
			this.SharpeningRadiusSlider = new ValvoNix.BridaTixSlider();
			this.bridaTixCollapsibleHeaderView1 = new ValvoNix.BridaTixCollapsibleHeaderView();
			this.collapsibleHeaderLabel = new ValvoNix.BridaTixLabel();
			this.SharpeningEnabledCheckBox = new System.Windows.Forms.CheckBox();
			this.bridaTixDisclosureTriangleControl1 = new ValvoNix.BridaTixDisclosureTriangleControl();
			this.bridaTixCollapsibleView1.SuspendLayout();
			this.bridaTixCollapsibleHeaderView1.SuspendLayout();
			this.SuspendLayout();
			// 
			// bridaTixCollapsibleView1
			// 
			this.bridaTixCollapsibleView1.Controls.Add(this.ResetButton);
			this.bridaTixCollapsibleView1.Controls.Add(this.SharpeningThresholdLabel);
			this.bridaTixCollapsibleView1.Controls.Add(this.SharpeningThresholdTitle);
			this.bridaTixCollapsibleView1.Controls.Add(this.SharpeningThresholdSlider);
			this.bridaTixCollapsibleView1.Controls.Add(this.SharpeningAmountLabel);
			this.bridaTixCollapsibleView1.Controls.Add(this.SharpeningAmountTitle);
			this.bridaTixCollapsibleView1.Controls.Add(this.SharpeningAmountSlider);
			this.bridaTixCollapsibleView1.Controls.Add(this.SharpeningRadiusLabel);
			this.bridaTixCollapsibleView1.Controls.Add(this.SharpeningRadiusTitle);
			this.bridaTixCollapsibleView1.Controls.Add(this.SharpeningRadiusSlider);
			this.bridaTixCollapsibleView1.Controls.Add(this.bridaTixCollapsibleHeaderView1);
			this.bridaTixCollapsibleView1.ExpandAnimationSpeed = ValvoNix.AnimationSpeed.Medium;
			this.bridaTixCollapsibleView1.Expanded = true;
			this.bridaTixCollapsibleView1.Header = this.bridaTixCollapsibleHeaderView1;
			this.bridaTixCollapsibleView1.IsCollapsible = true;
			resources.ApplyResources(this.bridaTixCollapsibleView1, "bridaTixCollapsibleView1");
			this.bridaTixCollapsibleView1.Name = "bridaTixCollapsibleView1";
			this.bridaTixCollapsibleView1.Title = "Sharpening";
			// 
			// ResetButton
			// 
			this.ResetButton.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(this.ResetButton, "ResetButton");
			this.ResetButton.Name = "ResetButton";
			this.ResetButton.UseVisualStyleBackColor = true;
			// 
			// SharpeningThresholdLabel
			// 
			this.SharpeningThresholdLabel.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.SharpeningThresholdLabel, "SharpeningThresholdLabel");
			this.SharpeningThresholdLabel.Name = "SharpeningThresholdLabel";
			// 
			// SharpeningThresholdTitle
			// 
			this.SharpeningThresholdTitle.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.SharpeningThresholdTitle, "SharpeningThresholdTitle");
			this.SharpeningThresholdTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(175)))), ((int)(((byte)(175)))));
			this.SharpeningThresholdTitle.HasShadow = false;
			this.SharpeningThresholdTitle.Name = "SharpeningThresholdTitle";
			this.SharpeningThresholdTitle.ShadowColor = System.Drawing.Color.Black;
			this.SharpeningThresholdTitle.ShadowOffset = new System.Drawing.Size(2, 2);
			// 
			// SharpeningThresholdSlider
			// 
			this.SharpeningThresholdSlider.BackColor = System.Drawing.Color.Transparent;
			this.SharpeningThresholdSlider.floatMax = 10F;
			this.SharpeningThresholdSlider.floatMin = 10F;
			this.SharpeningThresholdSlider.floatValue = 10F;
			this.SharpeningThresholdSlider.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
			resources.ApplyResources(this.SharpeningThresholdSlider, "SharpeningThresholdSlider");
			this.SharpeningThresholdSlider.Maximum = 10;
			this.SharpeningThresholdSlider.Minimum = 0;
			this.SharpeningThresholdSlider.Name = "SharpeningThresholdSlider";
			this.SharpeningThresholdSlider.Value = 5;
			// 
			// SharpeningAmountLabel
			// 
			this.SharpeningAmountLabel.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.SharpeningAmountLabel, "SharpeningAmountLabel");
			this.SharpeningAmountLabel.Name = "SharpeningAmountLabel";
			// 
			// SharpeningAmountTitle
			// 
			this.SharpeningAmountTitle.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.SharpeningAmountTitle, "SharpeningAmountTitle");
			this.SharpeningAmountTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(175)))), ((int)(((byte)(175)))));
			this.SharpeningAmountTitle.HasShadow = false;
			this.SharpeningAmountTitle.Name = "SharpeningAmountTitle";
			this.SharpeningAmountTitle.ShadowColor = System.Drawing.Color.Black;
			this.SharpeningAmountTitle.ShadowOffset = new System.Drawing.Size(2, 2);
			// 
			// SharpeningAmountSlider
			// 
			this.SharpeningAmountSlider.BackColor = System.Drawing.Color.Transparent;
			this.SharpeningAmountSlider.floatMax = 10F;
			this.SharpeningAmountSlider.floatMin = 10F;
			this.SharpeningAmountSlider.floatValue = 10F;
			this.SharpeningAmountSlider.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
			resources.ApplyResources(this.SharpeningAmountSlider, "SharpeningAmountSlider");
			this.SharpeningAmountSlider.Maximum = 10;
			this.SharpeningAmountSlider.Minimum = 0;
			this.SharpeningAmountSlider.Name = "SharpeningAmountSlider";
			this.SharpeningAmountSlider.Value = 5;
			// 
			// SharpeningRadiusLabel
			// 
			this.SharpeningRadiusLabel.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.SharpeningRadiusLabel, "SharpeningRadiusLabel");
			this.SharpeningRadiusLabel.Name = "SharpeningRadiusLabel";
			// 
			// SharpeningRadiusTitle
			// 
			this.SharpeningRadiusTitle.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.SharpeningRadiusTitle, "SharpeningRadiusTitle");
			this.SharpeningRadiusTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(175)))), ((int)(((byte)(175)))));
			this.SharpeningRadiusTitle.HasShadow = false;
			this.SharpeningRadiusTitle.Name = "SharpeningRadiusTitle";
			this.SharpeningRadiusTitle.ShadowColor = System.Drawing.Color.Black;
			this.SharpeningRadiusTitle.ShadowOffset = new System.Drawing.Size(2, 2);
			// 
			// SharpeningRadiusSlider
			// 
			this.SharpeningRadiusSlider.BackColor = System.Drawing.Color.Transparent;
			this.SharpeningRadiusSlider.floatMax = 10F;
			this.SharpeningRadiusSlider.floatMin = 10F;
			this.SharpeningRadiusSlider.floatValue = 10F;
			this.SharpeningRadiusSlider.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
			resources.ApplyResources(this.SharpeningRadiusSlider, "SharpeningRadiusSlider");
			this.SharpeningRadiusSlider.Maximum = 10;
			this.SharpeningRadiusSlider.Minimum = 0;
			this.SharpeningRadiusSlider.Name = "SharpeningRadiusSlider";
			this.SharpeningRadiusSlider.Value = 5;
			// 
			// bridaTixCollapsibleHeaderView1
			// 
			this.bridaTixCollapsibleHeaderView1.Controls.Add(this.collapsibleHeaderLabel);
			this.bridaTixCollapsibleHeaderView1.Controls.Add(this.SharpeningEnabledCheckBox);
			this.bridaTixCollapsibleHeaderView1.Controls.Add(this.bridaTixDisclosureTriangleControl1);
			resources.ApplyResources(this.bridaTixCollapsibleHeaderView1, "bridaTixCollapsibleHeaderView1");
			this.bridaTixCollapsibleHeaderView1.Name = "bridaTixCollapsibleHeaderView1";
			this.bridaTixCollapsibleHeaderView1.Title = "Sharpening";
			// 
			// collapsibleHeaderLabel
			// 
			this.collapsibleHeaderLabel.BackColor = System.Drawing.Color.Transparent;
			this.collapsibleHeaderLabel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.collapsibleHeaderLabel.HasShadow = false;
			resources.ApplyResources(this.collapsibleHeaderLabel, "collapsibleHeaderLabel");
			this.collapsibleHeaderLabel.Name = "collapsibleHeaderLabel";
			this.collapsibleHeaderLabel.ShadowColor = System.Drawing.Color.Black;
			this.collapsibleHeaderLabel.ShadowOffset = new System.Drawing.Size(2, 2);
			// 
			// SharpeningEnabledCheckBox
			// 
			this.SharpeningEnabledCheckBox.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.SharpeningEnabledCheckBox, "SharpeningEnabledCheckBox");
			this.SharpeningEnabledCheckBox.Name = "SharpeningEnabledCheckBox";
			this.SharpeningEnabledCheckBox.UseVisualStyleBackColor = false;
			// 
			// bridaTixDisclosureTriangleControl1
			// 
			this.bridaTixDisclosureTriangleControl1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.bridaTixDisclosureTriangleControl1, "bridaTixDisclosureTriangleControl1");
			this.bridaTixDisclosureTriangleControl1.Name = "bridaTixDisclosureTriangleControl1";
			this.bridaTixDisclosureTriangleControl1.State = ValvoNix.BridaTixDisclosureTriangleControl.States.Expanded;
			// 
			// SharpeningForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.bridaTixCollapsibleView1);
			this.Name = "SharpeningForm";
			this.bridaTixCollapsibleView1.ResumeLayout(false);
			this.bridaTixCollapsibleHeaderView1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#endregion Form Generated by Visual Studio
	}
}

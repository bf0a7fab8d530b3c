/*
 * Preferences dialog whose layout, captions and three combo box items all come from the form's
 * resources. The OK and Cancel buttons carry DialogResult OK and Cancel and are also the form's
 * AcceptButton and CancelButton, so Enter and Escape close it with the matching result. On Load
 * two check box captions are replaced with strings fetched from Module1. The constructor disposes
 * the form if either initialization step throws.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace DortaLin
{
	public partial class ScalePrefsDialogWin : Form
	{
		#region Controls and other member objects for this form.

		// Controls
		public CheckBox ShowWelcomeCheckBox;
		/// <summary>
		/// Public, so code outside the form can read and set these controls directly.
		/// </summary>
		public ComboBox BatchPriorityComboBox;
		private Button PrefsCancelButton;
		private Button PrefsOkButton;
        private Label BatchPrefixLabel;
        private Label BatchSuffixLabel;
        public CheckBox UseLastDocSizeCheckBox;

		private System.ComponentModel.Container components = null;

		#endregion

		#region ScalePrefsDialogWin

		public ScalePrefsDialogWin()
			: base()
		{
			// Set only after both initialization steps succeed; if either throws, the finally
			// block disposes the half-built form and the exception still propagates to the caller.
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

		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DortaLin.ScalePrefsDialogWin));
			this.BatchPrefixLabel = new System.Windows.Forms.Label();
			this.BatchSuffixLabel = new System.Windows.Forms.Label();
			this.ShowWelcomeCheckBox = new System.Windows.Forms.CheckBox();
			this.PrefsCancelButton = new System.Windows.Forms.Button();
			this.PrefsOkButton = new System.Windows.Forms.Button();
			this.BatchPriorityComboBox = new System.Windows.Forms.ComboBox();
			this.UseLastDocSizeCheckBox = new System.Windows.Forms.CheckBox();
			System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label2
			// 
			label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(label2, "label2");
			label2.Name = "label2";
			// 
			// label3
			// 
			label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(label3, "label3");
			label3.Name = "label3";
			// 
			// label1
			// 
			label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			// 
			// BatchPrefixLabel
			// 
			resources.ApplyResources(this.BatchPrefixLabel, "BatchPrefixLabel");
			this.BatchPrefixLabel.Name = "BatchPrefixLabel";
			// 
			// BatchSuffixLabel
			// 
			resources.ApplyResources(this.BatchSuffixLabel, "BatchSuffixLabel");
			this.BatchSuffixLabel.Name = "BatchSuffixLabel";
			// 
			// ShowWelcomeCheckBox
			// 
			resources.ApplyResources(this.ShowWelcomeCheckBox, "ShowWelcomeCheckBox");
			this.ShowWelcomeCheckBox.Name = "ShowWelcomeCheckBox";
			this.ShowWelcomeCheckBox.UseVisualStyleBackColor = true;
			this.ShowWelcomeCheckBox.CheckedChanged += new System.EventHandler(this.ShowWelcomeCheckBox_CheckedChanged);
			// 
			// PrefsCancelButton
			// 
			this.PrefsCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.PrefsCancelButton, "PrefsCancelButton");
			this.PrefsCancelButton.Name = "PrefsCancelButton";
			this.PrefsCancelButton.UseVisualStyleBackColor = true;
			// 
			// PrefsOkButton
			// 
			this.PrefsOkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.PrefsOkButton, "PrefsOkButton");
			this.PrefsOkButton.Name = "PrefsOkButton";
			this.PrefsOkButton.UseVisualStyleBackColor = true;
			this.PrefsOkButton.Click += new System.EventHandler(this.PrefsOkButton_Click);
			// 
			// BatchPriorityComboBox
			// 
			this.BatchPriorityComboBox.FormattingEnabled = true;
			this.BatchPriorityComboBox.Items.AddRange(new object[] {
            resources.GetString("BatchPriorityComboBox.Items"),
            resources.GetString("BatchPriorityComboBox.Items1"),
            resources.GetString("BatchPriorityComboBox.Items2")});
			resources.ApplyResources(this.BatchPriorityComboBox, "BatchPriorityComboBox");
			this.BatchPriorityComboBox.Name = "BatchPriorityComboBox";
			this.BatchPriorityComboBox.SelectedIndexChanged += new System.EventHandler(this.BatchPriorityComboBox_SelectedIndexChanged);
			// 
			// UseLastDocSizeCheckBox
			// 
			resources.ApplyResources(this.UseLastDocSizeCheckBox, "UseLastDocSizeCheckBox");
			this.UseLastDocSizeCheckBox.Name = "UseLastDocSizeCheckBox";
			this.UseLastDocSizeCheckBox.UseVisualStyleBackColor = true;
			this.UseLastDocSizeCheckBox.CheckedChanged += new System.EventHandler(this.UseLastDocSizeCheckBox_CheckedChanged);
			// 
			// ScalePrefsDialogWin
			// 
			this.AcceptButton = this.PrefsOkButton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.PrefsCancelButton;
			this.ControlBox = false;
			this.Controls.Add(label1);
			this.Controls.Add(this.UseLastDocSizeCheckBox);
			this.Controls.Add(this.BatchSuffixLabel);
			this.Controls.Add(this.BatchPriorityComboBox);
			this.Controls.Add(this.PrefsOkButton);
			this.Controls.Add(this.PrefsCancelButton);
			this.Controls.Add(label3);
			this.Controls.Add(label2);
			this.Controls.Add(this.BatchPrefixLabel);
			this.Controls.Add(this.ShowWelcomeCheckBox);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ScalePrefsDialogWin";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Load += new System.EventHandler(this.ScalePrefsDialogWin_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScalePrefsDialogWin_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region ScalePrefsDialogWin_Load

		private void ScalePrefsDialogWin_Load(Object sender, EventArgs e)
		{
            unsafe
            {
                string text;
                // Check box captions are replaced at load time with strings from Module1.GetFilterString,
                // overriding the resource text.
                text = new string(Module1.GetFilterString(4100));
                ShowWelcomeCheckBox.Text = text;
                text = new string(Module1.GetFilterString(4127));
                UseLastDocSizeCheckBox.Text = text;
            }
		}

		private void ScalePrefsDialogWin_FormClosing(Object sender, FormClosingEventArgs e)
		{
		}

		private void ShowWelcomeCheckBox_CheckedChanged(Object sender, EventArgs e)
		{
		}
		private void BatchPriorityComboBox_SelectedIndexChanged(Object sender, EventArgs e)
		{
		}

        private void UseLastDocSizeCheckBox_CheckedChanged(Object sender, EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)   // Disposing = true only when called from the application code.
		{
			// base.Dispose runs in finally, so the form is disposed even when components.Dispose
			// throws.
			if (disposing)
			{
				try
				{
					if (components != null) components.Dispose();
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
	}
}

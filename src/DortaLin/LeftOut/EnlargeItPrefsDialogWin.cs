/*
 * Lays out the preferences dialog from the form's resources: a welcome check box, a batch priority
 * combo box with three entries, and OK and Cancel buttons that close the dialog with their dialog
 * result. On load, it sets the window title and the check box's text from character arrays built
 * in code, which replace any text the resources gave them.
 */
namespace DortaLin {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    public partial class EnlargeItPrefsDialogWin : System.Windows.Forms.Form {
        public System.Windows.Forms.CheckBox ShowWelcomeCheckBox;
        public System.Windows.Forms.ComboBox BatchPriorityComboBox;
        private System.Windows.Forms.Button PrefsCancelButton;
        private System.Windows.Forms.Button PrefsOkButton;
        private System.Windows.Forms.Label BatchPrefixLabel;
        private System.Windows.Forms.Label BatchSuffixLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
		private System.ComponentModel.Container components;

		public EnlargeItPrefsDialogWin() {
			// Required for Windows Form Designer support.
			try {
				// The custom setup runs after the layout, so the controls it touches already
				// exist; a throw from either step disposes the half-built form and rethrows.
				this.InitializeComponent();
				this.InitializeCustomComponent();
			} catch {
                base.Dispose(true);
                throw;
			}
		}

		/// <summary>
		///		Clean up any resources being used.
		/// </summary>
		private void test() {
			if (this.components != null) {
				this.components.Dispose();
			}
		}
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnlargeItPrefsDialogWin));
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.BatchPrefixLabel = new System.Windows.Forms.Label();
            this.BatchSuffixLabel = new System.Windows.Forms.Label();
            this.ShowWelcomeCheckBox = new System.Windows.Forms.CheckBox();
            this.PrefsCancelButton = new System.Windows.Forms.Button();
            this.PrefsOkButton = new System.Windows.Forms.Button();
            this.BatchPriorityComboBox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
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
            // EnlargeItPrefsDialogWin
            // 
            this.AcceptButton = this.PrefsOkButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.PrefsCancelButton;
            this.ControlBox = false;
            this.Controls.Add(this.BatchSuffixLabel);
            this.Controls.Add(this.BatchPriorityComboBox);
            this.Controls.Add(this.PrefsOkButton);
            this.Controls.Add(this.PrefsCancelButton);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.BatchPrefixLabel);
            this.Controls.Add(this.ShowWelcomeCheckBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnlargeItPrefsDialogWin";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScalePrefsDialogWin_FormClosing);
            this.Load += new System.EventHandler(this.ScalePrefsDialogWin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        private void ScalePrefsDialogWin_Load(object sender, System.EventArgs e) {
            string str;
            str = new string(new char[] {
                        (char)(67), (char)(104), (char)(114), (char)(111), (char)(110), (char)(111), (char)(32), 
                        (char)(80), (char)(104), (char)(111), (char)(116), (char)(111), (char)(116), (char)(114), (char)(105), 
                        (char)(98), (char)(117), (char)(116), (char)(101)});
            this.Text = str;
            str = new string(new char[] {
                        (char)(90), (char)(101), (char)(105), (char)(103), (char)(101), (char)(32), (char)(73), (char)(109), 
                        (char)(109), (char)(101), (char)(114), (char)(32), (char)(90), (char)(105), (char)(101), (char)(108), 
                        (char)(101), (char)(110), (char)(46)});
            this.ShowWelcomeCheckBox.Text = str;
        }
        
        private void ScalePrefsDialogWin_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
        }
        
        private void ShowWelcomeCheckBox_CheckedChanged(object sender, System.EventArgs e) {
        }

        private void BatchPriorityComboBox_SelectedIndexChanged(object sender, System.EventArgs e) {

        }
        
        protected override void Dispose(bool disposing) {
            if (disposing) {
                try {
                    // test releases the component container before the base form disposes; the
                    // finally block makes the base disposal run even if that throws.
                    this.test();
                } finally {
                    base.Dispose(true);
                }
            }
            else {
                // On a finalizer call, managed objects are left alone and only the base disposal
                // runs.
                base.Dispose(false);
            }
        }
	}
}

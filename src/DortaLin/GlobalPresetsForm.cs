/*
 * Builds a window holding one expanded "Presets" collapsible pane, whose header carries a
 * disclosure triangle and title label above a placeholder text label. The constructor lays out the
 * controls and then applies custom styling. Disposal releases the components container before the
 * base form.
 */
namespace DortaLin {
	using System.Windows.Forms;
	using System.Drawing;
#pragma warning disable 0169
	
	
	public class GlobalPresetsForm : System.Windows.Forms.Form {
		
		#pragma warning disable 169
		
		private ValvoNix.BridaTixDisclosureTriangleControl bridaTixDisclosureTriangleControl1;
        private ValvoNix.BridaTixCollapsibleView bridaTixCollapsibleView1;
        private ValvoNix.BridaTixCollapsibleHeaderView bridaTixCollapsibleHeaderView1;
        private ValvoNix.BridaTixLabel collapsibleHeaderLabel;
        private ValvoNix.BridaTixLabel label1;
		
		#pragma warning restore 169
		
		private System.ComponentModel.Container components = null;
		
		public GlobalPresetsForm() {

			//
			// Required for Windows Form Designer support
			//
			try {
				// Must run first: InitializeCustomComponent dereferences the controls created
				// here.
				InitializeComponent();
				InitializeCustomComponent();
			}
			catch {
				// If either setup step throws, the partly built form is disposed before the
				// exception is rethrown unchanged.
				base.Dispose(true);
				throw;
			}
		}

		void Dispose() {

			if (components != null) 
				components.Dispose();
		}

		private void InitializeComponent() {
            this.bridaTixCollapsibleView1 = new ValvoNix.BridaTixCollapsibleView();
            this.label1 = new ValvoNix.BridaTixLabel();
            this.bridaTixCollapsibleHeaderView1 = new ValvoNix.BridaTixCollapsibleHeaderView();
            this.collapsibleHeaderLabel = new ValvoNix.BridaTixLabel();
            this.bridaTixDisclosureTriangleControl1 = new ValvoNix.BridaTixDisclosureTriangleControl();
            this.bridaTixCollapsibleView1.SuspendLayout();
            this.bridaTixCollapsibleHeaderView1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bridaTixCollapsibleView1
            // 
            this.bridaTixCollapsibleView1.Controls.Add(this.label1);
            this.bridaTixCollapsibleView1.Controls.Add(this.bridaTixCollapsibleHeaderView1);
            this.bridaTixCollapsibleView1.ExpandAnimationSpeed = ValvoNix.AnimationSpeed.Medium;
            this.bridaTixCollapsibleView1.Expanded = true;
            this.bridaTixCollapsibleView1.Location = new System.Drawing.Point(12, 12);
            this.bridaTixCollapsibleView1.Margin = new System.Windows.Forms.Padding(0);
            this.bridaTixCollapsibleView1.Name = "PresetsPane";
            this.bridaTixCollapsibleView1.Size = new System.Drawing.Size(240, 70);
            this.bridaTixCollapsibleView1.TabIndex = 0;
            this.bridaTixCollapsibleView1.Text = "Presets";
            this.bridaTixCollapsibleView1.Title = "Presets";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.label1.HasShadow = false;
            this.label1.Location = new System.Drawing.Point(10, 30);
            this.label1.Name = "label1";
            this.label1.ShadowColor = System.Drawing.Color.Black;
            this.label1.ShadowOffset = new System.Drawing.Size(2, 2);
            this.label1.Size = new System.Drawing.Size(220, 30);
            this.label1.TabIndex = 1;
            this.label1.Text = "Coming soon to a Collapsible Pane near you.";
            // 
            // bridaTixCollapsibleHeaderView1
            // 
            this.bridaTixCollapsibleHeaderView1.Controls.Add(this.collapsibleHeaderLabel);
            this.bridaTixCollapsibleHeaderView1.Controls.Add(this.bridaTixDisclosureTriangleControl1);
            this.bridaTixCollapsibleHeaderView1.Location = new System.Drawing.Point(1, 1);
            this.bridaTixCollapsibleHeaderView1.Margin = new System.Windows.Forms.Padding(0);
            this.bridaTixCollapsibleHeaderView1.Name = "bridaTixCollapsibleHeaderView1";
            this.bridaTixCollapsibleHeaderView1.Size = new System.Drawing.Size(238, 26);
            this.bridaTixCollapsibleHeaderView1.TabIndex = 0;
            this.bridaTixCollapsibleHeaderView1.Text = "Presets";
            this.bridaTixCollapsibleHeaderView1.Title = "Presets";
            // 
            // collapsibleHeaderLabel
            // 
            this.collapsibleHeaderLabel.AutoSize = true;
            this.collapsibleHeaderLabel.BackColor = System.Drawing.Color.Transparent;
            this.collapsibleHeaderLabel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.collapsibleHeaderLabel.HasShadow = false;
            this.collapsibleHeaderLabel.Location = new System.Drawing.Point(37, 6);
            this.collapsibleHeaderLabel.Name = "collapsibleHeaderLabel";
            this.collapsibleHeaderLabel.ShadowColor = System.Drawing.Color.Black;
            this.collapsibleHeaderLabel.ShadowOffset = new System.Drawing.Size(2, 2);
            this.collapsibleHeaderLabel.Size = new System.Drawing.Size(42, 13);
            this.collapsibleHeaderLabel.TabIndex = 1;
            this.collapsibleHeaderLabel.Text = "Presets";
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
            // GlobalPresetsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 266);
            this.Controls.Add(this.bridaTixCollapsibleView1);
            this.Name = "GlobalPresetsForm";
            this.Text = "GlobalPresetsForm";
            this.bridaTixCollapsibleView1.ResumeLayout(false);
            this.bridaTixCollapsibleHeaderView1.ResumeLayout(false);
            this.bridaTixCollapsibleHeaderView1.PerformLayout();
            this.ResumeLayout(false);

		}
		
		private void InitializeCustomComponent() {
			
			bridaTixCollapsibleView1.BackColor = Color.FromArgb(78, 78, 78);
			
			label1.InitializeCustomComponent();
			collapsibleHeaderLabel.InitializeCustomComponent();
		}
		
	
		protected override void Dispose(bool disposing) {
			if (disposing) {
				try {
					// Calls the parameterless Dispose declared above; the finally block still
					// disposes the base form if that throws.
					Dispose();
				}
				finally {
					base.Dispose(true);
				}
			}else{
				base.Dispose(false);
			}
		}
	}
	
}

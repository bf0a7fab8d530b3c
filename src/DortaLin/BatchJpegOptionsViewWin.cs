/*
 * Keeps a text box and a 0 to 12 slider in step over one integer quality value that is held
 * outside the control and reached through a pointer. Typing updates the value and the slider,
 * dragging the slider rewrites the text, and leaving the box redisplays the stored value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DortaLin
{
    public class BatchJpegOptionsViewWin : UserControl
    {
		/// <summary>
		/// Not owned here; the pointed-to int must stay valid for as long as this control lives,
		/// since every handler reads or writes it.
		/// </summary>
		unsafe private int *mQuality;
		private bool mIsInvalid;
		private System.Windows.Forms.Label qualityTitle;
		private System.Windows.Forms.TrackBar qualitySlider;
		private System.Windows.Forms.TextBox qualityEdit;
		private System.Windows.Forms.ToolTip toolTip;
		private System.ComponentModel.IContainer components;

		unsafe public BatchJpegOptionsViewWin(int *quality)
        {
			bool success = false;
			try
            {
				mQuality =
					quality;
				mIsInvalid = false;
				InitializeComponent();
				InitializeControls();
				success = true;
            }
			finally
            {
				// If setup throws, the partly built control is disposed before the exception
				// leaves the constructor.
				if (!success)
					base.Dispose(true);
            }
        }

		unsafe public void InitializeControls()
        {
			qualityEdit.Text =
				Module1.NewSystemString(*mQuality);
			qualitySlider.Value = *mQuality;
        }

		public void SetEnabled(bool enable)
        {
			Enabled = enable;
        }
        public ToolTip GetToolTip()
        {
    		return toolTip;
        }

        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchJpegOptionsViewWin));
			this.qualityTitle = new System.Windows.Forms.Label();
			this.qualitySlider = new System.Windows.Forms.TrackBar();
			this.qualityEdit = new System.Windows.Forms.TextBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.qualitySlider)).BeginInit();
			this.SuspendLayout();
			// 
			// qualityTitle
			// 
			resources.ApplyResources(this.qualityTitle, "qualityTitle");
			this.qualityTitle.Name = "qualityTitle";
			this.toolTip.SetToolTip(this.qualityTitle, resources.GetString("qualityTitle.ToolTip"));
			// 
			// qualitySlider
			// 
			this.qualitySlider.BackColor = System.Drawing.SystemColors.ControlLightLight;
			resources.ApplyResources(this.qualitySlider, "qualitySlider");
			this.qualitySlider.Maximum = 12;
			this.qualitySlider.Name = "qualitySlider";
			this.toolTip.SetToolTip(this.qualitySlider, resources.GetString("qualitySlider.ToolTip"));
			this.qualitySlider.Scroll += new System.EventHandler(this.qualitySlider_Scroll);
			// 
			// qualityEdit
			// 
			resources.ApplyResources(this.qualityEdit, "qualityEdit");
			this.qualityEdit.Name = "qualityEdit";
			this.toolTip.SetToolTip(this.qualityEdit, resources.GetString("qualityEdit.ToolTip"));
			this.qualityEdit.TextChanged += new System.EventHandler(this.qualityEdit_TextChanged);
			this.qualityEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.qualityEdit_KeyDown);
			this.qualityEdit.Leave += new System.EventHandler(this.qualityEdit_Leave);
			this.qualityEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.qualityEdit_KeyPress);
			// 
			// BatchJpegOptionsViewWin
			// 
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.qualityEdit);
			this.Controls.Add(this.qualitySlider);
			this.Controls.Add(this.qualityTitle);
			this.Name = "BatchJpegOptionsViewWin";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.qualitySlider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
        }

        unsafe private void qualityEdit_TextChanged(object sender, EventArgs e)
        {
			Module1.SystemStringToInt(qualityEdit.Text, mQuality);
			// Clamped to the slider's range (Maximum 12, default Minimum 0) so that assigning
			// Value cannot throw; typing 20 stores 12 and moves the slider to 12, while the box
			// still shows 20 until qualityEdit_Leave rewrites it.
			if (*mQuality < 0)
				*mQuality = 0;
			if (*mQuality > 12)
				*mQuality = 12;
			qualitySlider.Value = *mQuality;
        }

        unsafe private void qualitySlider_Scroll(object sender, EventArgs e)
        {
			*mQuality = qualitySlider.Value;
			qualityEdit.Text =
				Module1.NewSystemString(*mQuality);
        }

        private void qualityEdit_KeyDown(object sender, KeyEventArgs e)
        {
			mIsInvalid = true;
			if (!e.Shift)
            {
				// With Shift held every key is refused; otherwise only digits and deletion keys
				// pass, and KeyPress drops the rest.
				mIsInvalid = !Module1.IsNumber(e) && !Module1.IsDelete(e);
			}
        }

        private void qualityEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
			e.Handled = mIsInvalid;
        }

        unsafe private void qualityEdit_Leave(object sender, EventArgs e)
        {
			qualityEdit.Text =
				Module1.NewSystemString(*mQuality);
        }

        protected override void Dispose(bool disposing)
        {
			if (disposing)
            {
				try
                {
					if (components != null)
						components.Dispose();
                }
				finally
                {
					base.Dispose(true);
                }
            }
			else
				base.Dispose(false);
        }
    }
}

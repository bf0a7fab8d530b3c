/*
 * Edits a TIFF compression setting held outside the control through a pointer, shown as a single
 * checkbox.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DortaLin
{
    public class BatchTiffOptionsViewWin : UserControl
    {
		/// <summary>
		/// Not owned here; it must outlive the control, as the checkbox handler writes through it.
		/// </summary>
		unsafe int *mCompression;
		private System.Windows.Forms.CheckBox lzwCheckbox;
		private System.Windows.Forms.ToolTip toolTip;
		private System.ComponentModel.IContainer components;

		unsafe public BatchTiffOptionsViewWin(int *compression)
        {
			bool success = false;
			try
            {
				mCompression =
					compression;
				InitializeComponent();
				InitializeControls();
				success = true;
			}
			finally
            {
				if (!success)
					base.Dispose(true);
            }
        }

		unsafe public void InitializeControls()
        {
			// Only 1 shows as checked; any other stored value, such as 2, shows unchecked.
			lzwCheckbox.Checked =
				*mCompression == 1;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchTiffOptionsViewWin));
			this.lzwCheckbox = new System.Windows.Forms.CheckBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// lzwCheckbox
			// 
			resources.ApplyResources(this.lzwCheckbox, "lzwCheckbox");
			this.lzwCheckbox.Name = "lzwCheckbox";
			this.toolTip.SetToolTip(this.lzwCheckbox, resources.GetString("lzwCheckbox.ToolTip"));
			this.lzwCheckbox.UseVisualStyleBackColor = true;
			this.lzwCheckbox.CheckedChanged += new System.EventHandler(this.lzwCheckbox_CheckedChanged);
			// 
			// BatchTiffOptionsView
			// 
			this.Controls.Add(this.lzwCheckbox);
			this.Name = "BatchTiffOptionsView";
			resources.ApplyResources(this, "$this");
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        unsafe private void lzwCheckbox_CheckedChanged(object sender, EventArgs e)
        {
			*mCompression =
				lzwCheckbox.Checked ? 1 : 0;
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

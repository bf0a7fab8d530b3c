/*
 * Modal dialog in which the user picks one of five batch-read priorities with radio buttons. The
 * caller sets the starting value with SetPriority before showing the form. The Load handler fills
 * in localized text and checks the matching button. Each button's CheckedChanged handler then
 * writes its priority into m_priority, and GetPriority reads it after OK or Cancel closes the
 * dialog through its DialogResult.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DortaLin
{
	public class BatchReadPrefsDialogWin : System.Windows.Forms.Form
	{
		/// <summary>
		/// The one priority the dialog reports, shared by SetPriority, the Load handler and the
		/// CheckedChanged handlers.
		/// </summary>
		BatchReadPriority m_priority;
		private System.Windows.Forms.Label BatchProcessingLabel;
		private System.Windows.Forms.RadioButton FileSizeRadioButton;
		private System.Windows.Forms.RadioButton PercentZoomRadioButton;
		private System.Windows.Forms.RadioButton PixelDimsRadioButton;
		private System.Windows.Forms.RadioButton ResolutionRadioButton;
		private System.Windows.Forms.RadioButton ScalingPresetRadioButton;
		private System.Windows.Forms.Button CancelButton;
		private System.Windows.Forms.Button OKButton;
		
		private System.ComponentModel.Container components;
		
		public BatchReadPrefsDialogWin()
		{
			// Required for Win Form Designer support
			InitializeComponent();
		}

		protected void InitializeComponent()
		{
			this.BatchProcessingLabel = new System.Windows.Forms.Label();
			this.FileSizeRadioButton = new System.Windows.Forms.RadioButton();
			this.PercentZoomRadioButton = new System.Windows.Forms.RadioButton();
			this.PixelDimsRadioButton = new System.Windows.Forms.RadioButton();
			this.ResolutionRadioButton = new System.Windows.Forms.RadioButton();
			this.ScalingPresetRadioButton = new System.Windows.Forms.RadioButton();
			this.CancelButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// BatchProcessingLabel
			// 
			this.BatchProcessingLabel.Location = new System.Drawing.Point(12, 9);
			this.BatchProcessingLabel.Name = "BatchProcessingLabel";
			this.BatchProcessingLabel.Size = new System.Drawing.Size(267, 44);
			this.BatchProcessingLabel.TabIndex = 0;
			this.BatchProcessingLabel.Text = "<batch processing message>";
			// 
			// FileSizeRadioButton
			// 
			this.FileSizeRadioButton.AutoSize = true;
			this.FileSizeRadioButton.Location = new System.Drawing.Point(44, 63);
			this.FileSizeRadioButton.Name = "FileSizeRadioButton";
			this.FileSizeRadioButton.Size = new System.Drawing.Size(71, 17);
			this.FileSizeRadioButton.TabIndex = 1;
			this.FileSizeRadioButton.TabStop = true;
			this.FileSizeRadioButton.Text = "<file size>";
			this.FileSizeRadioButton.UseVisualStyleBackColor = true;
			this.FileSizeRadioButton.CheckedChanged += new System.EventHandler(this.FileSizeRadioButton_CheckedChanged);
			// 
			// PercentZoomRadioButton
			// 
			this.PercentZoomRadioButton.AutoSize = true;
			this.PercentZoomRadioButton.Location = new System.Drawing.Point(44, 86);
			this.PercentZoomRadioButton.Name = "PercentZoomRadioButton";
			this.PercentZoomRadioButton.Size = new System.Drawing.Size(101, 17);
			this.PercentZoomRadioButton.TabIndex = 2;
			this.PercentZoomRadioButton.TabStop = true;
			this.PercentZoomRadioButton.Text = "<percent zoom>";
			this.PercentZoomRadioButton.UseVisualStyleBackColor = true;
			this.PercentZoomRadioButton.CheckedChanged += new System.EventHandler(this.PercentZoomRadioButton_CheckedChanged);
			// 
			// PixelDimsRadioButton
			// 
			this.PixelDimsRadioButton.AutoSize = true;
			this.PixelDimsRadioButton.Location = new System.Drawing.Point(44, 109);
			this.PixelDimsRadioButton.Name = "PixelDimsRadioButton";
			this.PixelDimsRadioButton.Size = new System.Drawing.Size(82, 17);
			this.PixelDimsRadioButton.TabIndex = 3;
			this.PixelDimsRadioButton.TabStop = true;
			this.PixelDimsRadioButton.Text = "<pixel dims>";
			this.PixelDimsRadioButton.UseVisualStyleBackColor = true;
			this.PixelDimsRadioButton.CheckedChanged += new System.EventHandler(this.PixelDimsRadioButton_CheckedChanged);
			// 
			// ResolutionRadioButton
			// 
			this.ResolutionRadioButton.AutoSize = true;
			this.ResolutionRadioButton.Location = new System.Drawing.Point(44, 132);
			this.ResolutionRadioButton.Name = "ResolutionRadioButton";
			this.ResolutionRadioButton.Size = new System.Drawing.Size(99, 17);
			this.ResolutionRadioButton.TabIndex = 4;
			this.ResolutionRadioButton.TabStop = true;
			this.ResolutionRadioButton.Text = "<physical dims>";
			this.ResolutionRadioButton.UseVisualStyleBackColor = true;
			this.ResolutionRadioButton.CheckedChanged += new System.EventHandler(this.ResolutionRadioButton_CheckedChanged);
			// 
			// ScalingPresetRadioButton
			// 
			this.ScalingPresetRadioButton.AutoSize = true;
			this.ScalingPresetRadioButton.Location = new System.Drawing.Point(44, 155);
			this.ScalingPresetRadioButton.Name = "ScalingPresetRadioButton";
			this.ScalingPresetRadioButton.Size = new System.Drawing.Size(102, 17);
			this.ScalingPresetRadioButton.TabIndex = 5;
			this.ScalingPresetRadioButton.TabStop = true;
			this.ScalingPresetRadioButton.Text = "<scaling preset>";
			this.ScalingPresetRadioButton.UseVisualStyleBackColor = true;
			this.ScalingPresetRadioButton.CheckedChanged += new System.EventHandler(this.ScalingPresetRadioButton_CheckedChanged);
			// 
			// CancelButton
			// 
			this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton.Location = new System.Drawing.Point(185, 184);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.Size = new System.Drawing.Size(75, 23);
			this.CancelButton.TabIndex = 6;
			this.CancelButton.Text = "<cancel>";
			this.CancelButton.UseVisualStyleBackColor = true;
			// 
			// OKButton
			// 
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.Location = new System.Drawing.Point(104, 184);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 23);
			this.OKButton.TabIndex = 7;
			this.OKButton.Text = "<ok>";
			this.OKButton.UseVisualStyleBackColor = true;
			// 
			// BatchReadPrefsDialogWin
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(272, 222);
			this.ControlBox = false;
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.CancelButton);
			this.Controls.Add(this.ScalingPresetRadioButton);
			this.Controls.Add(this.ResolutionRadioButton);
			this.Controls.Add(this.PixelDimsRadioButton);
			this.Controls.Add(this.PercentZoomRadioButton);
			this.Controls.Add(this.FileSizeRadioButton);
			this.Controls.Add(this.BatchProcessingLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "BatchReadPrefsDialogWin";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "<batch processing preferences>";
			this.Load += new System.EventHandler(this.BatchReadPrefsDialogWin_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		
		private void BatchReadPrefsDialogWin_Load(
			object sender,
			System.EventArgs e
			)
		{
			// The unsafe block is needed because GetUIString returns a pointer, which new string
			// copies into a managed string that replaces a designer placeholder; strings are
			// looked up by numeric id.
			unsafe
			{
				BatchProcessingLabel.Text = new string(Module1.GetUIString(1125));
				FileSizeRadioButton.Text = new string(Module1.GetUIString(1126));
				PercentZoomRadioButton.Text = new string(Module1.GetUIString(1127));
				PixelDimsRadioButton.Text = new string(Module1.GetUIString(1128));
				ResolutionRadioButton.Text = new string(Module1.GetUIString(1170));
				ScalingPresetRadioButton.Text = new string(Module1.GetUIString(1130));
				CancelButton.Text = new string(Module1.GetUIString(1107));
				OKButton.Text = new string(Module1.GetUIString(1100));
				Text = new string(Module1.GetUIString(1124));
			}

			// A value outside these five cases leaves every button unchecked. Setting Checked
			// raises that button's CheckedChanged, which writes the same value back.
			switch(m_priority)
			{
				case BatchReadPriority.BPRIOR_FILE_SIZE:
					FileSizeRadioButton.Checked = true;
					break;
					
				case BatchReadPriority.BPRIOR_PERCENT_ZOOM:
					PercentZoomRadioButton.Checked = true;
					break;
					
				case BatchReadPriority.BPRIOR_PIXEL_DIMS:
					PixelDimsRadioButton.Checked = true;
					break;
					
				case BatchReadPriority.BPRIOR_RESOLUTION:
					ResolutionRadioButton.Checked = true;
					break;
					
				case BatchReadPriority.BPRIOR_SCALING_PRESET:
					ScalingPresetRadioButton.Checked = true;
					break;
			}
		}
		
		/// <summary>
		/// Call before the dialog is shown, since Load reads the field to choose the checked
		/// button.
		/// </summary>
		public void SetPriority(BatchReadPriority value)
		{
			m_priority = value;
		}
		
		public BatchReadPriority GetPriority()
		{
			return m_priority;
		}
		
		/// <summary>
		/// Each handler stores its own button's priority whenever that button's checked state
		/// changes.
		/// </summary>
		private void FileSizeRadioButton_CheckedChanged(
			object sender, 
			System.EventArgs e
			)
		{
			m_priority = BatchReadPriority.BPRIOR_FILE_SIZE;
		}
		
		private void PercentZoomRadioButton_CheckedChanged(
			object sender, 
			System.EventArgs e
			)
		{
			m_priority = BatchReadPriority.BPRIOR_PERCENT_ZOOM;
		}
		
		private void PixelDimsRadioButton_CheckedChanged(
			object sender, 
			System.EventArgs e
			)
		{
			m_priority = BatchReadPriority.BPRIOR_PIXEL_DIMS;
		}
		
		private void ResolutionRadioButton_CheckedChanged(
			object sender, 
			System.EventArgs e
			)
		{
			m_priority = BatchReadPriority.BPRIOR_RESOLUTION;
		}
		
		private void ScalingPresetRadioButton_CheckedChanged(
			object sender, 
			System.EventArgs e
			)
		{
			m_priority = BatchReadPriority.BPRIOR_SCALING_PRESET;
		}
		
		/// <summary>
		/// When disposing, base.Dispose still runs through finally even if releasing components
		/// throws.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					if (components != null) {
						components.Dispose();
					}
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
			{
				base.Dispose( false );
			}
		}
	}
}

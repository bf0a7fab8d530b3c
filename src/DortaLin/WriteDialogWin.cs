/*
 * Modal dialog that asks the user to choose standard or lossless compression before writing. Each
 * button's DialogResult closes the form with its answer: OK for standard, Yes for lossless and
 * Cancel to abort, so the caller tells the choice apart by the returned result. The Load handler
 * supplies the icon and localized text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DortaLin
{
	public class WriteDialogWin : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label PleaseChooseLabel;
		private System.Windows.Forms.PictureBox AlertPictureBox;
		private System.Windows.Forms.Label LosslessLabel;
		private System.Windows.Forms.Label StandardLabel;
		private System.Windows.Forms.Button StandardButton;
		private System.Windows.Forms.Button LosslessButton;
		private System.Windows.Forms.Button WriteCancelButton;
		
		private System.ComponentModel.Container components;
		
		public WriteDialogWin()
		{
			// Required for Win Form Designer support
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.PleaseChooseLabel = new System.Windows.Forms.Label();
			this.AlertPictureBox = new System.Windows.Forms.PictureBox();
			this.LosslessLabel = new System.Windows.Forms.Label();
			this.StandardLabel = new System.Windows.Forms.Label();
			this.StandardButton = new System.Windows.Forms.Button();
			this.LosslessButton = new System.Windows.Forms.Button();
			this.WriteCancelButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.AlertPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// PleaseChooseLabel
			// 
			this.PleaseChooseLabel.Location = new System.Drawing.Point(77, 15);
			this.PleaseChooseLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.PleaseChooseLabel.Name = "PleaseChooseLabel";
			this.PleaseChooseLabel.Size = new System.Drawing.Size(456, 39);
			this.PleaseChooseLabel.TabIndex = 0;
			this.PleaseChooseLabel.Text = "<please choose msg>";
			// 
			// AlertPictureBox
			// 
			this.AlertPictureBox.Location = new System.Drawing.Point(16, 15);
			this.AlertPictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.AlertPictureBox.Name = "AlertPictureBox";
			this.AlertPictureBox.Size = new System.Drawing.Size(43, 39);
			this.AlertPictureBox.TabIndex = 1;
			this.AlertPictureBox.TabStop = false;
			// 
			// LosslessLabel
			// 
			this.LosslessLabel.Location = new System.Drawing.Point(77, 64);
			this.LosslessLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.LosslessLabel.Name = "LosslessLabel";
			this.LosslessLabel.Size = new System.Drawing.Size(456, 54);
			this.LosslessLabel.TabIndex = 2;
			this.LosslessLabel.Text = "<lossless msg>";
			// 
			// StandardLabel
			// 
			this.StandardLabel.Location = new System.Drawing.Point(77, 128);
			this.StandardLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.StandardLabel.Name = "StandardLabel";
			this.StandardLabel.Size = new System.Drawing.Size(456, 71);
			this.StandardLabel.TabIndex = 3;
			this.StandardLabel.Text = "<standard msg>";
			// 
			// StandardButton
			// 
			this.StandardButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.StandardButton.Location = new System.Drawing.Point(149, 218);
			this.StandardButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.StandardButton.Name = "StandardButton";
			this.StandardButton.Size = new System.Drawing.Size(188, 28);
			this.StandardButton.TabIndex = 5;
			this.StandardButton.Text = "<standard compression>";
			this.StandardButton.UseVisualStyleBackColor = true;
			// 
			// LosslessButton
			// 
			this.LosslessButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.LosslessButton.Location = new System.Drawing.Point(345, 218);
			this.LosslessButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.LosslessButton.Name = "LosslessButton";
			this.LosslessButton.Size = new System.Drawing.Size(188, 28);
			this.LosslessButton.TabIndex = 4;
			this.LosslessButton.Text = "<lossless compression>";
			this.LosslessButton.UseVisualStyleBackColor = true;
			// 
			// WriteCancelButton
			// 
			this.WriteCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.WriteCancelButton.Location = new System.Drawing.Point(16, 218);
			this.WriteCancelButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.WriteCancelButton.Name = "WriteCancelButton";
			this.WriteCancelButton.Size = new System.Drawing.Size(100, 28);
			this.WriteCancelButton.TabIndex = 6;
			this.WriteCancelButton.Text = "Cancel";
			this.WriteCancelButton.UseVisualStyleBackColor = true;
			// 
			// WriteDialogWin
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8, 16);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(549, 261);
			this.ControlBox = false;
			this.Controls.Add(this.WriteCancelButton);
			this.Controls.Add(this.LosslessButton);
			this.Controls.Add(this.StandardButton);
			this.Controls.Add(this.StandardLabel);
			this.Controls.Add(this.LosslessLabel);
			this.Controls.Add(this.AlertPictureBox);
			this.Controls.Add(this.PleaseChooseLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.Name = "WriteDialogWin";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "<Genuine Fractals>";
			this.Load += new System.EventHandler(WriteDialogWin_Load);
			((System.ComponentModel.ISupportInitialize)(this.AlertPictureBox)).EndInit();
			this.ResumeLayout(false);

		}

		
		
		private void WriteDialogWin_Load(object sender, System.EventArgs e)
		{
			// ToBitmap is needed because PictureBox.Image takes an Image, not an Icon.
			AlertPictureBox.Image = SystemIcons.Information.ToBitmap();
			
			// Placeholders are replaced by strings looked up by id; the cancel button is left out
			// and keeps its designer text.
			unsafe
			{
				PleaseChooseLabel.Text = new string(Module1.GetUIString(4104));
				LosslessLabel.Text = new string(Module1.GetUIString(1120));
				StandardLabel.Text = new string(Module1.GetUIString(1121));
				StandardButton.Text = new string(Module1.GetUIString(1122));
				LosslessButton.Text = new string(Module1.GetUIString(1123));
				Text = new string(Module1.GetUIString(1102));
			}
		}
		/// <summary>
		/// With disposing true, base.Dispose still runs through finally even if releasing
		/// components throws.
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

/*
 * Windows Forms error dialog that shows a numeric code, a details text and the system Hand icon,
 * and closes through an OK button that returns DialogResult.OK. The owner fills it with
 * SetWindowTitle, SetErrorCode and SetErrorDesc, where the title and the description arrive as
 * null-terminated 8-bit native strings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DortaLin
{
	public class BridaTixErrorDialogWin : Form
	{
		private TextBox ErrorCodeTextBox;
		private TextBox ErrorDetailsTextBox;
		private Button OKButton;
		private PictureBox ErrorIconPictureBox;
		private Container components;

		public BridaTixErrorDialogWin()
		{
			Icon icon = null;
			bool constructed = false;
			try
			{
				this.InitializeComponent();
				this.ErrorCodeTextBox.Text = string.Empty;
				// ToBitmap produces a separate Bitmap, so the Icon can be disposed right after.
				icon = new Icon(SystemIcons.Hand, 32, 32);
				this.ErrorIconPictureBox.Image = icon.ToBitmap();
				icon.Dispose();
				constructed = true;
			}
			finally
			{
				// constructed is still false only when a step above threw; the partly built form
				// is then disposed before the exception leaves the constructor.
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		private void DisposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}

		public unsafe void SetWindowTitle(sbyte* title)
		{
			this.Text = new string(title);
		}

		public void SetErrorCode(int err)
		{
			this.ErrorCodeTextBox.Text = Convert.ToString(err);
		}

		public unsafe void SetErrorDesc(sbyte* desc)
		{
			this.ErrorDetailsTextBox.Text = new string(desc);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(BridaTixErrorDialogWin));
			this.ErrorCodeTextBox = new TextBox();
			this.ErrorDetailsTextBox = new TextBox();
			this.OKButton = new Button();
			this.ErrorIconPictureBox = new PictureBox();
			((ISupportInitialize)this.ErrorIconPictureBox).BeginInit();
			base.SuspendLayout();
			this.ErrorCodeTextBox.BorderStyle = BorderStyle.None;
			componentResourceManager.ApplyResources(this.ErrorCodeTextBox, "ErrorCodeTextBox");
			this.ErrorCodeTextBox.Name = "ErrorCodeTextBox";
			this.ErrorCodeTextBox.ReadOnly = true;
			this.ErrorCodeTextBox.TabStop = false;
			this.ErrorDetailsTextBox.BorderStyle = BorderStyle.None;
			componentResourceManager.ApplyResources(this.ErrorDetailsTextBox, "ErrorDetailsTextBox");
			this.ErrorDetailsTextBox.Name = "ErrorDetailsTextBox";
			this.ErrorDetailsTextBox.ReadOnly = true;
			this.ErrorDetailsTextBox.TabStop = false;
			this.OKButton.DialogResult = DialogResult.OK;
			componentResourceManager.ApplyResources(this.OKButton, "OKButton");
			this.OKButton.Name = "OKButton";
			this.OKButton.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.ErrorIconPictureBox, "ErrorIconPictureBox");
			this.ErrorIconPictureBox.Name = "ErrorIconPictureBox";
			this.ErrorIconPictureBox.TabStop = false;
			componentResourceManager.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			this.ControlBox = false;
			base.Controls.Add(this.ErrorIconPictureBox);
			base.Controls.Add(this.OKButton);
			base.Controls.Add(this.ErrorDetailsTextBox);
			base.Controls.Add(this.ErrorCodeTextBox);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.Name = "BridaTixErrorDialogWin";
			base.ShowInTaskbar = false;
			base.SizeGripStyle = SizeGripStyle.Hide;
			base.Load += new EventHandler(this.BridaTixErrorDialogWin_Load);
			((ISupportInitialize)this.ErrorIconPictureBox).EndInit();
			base.ResumeLayout(false);
			this.PerformLayout();
		}

		private void BridaTixErrorDialogWin_Load(object sender, EventArgs e)
		{
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}

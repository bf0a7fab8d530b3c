using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DortaLin
{
	/// <summary>
	/// Modal error box showing a numeric code and a message, closed by OK.
	/// </summary>
	public class BridaTixErrorDialogWin : Form
	{
		private TextBox ErrorCodeTextBox;
		private TextBox ErrorDetailsTextBox;
		private Button OKButton;
		private PictureBox ErrorIconPictureBox;
		private Container components;

		/// <summary>
		/// If any setup step throws, the form is disposed before the exception leaves.
		/// </summary>
		public BridaTixErrorDialogWin()
		{
			Icon icon = null;
			bool flag = false;
			try
			{
				this.InitializeComponent();
				// Clears any designer text so no code shows until SetErrorCode runs.
				this.ErrorCodeTextBox.Text = string.Empty;
				// 32 by 32 hand icon drawn as a bitmap in the picture box.
				icon = new Icon(SystemIcons.Hand, 32, 32);
				this.ErrorIconPictureBox.Image = icon.ToBitmap();
				icon.Dispose();
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		private void DisposeComponents()
		{
			if (this.components != null)
			{
				IDisposable disposable = this.components;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}

		/// <summary>
		/// title must point to a null-terminated string.
		/// </summary>
		public unsafe void SetWindowTitle(sbyte* title)
		{
			string text = null;
			text = new string(title);
			this.Text = text;
		}

		/// <summary>
		/// Shows err in decimal, for example -43 as "-43".
		/// </summary>
		public void SetErrorCode(int err)
		{
			string text = null;
			text = Convert.ToString(err);
			this.ErrorCodeTextBox.Text = text;
		}

		/// <summary>
		/// desc must point to a null-terminated string.
		/// </summary>
		public unsafe void SetErrorDesc(sbyte* desc)
		{
			string text = null;
			text = new string(desc);
			this.ErrorDetailsTextBox.Text = text;
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = null;
			componentResourceManager = new ComponentResourceManager(typeof(BridaTixErrorDialogWin));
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

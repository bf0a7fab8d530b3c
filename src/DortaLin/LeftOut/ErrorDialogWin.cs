/*
 * Error dialog that shows a numeric error code and a text description in read-only, borderless
 * text boxes. The caller sets both through SetErrorCode and SetErrorDesc. On Load, the labels, the
 * button and the title get their captions from Module1.WGDStr by number. The OK button carries
 * DialogResult.OK, so it closes the form when it is shown with ShowDialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DortaLin{
public class ErrorDialogWin : System.Windows.Forms.Form{
	private System.Windows.Forms.Label SorryLabel;
	private System.Windows.Forms.Label ErrorCodeLabel;
	private System.Windows.Forms.Label ErrorDetailsLabel;
	private System.Windows.Forms.TextBox ErrorCodeTextBox;
	private System.Windows.Forms.TextBox ErrorDetailsTextBox;
	private System.Windows.Forms.Button OKButton;
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.Container components = null;

	public ErrorDialogWin()
	{

		InitializeComponent();
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if (components != null) 
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}

public void SetErrorCode(int err){
	String errString = System.Convert.ToString(err);
	this.ErrorCodeTextBox.Text = errString;
}

/// <summary>
/// desc must point to readable memory holding bytes that end with a zero byte. The string stops at
/// that byte.
/// </summary>
public unsafe void SetErrorDesc(sbyte* desc){
	String s = new string(desc);
	this.ErrorDetailsTextBox.Text = s;	
}

#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorDialogWin));
      this.SorryLabel = new System.Windows.Forms.Label();
      this.ErrorCodeLabel = new System.Windows.Forms.Label();
      this.ErrorDetailsLabel = new System.Windows.Forms.Label();
      this.ErrorCodeTextBox = new System.Windows.Forms.TextBox();
      this.ErrorDetailsTextBox = new System.Windows.Forms.TextBox();
      this.OKButton = new System.Windows.Forms.Button();
      this.SuspendLayout();
// 
// SorryLabel
// 
	  resources.ApplyResources(this.SorryLabel, "SorryLabel");
      this.SorryLabel.Name = "SorryLabel";
// 
// ErrorCodeLabel
// 
	  resources.ApplyResources(this.ErrorCodeLabel, "ErrorCodeLabel");
      this.ErrorCodeLabel.Name = "ErrorCodeLabel";
// 
// ErrorDetailsLabel
// 
	  resources.ApplyResources(this.ErrorDetailsLabel, "ErrorDetailsLabel");
      this.ErrorDetailsLabel.Name = "ErrorDetailsLabel";
// 
// ErrorCodeTextBox
// 
			this.ErrorCodeTextBox.BorderStyle = BorderStyle.None; 
	  resources.ApplyResources(this.ErrorCodeTextBox, "ErrorCodeTextBox");
      this.ErrorCodeTextBox.Name = "ErrorCodeTextBox";
	  this.ErrorCodeTextBox.ReadOnly = true;
	  this.ErrorCodeTextBox.TabStop = false;
// 
// ErrorDetailsTextBox
// 
this.ErrorDetailsTextBox.BorderStyle = BorderStyle.None;
	  resources.ApplyResources(this.ErrorDetailsTextBox, "ErrorDetailsTextBox");
      this.ErrorDetailsTextBox.Name = "ErrorDetailsTextBox";
	  this.ErrorDetailsTextBox.ReadOnly = true;
	  this.ErrorDetailsTextBox.TabStop = false;
// 
// OKButton
// 
		this.OKButton.DialogResult = DialogResult.OK; 
 
	  resources.ApplyResources(this.OKButton, "OKButton");
      this.OKButton.Name = "OKButton";
      this.OKButton.UseVisualStyleBackColor = true;
// 
// ErrorDialogWin
// 
	  resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ControlBox = false;
      this.Controls.Add(this.OKButton);
      this.Controls.Add(this.ErrorDetailsTextBox);
      this.Controls.Add(this.ErrorCodeTextBox);
      this.Controls.Add(this.ErrorDetailsLabel);
      this.Controls.Add(this.ErrorCodeLabel);
      this.Controls.Add(this.SorryLabel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "ErrorDialogWin";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.Load += new System.EventHandler(this.ErrorDialogWin_Load);
      this.ResumeLayout(false);
      this.PerformLayout();

	}
	#endregion

	/// <summary>
	/// These captions overwrite the texts applied from resources. The fields set by SetErrorCode
	/// and SetErrorDesc are left unchanged.
	/// </summary>
	unsafe void ErrorDialogWin_Load(object sender,EventArgs e){

		String s;

		s = new string (Module1.WGDStr(1137));
		this.SorryLabel.Text = s;
		

		s = new string (Module1.WGDStr(1195));
		this.ErrorCodeLabel.Text = s;

		s = new string (Module1.WGDStr(103));
		this.ErrorDetailsLabel.Text = s;

		s = new string (Module1.WGDStr(1100));
		this.OKButton.Text = s;

		s = new string (Module1.WGDStr(1101));
		this.Text = s;
	}

}
}

using System;

namespace DortaLin
{
    public class ErrorDialogWin : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ErrorDialogWin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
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
            this.SorryLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SorryLabel.Location = new System.Drawing.Point(12, 9);
            this.SorryLabel.Name = "SorryLabel";
            this.SorryLabel.Size = new System.Drawing.Size(323, 37);
            this.SorryLabel.TabIndex = 0;
            this.SorryLabel.Text = "<error message>";
            // 
            // ErrorCodeLabel
            // 
            this.ErrorCodeLabel.AutoSize = true;
            this.ErrorCodeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ErrorCodeLabel.Location = new System.Drawing.Point(13, 49);
            this.ErrorCodeLabel.Name = "ErrorCodeLabel";
            this.ErrorCodeLabel.Size = new System.Drawing.Size(79, 13);
            this.ErrorCodeLabel.TabIndex = 1;
            this.ErrorCodeLabel.Text = "<error code>";
            this.ErrorCodeLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ErrorDetailsLabel
            // 
            this.ErrorDetailsLabel.AutoSize = true;
            this.ErrorDetailsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ErrorDetailsLabel.Location = new System.Drawing.Point(34, 81);
            this.ErrorDetailsLabel.Name = "ErrorDetailsLabel";
            this.ErrorDetailsLabel.Size = new System.Drawing.Size(58, 13);
            this.ErrorDetailsLabel.TabIndex = 2;
            this.ErrorDetailsLabel.Text = "<details>";
            this.ErrorDetailsLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ErrorCodeTextBox
            // 
            this.ErrorCodeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ErrorCodeTextBox.Location = new System.Drawing.Point(86, 49);
            this.ErrorCodeTextBox.Name = "ErrorCodeTextBox";
            this.ErrorCodeTextBox.ReadOnly = true;
            this.ErrorCodeTextBox.Size = new System.Drawing.Size(240, 13);
            this.ErrorCodeTextBox.TabIndex = 3;
            this.ErrorCodeTextBox.TabStop = false;
            this.ErrorCodeTextBox.Text = "<error code>";
            // 
            // ErrorDetailsTextBox
            // 
            this.ErrorDetailsTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ErrorDetailsTextBox.Location = new System.Drawing.Point(86, 81);
            this.ErrorDetailsTextBox.Multiline = true;
            this.ErrorDetailsTextBox.Name = "ErrorDetailsTextBox";
            this.ErrorDetailsTextBox.ReadOnly = true;
            this.ErrorDetailsTextBox.Size = new System.Drawing.Size(240, 96);
            this.ErrorDetailsTextBox.TabIndex = 4;
            this.ErrorDetailsTextBox.TabStop = false;
            this.ErrorDetailsTextBox.Text = "<error description>";
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(253, 190);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 5;
            this.OKButton.Text = "<ok>";
            this.OKButton.UseVisualStyleBackColor = true;
            // 
            // ErrorDialogWin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 225);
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
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "<genuine fractals>";
            this.Load += new System.EventHandler(this.ErrorDialogWin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label SorryLabel;
        private System.Windows.Forms.Label ErrorCodeLabel;
        private System.Windows.Forms.Label ErrorDetailsLabel;
        private System.Windows.Forms.TextBox ErrorCodeTextBox;
        private System.Windows.Forms.TextBox ErrorDetailsTextBox;
        private System.Windows.Forms.Button OKButton;
        
        public void SetErrorCode(int err)
        {
            string errAsStr = Convert.ToString(err);
            this.ErrorCodeTextBox.Text = errAsStr;
        }
        
        public unsafe void SetErrorDesc(sbyte* desc)
        {
            string str = new string(desc);
            this.ErrorDetailsTextBox.Text = str;
        }

        private unsafe void ErrorDialogWin_Load(object sender, EventArgs e)
        {
            sbyte* txt;
            txt = GfExports.GetString(1137);
            string msg = new string( txt );
            this.SorryLabel.Text = msg;
            txt = GfExports.GetString(1195);
            msg = new string( txt );
            this.ErrorCodeLabel.Text = msg;
            txt = GfExports.GetString(103);
            msg = new string( txt );
            this.ErrorDetailsLabel.Text = msg;
            txt = GfExports.GetString(1100);
            msg = new string( txt );
            this.OKButton.Text = msg;
            txt = GfExports.GetString(1101);
            msg = new string( txt );
            this.Text = msg;
        }
    }
}

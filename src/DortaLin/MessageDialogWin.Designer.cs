namespace DortaLin
{
    public class MessageDialogWin : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public MessageDialogWin()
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
        protected void InitializeComponent()
        {
            this.OKButton = new System.Windows.Forms.Button();
            this.MessageTextLabel = new System.Windows.Forms.Label();
            this.MessageIconPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.MessageIconPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(284, 140);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 0;
            this.OKButton.Text = "<text>";
            this.OKButton.UseVisualStyleBackColor = true;
            // 
            // MessageTextLabel
            // 
            this.MessageTextLabel.Location = new System.Drawing.Point(70, 12);
            this.MessageTextLabel.Name = "MessageTextLabel";
            this.MessageTextLabel.Size = new System.Drawing.Size(289, 112);
            this.MessageTextLabel.TabIndex = 1;
            this.MessageTextLabel.Text = "<message text>";
            // 
            // MessageIconPictureBox
            // 
            this.MessageIconPictureBox.Location = new System.Drawing.Point(12, 12);
            this.MessageIconPictureBox.Name = "MessageIconPictureBox";
            this.MessageIconPictureBox.Size = new System.Drawing.Size(52, 50);
            this.MessageIconPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.MessageIconPictureBox.TabIndex = 2;
            this.MessageIconPictureBox.TabStop = false;
            // 
            // MessageDialogWin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(373, 176);
            this.ControlBox = false;
            this.Controls.Add(this.MessageIconPictureBox);
            this.Controls.Add(this.MessageTextLabel);
            this.Controls.Add(this.OKButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "MessageDialogWin";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "<message box title>";
            ((System.ComponentModel.ISupportInitialize)(this.MessageIconPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Label MessageTextLabel;
        private System.Windows.Forms.PictureBox MessageIconPictureBox;
        
        public void SetIcon(System.Drawing.Icon icon)
        {
            this.MessageIconPictureBox.Image = icon.ToBitmap();
        }
        
        public unsafe void SetMessage(sbyte* msg)
        {
            this.MessageTextLabel.Text = new string(msg);
        }
        
        public unsafe void SetDialogTitle(sbyte* title)
        {
            this.Text = new string(title);
        }
        
        public unsafe void SetButtonTitle(sbyte* title)
        {
            this.OKButton.Text = new string(title);
        }
    }
}

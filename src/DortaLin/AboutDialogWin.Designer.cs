namespace DortaLin
{
    public partial class AboutDialogWin : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public AboutDialogWin()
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
        	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutDialogWin));
        	this.AboutSplashPictureBox = new System.Windows.Forms.PictureBox();
        	this.AboutTitleLabel = new System.Windows.Forms.Label();
        	this.AboutSerialNumberTitleLabel = new System.Windows.Forms.Label();
        	this.AboutCopyrightLabel = new System.Windows.Forms.Label();
        	this.AboutRightsLabel = new System.Windows.Forms.Label();
        	this.AboutSerialNumberLabel = new System.Windows.Forms.Label();
        	this.AboutBuildLabel = new System.Windows.Forms.Label();
        	this.OKButton = new System.Windows.Forms.Button();
        	((System.ComponentModel.ISupportInitialize)(this.AboutSplashPictureBox)).BeginInit();
        	this.SuspendLayout();
        	// 
        	// AboutSplashPictureBox
        	// 
        	this.AboutSplashPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("AboutSplashPictureBox.Image")));
        	this.AboutSplashPictureBox.Location = new System.Drawing.Point(1, 1);
        	this.AboutSplashPictureBox.Name = "AboutSplashPictureBox";
        	this.AboutSplashPictureBox.Size = new System.Drawing.Size(324, 179);
        	this.AboutSplashPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        	this.AboutSplashPictureBox.TabIndex = 0;
        	this.AboutSplashPictureBox.TabStop = false;
        	// 
        	// AboutTitleLabel
        	// 
        	this.AboutTitleLabel.AutoSize = true;
        	this.AboutTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.AboutTitleLabel.Location = new System.Drawing.Point(329, 9);
        	this.AboutTitleLabel.Name = "AboutTitleLabel";
        	this.AboutTitleLabel.Size = new System.Drawing.Size(189, 17);
        	this.AboutTitleLabel.TabIndex = 1;
        	this.AboutTitleLabel.Text = "<genuine fractals flavor>";
        	// 
        	// AboutSerialNumberTitleLabel
        	// 
        	this.AboutSerialNumberTitleLabel.AutoSize = true;
        	this.AboutSerialNumberTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.AboutSerialNumberTitleLabel.Location = new System.Drawing.Point(329, 102);
        	this.AboutSerialNumberTitleLabel.Name = "AboutSerialNumberTitleLabel";
        	this.AboutSerialNumberTitleLabel.Size = new System.Drawing.Size(121, 13);
        	this.AboutSerialNumberTitleLabel.TabIndex = 2;
        	this.AboutSerialNumberTitleLabel.Text = "<serial number title>";
        	// 
        	// AboutCopyrightLabel
        	// 
        	this.AboutCopyrightLabel.AutoSize = true;
        	this.AboutCopyrightLabel.Location = new System.Drawing.Point(329, 56);
        	this.AboutCopyrightLabel.Name = "AboutCopyrightLabel";
        	this.AboutCopyrightLabel.Size = new System.Drawing.Size(62, 13);
        	this.AboutCopyrightLabel.TabIndex = 3;
        	this.AboutCopyrightLabel.Text = "<copyright>";
        	// 
        	// AboutRightsLabel
        	// 
        	this.AboutRightsLabel.AutoSize = true;
        	this.AboutRightsLabel.Location = new System.Drawing.Point(329, 72);
        	this.AboutRightsLabel.Name = "AboutRightsLabel";
        	this.AboutRightsLabel.Size = new System.Drawing.Size(101, 13);
        	this.AboutRightsLabel.TabIndex = 4;
        	this.AboutRightsLabel.Text = "<all rights reserved>";
        	// 
        	// AboutSerialNumberLabel
        	// 
        	this.AboutSerialNumberLabel.AutoSize = true;
        	this.AboutSerialNumberLabel.Location = new System.Drawing.Point(329, 115);
        	this.AboutSerialNumberLabel.Name = "AboutSerialNumberLabel";
        	this.AboutSerialNumberLabel.Size = new System.Drawing.Size(105, 13);
        	this.AboutSerialNumberLabel.TabIndex = 5;
        	this.AboutSerialNumberLabel.Text = "<serial number here>";
        	// 
        	// AboutBuildLabel
        	// 
        	this.AboutBuildLabel.AutoSize = true;
        	this.AboutBuildLabel.Location = new System.Drawing.Point(329, 26);
        	this.AboutBuildLabel.Name = "AboutBuildLabel";
        	this.AboutBuildLabel.Size = new System.Drawing.Size(117, 13);
        	this.AboutBuildLabel.TabIndex = 6;
        	this.AboutBuildLabel.Text = "<version x.x build xxxx>";
        	// 
        	// OKButton
        	// 
        	this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        	this.OKButton.Location = new System.Drawing.Point(447, 142);
        	this.OKButton.Name = "OKButton";
        	this.OKButton.Size = new System.Drawing.Size(75, 23);
        	this.OKButton.TabIndex = 7;
        	this.OKButton.Text = "<ok>";
        	this.OKButton.UseVisualStyleBackColor = true;
        	// 
        	// AboutDialogWin
        	// 
        	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        	this.BackColor = System.Drawing.SystemColors.Control;
        	this.ClientSize = new System.Drawing.Size(534, 177);
        	this.ControlBox = false;
        	this.Controls.Add(this.OKButton);
        	this.Controls.Add(this.AboutBuildLabel);
        	this.Controls.Add(this.AboutSerialNumberLabel);
        	this.Controls.Add(this.AboutRightsLabel);
        	this.Controls.Add(this.AboutCopyrightLabel);
        	this.Controls.Add(this.AboutSerialNumberTitleLabel);
        	this.Controls.Add(this.AboutTitleLabel);
        	this.Controls.Add(this.AboutSplashPictureBox);
        	this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        	this.Name = "AboutDialogWin";
        	this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        	this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        	this.Text = "<about gf>";
        	this.Load += new System.EventHandler(this.AboutDialogWin_Load);
        	((System.ComponentModel.ISupportInitialize)(this.AboutSplashPictureBox)).EndInit();
        	this.ResumeLayout(false);
        	this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox AboutSplashPictureBox;
        private System.Windows.Forms.Label AboutTitleLabel;
        private System.Windows.Forms.Label AboutSerialNumberTitleLabel;
        private System.Windows.Forms.Label AboutCopyrightLabel;
        private System.Windows.Forms.Label AboutRightsLabel;
        private System.Windows.Forms.Label AboutSerialNumberLabel;
        private System.Windows.Forms.Label AboutBuildLabel;
        private System.Windows.Forms.Button OKButton;

    }
}

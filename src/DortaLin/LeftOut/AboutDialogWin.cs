/*
 * Lays out the About box from the form's resources, with no control box and only an OK button,
 * which closes the box with DialogResult.OK. AboutDialogWin_Load fills the build and serial number
 * labels once the form loads.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DortaLin {
    public partial class AboutDialogWin : Form
    {
        private System.Windows.Forms.PictureBox AboutSplashPictureBox;
        private System.Windows.Forms.Label AboutTitleLabel;
        private System.Windows.Forms.Label AboutSerialNumberTitleLabel;
        private System.Windows.Forms.Label AboutCopyrightLabel;
        private System.Windows.Forms.Label AboutRightsLabel;
        private System.Windows.Forms.Label AboutSerialNumberLabel;
        private System.Windows.Forms.Label AboutBuildLabel;
        private System.Windows.Forms.Button OKButton;
        private System.ComponentModel.Container components;
    
    public AboutDialogWin()
        : base()
    {
        try
        {
        InitializeComponent();
        }
        catch
        {
            // If the layout throws, the half-built form is disposed before the exception passes
            // on, so its controls are not left behind.
            base.Dispose(true);
            throw;
        }
    }

    private void InitializeComponent()
    {
        this.AboutSplashPictureBox = new System.Windows.Forms.PictureBox();
        this.AboutTitleLabel = new System.Windows.Forms.Label();
        this.AboutSerialNumberTitleLabel = new System.Windows.Forms.Label();
        this.AboutCopyrightLabel = new System.Windows.Forms.Label();
        this.AboutRightsLabel = new System.Windows.Forms.Label();
        this.AboutSerialNumberLabel = new System.Windows.Forms.Label();
        this.AboutBuildLabel = new System.Windows.Forms.Label();
        this.OKButton = new System.Windows.Forms.Button();

        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutDialogWin));
        ((System.ComponentModel.ISupportInitialize)(this.AboutSplashPictureBox)).BeginInit();
        this.SuspendLayout();
        resources.ApplyResources(this.AboutSplashPictureBox, "AboutSplashPictureBox");
        this.AboutSplashPictureBox.Name = "AboutSplashPictureBox";
        this.AboutSplashPictureBox.TabStop = false;
        resources.ApplyResources(this.AboutTitleLabel, "AboutTitleLabel");
        this.AboutTitleLabel.Name = "AboutTitleLabel";
        resources.ApplyResources(this.AboutSerialNumberTitleLabel, "AboutSerialNumberTitleLabel");
        this.AboutSerialNumberTitleLabel.Name = "AboutSerialNumberTitleLabel";
        resources.ApplyResources(this.AboutCopyrightLabel, "AboutCopyrightLabel");
        this.AboutCopyrightLabel.Name = "AboutCopyrightLabel";
        resources.ApplyResources(this.AboutRightsLabel, "AboutRightsLabel");
        this.AboutRightsLabel.Name = "AboutRightsLabel";
        resources.ApplyResources(this.AboutSerialNumberLabel, "AboutSerialNumberLabel");
        this.AboutSerialNumberLabel.Name = "AboutSerialNumberLabel";
        resources.ApplyResources(this.AboutBuildLabel, "AboutBuildLabel");
        this.AboutBuildLabel.Name = "AboutBuildLabel";
        this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        resources.ApplyResources(this.OKButton, "OKButton");
        this.OKButton.Name = "OKButton";
        this.OKButton.UseVisualStyleBackColor = true;
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.SystemColors.Control;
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
        this.Load += new System.EventHandler(this.AboutDialogWin_Load);
        ((System.ComponentModel.ISupportInitialize)(this.AboutSplashPictureBox)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    protected override void Dispose(bool disposing)
    {
        // Only a disposing call releases the component container; a finalizer call goes straight
        // to the base.
        if (disposing)
        {
                try
                {
                    if (components != null)
                    {
                        ((IDisposable)components).Dispose();
                    }
                }
                finally
                {
                    // Clean up your base element
                    base.Dispose(disposing);
                }
        }
        else
                base.Dispose(disposing);
    }
    } // end class AboutDialogWin
}

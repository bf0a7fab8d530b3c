/*
 * Offers a three-way choice in a fixed-border dialog that has no control box. Its buttons close it
 * with DialogResult Yes (FlattenOriginal), No (FlattenCopyButton) or Cancel, and the caller reads
 * that value from ShowDialog. Layout comes from the form's resources. Load then sets the question
 * icon and replaces every label and button text with a string fetched from the native module.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DortaLin {
    public class FlattenDialogWin : Form
    {
        private System.Windows.Forms.Label HowToProceedLabel;
        private System.Windows.Forms.Label FlattenOrigLabel;
        private System.Windows.Forms.Label FlattenCopyLabel;
        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.PictureBox IconPictureBox;
        private System.Windows.Forms.Button FlattenCopyButton;
        private System.Windows.Forms.Button FlattenOriginal;
        private System.ComponentModel.Container components;
    
    public FlattenDialogWin()
        : base()
    {
        // If InitializeComponent throws, the half-built form is disposed before the exception is
        // rethrown.
        try
        {
        InitializeComponent();
        }
        catch
        {
            base.Dispose(true);
            throw;
        }
    }

    private void InitializeComponent()
    {
        this.HowToProceedLabel = new System.Windows.Forms.Label();
        this.FlattenOrigLabel = new System.Windows.Forms.Label();
        this.FlattenCopyLabel = new System.Windows.Forms.Label();
        this.CancelButton = new System.Windows.Forms.Button();
        this.IconPictureBox = new System.Windows.Forms.PictureBox();
        this.FlattenCopyButton = new System.Windows.Forms.Button();
        this.FlattenOriginal = new System.Windows.Forms.Button();

        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlattenDialogWin));
        ((System.ComponentModel.ISupportInitialize)(this.IconPictureBox)).BeginInit();
        this.SuspendLayout();
        resources.ApplyResources(this.HowToProceedLabel, "HowToProceedLabel");
        this.HowToProceedLabel.Name = "HowToProceedLabel";
        resources.ApplyResources(this.FlattenOrigLabel, "FlattenOrigLabel");
        this.FlattenOrigLabel.Name = "FlattenOrigLabel";
        resources.ApplyResources(this.FlattenCopyLabel, "FlattenCopyLabel");
        this.FlattenCopyLabel.Name = "FlattenCopyLabel";
        this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        resources.ApplyResources(this.CancelButton, "CancelButton");
        this.CancelButton.Name = "CancelButton";
        this.CancelButton.UseVisualStyleBackColor = true;
        resources.ApplyResources(this.IconPictureBox, "IconPictureBox");
        this.IconPictureBox.Name = "IconPictureBox";
        this.IconPictureBox.TabStop = false;
        this.FlattenCopyButton.DialogResult = System.Windows.Forms.DialogResult.No;
        resources.ApplyResources(this.FlattenCopyButton, "FlattenCopyButton");
        this.FlattenCopyButton.Name = "FlattenCopyButton";
        this.FlattenCopyButton.UseVisualStyleBackColor = true;
        this.FlattenOriginal.DialogResult = System.Windows.Forms.DialogResult.Yes;
        resources.ApplyResources(this.FlattenOriginal, "FlattenOriginal");
        this.FlattenOriginal.Name = "FlattenOriginal";
        this.FlattenOriginal.UseVisualStyleBackColor = true;
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ControlBox = false;
        this.Controls.Add(this.FlattenOriginal);
        this.Controls.Add(this.FlattenCopyButton);
        this.Controls.Add(this.IconPictureBox);
        this.Controls.Add(this.CancelButton);
        this.Controls.Add(this.FlattenCopyLabel);
        this.Controls.Add(this.FlattenOrigLabel);
        this.Controls.Add(this.HowToProceedLabel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Name = "FlattenDialogWin";
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.Load += new System.EventHandler(this.FlattenDialogWin_Load);
        ((System.ComponentModel.ISupportInitialize)(this.IconPictureBox)).EndInit();
        this.ResumeLayout(false);
    }

        private unsafe void FlattenDialogWin_Load(object sender, System.EventArgs e)
        {
            // Build with stock Microsoft stuff.
            Icon sicon = SystemIcons.Question;
            // ToBitmap makes a new Bitmap on each Load; Dispose releases the one left on the
            // picture box.
            this.IconPictureBox.Image = sicon.ToBitmap();

            // Set our actual strings, loading localized resources.
            this.HowToProceedLabel.Text = new System.String(Module1.GetResourceString(1189));
            // Each native string is copied into a new managed string when it is assigned.
            this.FlattenOrigLabel.Text = new System.String(Module1.GetResourceString(1239));
            this.FlattenCopyLabel.Text = new System.String(Module1.GetResourceString(1240));

            this.CancelButton.Text = new System.String(Module1.GetResourceString(1107));
            this.FlattenCopyButton.Text = new System.String(Module1.GetResourceString(1242));
            this.FlattenOriginal.Text = new System.String(Module1.GetResourceString(1241));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                    // The bitmap made from the question icon on Load.
                    if (IconPictureBox.Image != null)
                        IconPictureBox.Image.Dispose();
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
    } // end class FlattenDialogWin
}

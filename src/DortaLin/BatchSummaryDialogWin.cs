/*
 * Shows the outcome of a batch run from a BatchLog held by the caller. The constructor fills the
 * title template with three counts read from the log. OK closes the dialog, while Show Log asks
 * Module1 to display the log's warnings and errors and leaves the dialog open. The stored log
 * pointer is used again on Show Log, so it must stay valid until the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace DortaLin
{
    public class BatchSummaryDialogWin : System.Windows.Forms.Form
    {
        private unsafe BatchLog* mSummary;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button showLogButton;
        private System.Windows.Forms.PictureBox iconBox;
        private System.Windows.Forms.Label titleText;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public unsafe BatchSummaryDialogWin(BatchLog* summary)
        {
            mSummary = summary;

            try
            {
                InitializeComponent();
                
                // The counts fill arguments 0, 1 and 2 of the designer title text, in the order
                // checks, errors, warnings.
                titleText.Text = String.Format(titleText.Text, Module1.BatchLog_checkCount(mSummary), Module1.BatchLog_errorCount(mSummary), Module1.BatchLog_warningCount(mSummary));
                using (Icon icon = new Icon(SystemIcons.Information, 32, 32))
                    iconBox.Image = icon.ToBitmap();
            }
            catch
            {
                // A failure during setup disposes the partly built form before rethrowing, since
                // no instance reaches the caller.
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing)
            {
                try
                {
                    if (components != null) 
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose( disposing );
                }
            }
            else
            {
                base.Dispose( disposing );
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BatchSummaryDialogWin));
            this.okButton = new System.Windows.Forms.Button();
            this.showLogButton = new System.Windows.Forms.Button();
            this.iconBox = new System.Windows.Forms.PictureBox();
            this.titleText = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).BeginInit();
            this.SuspendLayout();
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // showLogButton
            // 
            resources.ApplyResources(this.showLogButton, "showLogButton");
            this.showLogButton.Name = "showLogButton";
            this.showLogButton.UseVisualStyleBackColor = true;
            this.showLogButton.Click += new System.EventHandler(this.showLogButton_Click);
            // 
            // iconBox
            // 
            resources.ApplyResources(this.iconBox, "iconBox");
            this.iconBox.Name = "iconBox";
            this.iconBox.TabStop = false;
            // 
            // titleText
            // 
            resources.ApplyResources(this.titleText, "titleText");
            this.titleText.Name = "titleText";
            // 
            // BatchSummaryDialogWin
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.titleText);
            this.Controls.Add(this.iconBox);
            this.Controls.Add(this.showLogButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchSummaryDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private void okButton_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private unsafe void showLogButton_Click(object sender, System.EventArgs e)
        {
            // Uses the pointer stored by the constructor and leaves the dialog open, so the user
            // can return to it afterwards.
            Module1.BatchLog_showWarningsAndErrors(mSummary);
        }
    }
}

/*
 * Shows a modeless progress window for a batch run and reports cancellation back to the caller.
 * The constructor keeps the designer texts of both labels as format templates and then blanks the
 * labels. SetDocumentName fills the title, SetProgress fills the counter line and puts the bar at
 * the start of the current item, and SetSubProgress moves the bar within that item. Every progress
 * call shows the window, brings it forward and returns false once Cancel has been clicked, so the
 * caller polls the return value to stop.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using std;

namespace DortaLin
{
    public class BatchProgressDialogWin : System.Windows.Forms.Form
    {
        /// <summary>
        /// Only the Cancel button sets this flag and nothing clears it, so after one click every
        /// later progress call returns false.
        /// </summary>
        private bool mCanceled;
        private bool mShown;
        private int mTotal;
        private int mDone;

        private System.Windows.Forms.Label progressTitle;
        private string mProgressFormat;
        private string mTitleFormat;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label progressText;
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public BatchProgressDialogWin()
        {
            mCanceled = false;
            mShown = false;
            mDone = 0;
            // Starts at 1 so that a call to SetSubProgress before any SetProgress gets a bar range
            // of 0 to 100.
            mTotal = 1;

            try
            {
                InitializeComponent();
                progressBar.Minimum = 0;
                mProgressFormat = String.Copy(progressText.Text);
                progressText.Text = String.Empty;
                mTitleFormat = String.Copy(progressTitle.Text);
                progressTitle.Text = String.Empty;
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        public new void Show()
        {
            base.Show();
        }

        public bool SetSubProgress(int percent)
        {
            progressBar.Style = ProgressBarStyle.Continuous;
            // Each item spans 100 bar units, so the bar shows progress over the whole batch. With
            // done 2, total 5 and percent 40, Maximum is 500 and Value is 240, which is 48
            // percent. mDone * 100 + percent must stay between 0 and mTotal * 100, or the
            // ProgressBar Value setter throws.
            progressBar.Maximum = mTotal * 100;
            progressBar.Value = mDone * 100 + percent;
            
            // Show runs on every update, so the first progress call makes the window appear.
            Show();
            BringToFront();
            return (!mCanceled);
        }
        
        public bool SetProgress(int done, int total)
        {
            // The designer text of progressText is the template here, with done and total passed
            // as arguments 0 and 1.
            string progress = String.Format(mProgressFormat, done, total);
            progressText.Text = progress;
            mTotal = total;
            mDone = done;
            
            return SetSubProgress(0);
        }
        
        public unsafe void SetDocumentName(NativeBuffer2* name)
        {
            BringToFront();
            progressTitle.Text = String.Format(mTitleFormat, Module1.NewSystemString(name));
        }
            
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing )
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BatchProgressDialogWin));
            this.cancelButton = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.progressText = new System.Windows.Forms.Label();
            this.progressTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            // 
            // progressText
            // 
            resources.ApplyResources(this.progressText, "progressText");
            this.progressText.Name = "progressText";
            // 
            // progressTitle
            // 
            resources.ApplyResources(this.progressTitle, "progressTitle");
            this.progressTitle.Name = "progressTitle";
            // 
            // BatchProgressDialogWin
            // 
            this.CancelButton = this.cancelButton;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.progressTitle);
            this.Controls.Add(this.progressText);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchProgressDialogWin";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            mCanceled = true;
        }
    }
}

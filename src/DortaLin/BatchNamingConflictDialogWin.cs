/*
 * Asks the user how to resolve a name collision during a batch run and records the answer as an
 * integer code. The constructor inserts the colliding path into the title text that comes from
 * resources. The caller then shows the form and, after it closes, reads the code through
 * GetResult. Each of the five buttons stores its own code and closes the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using std;

namespace DortaLin
{
    public class BatchNamingConflictDialogWin : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the choice code. It is 0 until a button is clicked, then 1 for abort, 2 for rename
        /// this, 3 for rename all, 4 for overwrite this and 5 for overwrite all. Closing the form
        /// without a button leaves it at 0.
        /// </summary>
        private int mResult;
        private System.Windows.Forms.Button abortButton;
        private System.Windows.Forms.Button renameThisButton;
        private System.Windows.Forms.Button renameAllButton;
        private System.Windows.Forms.Button overwriteThisButton;
        private System.Windows.Forms.Button overwriteAllButton;
        private System.Windows.Forms.PictureBox iconBox;
        private System.Windows.Forms.Label titleText;
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public unsafe BatchNamingConflictDialogWin(NativeBuffer2* path)
        {
            mResult = 0;

            try
            {
                InitializeComponent();
                // The designer text of titleText acts as a composite format template, and the
                // converted path fills its first placeholder.
                titleText.Text = String.Format(titleText.Text, Module1.NewSystemString(path));
                // ToBitmap returns a separate bitmap, so the 32x32 icon can be disposed as soon as
                // the image is assigned.
                using (Icon icon = new Icon(SystemIcons.Exclamation,32,32))
                    iconBox.Image = icon.ToBitmap();
            }
            catch
            {
                // If setup fails part way, the partly built form is disposed before the exception
                // propagates, because the caller never receives an instance it could dispose.
                base.Dispose(true);
                throw;
            }
        }
        
        public int GetResult()
        {
            return (mResult);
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BatchNamingConflictDialogWin));
            this.abortButton = new System.Windows.Forms.Button();
            this.renameThisButton = new System.Windows.Forms.Button();
            this.renameAllButton = new System.Windows.Forms.Button();
            this.overwriteThisButton = new System.Windows.Forms.Button();
            this.overwriteAllButton = new System.Windows.Forms.Button();
            this.iconBox = new System.Windows.Forms.PictureBox();
            this.titleText = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).BeginInit();
            this.SuspendLayout();
            // 
            // abortButton
            // 
            resources.ApplyResources(this.abortButton, "abortButton");
            this.abortButton.Name = "abortButton";
            this.abortButton.UseVisualStyleBackColor = true;
            this.abortButton.Click += new System.EventHandler(this.abortButton_Click);
            // 
            // renameThisButton
            // 
            resources.ApplyResources(this.renameThisButton, "renameThisButton");
            this.renameThisButton.Name = "renameThisButton";
            this.renameThisButton.UseVisualStyleBackColor = true;
            this.renameThisButton.Click += new System.EventHandler(this.renameThisButton_Click);
            // 
            // renameAllButton
            // 
            resources.ApplyResources(this.renameAllButton, "renameAllButton");
            this.renameAllButton.Name = "renameAllButton";
            this.renameAllButton.UseVisualStyleBackColor = true;
            this.renameAllButton.Click += new System.EventHandler(this.renameAllButton_Click);
            // 
            // overwriteThisButton
            // 
            resources.ApplyResources(this.overwriteThisButton, "overwriteThisButton");
            this.overwriteThisButton.Name = "overwriteThisButton";
            this.overwriteThisButton.UseVisualStyleBackColor = true;
            this.overwriteThisButton.Click += new System.EventHandler(this.overwriteThisButton_Click);
            // 
            // overwriteAllButton
            // 
            resources.ApplyResources(this.overwriteAllButton, "overwriteAllButton");
            this.overwriteAllButton.Name = "overwriteAllButton";
            this.overwriteAllButton.UseVisualStyleBackColor = true;
            this.overwriteAllButton.Click += new System.EventHandler(this.overwriteAllButton_Click);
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
            // BatchNamingConflictDialogWin
            // 
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.titleText);
            this.Controls.Add(this.iconBox);
            this.Controls.Add(this.overwriteAllButton);
            this.Controls.Add(this.overwriteThisButton);
            this.Controls.Add(this.renameAllButton);
            this.Controls.Add(this.renameThisButton);
            this.Controls.Add(this.abortButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchNamingConflictDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private void abortButton_Click(object sender, System.EventArgs e)
        {
            mResult = 1;
            Close();
        }

        private void renameThisButton_Click(object sender, System.EventArgs e)
        {
            mResult = 2;
            Close();
        }

        private void renameAllButton_Click(object sender, System.EventArgs e)
        {
            mResult = 3;
            Close();
        }

        private void overwriteThisButton_Click(object sender, System.EventArgs e)
        {
            mResult = 4;
            Close();
        }

        private void overwriteAllButton_Click(object sender, System.EventArgs e)
        {
            mResult = 5;
            Close();
        }
    }
}

/*
 * Lets the user choose between lossless and standard compression and writes the choice straight
 * into an int owned by the caller: 0 for lossless, 1 for standard. The pointer passed to the
 * constructor must stay valid for the control's whole lifetime, because each radio button's
 * CheckedChanged handler writes through it.
 */
using System;
using System.Windows.Forms;

namespace DortaLin
{
    public class BatchSTNOptionsViewWin : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.RadioButton mLosslessRadioButton;
        private System.Windows.Forms.RadioButton mStandardRadioButton;
        private unsafe int* mCompression;
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public unsafe BatchSTNOptionsViewWin(int* compression)
        {
            try
            {
                mCompression = compression;
                InitializeComponent();
                InitializeControls();
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        public unsafe void InitializeControls()
        {
            // Setting Checked raises the handlers. On the first call, a stored nonzero value such
            // as 7 checks the standard button, and that button's handler rewrites the value as 1.
            mLosslessRadioButton.Checked = (*mCompression == 0);
            mStandardRadioButton.Checked = (*mCompression != 0);
        }
        
        public void SetEnabled(bool enable)
        {
            // Disabling the user control also disables both radio buttons inside it.
            Enabled = enable;
        }
        
        /// <summary>
        /// The tooltip belongs to the components container, so it is disposed along with this
        /// control.
        /// </summary>
        public System.Windows.Forms.ToolTip GetToolTip()
        {
            return (toolTip);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
        
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchSTNOptionsViewWin));
            this.toolTip = new System.Windows.Forms.ToolTip( this.components );
            this.mLosslessRadioButton = new System.Windows.Forms.RadioButton();
            this.mStandardRadioButton = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // mLosslessRadioButton
            // 
            resources.ApplyResources(this.mLosslessRadioButton, "mLosslessRadioButton");
            this.mLosslessRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.mLosslessRadioButton.Name = "mLosslessRadioButton";
            this.mLosslessRadioButton.TabStop = true;
            this.mLosslessRadioButton.UseVisualStyleBackColor = false;
            this.mLosslessRadioButton.CheckedChanged += new System.EventHandler(this.mLosslessRadioButton_CheckedChanged);
            // 
            // mStandardRadioButton
            // 
            resources.ApplyResources(this.mStandardRadioButton, "mStandardRadioButton");
            this.mStandardRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.mStandardRadioButton.Name = "mStandardRadioButton";
            this.mStandardRadioButton.TabStop = true;
            this.mStandardRadioButton.UseVisualStyleBackColor = false;
            this.mStandardRadioButton.CheckedChanged += new System.EventHandler(this.mStandardRadioButton_CheckedChanged);
            // 
            // BatchSTNOptionsViewWin
            // 
            this.Controls.Add(this.mStandardRadioButton);
            this.Controls.Add(this.mLosslessRadioButton);
            this.Name = "BatchSTNOptionsViewWin";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Switching buttons raises CheckedChanged on both of them. The two handlers agree: each
        /// writes 1 when standard becomes selected and 0 when lossless does.
        /// </summary>
        private unsafe void mLosslessRadioButton_CheckedChanged(object sender, EventArgs e)
        {
           *mCompression = (mLosslessRadioButton.Checked != true) ? 1 : 0;
       }

        private unsafe void mStandardRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            *mCompression = mStandardRadioButton.Checked ? 1 : 0;
        }
    }
}

/*
 * Fixed-size Windows Forms dialog showing an icon, a message and one button that returns
 * DialogResult.OK when the form is shown modally. InitializeComponent builds the controls from
 * embedded resources, then callers fill in picture, text, title and caption through setters that
 * take either a __CFString pointer, converted by Module1.StringByCFString, or a null-terminated
 * sbyte pointer.
 */
using DortaLin;
using System.Windows.Forms;

namespace DortaLin
{
    public class MessageDialogWin : Form
    {
        private Button OKButton;
        private Label MessageTextLabel;
        private PictureBox MessageIconPictureBox;
        private System.ComponentModel.Container components;

        public MessageDialogWin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// BeginInit and SuspendLayout hold layout until every control is configured and added,
        /// matched by EndInit, ResumeLayout and PerformLayout at the end.
        /// </summary>
        protected void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageDialogWin));
            this.OKButton = new System.Windows.Forms.Button();
            this.MessageTextLabel = new System.Windows.Forms.Label();
            this.MessageIconPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.MessageIconPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // OKButton
            // 
            resources.ApplyResources(this.OKButton, "OKButton");
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Name = "OKButton";
            this.OKButton.UseVisualStyleBackColor = true;
            // 
            // MessageTextLabel
            // 
            resources.ApplyResources(this.MessageTextLabel, "MessageTextLabel");
            this.MessageTextLabel.Name = "MessageTextLabel";
            // 
            // MessageIconPictureBox
            // 
            resources.ApplyResources(this.MessageIconPictureBox, "MessageIconPictureBox");
            this.MessageIconPictureBox.Name = "MessageIconPictureBox";
            this.MessageIconPictureBox.TabStop = false;
            // 
            // MessageDialogWin
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.MessageIconPictureBox);
            this.Controls.Add(this.MessageTextLabel);
            this.Controls.Add(this.OKButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "MessageDialogWin";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            ((System.ComponentModel.ISupportInitialize)(this.MessageIconPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        unsafe public void SetIcon(System.Drawing.Icon icon)
        {
            // PictureBox.Image takes an Image, so the icon is converted to a bitmap first.
            this.MessageIconPictureBox.Image = icon.ToBitmap();
        }

        unsafe public void SetMessage(__CFString* msg)
        {
            MessageTextLabel.Text = (string)Module1.StringByCFString(msg);
        }

        unsafe public void SetMessage(sbyte* msg)
        {
            // new string(sbyte*) reads up to the first zero byte, so msg must be null-terminated.
            MessageTextLabel.Text = (string)new string(msg);
        }

        unsafe public void SetDialogTitle(__CFString* title)
        {
            this.Text = (string)Module1.StringByCFString(title);
        }

        unsafe public void SetDialogTitle(sbyte* title)
        {
            this.Text = (string)new string(title);
        }

        unsafe public void SetButtonTitle(__CFString* title)
        {
            OKButton.Text = (string)Module1.StringByCFString(title);
        }

        unsafe public void SetButtonTitle(sbyte* title)
        {
            OKButton.Text = (string)new string(title);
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
                }
                finally
                {
                    // The finally block makes base.Dispose run even if disposing components
                    // throws.
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }
    }
}

/*
 * Forms one row of a naming rule list. A combo box picks the sequence type and a text box holds
 * its start number, and both are written straight into settings held outside through a pointer.
 * Each edit asks the owning dialog to refresh the primary or secondary sample text. The add and
 * delete buttons ask the dialog to insert a row after this one or to remove this one. SetEnabled
 * reads the dialog's current row count to decide which buttons may be used.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DortaLin
{
    public partial class BatchNamingViewWin : UserControl
    {
		/// <summary>
		/// Not owned here; it must outlive the control, as the handlers write through it.
		/// </summary>
		unsafe private BatchSettings.BatchNaming *mSettings;
		private BatchDialogWin mDialog;
		private bool mIsNonNumeric;
		private bool mIsPrimary;
		private System.Windows.Forms.TextBox nameEdit;
		private System.Windows.Forms.ComboBox nameType;
		private System.Windows.Forms.Button addButton;
		private System.Windows.Forms.Button delButton;
		private System.Windows.Forms.ToolTip toolTip;
		private System.ComponentModel.IContainer components;

		unsafe public BatchNamingViewWin(BatchDialogWin dialog, BatchSettings.BatchNaming *settings, bool isPrimary)
        {
			bool success = false;
			try
            {
				mDialog = dialog;
				mSettings = settings;
				mIsPrimary = isPrimary;
				mIsNonNumeric = false;
				InitializeComponent();
				// Raises nameType_SelectedIndexChanged, which sets up the text field.
				nameType.SelectedIndex = mSettings->mSequenceType;
				success = true;
            }
			finally
            {
				if (!success)
					base.Dispose(true);
            }
        }

		unsafe public void SetEnabled(bool enable)
        {
			int count;
			if (mIsPrimary)
				count = mDialog.CountPrmNamingViews();
			else
				count = mDialog.CountSecNamingViews();

			nameEdit.Enabled = enable && mSettings->mSequenceType != 0;
			nameType.Enabled = enable;
			// Rows are kept between one and three: with 3 rows add is off, with 1 row delete is
			// off, and with 2 rows both are on.
			addButton.Enabled = enable && count < 3;
			delButton.Enabled = enable && count > 1;
        }
        public ToolTip GetToolTip()
        {
    		return toolTip;
        }

        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchNamingViewWin));
			this.nameEdit = new System.Windows.Forms.TextBox();
			this.nameType = new System.Windows.Forms.ComboBox();
			this.addButton = new System.Windows.Forms.Button();
			this.delButton = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// nameEdit
			// 
			resources.ApplyResources(this.nameEdit, "nameEdit");
			this.nameEdit.Name = "nameEdit";
			this.toolTip.SetToolTip(this.nameEdit, resources.GetString("nameEdit.ToolTip"));
			this.nameEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.namdEdit_KeyPress);
			this.nameEdit.TextChanged += new System.EventHandler(this.nameEdit_TextChanged);
			this.nameEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nameEdit_KeyDown);
			// 
			// nameType
			// 
			this.nameType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.nameType.FormattingEnabled = true;
			this.nameType.Items.AddRange(new object[] {
            resources.GetString("nameType.Items"),
            resources.GetString("nameType.Items1"),
            resources.GetString("nameType.Items2"),
            resources.GetString("nameType.Items3"),
            resources.GetString("nameType.Items4")});
			resources.ApplyResources(this.nameType, "nameType");
			this.nameType.Name = "nameType";
			this.toolTip.SetToolTip(this.nameType, resources.GetString("nameType.ToolTip"));
			this.nameType.SelectedIndexChanged += new System.EventHandler(this.nameType_SelectedIndexChanged);
			// 
			// addButton
			// 
			resources.ApplyResources(this.addButton, "addButton");
			this.addButton.ForeColor = System.Drawing.SystemColors.Desktop;
			this.addButton.Name = "addButton";
			this.toolTip.SetToolTip(this.addButton, resources.GetString("addButton.ToolTip"));
			this.addButton.UseVisualStyleBackColor = true;
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// delButton
			// 
			resources.ApplyResources(this.delButton, "delButton");
			this.delButton.ForeColor = System.Drawing.SystemColors.Desktop;
			this.delButton.Name = "delButton";
			this.toolTip.SetToolTip(this.delButton, resources.GetString("delButton.ToolTip"));
			this.delButton.UseVisualStyleBackColor = true;
			this.delButton.Click += new System.EventHandler(this.delButton_Click);
			// 
			// BatchNamingView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.delButton);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.nameType);
			this.Controls.Add(this.nameEdit);
			this.Name = "BatchNamingView";
			this.ResumeLayout(false);
			this.PerformLayout();
        }

        private void nameType_SelectedIndexChanged(object sender, EventArgs e)
        {
			SetupEditField(nameType.SelectedIndex);
        }

		/// <summary>
		/// Stores the sequence type; the text field shows the rule's number only for a non-zero
		/// type, the same rule as SetEnabled.
		/// </summary>
		unsafe private void SetupEditField(int type)
        {
			mSettings->mSequenceType = type;
			nameEdit.Enabled = nameType.Enabled && type != 0;
			// Setting Text raises nameEdit_TextChanged, which parses the text back into
			// mSequenceStart and refreshes the sample again.
			nameEdit.Text = type != 0 ? Module1.NewSystemString(mSettings->mSequenceStart) : string.Empty;
			UpdateSampleText();
        }

		private void UpdateSampleText()
        {
			if (mIsPrimary)
				mDialog.UpdatePrmNamingSampleText();
			else
				mDialog.UpdateSecNamingSampleText();
        }

        unsafe private void nameEdit_TextChanged(object sender, EventArgs e)
        {
			Module1.SystemStringToInt(nameEdit.Text, &mSettings->mSequenceStart);
			UpdateSampleText();
        }

        private void namdEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
			e.Handled = mIsNonNumeric;
        }

        unsafe private void addButton_Click(object sender, EventArgs e)
        {
			if (mIsPrimary)
				mDialog.AddPrmBatchNamingViewAfter(this, null);
			else
				mDialog.AddSecBatchNamingViewAfter(this, null);
        }

        private void delButton_Click(object sender, EventArgs e)
        {
			if (mIsPrimary)
				mDialog.DelPrmBatchNamingView(this);
			else
				mDialog.DelSecBatchNamingView(this);
        }

		private void nameEdit_KeyDown(object sender, KeyEventArgs e)
        {
			mIsNonNumeric = true;
			if (!e.Shift)
            {
				// Digits are refused once the text holds 8 characters, so at most 8 can be typed;
				// deletion keys are always allowed, and with Shift held, or for any other key, the
				// character is refused.
				if (Module1.IsNumber(e))
					mIsNonNumeric = nameEdit.TextLength >= 8;
				else if (Module1.IsDelete(e))
					mIsNonNumeric = false;
			}
        }

        protected override void Dispose(bool disposing)
        {
			if (disposing)
            {
				try
                {
					if (components != null)
						components.Dispose();
                }
				finally
                {
					base.Dispose(true);
                }
            }
			else
				base.Dispose(false);
        }
    }
}

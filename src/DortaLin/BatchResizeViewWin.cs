/*
 * Edits a block of resize and colour profile options held outside the control through a pointer;
 * each checkbox, combo box and text box writes its value straight into the matching field as it
 * changes. The text boxes parse into doubles on every change and are redisplayed from the stored
 * value when focus leaves. KeyDown and KeyPress together filter keystrokes by whether the field
 * takes whole numbers or decimals. Enabled state is derived from the stored resize and
 * convert-profile flags, so it is re-applied whenever those flags or the overall enable change.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace DortaLin
{
    public partial class BatchResizeViewWin : UserControl
    {
		/// <summary>
		/// Not owned here; it must outlive the control, since every handler writes through it.
		/// </summary>
		unsafe private BatchSettings.ResizeOptions *mOptions;
		/// <summary>
		/// Read once from the current culture at construction, so a later culture change is not
		/// seen by IsKeyValid.
		/// </summary>
		private string mDecimalSeparator;
		/// <summary>
		/// Set by each KeyDown and read by the KeyPress that follows; they start true, so until a
		/// KeyDown has been seen, KeyPress lets characters through.
		/// </summary>
		private bool mWidthValid;
		private bool mHeightValid;
		private bool mResolutionValid;
		private System.Windows.Forms.CheckBox resizeCheckbox;
		private System.Windows.Forms.CheckBox constrainProportionsCheckBox;
		private System.Windows.Forms.ComboBox resizeModePopup;
		private System.Windows.Forms.Label widthTitle;
		private System.Windows.Forms.TextBox widthEdit;
		private System.Windows.Forms.ComboBox widthType;
		private System.Windows.Forms.Label heightTitle;
		private System.Windows.Forms.TextBox heightEdit;
		private System.Windows.Forms.ComboBox heightType;
		private System.Windows.Forms.Label resolutionTitle;
		private System.Windows.Forms.TextBox resolutionEdit;
		private System.Windows.Forms.ComboBox resolutionType;
		private System.Windows.Forms.Label megapixelsTitle;
		private System.Windows.Forms.CheckBox convertProfileCheckbox;
		private System.Windows.Forms.ComboBox profileNamePopup;
		private System.Windows.Forms.CheckBox embedProfileCheckbox;
		private System.Windows.Forms.PictureBox separator1;
		private System.Windows.Forms.PictureBox separator2;
		private System.Windows.Forms.ToolTip toolTip;
		private System.ComponentModel.IContainer components;

		unsafe public BatchResizeViewWin(BatchSettings.ResizeOptions *options)
        {
			bool success = false;
			try
            {
				mOptions =
					options;
				mDecimalSeparator =
					Application.CurrentCulture.NumberFormat.NumberDecimalSeparator;
				mResolutionValid = true;
				mHeightValid = true;
				mWidthValid = true;
				InitializeComponent();
				// The profile list must be filled before InitializeControls, which only selects
				// mProfileIndex when it is below the item count.
				PopulateICCProfiles();
				InitializeControls();
				success = true;
            }
			finally
            {
				// This calls the override, so the components container is disposed too.
				if (!success)
					Dispose(true);
            }
        }
		unsafe public void SetEnabled(bool enable)
        {
			Enabled = enable;
			SetResizeEnabled();
			SetProfileEnabled();
        }
        public ToolTip GetToolTip()
        {
    		return toolTip;
        }

		/// <summary>
		/// Lists the profiles of the machine's colour profile folder by file name; the list stays
		/// empty where there is no such folder.
		/// </summary>
		private void PopulateICCProfiles()
        {
			string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "spool", "drivers", "color");
			if (Directory.Exists(folder))
            {
				// Items follow Directory.GetFiles order, and mProfileIndex is a position in this
				// list, so the stored index points at whichever file lands there.
				foreach (string file in Directory.GetFiles(folder))
                {
					// Lowercased so that the match ignores case: Example.ICM gives .icm and is
					// listed as Example.
					string extension = Path.GetExtension(file).ToLowerInvariant();
					if (extension == ".icc" || extension == ".icm")
						profileNamePopup.Items.Add(Path.GetFileNameWithoutExtension(file));
                }
            }
        }

		unsafe public void InitializeControls()
        {
			resizeCheckbox.Checked = mOptions->mResize;
			constrainProportionsCheckBox.Checked = mOptions->mConstrainProportions;
			// Setting SelectedIndex, Checked and Text raises the matching handlers when the value
			// differs from the control's current one, and they write the same values back; setting
			// widthType and heightType this way recomputes mIsWidthInt and mIsHeightInt from the
			// stored units.
			resizeModePopup.SelectedIndex = mOptions->mResizeMode;
			widthType.SelectedIndex = mOptions->mWidthType;
			widthEdit.Text = Module1.NewSystemString(mOptions->mWidth);
			heightType.SelectedIndex = mOptions->mHeightType;
			heightEdit.Text = Module1.NewSystemString(mOptions->mHeight);
			resolutionType.SelectedIndex = mOptions->mResolutionType;
			resolutionEdit.Text = Module1.NewSystemString(mOptions->mResolution);
			convertProfileCheckbox.Checked = mOptions->mConvertProfile;
			// With no profile folder, or fewer files than the stored index, nothing is selected
			// and mProfileIndex is left as it was.
			if (mOptions->mProfileIndex < profileNamePopup.Items.Count)
				profileNamePopup.SelectedIndex = mOptions->mProfileIndex;
			embedProfileCheckbox.Checked = mOptions->mEmbedProfile;
			// Called directly because CheckedChanged fires only on a change: with mResize false
			// the checkbox stays unchecked, no event fires, and the size controls would otherwise
			// stay enabled.
			SetResizeEnabled();
			SetProfileEnabled();
        }

		/// <summary>
		/// The size controls take part only while resizing is on.
		/// </summary>
		unsafe private void SetResizeEnabled()
        {
			// resizeCheckbox is not in the list, so it stays usable while the size controls are
			// off.
			Control[] controls = { constrainProportionsCheckBox, resizeModePopup, widthTitle, widthEdit, widthType, heightTitle, heightEdit, heightType, resolutionTitle, resolutionEdit, resolutionType, megapixelsTitle };
			foreach (Control control in controls)
				control.Enabled = mOptions->mResize;
        }

		unsafe private void SetProfileEnabled()
        {
			// Only the profile list follows the convert flag; embedProfileCheckbox stays enabled
			// either way.
			profileNamePopup.Enabled = mOptions->mConvertProfile;
        }

		private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchResizeViewWin));
			this.resizeCheckbox = new System.Windows.Forms.CheckBox();
			this.constrainProportionsCheckBox = new System.Windows.Forms.CheckBox();
			this.resizeModePopup = new System.Windows.Forms.ComboBox();
			this.widthTitle = new System.Windows.Forms.Label();
			this.widthEdit = new System.Windows.Forms.TextBox();
			this.widthType = new System.Windows.Forms.ComboBox();
			this.heightTitle = new System.Windows.Forms.Label();
			this.heightEdit = new System.Windows.Forms.TextBox();
			this.heightType = new System.Windows.Forms.ComboBox();
			this.resolutionTitle = new System.Windows.Forms.Label();
			this.resolutionEdit = new System.Windows.Forms.TextBox();
			this.resolutionType = new System.Windows.Forms.ComboBox();
			this.convertProfileCheckbox = new System.Windows.Forms.CheckBox();
			this.profileNamePopup = new System.Windows.Forms.ComboBox();
			this.embedProfileCheckbox = new System.Windows.Forms.CheckBox();
			this.separator1 = new System.Windows.Forms.PictureBox();
			this.separator2 = new System.Windows.Forms.PictureBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.megapixelsTitle = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.separator1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.separator2)).BeginInit();
			this.SuspendLayout();
			// 
			// resizeCheckbox
			// 
			resources.ApplyResources(this.resizeCheckbox, "resizeCheckbox");
			this.resizeCheckbox.Name = "resizeCheckbox";
			this.toolTip.SetToolTip(this.resizeCheckbox, resources.GetString("resizeCheckbox.ToolTip"));
			this.resizeCheckbox.UseVisualStyleBackColor = true;
			this.resizeCheckbox.CheckedChanged += new System.EventHandler(this.resizeCheckbox_CheckedChanged);
			// 
			// constrainProportionsCheckBox
			// 
			resources.ApplyResources(this.constrainProportionsCheckBox, "constrainProportionsCheckBox");
			this.constrainProportionsCheckBox.Name = "constrainProportionsCheckBox";
			this.constrainProportionsCheckBox.UseVisualStyleBackColor = true;
			this.constrainProportionsCheckBox.CheckedChanged += new System.EventHandler(this.constrainProportionsCheckBox_CheckedChanged);
			// 
			// resizeModePopup
			// 
			this.resizeModePopup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.resizeModePopup.FormattingEnabled = true;
			this.resizeModePopup.Items.AddRange(new object[] {
            resources.GetString("resizeModePopup.Items"),
            resources.GetString("resizeModePopup.Items1"),
            resources.GetString("resizeModePopup.Items2"),
            resources.GetString("resizeModePopup.Items3")});
			resources.ApplyResources(this.resizeModePopup, "resizeModePopup");
			this.resizeModePopup.Name = "resizeModePopup";
			this.resizeModePopup.SelectedIndexChanged += new System.EventHandler(this.resizeModePopup_SelectedIndexChanged);
			// 
			// widthTitle
			// 
			resources.ApplyResources(this.widthTitle, "widthTitle");
			this.widthTitle.Name = "widthTitle";
			// 
			// widthEdit
			// 
			resources.ApplyResources(this.widthEdit, "widthEdit");
			this.widthEdit.Name = "widthEdit";
			this.toolTip.SetToolTip(this.widthEdit, resources.GetString("widthEdit.ToolTip"));
			this.widthEdit.TextChanged += new System.EventHandler(this.widthEdit_TextChanged);
			this.widthEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.widthEdit_KeyDown);
			this.widthEdit.Leave += new System.EventHandler(this.widthEdit_Leave);
			this.widthEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.widthEdit_KeyPress);
			// 
			// widthType
			// 
			this.widthType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.widthType.FormattingEnabled = true;
			this.widthType.Items.AddRange(new object[] {
            resources.GetString("widthType.Items"),
            resources.GetString("widthType.Items1"),
            resources.GetString("widthType.Items2"),
            resources.GetString("widthType.Items3")});
			resources.ApplyResources(this.widthType, "widthType");
			this.widthType.Name = "widthType";
			this.toolTip.SetToolTip(this.widthType, resources.GetString("widthType.ToolTip"));
			this.widthType.SelectedIndexChanged += new System.EventHandler(this.widthType_SelectedIndexChanged);
			// 
			// heightTitle
			// 
			resources.ApplyResources(this.heightTitle, "heightTitle");
			this.heightTitle.Name = "heightTitle";
			// 
			// heightEdit
			// 
			resources.ApplyResources(this.heightEdit, "heightEdit");
			this.heightEdit.Name = "heightEdit";
			this.toolTip.SetToolTip(this.heightEdit, resources.GetString("heightEdit.ToolTip"));
			this.heightEdit.TextChanged += new System.EventHandler(this.heightEdit_TextChanged);
			this.heightEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.heightEdit_KeyDown);
			this.heightEdit.Leave += new System.EventHandler(this.heightEdit_Leave);
			this.heightEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.heightEdit_KeyPress);
			// 
			// heightType
			// 
			this.heightType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.heightType.FormattingEnabled = true;
			this.heightType.Items.AddRange(new object[] {
            resources.GetString("heightType.Items"),
            resources.GetString("heightType.Items1"),
            resources.GetString("heightType.Items2"),
            resources.GetString("heightType.Items3")});
			resources.ApplyResources(this.heightType, "heightType");
			this.heightType.Name = "heightType";
			this.toolTip.SetToolTip(this.heightType, resources.GetString("heightType.ToolTip"));
			this.heightType.SelectedIndexChanged += new System.EventHandler(this.heightType_SelectedIndexChanged);
			// 
			// resolutionTitle
			// 
			resources.ApplyResources(this.resolutionTitle, "resolutionTitle");
			this.resolutionTitle.Name = "resolutionTitle";
			// 
			// resolutionEdit
			// 
			resources.ApplyResources(this.resolutionEdit, "resolutionEdit");
			this.resolutionEdit.Name = "resolutionEdit";
			this.toolTip.SetToolTip(this.resolutionEdit, resources.GetString("resolutionEdit.ToolTip"));
			this.resolutionEdit.TextChanged += new System.EventHandler(this.resolutionEdit_TextChanged);
			this.resolutionEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.resolutionEdit_KeyDown);
			this.resolutionEdit.Leave += new System.EventHandler(this.resolutionEdit_Leave);
			this.resolutionEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.resolutionEdit_KeyPress);
			// 
			// resolutionType
			// 
			this.resolutionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.resolutionType.FormattingEnabled = true;
			this.resolutionType.Items.AddRange(new object[] {
            resources.GetString("resolutionType.Items"),
            resources.GetString("resolutionType.Items1")});
			resources.ApplyResources(this.resolutionType, "resolutionType");
			this.resolutionType.Name = "resolutionType";
			this.toolTip.SetToolTip(this.resolutionType, resources.GetString("resolutionType.ToolTip"));
			this.resolutionType.SelectedIndexChanged += new System.EventHandler(this.resolutionType_SelectedIndexChanged);
			// 
			// convertProfileCheckbox
			// 
			resources.ApplyResources(this.convertProfileCheckbox, "convertProfileCheckbox");
			this.convertProfileCheckbox.Name = "convertProfileCheckbox";
			this.toolTip.SetToolTip(this.convertProfileCheckbox, resources.GetString("convertProfileCheckbox.ToolTip"));
			this.convertProfileCheckbox.UseVisualStyleBackColor = true;
			this.convertProfileCheckbox.CheckedChanged += new System.EventHandler(this.convertProfileCheckbox_CheckedChanged);
			// 
			// profileNamePopup
			// 
			this.profileNamePopup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.profileNamePopup.FormattingEnabled = true;
			resources.ApplyResources(this.profileNamePopup, "profileNamePopup");
			this.profileNamePopup.Name = "profileNamePopup";
			this.toolTip.SetToolTip(this.profileNamePopup, resources.GetString("profileNamePopup.ToolTip"));
			this.profileNamePopup.SelectedIndexChanged += new System.EventHandler(this.profileNamePopup_SelectedIndexChanged);
			// 
			// embedProfileCheckbox
			// 
			resources.ApplyResources(this.embedProfileCheckbox, "embedProfileCheckbox");
			this.embedProfileCheckbox.Name = "embedProfileCheckbox";
			this.toolTip.SetToolTip(this.embedProfileCheckbox, resources.GetString("embedProfileCheckbox.ToolTip"));
			this.embedProfileCheckbox.UseVisualStyleBackColor = true;
			this.embedProfileCheckbox.CheckedChanged += new System.EventHandler(this.embedProfileCheckbox_CheckedChanged);
			// 
			// separator1
			// 
			this.separator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.separator1, "separator1");
			this.separator1.Name = "separator1";
			this.separator1.TabStop = false;
			// 
			// separator2
			// 
			this.separator2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.separator2, "separator2");
			this.separator2.Name = "separator2";
			this.separator2.TabStop = false;
			// 
			// megapixelsTitle
			// 
			resources.ApplyResources(this.megapixelsTitle, "megapixelsTitle");
			this.megapixelsTitle.Name = "megapixelsTitle";
			// 
			// BatchResizeViewWin
			// 
			this.Controls.Add(this.megapixelsTitle);
			this.Controls.Add(this.separator2);
			this.Controls.Add(this.separator1);
			this.Controls.Add(this.embedProfileCheckbox);
			this.Controls.Add(this.profileNamePopup);
			this.Controls.Add(this.convertProfileCheckbox);
			this.Controls.Add(this.resolutionType);
			this.Controls.Add(this.resolutionEdit);
			this.Controls.Add(this.resolutionTitle);
			this.Controls.Add(this.heightType);
			this.Controls.Add(this.heightEdit);
			this.Controls.Add(this.heightTitle);
			this.Controls.Add(this.widthType);
			this.Controls.Add(this.widthEdit);
			this.Controls.Add(this.widthTitle);
			this.Controls.Add(this.resizeCheckbox);
			this.Controls.Add(this.constrainProportionsCheckBox);
			this.Controls.Add(this.resizeModePopup);
			this.Name = "BatchResizeViewWin";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.separator1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.separator2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
        }
        unsafe private void resizeCheckbox_CheckedChanged(object sender, EventArgs e)
        {
			mOptions->mResize = resizeCheckbox.Checked;
			SetResizeEnabled();
        }

        unsafe private void constrainProportionsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
			mOptions->mConstrainProportions = constrainProportionsCheckBox.Checked;
        }

        unsafe private void resizeModePopup_SelectedIndexChanged(object sender, EventArgs e)
        {
			mOptions->mResizeMode = resizeModePopup.SelectedIndex;
        }

        unsafe private void widthEdit_TextChanged(object sender, EventArgs e)
        {
			Module1.SystemStringToDouble(widthEdit.Text, &mOptions->mWidth);
        }

		/// <summary>
		/// The first unit (pixels) takes whole numbers only; the others take a decimal separator.
		/// </summary>
        unsafe private void widthType_SelectedIndexChanged(object sender, EventArgs e)
        {
			mOptions->mWidthType = widthType.SelectedIndex;
			mOptions->mIsWidthInt = widthType.SelectedIndex == 0;
        }

        unsafe private void heightEdit_TextChanged(object sender, EventArgs e)
        {
			Module1.SystemStringToDouble(heightEdit.Text, &mOptions->mHeight);
        }

        unsafe private void heightType_SelectedIndexChanged(object sender, EventArgs e)
        {
			mOptions->mHeightType = heightType.SelectedIndex;
			// Same rule as widthType: unit index 0 means whole numbers only.
			mOptions->mIsHeightInt = heightType.SelectedIndex == 0;
        }

        unsafe private void resolutionEdit_TextChanged(object sender, EventArgs e)
        {
			Module1.SystemStringToDouble(resolutionEdit.Text, &mOptions->mResolution);
        }

        unsafe private void resolutionType_SelectedIndexChanged(object sender, EventArgs e)
        {
			mOptions->mResolutionType = resolutionType.SelectedIndex;
        }

        unsafe private void convertProfileCheckbox_CheckedChanged(object sender, EventArgs e)
        {
			mOptions->mConvertProfile = convertProfileCheckbox.Checked;
			SetProfileEnabled();
        }

        unsafe private void profileNamePopup_SelectedIndexChanged(object sender, EventArgs e)
        {
			mOptions->mProfileIndex = profileNamePopup.SelectedIndex;
        }

        unsafe private void embedProfileCheckbox_CheckedChanged(object sender, EventArgs e)
        {
			mOptions->mEmbedProfile = embedProfileCheckbox.Checked;
        }

		private bool IsKeyValid(KeyEventArgs e, string text, bool isInt)
        {
			bool result = false;
			// With Shift held every key is refused.
			if (!e.Shift)
            {
				result =
					Module1.IsNumber(e) || Module1.IsDelete(e);
				// A separator is allowed only in a decimal field and only once: with separator "."
				// a pixel width rejects "." outright, and in another unit "2.5" rejects a second
				// ".".
				if (!result && !isInt && !text.Contains(mDecimalSeparator))
					result =
						Module1.IsSeparator(e);
            }
			return result;
        }

		unsafe private void widthEdit_KeyDown(object sender, KeyEventArgs e)
        {
			mWidthValid =
				IsKeyValid(e, widthEdit.Text, mOptions->mIsWidthInt);
        }

		private void widthEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
			// A true Handled drops the character that KeyDown judged invalid; KeyDown runs first
			// for the same keystroke.
			e.Handled = !mWidthValid;
        }

		unsafe private void widthEdit_Leave(object sender, EventArgs e)
        {
			// Replaces whatever was typed with the stored value's text, so the box ends up showing
			// what mWidth holds.
			widthEdit.Text =
				Module1.NewSystemString(mOptions->mWidth);
        }

		unsafe private void heightEdit_KeyDown(object sender, KeyEventArgs e)
        {
			mHeightValid =
				IsKeyValid(e, heightEdit.Text, mOptions->mIsHeightInt);
        }

		private void heightEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
			e.Handled = !mHeightValid;
        }

		unsafe private void heightEdit_Leave(object sender, EventArgs e)
        {
			heightEdit.Text =
				Module1.NewSystemString(mOptions->mHeight);
        }

		private void resolutionEdit_KeyDown(object sender, KeyEventArgs e)
        {
			// Resolution has no whole-number unit, so a separator is always allowed once.
			mResolutionValid =
				IsKeyValid(e, resolutionEdit.Text, false);
        }
		private void resolutionEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
			e.Handled = !mResolutionValid;
        }

		unsafe private void resolutionEdit_Leave(object sender, EventArgs e)
        {
			resolutionEdit.Text =
				Module1.NewSystemString(mOptions->mResolution);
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
					// In finally so that the base control is released even if disposing the
					// components throws.
					base.Dispose(true);
                }
            }
			else
				base.Dispose(false);
        }
    }
}

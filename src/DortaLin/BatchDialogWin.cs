/*
 * Edits a native settings struct, held by pointer, through a tabbed modal dialog covering the
 * source folder, a primary and an optional secondary output (destination, naming rules, file type,
 * resize), sharpening, texture and film-grain values, and a watermark. Every control handler
 * writes its value straight into the struct, then calls the Set…Enabled methods, which grey out or
 * hide controls according to the struct's current fields. Naming-rule views sit in two fixed
 * arrays kept packed from slot 0, and each add or remove is mirrored into the struct through
 * Module1. Tooltip texts from child views are moved into the dialog's one ToolTip and shown in the
 * description box on hover. The constructor must run InitializeComponent, InitializeDialog and
 * InitializeControls in that order, and Load/Save copy the struct's raw bytes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DortaLin
{
    public partial class BatchDialogWin : Form
    {
        //--------------------------------------------------------------------------
        private unsafe BatchSettings* mSettings;

        /// <summary>
        /// Set once by the constructor from its argument.
        /// </summary>
        private bool mIsCurrentSettingsAvailable;

        /// <summary>
        /// Shared between numericEdit_KeyDown, which decides it, and numericEdit_KeyPress, which
        /// acts on it for the same keystroke.
        /// </summary>
        private bool mOptionsEditIsInvalid;

        /// <summary>
        /// Mirrors presetPopup's selection; presetPopup_SelectedIndexChanged writes the same number
        /// into mSettings-&gt;mPresetIndex.
        /// </summary>
        private int mPresetPopupIndex;

        private System.Windows.Forms.TabControl tab;
        private System.Windows.Forms.TabPage tabPage0;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.ComboBox presetPopup;
        private System.Windows.Forms.Label presetTitle;
        private System.Windows.Forms.Label srcTypeTitle;
        private System.Windows.Forms.ComboBox srcTypePopup;
        private System.Windows.Forms.Button srcChooseButton;
        private System.Windows.Forms.Label srcPathTitle;
        private System.Windows.Forms.Label srcPathText;
        private System.Windows.Forms.CheckBox srcFoldersCheckbox;
        /// <summary>
        /// Three slots, filled from slot 0 with no gaps; slot i holds the view of the rule at
        /// position i of the primary naming order, which keeps view order and settings order in
        /// step.
        /// </summary>
        private BatchNamingViewWin[] mPrmNamingViews;
        /// <summary>
        /// These four views are built over fields of *mSettings and edit them in place; only one of
        /// the three option views is visible at a time.
        /// </summary>
        private BatchResizeViewWin mPrmFileResizeView;
        private BatchJpegOptionsViewWin mPrmFileJpegOptionsView;
        private BatchTiffOptionsViewWin mPrmFileTiffOptionsView;
        private BatchSTNOptionsViewWin mPrmFileStnOptionsView;
        private System.Windows.Forms.Label prmDstTypeTitle;
        private System.Windows.Forms.ComboBox prmDstTypePopup;
        private System.Windows.Forms.Button prmDstChooseButton;
        private System.Windows.Forms.Label prmDstPathText;
        private System.Windows.Forms.Label prmDstPathTitle;
        private System.Windows.Forms.CheckBox prmDstFoldersCheckbox;
        private System.Windows.Forms.Panel prmNamingViewPane;
        private System.Windows.Forms.Label prmNamingSampleText;
        private System.Windows.Forms.Label prmNamingSampleTitle;
        private System.Windows.Forms.GroupBox prmFileGroupbox;
        private System.Windows.Forms.Panel prmFileOptionsPane;
        private System.Windows.Forms.CheckBox prmFileFlattenCheckbox;
        private System.Windows.Forms.ComboBox prmFileTypePopup;
        private System.Windows.Forms.Label prmFileTypeTitle;
        private System.Windows.Forms.Panel prmFileResizePane;
        /// <summary>
        /// Secondary counterparts of the primary views, packed and ordered the same way; they are
        /// enabled only while mSettings-&gt;mSecEnabled is set.
        /// </summary>
        private BatchNamingViewWin[] mSecNamingViews;
        private BatchResizeViewWin mSecFileResizeView;
        private BatchJpegOptionsViewWin mSecFileJpegOptionsView;
        private BatchTiffOptionsViewWin mSecFileTiffOptionsView;
        private BatchSTNOptionsViewWin mSecFileStnOptionsView;
        private System.Windows.Forms.CheckBox secEnableCheckbox;
        private System.Windows.Forms.GroupBox secFileGroupbox;
        private System.Windows.Forms.Panel secFileOptionsPane;
        private System.Windows.Forms.CheckBox secFileFlattenCheckbox;
        private System.Windows.Forms.ComboBox secFileTypePopup;
        private System.Windows.Forms.Label secFileTypeTitle;
        private System.Windows.Forms.Panel secFileResizePane;
        private System.Windows.Forms.Panel secNamingViewPane;
        private System.Windows.Forms.Label secNamingSampleText;
        private System.Windows.Forms.Label secNamingSampleTitle;
        private System.Windows.Forms.CheckBox secDstFoldersCheckbox;
        private System.Windows.Forms.Label secDstPathText;
        private System.Windows.Forms.Label secDstPathTitle;
        private System.Windows.Forms.Button secDstChooseButton;
        private System.Windows.Forms.ComboBox secDstTypePopup;
        private System.Windows.Forms.Label secDstTypeTitle;
        private System.Windows.Forms.GroupBox textureGroupBox;
        private System.Windows.Forms.Label optionsTextureTitle;
        private System.Windows.Forms.Label optionsTextureAmountTitle;
        private System.Windows.Forms.TextBox optionsTextureAmountEdit;
        private System.Windows.Forms.TrackBar optionsTextureAmountSlider;
        private System.Windows.Forms.TextBox optionsTextureThresholdEdit;
        private System.Windows.Forms.TrackBar optionsTextureThresholdSlider;
        private System.Windows.Forms.Label optionsTextureThresholdTitle;
        private System.Windows.Forms.TextBox optionsTextureSmoothnessEdit;
        private System.Windows.Forms.TrackBar optionsTextureSmoothnessSlider;
        private System.Windows.Forms.Label optionsTextureSmoothnessTitle;
        private System.Windows.Forms.Button optionsTextureDefault;
        private System.Windows.Forms.GroupBox fileGrainGroupBox;
        private System.Windows.Forms.TextBox optionsFilmGrainsAmountEdit;
        private System.Windows.Forms.TrackBar optionsFilmGrainsAmountSlider;
        private System.Windows.Forms.Label optionsFilmGrainsAmountTitle;
        private System.Windows.Forms.Label optionsFilmGrainsTitle;
        private System.Windows.Forms.Button optionsFilmGrainsDefault;
        private System.Windows.Forms.CheckBox optionsFilmGrainsEnableCheckbox;
        private System.Windows.Forms.GroupBox sharpeningGroupBox;
        private System.Windows.Forms.CheckBox optionsSharpeningEnableCheckbox;
        private System.Windows.Forms.ComboBox optionsSharpeningMethodPopup;
        private System.Windows.Forms.Label optionsSharpeningMethodTitle;
        private System.Windows.Forms.TextBox optionsSharpeningThresholdEdit;
        private System.Windows.Forms.TrackBar optionsSharpeningThresholdSlider;
        private System.Windows.Forms.Label optionsSharpeningThresholdTitle;
        private System.Windows.Forms.TextBox optionsSharpeningShadowEdit;
        private System.Windows.Forms.TrackBar optionsSharpeningShadowSlider;
        private System.Windows.Forms.Label optionsSharpeningShadowTitle;
        private System.Windows.Forms.TextBox optionsSharpeningRadiusEdit;
        private System.Windows.Forms.TrackBar optionsSharpeningRadiusSlider;
        private System.Windows.Forms.Label optionsSharpeningRadiusTitle;
        private System.Windows.Forms.TextBox optionsSharpeningAmountEdit;
        private System.Windows.Forms.TrackBar optionsSharpeningAmountSlider;
        private System.Windows.Forms.Label optionsSharpeningAmountTitle;
        private System.Windows.Forms.Label optionsSharpeningTitle;
        private System.Windows.Forms.Button optionsSharpeningDefault;
        private System.Windows.Forms.CheckBox prmWatermarkEnableCheckbox;
        private System.Windows.Forms.CheckBox secWatermarkEnableCheckbox;
        private System.Windows.Forms.Label watermarkPositionTitle;
        private System.Windows.Forms.ComboBox watermarkPositionPopup;
        private System.Windows.Forms.Label watermarkChooseTitle;
        private System.Windows.Forms.Button watermarkChooseButton;
        private System.Windows.Forms.Label watermarkPathTitle;
        private System.Windows.Forms.Label watermarkPathText;
        private System.Windows.Forms.Button applyButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button loadButton;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button helpButton;
        private System.Windows.Forms.GroupBox descriptionGroupBox;
        private System.Windows.Forms.Label descriptionText;

        /// <summary>
        /// The dialog's single tooltip, which ends up holding the texts of its own controls and of
        /// every child view; MouseEnterHandler reads from it.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;

        //--------------------------------------------------------------------------
        private unsafe void SetSrcTabEnabled()
        {
            // Only source type 0 uses the folder path and subfolder controls, so any other source
            // type greys all four out.
            bool bEnabled = (mSettings->mSrcType == 0);

            srcChooseButton.Enabled = bEnabled;
            srcPathTitle.Enabled = bEnabled;
            srcPathText.Enabled = bEnabled;
            srcFoldersCheckbox.Enabled = bEnabled;
        }

        /// <summary>
        /// Kept as a separate entry point so srcTypePopup and prmFileTypePopup handlers read the
        /// same way as the other tabs; it only forwards.
        /// </summary>
        private void SetPrmFileTypeTabEnabled()
        {
            SetPrmFilePaneEnabled();
        }

        private void SetSecFileTypeTabEnabled()
        {
            SetSecFilePaneEnabled();
        }

        protected ToolTip GetToolTip()
        {
            return toolTip;
        }

        /// <summary>
        /// Walks a control and all its descendants. Each control gets hover handlers that copy its
        /// tip into the description box. If the tips live in another ToolTip (a child view's), each
        /// text is moved into the dialog's toolTip and cleared at the source, so one tooltip serves
        /// the whole dialog. Calling this twice on the same control attaches its handlers twice,
        /// which is why InitializeDialog processes the dialog before adding views.
        /// </summary>
        protected void AddToolTipsFromConotrol(Control control, ToolTip toolTip)
        {
            if (control != null)
            {
                string text = toolTip.GetToolTip(control);
                if (text != null)
                {
                    control.MouseEnter += new System.EventHandler(MouseEnterHandler);
                    control.MouseLeave += new System.EventHandler(MouseLeaveHandler);

                    ToolTip dialogToolTip = this.toolTip;
                    // When the dialog passes its own toolTip nothing needs moving; only the
                    // handlers are attached.
                    if (dialogToolTip != toolTip)
                    {
                        dialogToolTip.SetToolTip(control, text);
                        toolTip.SetToolTip(control, null);
                    }
                }

                // Recursion reaches labels and buttons nested inside group boxes, panes and views.
                Control.ControlCollection children = control.Controls;
                if (children != null)
                {
                    for (int i = 0; i < children.Count; ++i)
                    {
                        AddToolTipsFromConotrol(children[i], toolTip);
                    }
                }
            }
        }

        /// <summary>
        /// Clears the dialog's tip text for a view and all its descendants before the view is
        /// disposed, so the shared toolTip holds no entries for dead controls.
        /// </summary>
        protected void DelToolTipsForControl(Control control)
        {
            if (control != null)
            {
                if (toolTip.GetToolTip(control) != null)
                {
                    toolTip.SetToolTip(control, null);
                }

                Control.ControlCollection children = control.Controls;
                if (children != null)
                {
                    for (int i = 0 ; i < children.Count; ++i)
                    {
                        DelToolTipsForControl(children[i]);
                    }
                }
            }
        }

        /// <summary>
        /// The text comes from the dialog's toolTip, where AddToolTipsFromConotrol placed it, not
        /// from the sender's original ToolTip.
        /// </summary>
        protected void MouseEnterHandler(object sender, EventArgs e)
        {
            descriptionText.Text = toolTip.GetToolTip((Control)sender);
        }

        protected void MouseLeaveHandler(object sender, EventArgs e)
        {
            // Leaving any hooked control empties the description box until another is entered.
            descriptionText.Text = string.Empty;
        }

        //--------------------------------------------------------------------------
        public unsafe BatchDialogWin(BatchSettings* settings, bool isCurrentSettingAvailable)
        {
            // The pointer is kept for the dialog's lifetime; this class keeps no copy of the
            // struct and every handler writes through it as controls change.
            mSettings = settings;

            bool success = false;

            try
            {
                mIsCurrentSettingsAvailable = isCurrentSettingAvailable;

                mOptionsEditIsInvalid = false;

                mPresetPopupIndex = 0;

                // Creates the controls; the next two steps read and populate them, so this must
                // come first.
                InitializeComponent();

                // Builds the naming, resize and file-option views; InitializeControls relies on
                // them because the handlers it triggers call SetFileControlsEnabled and
                // SetNamingViewsEnabled on these views.
                InitializeDialog();

                InitializeControls();

                success = true;
            }
            finally
            {
                // If any of the three steps throws, the partly built form is disposed before the
                // exception leaves the constructor.
                if (success == false)
                {
                    base.Dispose(true);
                }
            }
        }

        //--------------------------------------------------------------------------
        public int CountPrmNamingViews()
        {
            // Counts non-null slots; because the array is kept packed, the count is also the index
            // of the first free slot. Example: [A, B, null] gives 2.
            int count = 0;

            int i;
            if (mPrmNamingViews != null)
            {
                for (i = 0; i < mPrmNamingViews.Length; ++i)
                {
                    count += (mPrmNamingViews[i] == null) ? 0 : 1;
                }
            }

            return count;
        }

        /// <summary>
        /// Inserts a naming view just below the given view, or at the top when view is null, and
        /// returns it. When settings is null a new rule is created in the struct at the same index;
        /// InitializeNamingViews passes existing rule pointers instead so nothing is inserted.
        /// </summary>
        public unsafe BatchNamingViewWin AddPrmBatchNamingViewAfter(BatchNamingViewWin view, BatchSettings.BatchNaming* settings)
        {
            int i;

            int count = mPrmNamingViews.Length;

            int index;
            if (view == null)
            {
                index = 0;
            }
            else
            {
                // The slot after the given view becomes the new view's slot.
                index = Array.IndexOf(mPrmNamingViews, view) + 1;
            }

            if (settings == null)
            {
                // Keeps the struct's rule list in step with the view list by inserting at the same
                // index.
                settings = Module1.InsertPrmBatchNaming(mSettings, index);
            }

            BatchNamingViewWin newView = new BatchNamingViewWin(this, settings, true);
            // Views are stacked at multiples of the new view's height, so slot i sits at Y =
            // height × i.
            newView.Location = new Point(0, newView.Size.Height * index);
            prmNamingViewPane.Controls.Add(newView);

            BatchNamingViewWin cachedView = newView;
            // Shifts the views from index onward down one slot and one view height. Example: [A,
            // B, null], adding after A gives index 1; slot 1 takes the new view and B moves to
            // slot 2, Y raised by one height, giving [A, new, B].
            for (i = index; i < count; ++i)
            {
                BatchNamingViewWin temp = mPrmNamingViews[i];
                mPrmNamingViews[i] = cachedView;
                cachedView = temp;

                if (temp != null)
                {
                    Point temp_point = temp.Location;
                    temp_point.Y += newView.Size.Height;
                    temp.Location = temp_point;
                }
            }

            // Refreshes the sample line, the enabled state of the new view and the tab order, all
            // of which depend on the list just changed.
            UpdatePrmNamingSampleText();

            SetPrmNamingTabEnabled();

            AssignPrmTabIndexes();

            // Moves the new view's tooltips into the dialog's toolTip and hooks hover for the
            // description box.
            AddToolTipsFromConotrol(newView, newView.GetToolTip());

            return newView;
        }

        /// <summary>
        /// Removes a view and its rule, unless it is the last view or is not in the list; at least
        /// one primary rule always remains.
        /// </summary>
        public unsafe void DelPrmBatchNamingView(BatchNamingViewWin view)
        {
            int i;

            int count = CountPrmNamingViews();

            int index = Array.IndexOf(mPrmNamingViews, view);
            
            if (count > 1 && index != -1)
            {
                prmNamingViewPane.Controls.Remove(view);

                // Empties the slot, then the loop pulls every later view up one slot and one
                // height. Example: deleting A from [A, B, C] yields [B, C, null] with B and C
                // moved up.
                mPrmNamingViews[index] = null;

                for (i = index + 1; i < count; ++i)
                {
                    BatchNamingViewWin temp = mPrmNamingViews[i];

                    if (temp != null)
                    {
                        Point temp_point = temp.Location;
                        temp_point.Y -= view.Size.Height;
                        temp.Location = temp_point;

                        mPrmNamingViews[i - 1] = temp;
                        mPrmNamingViews[i] = null;
                    }
                }

                // Removes the rule at the same index from the struct, mirroring the view removal.
                Module1.RemovePrmBatchNaming(mSettings, index);

                UpdatePrmNamingSampleText();

                SetPrmNamingTabEnabled();

                AssignPrmTabIndexes();

                // Tooltip entries are cleared before Dispose so the shared toolTip does not keep
                // texts for a disposed control.
                DelToolTipsForControl(view);

                view.Dispose();
            }
        }

        /// <summary>
        /// Uses each view's slot as its TabIndex so the Tab key visits rules top to bottom; empty
        /// slots are skipped.
        /// </summary>
        public void AssignPrmTabIndexes()
        {
            int i;

            int count = mPrmNamingViews.Length;

            for (i = 0; i < count; ++i)
            {
                if (mPrmNamingViews[i] != null)
                {
                    mPrmNamingViews[i].TabIndex = i;
                }
            }
        }

        //--------------------------------------------------------------------------
        public int CountSecNamingViews()
        {
            // Same count as CountPrmNamingViews, for the secondary list.
            int count = 0;

            int i;
            if (mSecNamingViews != null)
            {
                for (i = 0; i < mSecNamingViews.Length; ++i)
                {
                    count += (mSecNamingViews[i] == null) ? 0 : 1;
                }
            }

            return count;
        }

        /// <summary>
        /// Secondary twin of AddPrmBatchNamingViewAfter: same slot choice, shifting and refresh
        /// steps, inserting through Module1.InsertSecBatchNaming and passing false to the view
        /// where the primary passes true.
        /// </summary>
        public unsafe BatchNamingViewWin AddSecBatchNamingViewAfter(BatchNamingViewWin view, BatchSettings.BatchNaming* settings)
        {
            int i;

            int count = mSecNamingViews.Length;

            int index;
            if (view == null)
            {
                index = 0;
            }
            else
            {
                index = System.Array.IndexOf(mSecNamingViews, view) + 1;
            }

            if (settings == null)
            {
                settings = Module1.InsertSecBatchNaming(mSettings, index);
            }

            BatchNamingViewWin NewView = new BatchNamingViewWin(this, settings, false);
            NewView.Location = new Point(0, NewView.Size.Height * index);
            secNamingViewPane.Controls.Add(NewView);

            BatchNamingViewWin CachedView = NewView;
            for (i = index; i < count; ++i)
            {
                BatchNamingViewWin temp = mSecNamingViews[i];
                mSecNamingViews[i] = CachedView;
                CachedView = temp;

                if (temp != null)
                {
                    Point temp_point = temp.Location;
                    temp_point.Y += NewView.Size.Height;
                    temp.Location = temp_point;
                }
            }

            UpdateSecNamingSampleText();

            SetSecNamingTabEnabled();

            AssignSecTabIndexes();

            AddToolTipsFromConotrol(NewView, NewView.GetToolTip());

            return NewView;
        }

        /// <summary>
        /// Secondary twin of DelPrmBatchNamingView; the last remaining secondary view is never
        /// removed.
        /// </summary>
        public unsafe void DelSecBatchNamingView(BatchNamingViewWin view)
        {
            int i;

            int count = CountSecNamingViews();

            int index = System.Array.IndexOf(mSecNamingViews, view);

            if (count > 1 && index != -1)
            {
                secNamingViewPane.Controls.Remove(view);

                mSecNamingViews[index] = null;

                for (i = index + 1; i < count; ++i)
                {
                    BatchNamingViewWin temp = mSecNamingViews[i];

                    if (temp != null)
                    {
                        Point temp_point = temp.Location;
                        temp_point.Y -= view.Size.Height;
                        temp.Location = temp_point;

                        mSecNamingViews[i - 1] = temp;
                        mSecNamingViews[i] = null;
                    }
                }

                Module1.RemoveSecBatchNaming(mSettings, index);

                UpdateSecNamingSampleText();

                SetSecNamingTabEnabled();

                AssignSecTabIndexes();

                DelToolTipsForControl(view);

                view.Dispose();
            }
        }

        /// <summary>
        /// Same tab ordering as AssignPrmTabIndexes, for the secondary views.
        /// </summary>
        public void AssignSecTabIndexes()
        {
            int i;

            int count = mSecNamingViews.Length;

            for (i = 0; i < count; ++i)
            {
                if (mSecNamingViews[i] != null)
                {
                    mSecNamingViews[i].TabIndex = i;
                }
            }
        }

        //--------------------------------------------------------------------------
        private void DisposeComponents()
        {
            // The container is null if InitializeComponent did not create it; disposing it also
            // disposes toolTip, which was registered with it.
            System.ComponentModel.IContainer container = components;
            if (container != null)
            {
                container.Dispose();
            }
        }

        //--------------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchDialogWin));
            this.tab = new System.Windows.Forms.TabControl();
            this.tabPage0 = new System.Windows.Forms.TabPage();
            this.presetPopup = new System.Windows.Forms.ComboBox();
            this.presetTitle = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.srcFoldersCheckbox = new System.Windows.Forms.CheckBox();
            this.srcPathText = new System.Windows.Forms.Label();
            this.srcPathTitle = new System.Windows.Forms.Label();
            this.srcTypePopup = new System.Windows.Forms.ComboBox();
            this.srcChooseButton = new System.Windows.Forms.Button();
            this.srcTypeTitle = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.prmFileGroupbox = new System.Windows.Forms.GroupBox();
            this.prmFileOptionsPane = new System.Windows.Forms.Panel();
            this.prmFileFlattenCheckbox = new System.Windows.Forms.CheckBox();
            this.prmFileTypePopup = new System.Windows.Forms.ComboBox();
            this.prmFileTypeTitle = new System.Windows.Forms.Label();
            this.prmFileResizePane = new System.Windows.Forms.Panel();
            this.prmNamingViewPane = new System.Windows.Forms.Panel();
            this.prmNamingSampleText = new System.Windows.Forms.Label();
            this.prmNamingSampleTitle = new System.Windows.Forms.Label();
            this.prmDstFoldersCheckbox = new System.Windows.Forms.CheckBox();
            this.prmDstPathText = new System.Windows.Forms.Label();
            this.prmDstPathTitle = new System.Windows.Forms.Label();
            this.prmDstChooseButton = new System.Windows.Forms.Button();
            this.prmDstTypePopup = new System.Windows.Forms.ComboBox();
            this.prmDstTypeTitle = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.secEnableCheckbox = new System.Windows.Forms.CheckBox();
            this.secFileGroupbox = new System.Windows.Forms.GroupBox();
            this.secFileOptionsPane = new System.Windows.Forms.Panel();
            this.secFileFlattenCheckbox = new System.Windows.Forms.CheckBox();
            this.secFileTypePopup = new System.Windows.Forms.ComboBox();
            this.secFileTypeTitle = new System.Windows.Forms.Label();
            this.secFileResizePane = new System.Windows.Forms.Panel();
            this.secNamingViewPane = new System.Windows.Forms.Panel();
            this.secNamingSampleText = new System.Windows.Forms.Label();
            this.secNamingSampleTitle = new System.Windows.Forms.Label();
            this.secDstFoldersCheckbox = new System.Windows.Forms.CheckBox();
            this.secDstPathText = new System.Windows.Forms.Label();
            this.secDstPathTitle = new System.Windows.Forms.Label();
            this.secDstChooseButton = new System.Windows.Forms.Button();
            this.secDstTypePopup = new System.Windows.Forms.ComboBox();
            this.secDstTypeTitle = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.fileGrainGroupBox = new System.Windows.Forms.GroupBox();
            this.optionsFilmGrainsDefault = new System.Windows.Forms.Button();
            this.optionsFilmGrainsEnableCheckbox = new System.Windows.Forms.CheckBox();
            this.optionsFilmGrainsAmountEdit = new System.Windows.Forms.TextBox();
            this.optionsFilmGrainsAmountSlider = new System.Windows.Forms.TrackBar();
            this.optionsFilmGrainsAmountTitle = new System.Windows.Forms.Label();
            this.optionsFilmGrainsTitle = new System.Windows.Forms.Label();
            this.sharpeningGroupBox = new System.Windows.Forms.GroupBox();
            this.optionsSharpeningMethodTitle = new System.Windows.Forms.Label();
            this.optionsSharpeningMethodPopup = new System.Windows.Forms.ComboBox();
            this.optionsSharpeningDefault = new System.Windows.Forms.Button();
            this.optionsSharpeningEnableCheckbox = new System.Windows.Forms.CheckBox();
            this.optionsSharpeningThresholdEdit = new System.Windows.Forms.TextBox();
            this.optionsSharpeningThresholdSlider = new System.Windows.Forms.TrackBar();
            this.optionsSharpeningThresholdTitle = new System.Windows.Forms.Label();
            this.optionsSharpeningShadowEdit = new System.Windows.Forms.TextBox();
            this.optionsSharpeningShadowSlider = new System.Windows.Forms.TrackBar();
            this.optionsSharpeningShadowTitle = new System.Windows.Forms.Label();
            this.optionsSharpeningRadiusEdit = new System.Windows.Forms.TextBox();
            this.optionsSharpeningRadiusSlider = new System.Windows.Forms.TrackBar();
            this.optionsSharpeningRadiusTitle = new System.Windows.Forms.Label();
            this.optionsSharpeningAmountEdit = new System.Windows.Forms.TextBox();
            this.optionsSharpeningAmountSlider = new System.Windows.Forms.TrackBar();
            this.optionsSharpeningAmountTitle = new System.Windows.Forms.Label();
            this.optionsSharpeningTitle = new System.Windows.Forms.Label();
            this.textureGroupBox = new System.Windows.Forms.GroupBox();
            this.optionsTextureSmoothnessEdit = new System.Windows.Forms.TextBox();
            this.optionsTextureSmoothnessSlider = new System.Windows.Forms.TrackBar();
            this.optionsTextureSmoothnessTitle = new System.Windows.Forms.Label();
            this.optionsTextureDefault = new System.Windows.Forms.Button();
            this.optionsTextureThresholdEdit = new System.Windows.Forms.TextBox();
            this.optionsTextureThresholdSlider = new System.Windows.Forms.TrackBar();
            this.optionsTextureThresholdTitle = new System.Windows.Forms.Label();
            this.optionsTextureAmountEdit = new System.Windows.Forms.TextBox();
            this.optionsTextureAmountSlider = new System.Windows.Forms.TrackBar();
            this.optionsTextureAmountTitle = new System.Windows.Forms.Label();
            this.optionsTextureTitle = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.watermarkPathText = new System.Windows.Forms.Label();
            this.watermarkPathTitle = new System.Windows.Forms.Label();
            this.watermarkChooseButton = new System.Windows.Forms.Button();
            this.watermarkChooseTitle = new System.Windows.Forms.Label();
            this.watermarkPositionTitle = new System.Windows.Forms.Label();
            this.watermarkPositionPopup = new System.Windows.Forms.ComboBox();
            this.secWatermarkEnableCheckbox = new System.Windows.Forms.CheckBox();
            this.prmWatermarkEnableCheckbox = new System.Windows.Forms.CheckBox();
            this.applyButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.loadButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.descriptionGroupBox = new System.Windows.Forms.GroupBox();
            this.descriptionText = new System.Windows.Forms.Label();
            this.helpButton = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tab.SuspendLayout();
            this.tabPage0.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.prmFileGroupbox.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.secFileGroupbox.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.fileGrainGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionsFilmGrainsAmountSlider)).BeginInit();
            this.sharpeningGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionsSharpeningThresholdSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionsSharpeningShadowSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionsSharpeningRadiusSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionsSharpeningAmountSlider)).BeginInit();
            this.textureGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionsTextureSmoothnessSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionsTextureThresholdSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionsTextureAmountSlider)).BeginInit();
            this.tabPage5.SuspendLayout();
            this.descriptionGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab
            // 
            this.tab.Controls.Add(this.tabPage0);
            this.tab.Controls.Add(this.tabPage1);
            this.tab.Controls.Add(this.tabPage2);
            this.tab.Controls.Add(this.tabPage3);
            this.tab.Controls.Add(this.tabPage4);
            this.tab.Controls.Add(this.tabPage5);
            resources.ApplyResources(this.tab, "tab");
            this.tab.Name = "tab";
            this.tab.SelectedIndex = 0;
            // 
            // tabPage0
            // 
            this.tabPage0.Controls.Add(this.presetPopup);
            this.tabPage0.Controls.Add(this.presetTitle);
            resources.ApplyResources(this.tabPage0, "tabPage0");
            this.tabPage0.Name = "tabPage0";
            this.tabPage0.UseVisualStyleBackColor = true;
            // 
            // presetPopup
            // 
            this.presetPopup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.presetPopup.FormattingEnabled = true;
            this.presetPopup.Items.AddRange(new object[] {
            resources.GetString("presetPopup.Items"),
            resources.GetString("presetPopup.Items1"),
            resources.GetString("presetPopup.Items2")});
            resources.ApplyResources(this.presetPopup, "presetPopup");
            this.presetPopup.Name = "presetPopup";
            this.toolTip.SetToolTip(this.presetPopup, resources.GetString("presetPopup.ToolTip"));
            this.presetPopup.SelectedIndexChanged += new System.EventHandler(this.presetPopup_SelectedIndexChanged);
            // 
            // presetTitle
            // 
            resources.ApplyResources(this.presetTitle, "presetTitle");
            this.presetTitle.Name = "presetTitle";
            this.toolTip.SetToolTip(this.presetTitle, resources.GetString("presetTitle.ToolTip"));
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Controls.Add(this.srcFoldersCheckbox);
            this.tabPage1.Controls.Add(this.srcPathText);
            this.tabPage1.Controls.Add(this.srcPathTitle);
            this.tabPage1.Controls.Add(this.srcTypePopup);
            this.tabPage1.Controls.Add(this.srcChooseButton);
            this.tabPage1.Controls.Add(this.srcTypeTitle);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // srcFoldersCheckbox
            // 
            resources.ApplyResources(this.srcFoldersCheckbox, "srcFoldersCheckbox");
            this.srcFoldersCheckbox.Name = "srcFoldersCheckbox";
            this.toolTip.SetToolTip(this.srcFoldersCheckbox, resources.GetString("srcFoldersCheckbox.ToolTip"));
            this.srcFoldersCheckbox.UseVisualStyleBackColor = true;
            this.srcFoldersCheckbox.CheckedChanged += new System.EventHandler(this.srcFoldersCheckbox_CheckedChanged);
            // 
            // srcPathText
            // 
            resources.ApplyResources(this.srcPathText, "srcPathText");
            this.srcPathText.Name = "srcPathText";
            this.toolTip.SetToolTip(this.srcPathText, resources.GetString("srcPathText.ToolTip"));
            // 
            // srcPathTitle
            // 
            resources.ApplyResources(this.srcPathTitle, "srcPathTitle");
            this.srcPathTitle.Name = "srcPathTitle";
            // 
            // srcTypePopup
            // 
            this.srcTypePopup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.srcTypePopup.FormattingEnabled = true;
            this.srcTypePopup.Items.AddRange(new object[] {
            resources.GetString("srcTypePopup.Items"),
            resources.GetString("srcTypePopup.Items1")});
            resources.ApplyResources(this.srcTypePopup, "srcTypePopup");
            this.srcTypePopup.Name = "srcTypePopup";
            this.toolTip.SetToolTip(this.srcTypePopup, resources.GetString("srcTypePopup.ToolTip"));
            this.srcTypePopup.SelectedIndexChanged += new System.EventHandler(this.srcTypePopup_SelectedIndexChanged);
            // 
            // srcChooseButton
            // 
            resources.ApplyResources(this.srcChooseButton, "srcChooseButton");
            this.srcChooseButton.Name = "srcChooseButton";
            this.toolTip.SetToolTip(this.srcChooseButton, resources.GetString("srcChooseButton.ToolTip"));
            this.srcChooseButton.UseVisualStyleBackColor = true;
            this.srcChooseButton.Click += new System.EventHandler(this.srcChooseButton_Click);
            // 
            // srcTypeTitle
            // 
            resources.ApplyResources(this.srcTypeTitle, "srcTypeTitle");
            this.srcTypeTitle.Name = "srcTypeTitle";
            this.toolTip.SetToolTip(this.srcTypeTitle, resources.GetString("srcTypeTitle.ToolTip"));
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabPage2.Controls.Add(this.prmFileGroupbox);
            this.tabPage2.Controls.Add(this.prmNamingViewPane);
            this.tabPage2.Controls.Add(this.prmNamingSampleText);
            this.tabPage2.Controls.Add(this.prmNamingSampleTitle);
            this.tabPage2.Controls.Add(this.prmDstFoldersCheckbox);
            this.tabPage2.Controls.Add(this.prmDstPathText);
            this.tabPage2.Controls.Add(this.prmDstPathTitle);
            this.tabPage2.Controls.Add(this.prmDstChooseButton);
            this.tabPage2.Controls.Add(this.prmDstTypePopup);
            this.tabPage2.Controls.Add(this.prmDstTypeTitle);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // prmFileGroupbox
            // 
            this.prmFileGroupbox.Controls.Add(this.prmFileOptionsPane);
            this.prmFileGroupbox.Controls.Add(this.prmFileFlattenCheckbox);
            this.prmFileGroupbox.Controls.Add(this.prmFileTypePopup);
            this.prmFileGroupbox.Controls.Add(this.prmFileTypeTitle);
            this.prmFileGroupbox.Controls.Add(this.prmFileResizePane);
            resources.ApplyResources(this.prmFileGroupbox, "prmFileGroupbox");
            this.prmFileGroupbox.Name = "prmFileGroupbox";
            this.prmFileGroupbox.TabStop = false;
            // 
            // prmFileOptionsPane
            // 
            resources.ApplyResources(this.prmFileOptionsPane, "prmFileOptionsPane");
            this.prmFileOptionsPane.Name = "prmFileOptionsPane";
            // 
            // prmFileFlattenCheckbox
            // 
            resources.ApplyResources(this.prmFileFlattenCheckbox, "prmFileFlattenCheckbox");
            this.prmFileFlattenCheckbox.Name = "prmFileFlattenCheckbox";
            this.toolTip.SetToolTip(this.prmFileFlattenCheckbox, resources.GetString("prmFileFlattenCheckbox.ToolTip"));
            this.prmFileFlattenCheckbox.UseVisualStyleBackColor = true;
            this.prmFileFlattenCheckbox.CheckedChanged += new System.EventHandler(this.prmFileFlattenCheckbox_CheckedChanged);
            // 
            // prmFileTypePopup
            // 
            this.prmFileTypePopup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.prmFileTypePopup.FormattingEnabled = true;
            this.prmFileTypePopup.Items.AddRange(new object[] {
            resources.GetString("prmFileTypePopup.Items"),
            resources.GetString("prmFileTypePopup.Items1"),
            resources.GetString("prmFileTypePopup.Items2"),
            resources.GetString("prmFileTypePopup.Items3"),
            resources.GetString("prmFileTypePopup.Items4")});
            resources.ApplyResources(this.prmFileTypePopup, "prmFileTypePopup");
            this.prmFileTypePopup.Name = "prmFileTypePopup";
            this.toolTip.SetToolTip(this.prmFileTypePopup, resources.GetString("prmFileTypePopup.ToolTip"));
            this.prmFileTypePopup.SelectedIndexChanged += new System.EventHandler(this.prmFileTypePopup_SelectedIndexChanged);
            // 
            // prmFileTypeTitle
            // 
            resources.ApplyResources(this.prmFileTypeTitle, "prmFileTypeTitle");
            this.prmFileTypeTitle.Name = "prmFileTypeTitle";
            // 
            // prmFileResizePane
            // 
            resources.ApplyResources(this.prmFileResizePane, "prmFileResizePane");
            this.prmFileResizePane.Name = "prmFileResizePane";
            // 
            // prmNamingViewPane
            // 
            resources.ApplyResources(this.prmNamingViewPane, "prmNamingViewPane");
            this.prmNamingViewPane.Name = "prmNamingViewPane";
            // 
            // prmNamingSampleText
            // 
            resources.ApplyResources(this.prmNamingSampleText, "prmNamingSampleText");
            this.prmNamingSampleText.Name = "prmNamingSampleText";
            this.toolTip.SetToolTip(this.prmNamingSampleText, resources.GetString("prmNamingSampleText.ToolTip"));
            // 
            // prmNamingSampleTitle
            // 
            resources.ApplyResources(this.prmNamingSampleTitle, "prmNamingSampleTitle");
            this.prmNamingSampleTitle.Name = "prmNamingSampleTitle";
            // 
            // prmDstFoldersCheckbox
            // 
            resources.ApplyResources(this.prmDstFoldersCheckbox, "prmDstFoldersCheckbox");
            this.prmDstFoldersCheckbox.Name = "prmDstFoldersCheckbox";
            this.toolTip.SetToolTip(this.prmDstFoldersCheckbox, resources.GetString("prmDstFoldersCheckbox.ToolTip"));
            this.prmDstFoldersCheckbox.UseVisualStyleBackColor = true;
            this.prmDstFoldersCheckbox.CheckedChanged += new System.EventHandler(this.prmDstFoldersCheckbox_CheckedChanged);
            // 
            // prmDstPathText
            // 
            resources.ApplyResources(this.prmDstPathText, "prmDstPathText");
            this.prmDstPathText.Name = "prmDstPathText";
            this.toolTip.SetToolTip(this.prmDstPathText, resources.GetString("prmDstPathText.ToolTip"));
            // 
            // prmDstPathTitle
            // 
            resources.ApplyResources(this.prmDstPathTitle, "prmDstPathTitle");
            this.prmDstPathTitle.Name = "prmDstPathTitle";
            // 
            // prmDstChooseButton
            // 
            resources.ApplyResources(this.prmDstChooseButton, "prmDstChooseButton");
            this.prmDstChooseButton.Name = "prmDstChooseButton";
            this.toolTip.SetToolTip(this.prmDstChooseButton, resources.GetString("prmDstChooseButton.ToolTip"));
            this.prmDstChooseButton.UseVisualStyleBackColor = true;
            this.prmDstChooseButton.Click += new System.EventHandler(this.prmDstChooseButton_Click);
            // 
            // prmDstTypePopup
            // 
            this.prmDstTypePopup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.prmDstTypePopup.FormattingEnabled = true;
            this.prmDstTypePopup.Items.AddRange(new object[] {
            resources.GetString("prmDstTypePopup.Items"),
            resources.GetString("prmDstTypePopup.Items1")});
            resources.ApplyResources(this.prmDstTypePopup, "prmDstTypePopup");
            this.prmDstTypePopup.Name = "prmDstTypePopup";
            this.toolTip.SetToolTip(this.prmDstTypePopup, resources.GetString("prmDstTypePopup.ToolTip"));
            this.prmDstTypePopup.SelectedIndexChanged += new System.EventHandler(this.prmDstTypePopup_SelectedIndexChanged);
            // 
            // prmDstTypeTitle
            // 
            resources.ApplyResources(this.prmDstTypeTitle, "prmDstTypeTitle");
            this.prmDstTypeTitle.Name = "prmDstTypeTitle";
            this.toolTip.SetToolTip(this.prmDstTypeTitle, resources.GetString("prmDstTypeTitle.ToolTip"));
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabPage3.Controls.Add(this.secEnableCheckbox);
            this.tabPage3.Controls.Add(this.secFileGroupbox);
            this.tabPage3.Controls.Add(this.secNamingViewPane);
            this.tabPage3.Controls.Add(this.secNamingSampleText);
            this.tabPage3.Controls.Add(this.secNamingSampleTitle);
            this.tabPage3.Controls.Add(this.secDstFoldersCheckbox);
            this.tabPage3.Controls.Add(this.secDstPathText);
            this.tabPage3.Controls.Add(this.secDstPathTitle);
            this.tabPage3.Controls.Add(this.secDstChooseButton);
            this.tabPage3.Controls.Add(this.secDstTypePopup);
            this.tabPage3.Controls.Add(this.secDstTypeTitle);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // secEnableCheckbox
            // 
            resources.ApplyResources(this.secEnableCheckbox, "secEnableCheckbox");
            this.secEnableCheckbox.Name = "secEnableCheckbox";
            this.toolTip.SetToolTip(this.secEnableCheckbox, resources.GetString("secEnableCheckbox.ToolTip"));
            this.secEnableCheckbox.UseVisualStyleBackColor = true;
            this.secEnableCheckbox.CheckedChanged += new System.EventHandler(this.secEnableCheckbox_CheckedChanged);
            // 
            // secFileGroupbox
            // 
            this.secFileGroupbox.Controls.Add(this.secFileOptionsPane);
            this.secFileGroupbox.Controls.Add(this.secFileFlattenCheckbox);
            this.secFileGroupbox.Controls.Add(this.secFileTypePopup);
            this.secFileGroupbox.Controls.Add(this.secFileTypeTitle);
            this.secFileGroupbox.Controls.Add(this.secFileResizePane);
            resources.ApplyResources(this.secFileGroupbox, "secFileGroupbox");
            this.secFileGroupbox.Name = "secFileGroupbox";
            this.secFileGroupbox.TabStop = false;
            // 
            // secFileOptionsPane
            // 
            resources.ApplyResources(this.secFileOptionsPane, "secFileOptionsPane");
            this.secFileOptionsPane.Name = "secFileOptionsPane";
            // 
            // secFileFlattenCheckbox
            // 
            resources.ApplyResources(this.secFileFlattenCheckbox, "secFileFlattenCheckbox");
            this.secFileFlattenCheckbox.Name = "secFileFlattenCheckbox";
            this.toolTip.SetToolTip(this.secFileFlattenCheckbox, resources.GetString("secFileFlattenCheckbox.ToolTip"));
            this.secFileFlattenCheckbox.UseVisualStyleBackColor = true;
            this.secFileFlattenCheckbox.CheckedChanged += new System.EventHandler(this.secFileFlattenCheckbox_CheckedChanged);
            // 
            // secFileTypePopup
            // 
            this.secFileTypePopup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.secFileTypePopup.FormattingEnabled = true;
            this.secFileTypePopup.Items.AddRange(new object[] {
            resources.GetString("secFileTypePopup.Items"),
            resources.GetString("secFileTypePopup.Items1"),
            resources.GetString("secFileTypePopup.Items2"),
            resources.GetString("secFileTypePopup.Items3"),
            resources.GetString("secFileTypePopup.Items4")});
            resources.ApplyResources(this.secFileTypePopup, "secFileTypePopup");
            this.secFileTypePopup.Name = "secFileTypePopup";
            this.toolTip.SetToolTip(this.secFileTypePopup, resources.GetString("secFileTypePopup.ToolTip"));
            this.secFileTypePopup.SelectedIndexChanged += new System.EventHandler(this.secFileTypePopup_SelectedIndexChanged);
            // 
            // secFileTypeTitle
            // 
            resources.ApplyResources(this.secFileTypeTitle, "secFileTypeTitle");
            this.secFileTypeTitle.Name = "secFileTypeTitle";
            // 
            // secFileResizePane
            // 
            resources.ApplyResources(this.secFileResizePane, "secFileResizePane");
            this.secFileResizePane.Name = "secFileResizePane";
            // 
            // secNamingViewPane
            // 
            resources.ApplyResources(this.secNamingViewPane, "secNamingViewPane");
            this.secNamingViewPane.Name = "secNamingViewPane";
            // 
            // secNamingSampleText
            // 
            resources.ApplyResources(this.secNamingSampleText, "secNamingSampleText");
            this.secNamingSampleText.Name = "secNamingSampleText";
            this.toolTip.SetToolTip(this.secNamingSampleText, resources.GetString("secNamingSampleText.ToolTip"));
            // 
            // secNamingSampleTitle
            // 
            resources.ApplyResources(this.secNamingSampleTitle, "secNamingSampleTitle");
            this.secNamingSampleTitle.Name = "secNamingSampleTitle";
            // 
            // secDstFoldersCheckbox
            // 
            resources.ApplyResources(this.secDstFoldersCheckbox, "secDstFoldersCheckbox");
            this.secDstFoldersCheckbox.Name = "secDstFoldersCheckbox";
            this.toolTip.SetToolTip(this.secDstFoldersCheckbox, resources.GetString("secDstFoldersCheckbox.ToolTip"));
            this.secDstFoldersCheckbox.UseVisualStyleBackColor = true;
            this.secDstFoldersCheckbox.CheckedChanged += new System.EventHandler(this.secDstFoldersCheckbox_CheckedChanged);
            // 
            // secDstPathText
            // 
            resources.ApplyResources(this.secDstPathText, "secDstPathText");
            this.secDstPathText.Name = "secDstPathText";
            this.toolTip.SetToolTip(this.secDstPathText, resources.GetString("secDstPathText.ToolTip"));
            // 
            // secDstPathTitle
            // 
            resources.ApplyResources(this.secDstPathTitle, "secDstPathTitle");
            this.secDstPathTitle.Name = "secDstPathTitle";
            // 
            // secDstChooseButton
            // 
            resources.ApplyResources(this.secDstChooseButton, "secDstChooseButton");
            this.secDstChooseButton.Name = "secDstChooseButton";
            this.toolTip.SetToolTip(this.secDstChooseButton, resources.GetString("secDstChooseButton.ToolTip"));
            this.secDstChooseButton.UseVisualStyleBackColor = true;
            this.secDstChooseButton.Click += new System.EventHandler(this.secDstChooseButton_Click);
            // 
            // secDstTypePopup
            // 
            this.secDstTypePopup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.secDstTypePopup.FormattingEnabled = true;
            this.secDstTypePopup.Items.AddRange(new object[] {
            resources.GetString("secDstTypePopup.Items"),
            resources.GetString("secDstTypePopup.Items1")});
            resources.ApplyResources(this.secDstTypePopup, "secDstTypePopup");
            this.secDstTypePopup.Name = "secDstTypePopup";
            this.toolTip.SetToolTip(this.secDstTypePopup, resources.GetString("secDstTypePopup.ToolTip"));
            this.secDstTypePopup.SelectedIndexChanged += new System.EventHandler(this.secDstTypePopup_SelectedIndexChanged);
            // 
            // secDstTypeTitle
            // 
            resources.ApplyResources(this.secDstTypeTitle, "secDstTypeTitle");
            this.secDstTypeTitle.Name = "secDstTypeTitle";
            this.toolTip.SetToolTip(this.secDstTypeTitle, resources.GetString("secDstTypeTitle.ToolTip"));
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabPage4.Controls.Add(this.fileGrainGroupBox);
            this.tabPage4.Controls.Add(this.sharpeningGroupBox);
            this.tabPage4.Controls.Add(this.textureGroupBox);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // fileGrainGroupBox
            // 
            this.fileGrainGroupBox.Controls.Add(this.optionsFilmGrainsDefault);
            this.fileGrainGroupBox.Controls.Add(this.optionsFilmGrainsEnableCheckbox);
            this.fileGrainGroupBox.Controls.Add(this.optionsFilmGrainsAmountEdit);
            this.fileGrainGroupBox.Controls.Add(this.optionsFilmGrainsAmountSlider);
            this.fileGrainGroupBox.Controls.Add(this.optionsFilmGrainsAmountTitle);
            this.fileGrainGroupBox.Controls.Add(this.optionsFilmGrainsTitle);
            resources.ApplyResources(this.fileGrainGroupBox, "fileGrainGroupBox");
            this.fileGrainGroupBox.Name = "fileGrainGroupBox";
            this.fileGrainGroupBox.TabStop = false;
            // 
            // optionsFilmGrainsDefault
            // 
            resources.ApplyResources(this.optionsFilmGrainsDefault, "optionsFilmGrainsDefault");
            this.optionsFilmGrainsDefault.Name = "optionsFilmGrainsDefault";
            this.optionsFilmGrainsDefault.UseVisualStyleBackColor = true;
            this.optionsFilmGrainsDefault.Click += new System.EventHandler(this.optionsFilmGrainsDefault_Click);
            // 
            // optionsFilmGrainsEnableCheckbox
            // 
            resources.ApplyResources(this.optionsFilmGrainsEnableCheckbox, "optionsFilmGrainsEnableCheckbox");
            this.optionsFilmGrainsEnableCheckbox.Name = "optionsFilmGrainsEnableCheckbox";
            this.optionsFilmGrainsEnableCheckbox.UseVisualStyleBackColor = true;
            this.optionsFilmGrainsEnableCheckbox.CheckedChanged += new System.EventHandler(this.optionsFilmGrainsEnableCheckbox_CheckedChanged);
            // 
            // optionsFilmGrainsAmountEdit
            // 
            resources.ApplyResources(this.optionsFilmGrainsAmountEdit, "optionsFilmGrainsAmountEdit");
            this.optionsFilmGrainsAmountEdit.Name = "optionsFilmGrainsAmountEdit";
            this.optionsFilmGrainsAmountEdit.TextChanged += new System.EventHandler(this.optionsFilmGrainsAmountEdit_TextChanged);
            this.optionsFilmGrainsAmountEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericEdit_KeyDown);
            this.optionsFilmGrainsAmountEdit.Leave += new System.EventHandler(this.numericEdit_Leave);
            this.optionsFilmGrainsAmountEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericEdit_KeyPress);
            // 
            // optionsFilmGrainsAmountSlider
            // 
            resources.ApplyResources(this.optionsFilmGrainsAmountSlider, "optionsFilmGrainsAmountSlider");
            this.optionsFilmGrainsAmountSlider.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.optionsFilmGrainsAmountSlider.Maximum = 100;
            this.optionsFilmGrainsAmountSlider.Name = "optionsFilmGrainsAmountSlider";
            this.optionsFilmGrainsAmountSlider.TickStyle = System.Windows.Forms.TickStyle.None;
            this.toolTip.SetToolTip(this.optionsFilmGrainsAmountSlider, resources.GetString("optionsFilmGrainsAmountSlider.ToolTip"));
            this.optionsFilmGrainsAmountSlider.Value = 40;
            this.optionsFilmGrainsAmountSlider.Scroll += new System.EventHandler(this.optionsFilmGrainsAmountSlider_Scroll);
            // 
            // optionsFilmGrainsAmountTitle
            // 
            resources.ApplyResources(this.optionsFilmGrainsAmountTitle, "optionsFilmGrainsAmountTitle");
            this.optionsFilmGrainsAmountTitle.Name = "optionsFilmGrainsAmountTitle";
            // 
            // optionsFilmGrainsTitle
            // 
            resources.ApplyResources(this.optionsFilmGrainsTitle, "optionsFilmGrainsTitle");
            this.optionsFilmGrainsTitle.Name = "optionsFilmGrainsTitle";
            // 
            // sharpeningGroupBox
            // 
            this.sharpeningGroupBox.Controls.Add(this.optionsSharpeningMethodTitle);
            this.sharpeningGroupBox.Controls.Add(this.optionsSharpeningMethodPopup);
            this.sharpeningGroupBox.Controls.Add(this.optionsSharpeningDefault);
            this.sharpeningGroupBox.Controls.Add(this.optionsSharpeningEnableCheckbox);
            this.sharpeningGroupBox.Controls.Add(this.optionsSharpeningThresholdEdit);
            this.sharpeningGroupBox.Controls.Add(this.optionsSharpeningThresholdSlider);
            this.sharpeningGroupBox.Controls.Add(this.optionsSharpeningThresholdTitle);
            this.sharpeningGroupBox.Controls.Add(this.optionsSharpeningShadowEdit);
            this.sharpeningGroupBox.Controls.Add(this.optionsSharpeningShadowSlider);
            this.sharpeningGroupBox.Controls.Add(this.optionsSharpeningShadowTitle);
            this.sharpeningGroupBox.Controls.Add(this.optionsSharpeningRadiusEdit);
            this.sharpeningGroupBox.Controls.Add(this.optionsSharpeningRadiusSlider);
            this.sharpeningGroupBox.Controls.Add(this.optionsSharpeningRadiusTitle);
            this.sharpeningGroupBox.Controls.Add(this.optionsSharpeningAmountEdit);
            this.sharpeningGroupBox.Controls.Add(this.optionsSharpeningAmountSlider);
            this.sharpeningGroupBox.Controls.Add(this.optionsSharpeningAmountTitle);
            this.sharpeningGroupBox.Controls.Add(this.optionsSharpeningTitle);
            resources.ApplyResources(this.sharpeningGroupBox, "sharpeningGroupBox");
            this.sharpeningGroupBox.Name = "sharpeningGroupBox";
            this.sharpeningGroupBox.TabStop = false;
            // 
            // optionsSharpeningMethodTitle
            // 
            resources.ApplyResources(this.optionsSharpeningMethodTitle, "optionsSharpeningMethodTitle");
            this.optionsSharpeningMethodTitle.Name = "optionsSharpeningMethodTitle";
            // 
            // optionsSharpeningMethodPopup
            // 
            this.optionsSharpeningMethodPopup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.optionsSharpeningMethodPopup.FormattingEnabled = true;
            this.optionsSharpeningMethodPopup.Items.AddRange(new object[] {
            resources.GetString("optionsSharpeningMethodPopup.Items"),
            resources.GetString("optionsSharpeningMethodPopup.Items1"),
            resources.GetString("optionsSharpeningMethodPopup.Items2")});
            resources.ApplyResources(this.optionsSharpeningMethodPopup, "optionsSharpeningMethodPopup");
            this.optionsSharpeningMethodPopup.Name = "optionsSharpeningMethodPopup";
            this.optionsSharpeningMethodPopup.SelectedIndexChanged += new System.EventHandler(this.optionsSharpeningMethodPopup_SelectedIndexChanged);
            // 
            // optionsSharpeningDefault
            // 
            resources.ApplyResources(this.optionsSharpeningDefault, "optionsSharpeningDefault");
            this.optionsSharpeningDefault.Name = "optionsSharpeningDefault";
            this.optionsSharpeningDefault.UseVisualStyleBackColor = true;
            this.optionsSharpeningDefault.Click += new System.EventHandler(this.optionsSharpeningDefault_Click);
            // 
            // optionsSharpeningEnableCheckbox
            // 
            resources.ApplyResources(this.optionsSharpeningEnableCheckbox, "optionsSharpeningEnableCheckbox");
            this.optionsSharpeningEnableCheckbox.Name = "optionsSharpeningEnableCheckbox";
            this.optionsSharpeningEnableCheckbox.UseVisualStyleBackColor = true;
            this.optionsSharpeningEnableCheckbox.CheckedChanged += new System.EventHandler(this.optionsSharpeningEnableCheckbox_CheckedChanged);
            // 
            // optionsSharpeningThresholdEdit
            // 
            resources.ApplyResources(this.optionsSharpeningThresholdEdit, "optionsSharpeningThresholdEdit");
            this.optionsSharpeningThresholdEdit.Name = "optionsSharpeningThresholdEdit";
            this.optionsSharpeningThresholdEdit.TextChanged += new System.EventHandler(this.optionsSharpeningThresholdEdit_TextChanged);
            this.optionsSharpeningThresholdEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericEdit_KeyDown);
            this.optionsSharpeningThresholdEdit.Leave += new System.EventHandler(this.numericEdit_Leave);
            this.optionsSharpeningThresholdEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericEdit_KeyPress);
            // 
            // optionsSharpeningThresholdSlider
            // 
            resources.ApplyResources(this.optionsSharpeningThresholdSlider, "optionsSharpeningThresholdSlider");
            this.optionsSharpeningThresholdSlider.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.optionsSharpeningThresholdSlider.Maximum = 100;
            this.optionsSharpeningThresholdSlider.Name = "optionsSharpeningThresholdSlider";
            this.optionsSharpeningThresholdSlider.TickStyle = System.Windows.Forms.TickStyle.None;
            this.toolTip.SetToolTip(this.optionsSharpeningThresholdSlider, resources.GetString("optionsSharpeningThresholdSlider.ToolTip"));
            this.optionsSharpeningThresholdSlider.Value = 30;
            this.optionsSharpeningThresholdSlider.Scroll += new System.EventHandler(this.optionsSharpeningThresholdSlider_Scroll);
            // 
            // optionsSharpeningThresholdTitle
            // 
            resources.ApplyResources(this.optionsSharpeningThresholdTitle, "optionsSharpeningThresholdTitle");
            this.optionsSharpeningThresholdTitle.Name = "optionsSharpeningThresholdTitle";
            // 
            // optionsSharpeningShadowEdit
            // 
            resources.ApplyResources(this.optionsSharpeningShadowEdit, "optionsSharpeningShadowEdit");
            this.optionsSharpeningShadowEdit.Name = "optionsSharpeningShadowEdit";
            this.optionsSharpeningShadowEdit.TextChanged += new System.EventHandler(this.optionsSharpeningShadowEdit_TextChanged);
            this.optionsSharpeningShadowEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericEdit_KeyDown);
            this.optionsSharpeningShadowEdit.Leave += new System.EventHandler(this.numericEdit_Leave);
            this.optionsSharpeningShadowEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericEdit_KeyPress);
            // 
            // optionsSharpeningShadowSlider
            // 
            resources.ApplyResources(this.optionsSharpeningShadowSlider, "optionsSharpeningShadowSlider");
            this.optionsSharpeningShadowSlider.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.optionsSharpeningShadowSlider.Maximum = 100;
            this.optionsSharpeningShadowSlider.Name = "optionsSharpeningShadowSlider";
            this.optionsSharpeningShadowSlider.TickStyle = System.Windows.Forms.TickStyle.None;
            this.toolTip.SetToolTip(this.optionsSharpeningShadowSlider, resources.GetString("optionsSharpeningShadowSlider.ToolTip"));
            this.optionsSharpeningShadowSlider.Scroll += new System.EventHandler(this.optionsSharpeningShadowSlider_Scroll);
            // 
            // optionsSharpeningShadowTitle
            // 
            resources.ApplyResources(this.optionsSharpeningShadowTitle, "optionsSharpeningShadowTitle");
            this.optionsSharpeningShadowTitle.Name = "optionsSharpeningShadowTitle";
            // 
            // optionsSharpeningRadiusEdit
            // 
            resources.ApplyResources(this.optionsSharpeningRadiusEdit, "optionsSharpeningRadiusEdit");
            this.optionsSharpeningRadiusEdit.Name = "optionsSharpeningRadiusEdit";
            this.optionsSharpeningRadiusEdit.TextChanged += new System.EventHandler(this.optionsSharpeningRadiusEdit_TextChanged);
            this.optionsSharpeningRadiusEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericEdit_KeyDown);
            this.optionsSharpeningRadiusEdit.Leave += new System.EventHandler(this.numericEdit_Leave);
            this.optionsSharpeningRadiusEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericEdit_KeyPress);
            // 
            // optionsSharpeningRadiusSlider
            // 
            resources.ApplyResources(this.optionsSharpeningRadiusSlider, "optionsSharpeningRadiusSlider");
            this.optionsSharpeningRadiusSlider.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.optionsSharpeningRadiusSlider.Maximum = 8;
            this.optionsSharpeningRadiusSlider.Minimum = 1;
            this.optionsSharpeningRadiusSlider.Name = "optionsSharpeningRadiusSlider";
            this.optionsSharpeningRadiusSlider.TickStyle = System.Windows.Forms.TickStyle.None;
            this.toolTip.SetToolTip(this.optionsSharpeningRadiusSlider, resources.GetString("optionsSharpeningRadiusSlider.ToolTip"));
            this.optionsSharpeningRadiusSlider.Value = 2;
            this.optionsSharpeningRadiusSlider.Scroll += new System.EventHandler(this.optionsSharpeningRadiusSlider_Scroll);
            // 
            // optionsSharpeningRadiusTitle
            // 
            resources.ApplyResources(this.optionsSharpeningRadiusTitle, "optionsSharpeningRadiusTitle");
            this.optionsSharpeningRadiusTitle.Name = "optionsSharpeningRadiusTitle";
            // 
            // optionsSharpeningAmountEdit
            // 
            resources.ApplyResources(this.optionsSharpeningAmountEdit, "optionsSharpeningAmountEdit");
            this.optionsSharpeningAmountEdit.Name = "optionsSharpeningAmountEdit";
            this.optionsSharpeningAmountEdit.TextChanged += new System.EventHandler(this.optionsSharpeningAmountEdit_TextChanged);
            this.optionsSharpeningAmountEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericEdit_KeyDown);
            this.optionsSharpeningAmountEdit.Leave += new System.EventHandler(this.numericEdit_Leave);
            this.optionsSharpeningAmountEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericEdit_KeyPress);
            // 
            // optionsSharpeningAmountSlider
            // 
            resources.ApplyResources(this.optionsSharpeningAmountSlider, "optionsSharpeningAmountSlider");
            this.optionsSharpeningAmountSlider.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.optionsSharpeningAmountSlider.Maximum = 300;
            this.optionsSharpeningAmountSlider.Name = "optionsSharpeningAmountSlider";
            this.optionsSharpeningAmountSlider.TickStyle = System.Windows.Forms.TickStyle.None;
            this.toolTip.SetToolTip(this.optionsSharpeningAmountSlider, resources.GetString("optionsSharpeningAmountSlider.ToolTip"));
            this.optionsSharpeningAmountSlider.Value = 100;
            this.optionsSharpeningAmountSlider.Scroll += new System.EventHandler(this.optionsSharpeningAmountSlider_Scroll);
            // 
            // optionsSharpeningAmountTitle
            // 
            resources.ApplyResources(this.optionsSharpeningAmountTitle, "optionsSharpeningAmountTitle");
            this.optionsSharpeningAmountTitle.Name = "optionsSharpeningAmountTitle";
            // 
            // optionsSharpeningTitle
            // 
            resources.ApplyResources(this.optionsSharpeningTitle, "optionsSharpeningTitle");
            this.optionsSharpeningTitle.Name = "optionsSharpeningTitle";
            // 
            // textureGroupBox
            // 
            this.textureGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.textureGroupBox.Controls.Add(this.optionsTextureSmoothnessEdit);
            this.textureGroupBox.Controls.Add(this.optionsTextureSmoothnessSlider);
            this.textureGroupBox.Controls.Add(this.optionsTextureSmoothnessTitle);
            this.textureGroupBox.Controls.Add(this.optionsTextureDefault);
            this.textureGroupBox.Controls.Add(this.optionsTextureThresholdEdit);
            this.textureGroupBox.Controls.Add(this.optionsTextureThresholdSlider);
            this.textureGroupBox.Controls.Add(this.optionsTextureThresholdTitle);
            this.textureGroupBox.Controls.Add(this.optionsTextureAmountEdit);
            this.textureGroupBox.Controls.Add(this.optionsTextureAmountSlider);
            this.textureGroupBox.Controls.Add(this.optionsTextureAmountTitle);
            this.textureGroupBox.Controls.Add(this.optionsTextureTitle);
            resources.ApplyResources(this.textureGroupBox, "textureGroupBox");
            this.textureGroupBox.Name = "textureGroupBox";
            this.textureGroupBox.TabStop = false;
            // 
            // optionsTextureSmoothnessEdit
            // 
            resources.ApplyResources(this.optionsTextureSmoothnessEdit, "optionsTextureSmoothnessEdit");
            this.optionsTextureSmoothnessEdit.Name = "optionsTextureSmoothnessEdit";
            this.optionsTextureSmoothnessEdit.TextChanged += new System.EventHandler(this.optionsTextureSmoothnessEdit_TextChanged);
            this.optionsTextureSmoothnessEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericEdit_KeyDown);
            this.optionsTextureSmoothnessEdit.Leave += new System.EventHandler(this.numericEdit_Leave);
            this.optionsTextureSmoothnessEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericEdit_KeyPress);
            // 
            // optionsTextureSmoothnessSlider
            // 
            resources.ApplyResources(this.optionsTextureSmoothnessSlider, "optionsTextureSmoothnessSlider");
            this.optionsTextureSmoothnessSlider.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.optionsTextureSmoothnessSlider.Maximum = 100;
            this.optionsTextureSmoothnessSlider.Name = "optionsTextureSmoothnessSlider";
            this.optionsTextureSmoothnessSlider.TickStyle = System.Windows.Forms.TickStyle.None;
            this.toolTip.SetToolTip(this.optionsTextureSmoothnessSlider, resources.GetString("optionsTextureSmoothnessSlider.ToolTip"));
            this.optionsTextureSmoothnessSlider.Scroll += new System.EventHandler(this.optionsTextureSmoothnessSlider_Scroll);
            // 
            // optionsTextureSmoothnessTitle
            // 
            resources.ApplyResources(this.optionsTextureSmoothnessTitle, "optionsTextureSmoothnessTitle");
            this.optionsTextureSmoothnessTitle.Name = "optionsTextureSmoothnessTitle";
            // 
            // optionsTextureDefault
            // 
            resources.ApplyResources(this.optionsTextureDefault, "optionsTextureDefault");
            this.optionsTextureDefault.Name = "optionsTextureDefault";
            this.optionsTextureDefault.UseVisualStyleBackColor = true;
            this.optionsTextureDefault.Click += new System.EventHandler(this.optionsTextureDefault_Click);
            // 
            // optionsTextureThresholdEdit
            // 
            resources.ApplyResources(this.optionsTextureThresholdEdit, "optionsTextureThresholdEdit");
            this.optionsTextureThresholdEdit.Name = "optionsTextureThresholdEdit";
            this.optionsTextureThresholdEdit.TextChanged += new System.EventHandler(this.optionsTextureThresholdEdit_TextChanged);
            this.optionsTextureThresholdEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericEdit_KeyDown);
            this.optionsTextureThresholdEdit.Leave += new System.EventHandler(this.numericEdit_Leave);
            this.optionsTextureThresholdEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericEdit_KeyPress);
            // 
            // optionsTextureThresholdSlider
            // 
            resources.ApplyResources(this.optionsTextureThresholdSlider, "optionsTextureThresholdSlider");
            this.optionsTextureThresholdSlider.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.optionsTextureThresholdSlider.Maximum = 100;
            this.optionsTextureThresholdSlider.Minimum = 10;
            this.optionsTextureThresholdSlider.Name = "optionsTextureThresholdSlider";
            this.optionsTextureThresholdSlider.TickStyle = System.Windows.Forms.TickStyle.None;
            this.toolTip.SetToolTip(this.optionsTextureThresholdSlider, resources.GetString("optionsTextureThresholdSlider.ToolTip"));
            this.optionsTextureThresholdSlider.Value = 25;
            this.optionsTextureThresholdSlider.Scroll += new System.EventHandler(this.optionsTextureThresholdSlider_Scroll);
            // 
            // optionsTextureThresholdTitle
            // 
            resources.ApplyResources(this.optionsTextureThresholdTitle, "optionsTextureThresholdTitle");
            this.optionsTextureThresholdTitle.Name = "optionsTextureThresholdTitle";
            // 
            // optionsTextureAmountEdit
            // 
            resources.ApplyResources(this.optionsTextureAmountEdit, "optionsTextureAmountEdit");
            this.optionsTextureAmountEdit.Name = "optionsTextureAmountEdit";
            this.optionsTextureAmountEdit.TextChanged += new System.EventHandler(this.optionsTextureAmountEdit_TextChanged);
            this.optionsTextureAmountEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericEdit_KeyDown);
            this.optionsTextureAmountEdit.Leave += new System.EventHandler(this.numericEdit_Leave);
            this.optionsTextureAmountEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericEdit_KeyPress);
            // 
            // optionsTextureAmountSlider
            // 
            resources.ApplyResources(this.optionsTextureAmountSlider, "optionsTextureAmountSlider");
            this.optionsTextureAmountSlider.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.optionsTextureAmountSlider.Maximum = 6;
            this.optionsTextureAmountSlider.Minimum = 1;
            this.optionsTextureAmountSlider.Name = "optionsTextureAmountSlider";
            this.optionsTextureAmountSlider.TickStyle = System.Windows.Forms.TickStyle.None;
            this.toolTip.SetToolTip(this.optionsTextureAmountSlider, resources.GetString("optionsTextureAmountSlider.ToolTip"));
            this.optionsTextureAmountSlider.Value = 3;
            this.optionsTextureAmountSlider.Scroll += new System.EventHandler(this.optionsTextureAmountSlider_Scroll);
            // 
            // optionsTextureAmountTitle
            // 
            resources.ApplyResources(this.optionsTextureAmountTitle, "optionsTextureAmountTitle");
            this.optionsTextureAmountTitle.Name = "optionsTextureAmountTitle";
            // 
            // optionsTextureTitle
            // 
            resources.ApplyResources(this.optionsTextureTitle, "optionsTextureTitle");
            this.optionsTextureTitle.Name = "optionsTextureTitle";
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabPage5.Controls.Add(this.watermarkPathText);
            this.tabPage5.Controls.Add(this.watermarkPathTitle);
            this.tabPage5.Controls.Add(this.watermarkChooseButton);
            this.tabPage5.Controls.Add(this.watermarkChooseTitle);
            this.tabPage5.Controls.Add(this.watermarkPositionTitle);
            this.tabPage5.Controls.Add(this.watermarkPositionPopup);
            this.tabPage5.Controls.Add(this.secWatermarkEnableCheckbox);
            this.tabPage5.Controls.Add(this.prmWatermarkEnableCheckbox);
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // watermarkPathText
            // 
            resources.ApplyResources(this.watermarkPathText, "watermarkPathText");
            this.watermarkPathText.Name = "watermarkPathText";
            this.toolTip.SetToolTip(this.watermarkPathText, resources.GetString("watermarkPathText.ToolTip"));
            // 
            // watermarkPathTitle
            // 
            resources.ApplyResources(this.watermarkPathTitle, "watermarkPathTitle");
            this.watermarkPathTitle.Name = "watermarkPathTitle";
            // 
            // watermarkChooseButton
            // 
            resources.ApplyResources(this.watermarkChooseButton, "watermarkChooseButton");
            this.watermarkChooseButton.Name = "watermarkChooseButton";
            this.toolTip.SetToolTip(this.watermarkChooseButton, resources.GetString("watermarkChooseButton.ToolTip"));
            this.watermarkChooseButton.UseVisualStyleBackColor = true;
            this.watermarkChooseButton.Click += new System.EventHandler(this.watermarkChooseButton_Click);
            // 
            // watermarkChooseTitle
            // 
            resources.ApplyResources(this.watermarkChooseTitle, "watermarkChooseTitle");
            this.watermarkChooseTitle.Name = "watermarkChooseTitle";
            this.toolTip.SetToolTip(this.watermarkChooseTitle, resources.GetString("watermarkChooseTitle.ToolTip"));
            // 
            // watermarkPositionTitle
            // 
            resources.ApplyResources(this.watermarkPositionTitle, "watermarkPositionTitle");
            this.watermarkPositionTitle.Name = "watermarkPositionTitle";
            this.toolTip.SetToolTip(this.watermarkPositionTitle, resources.GetString("watermarkPositionTitle.ToolTip"));
            // 
            // watermarkPositionPopup
            // 
            this.watermarkPositionPopup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.watermarkPositionPopup.FormattingEnabled = true;
            this.watermarkPositionPopup.Items.AddRange(new object[] {
            resources.GetString("watermarkPositionPopup.Items"),
            resources.GetString("watermarkPositionPopup.Items1"),
            resources.GetString("watermarkPositionPopup.Items2"),
            resources.GetString("watermarkPositionPopup.Items3"),
            resources.GetString("watermarkPositionPopup.Items4")});
            resources.ApplyResources(this.watermarkPositionPopup, "watermarkPositionPopup");
            this.watermarkPositionPopup.Name = "watermarkPositionPopup";
            this.toolTip.SetToolTip(this.watermarkPositionPopup, resources.GetString("watermarkPositionPopup.ToolTip"));
            this.watermarkPositionPopup.SelectedIndexChanged += new System.EventHandler(this.watermarkPositionPopup_SelectedIndexChanged);
            // 
            // secWatermarkEnableCheckbox
            // 
            resources.ApplyResources(this.secWatermarkEnableCheckbox, "secWatermarkEnableCheckbox");
            this.secWatermarkEnableCheckbox.Name = "secWatermarkEnableCheckbox";
            this.toolTip.SetToolTip(this.secWatermarkEnableCheckbox, resources.GetString("secWatermarkEnableCheckbox.ToolTip"));
            this.secWatermarkEnableCheckbox.UseVisualStyleBackColor = true;
            this.secWatermarkEnableCheckbox.CheckedChanged += new System.EventHandler(this.secWatermarkEnableCheckbox_CheckedChanged);
            // 
            // prmWatermarkEnableCheckbox
            // 
            resources.ApplyResources(this.prmWatermarkEnableCheckbox, "prmWatermarkEnableCheckbox");
            this.prmWatermarkEnableCheckbox.Name = "prmWatermarkEnableCheckbox";
            this.toolTip.SetToolTip(this.prmWatermarkEnableCheckbox, resources.GetString("prmWatermarkEnableCheckbox.ToolTip"));
            this.prmWatermarkEnableCheckbox.UseVisualStyleBackColor = true;
            this.prmWatermarkEnableCheckbox.CheckedChanged += new System.EventHandler(this.watermarkEnableCheckbox_CheckedChanged);
            // 
            // applyButton
            // 
            resources.ApplyResources(this.applyButton, "applyButton");
            this.applyButton.Name = "applyButton";
            this.toolTip.SetToolTip(this.applyButton, resources.GetString("applyButton.ToolTip"));
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.toolTip.SetToolTip(this.cancelButton, resources.GetString("cancelButton.ToolTip"));
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // loadButton
            // 
            resources.ApplyResources(this.loadButton, "loadButton");
            this.loadButton.Name = "loadButton";
            this.toolTip.SetToolTip(this.loadButton, resources.GetString("loadButton.ToolTip"));
            this.loadButton.UseVisualStyleBackColor = true;
            this.loadButton.Click += new System.EventHandler(this.loadButton_Click);
            // 
            // saveButton
            // 
            resources.ApplyResources(this.saveButton, "saveButton");
            this.saveButton.Name = "saveButton";
            this.toolTip.SetToolTip(this.saveButton, resources.GetString("saveButton.ToolTip"));
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // descriptionGroupBox
            // 
            this.descriptionGroupBox.Controls.Add(this.descriptionText);
            resources.ApplyResources(this.descriptionGroupBox, "descriptionGroupBox");
            this.descriptionGroupBox.Name = "descriptionGroupBox";
            this.descriptionGroupBox.TabStop = false;
            // 
            // descriptionText
            // 
            resources.ApplyResources(this.descriptionText, "descriptionText");
            this.descriptionText.Name = "descriptionText";
            // 
            // helpButton
            // 
            resources.ApplyResources(this.helpButton, "helpButton");
            this.helpButton.Name = "helpButton";
            this.toolTip.SetToolTip(this.helpButton, resources.GetString("helpButton.ToolTip"));
            this.helpButton.UseVisualStyleBackColor = true;
            this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
            // 
            // BatchDialogWin
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.helpButton);
            this.Controls.Add(this.descriptionGroupBox);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.loadButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.applyButton);
            this.Controls.Add(this.tab);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchDialogWin";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.tab.ResumeLayout(false);
            this.tabPage0.ResumeLayout(false);
            this.tabPage0.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.prmFileGroupbox.ResumeLayout(false);
            this.prmFileGroupbox.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.secFileGroupbox.ResumeLayout(false);
            this.secFileGroupbox.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.fileGrainGroupBox.ResumeLayout(false);
            this.fileGrainGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionsFilmGrainsAmountSlider)).EndInit();
            this.sharpeningGroupBox.ResumeLayout(false);
            this.sharpeningGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionsSharpeningThresholdSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionsSharpeningShadowSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionsSharpeningRadiusSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionsSharpeningAmountSlider)).EndInit();
            this.textureGroupBox.ResumeLayout(false);
            this.textureGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionsTextureSmoothnessSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionsTextureThresholdSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionsTextureAmountSlider)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.descriptionGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Source type affects more than its own tab: SetDstControlsEnabled reads mSrcType for the
        /// subfolder checkboxes, so every tab's enabled state is recomputed.
        /// </summary>
        private unsafe void srcTypePopup_SelectedIndexChanged(object sender, EventArgs e)
        {
            mSettings->mSrcType = srcTypePopup.SelectedIndex;

            SetSrcTabEnabled();

            SetPrmDstTabEnabled();
            SetPrmNamingTabEnabled();
            SetPrmFileTypeTabEnabled();

            SetSecDstTabEnabled();
            SetSecNamingTabEnabled();
            SetSecFileTypeTabEnabled();

            SetWatermarkTabEnabled();
        }

        //--------------------------------------------------------------------------
        private unsafe void InitializeDialog()
        {
            // The dialog's own controls first; each view below brings its own tooltips.
            AddToolTipsFromConotrol(this, toolTip);

            // The naming and file views are added only after the dialog's own pass, so their
            // controls are hooked once, by the calls that follow, not twice.
            InitializeNamingViews();

            // The resize and file option views edit the settings' fields in place.
            mPrmFileResizeView = new BatchResizeViewWin(&mSettings->mPrmResize);
            mPrmFileJpegOptionsView = new BatchJpegOptionsViewWin(&mSettings->mPrmJpegQuality);
            mPrmFileTiffOptionsView = new BatchTiffOptionsViewWin(&mSettings->mPrmTiffCompression);
            mPrmFileStnOptionsView = new BatchSTNOptionsViewWin(&mSettings->mPrmStnCompression);
            mSecFileResizeView = new BatchResizeViewWin(&mSettings->mSecResize);
            mSecFileJpegOptionsView = new BatchJpegOptionsViewWin(&mSettings->mSecJpegQuality);
            mSecFileTiffOptionsView = new BatchTiffOptionsViewWin(&mSettings->mSecTiffCompression);
            mSecFileStnOptionsView = new BatchSTNOptionsViewWin(&mSettings->mSecStnCompression);

            // The three option views of each output share one pane; SetFileControlsEnabled makes
            // only the one matching the file type visible.
            prmFileResizePane.Controls.Add(mPrmFileResizeView);
            prmFileOptionsPane.Controls.AddRange(new Control[] { mPrmFileJpegOptionsView, mPrmFileTiffOptionsView, mPrmFileStnOptionsView });
            secFileResizePane.Controls.Add(mSecFileResizeView);
            secFileOptionsPane.Controls.AddRange(new Control[] { mSecFileJpegOptionsView, mSecFileTiffOptionsView, mSecFileStnOptionsView });

            // Each view's own tooltips are moved into the dialog's toolTip so the description box
            // can show them.
            AddToolTipsFromConotrol(mPrmFileResizeView, mPrmFileResizeView.GetToolTip());
            AddToolTipsFromConotrol(mPrmFileJpegOptionsView, mPrmFileJpegOptionsView.GetToolTip());
            AddToolTipsFromConotrol(mPrmFileTiffOptionsView, mPrmFileTiffOptionsView.GetToolTip());
            AddToolTipsFromConotrol(mPrmFileStnOptionsView, mPrmFileStnOptionsView.GetToolTip());
            AddToolTipsFromConotrol(mSecFileResizeView, mSecFileResizeView.GetToolTip());
            AddToolTipsFromConotrol(mSecFileJpegOptionsView, mSecFileJpegOptionsView.GetToolTip());
            AddToolTipsFromConotrol(mSecFileTiffOptionsView, mSecFileTiffOptionsView.GetToolTip());
            AddToolTipsFromConotrol(mSecFileStnOptionsView, mSecFileStnOptionsView.GetToolTip());
        }

        /// <summary>
        /// One naming view per rule of each list, in the lists' order.
        /// </summary>
        private unsafe void InitializeNamingViews()
        {
            int i;

            // Fresh arrays of three slots each time, which lets loadButton_Click rebuild the lists
            // from scratch.
            mPrmNamingViews = new BatchNamingViewWin[3];
            mSecNamingViews = new BatchNamingViewWin[3];

            BatchNamingViewWin view = null;
            // Each new view is added after the previous one, so the views end up in the same order
            // as mPrmNamingOrder.
            for (i = 0; i < mSettings->mPrmNamingCount; ++i)
            {
                // mPrmNaming0 is treated as the first of consecutive BatchNaming slots and the
                // order entry picks the slot; the non-null pointer stops Module1 from inserting a
                // new rule.
                view = AddPrmBatchNamingViewAfter(view, &mSettings->mPrmNaming0 + mSettings->mPrmNamingOrder[i]);
            }

            // Reset so the first secondary view goes to slot 0 rather than after the last primary
            // view.
            view = null;
            for (i = 0; i < mSettings->mSecNamingCount; ++i)
            {
                view = AddSecBatchNamingViewAfter(view, &mSettings->mSecNaming0 + mSettings->mSecNamingOrder[i]);
            }
        }

        private unsafe void InitializeControls()
        {
            // Assigning SelectedIndex or Checked raises the control's handler when the value
            // changes, which writes the same value back into the struct and runs that tab's enable
            // logic.
            presetPopup.SelectedIndex = mSettings->mPresetIndex;

            srcTypePopup.SelectedIndex = mSettings->mSrcType;
            // new string(char*) reads the buffer up to its terminating NUL.
            srcPathText.Text = new string(mSettings->mSrcPath);
            srcFoldersCheckbox.Checked = mSettings->mSrcSubfolders;

            prmDstTypePopup.SelectedIndex = mSettings->mPrmDstType;
            prmDstPathText.Text = new string(mSettings->mPrmDstPath);
            prmDstFoldersCheckbox.Checked = mSettings->mPrmDstSubfolders;
            prmFileTypePopup.SelectedIndex = mSettings->mPrmFileType;
            prmFileFlattenCheckbox.Checked = mSettings->mPrmFlatten;

            secEnableCheckbox.Checked = mSettings->mSecEnabled;
            secDstTypePopup.SelectedIndex = mSettings->mSecDstType;
            secDstPathText.Text = new string(mSettings->mSecDstPath);
            secDstFoldersCheckbox.Checked = mSettings->mSecDstSubfolders;
            secFileTypePopup.SelectedIndex = mSettings->mSecFileType;
            secFileFlattenCheckbox.Checked = mSettings->mSecFlatten;

            optionsSharpeningEnableCheckbox.Checked = mSettings->mSharpening;
            optionsSharpeningMethodPopup.SelectedIndex = mSettings->mSharpeningMethod;
            optionsFilmGrainsEnableCheckbox.Checked = mSettings->mFilmGrain;
            // Setting each edit's text runs OptionsEditChanged, so stored values outside a
            // slider's range are clamped in the struct here. Example: a stored sharpening radius
            // of 0 becomes 1, the radius slider's minimum.
            SetOptionsText();

            prmWatermarkEnableCheckbox.Checked = mSettings->mPrmWatermark;
            secWatermarkEnableCheckbox.Checked = mSettings->mSecWatermark;
            watermarkPositionPopup.SelectedIndex = mSettings->mWatermarkPosition;
            watermarkPathText.Text = new string(mSettings->mWatermarkPath);

            // Each view rereads the fields it points into, which also picks up values copied in by
            // loadButton_Click.
            mPrmFileResizeView.InitializeControls();
            mPrmFileJpegOptionsView.InitializeControls();
            mPrmFileTiffOptionsView.InitializeControls();
            mPrmFileStnOptionsView.InitializeControls();
            mSecFileResizeView.InitializeControls();
            mSecFileJpegOptionsView.InitializeControls();
            mSecFileTiffOptionsView.InitializeControls();
            mSecFileStnOptionsView.InitializeControls();

            // Handlers fire only when a value actually changes, so every enabled state is
            // recomputed once more here to cover controls whose value was already equal.
            SetSrcTabEnabled();
            SetPrmDstTabEnabled();
            SetPrmNamingTabEnabled();
            SetPrmFileTypeTabEnabled();
            SetSecDstTabEnabled();
            SetSecNamingTabEnabled();
            SetSecFileTypeTabEnabled();
            SetWatermarkTabEnabled();
        }

        /// <summary>
        /// Writes each option's stored value into its edit field; the field's TextChanged then moves
        /// the slider to it.
        /// </summary>
        private unsafe void SetOptionsText()
        {
            // The eight assignments run one after another, each clamping and storing its own field
            // before the next.
            optionsFilmGrainsAmountEdit.Text = Module1.NewSystemString(mSettings->mFilmGrainAmount);
            optionsSharpeningAmountEdit.Text = Module1.NewSystemString(mSettings->mSharpeningAmount);
            optionsSharpeningRadiusEdit.Text = Module1.NewSystemString(mSettings->mSharpeningRadius);
            optionsSharpeningThresholdEdit.Text = Module1.NewSystemString(mSettings->mSharpeningThreshold);
            optionsSharpeningShadowEdit.Text = Module1.NewSystemString(mSettings->mSharpeningShadow);
            optionsTextureAmountEdit.Text = Module1.NewSystemString(mSettings->mTextureAmount);
            optionsTextureThresholdEdit.Text = Module1.NewSystemString(mSettings->mTextureThreshold);
            optionsTextureSmoothnessEdit.Text = Module1.NewSystemString(mSettings->mTextureSmoothness);
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// A destination's path controls are used only for destination type 0; keeping the
        /// subfolders also needs a source folder (source type 0).
        /// </summary>
        private unsafe void SetDstControlsEnabled(bool enable, int dstType, Button chooseButton, Label pathTitle, Label pathText, CheckBox foldersCheckbox)
        {
            // Example: with the secondary output disabled, bEnabled is false whatever the
            // destination type.
            bool bEnabled = enable && dstType == 0;

            chooseButton.Enabled = bEnabled;
            pathTitle.Enabled = bEnabled;
            pathText.Enabled = bEnabled;
            // Even with the path controls on, the subfolder checkbox stays grey unless the source
            // type is 0.
            foldersCheckbox.Enabled = bEnabled && mSettings->mSrcType == 0;
        }

        /// <summary>
        /// Shows the option view of the chosen file type: 0 JPEG, 1 TIFF, 2 STN; the other types
        /// have no options.
        /// </summary>
        private void SetFileControlsEnabled(bool enable, int fileType, ComboBox typePopup, CheckBox flattenCheckbox, BatchResizeViewWin resizeView, BatchJpegOptionsViewWin jpegView, BatchTiffOptionsViewWin tiffView, BatchSTNOptionsViewWin stnView)
        {
            // The resize view follows enable regardless of file type.
            typePopup.Enabled = enable;
            flattenCheckbox.Enabled = enable;
            resizeView.SetEnabled(enable);

            // Hidden views still get SetEnabled, so they are already in the right state when a
            // later type change shows them; file types 3 and 4 leave all three hidden.
            jpegView.Visible = fileType == 0;
            jpegView.SetEnabled(enable);
            tiffView.Visible = fileType == 1;
            tiffView.SetEnabled(enable);
            stnView.Visible = fileType == 2;
            stnView.SetEnabled(enable);
        }

        private static void SetNamingViewsEnabled(BatchNamingViewWin[] views, bool enable)
        {
            // Empty slots of the packed array are skipped.
            foreach (BatchNamingViewWin view in views)
            {
                if (view != null)
                {
                    view.SetEnabled(enable);
                }
            }
        }

        private unsafe void SetPrmDstTabEnabled()
        {
            // The primary output is always on, so only its destination type decides.
            SetDstControlsEnabled(true, mSettings->mPrmDstType, prmDstChooseButton, prmDstPathTitle, prmDstPathText, prmDstFoldersCheckbox);
        }

        private void SetPrmNamingTabEnabled()
        {
            SetNamingViewsEnabled(mPrmNamingViews, true);
        }

        private unsafe void SetPrmFilePaneEnabled()
        {
            SetFileControlsEnabled(true, mSettings->mPrmFileType, prmFileTypePopup, prmFileFlattenCheckbox, mPrmFileResizeView, mPrmFileJpegOptionsView, mPrmFileTiffOptionsView, mPrmFileStnOptionsView);
        }

        /// <summary>
        /// The whole secondary output follows its enable checkbox.
        /// </summary>
        private unsafe void SetSecDstTabEnabled()
        {
            // SetDstControlsEnabled does not touch the type popup, so it is set here from the
            // enable flag alone.
            secDstTypePopup.Enabled = mSettings->mSecEnabled;
            SetDstControlsEnabled(mSettings->mSecEnabled, mSettings->mSecDstType, secDstChooseButton, secDstPathTitle, secDstPathText, secDstFoldersCheckbox);
        }

        private unsafe void SetSecNamingTabEnabled()
        {
            SetNamingViewsEnabled(mSecNamingViews, mSettings->mSecEnabled);
        }

        private unsafe void SetSecFilePaneEnabled()
        {
            SetFileControlsEnabled(mSettings->mSecEnabled, mSettings->mSecFileType, secFileTypePopup, secFileFlattenCheckbox, mSecFileResizeView, mSecFileJpegOptionsView, mSecFileTiffOptionsView, mSecFileStnOptionsView);
        }

        /// <summary>
        /// The secondary watermark needs the secondary output; position and file are used while
        /// either output takes a watermark.
        /// </summary>
        private unsafe void SetWatermarkTabEnabled()
        {
            // The secondary watermark checkbox greys out with the secondary output but keeps its
            // checked value.
            secWatermarkEnableCheckbox.Enabled = mSettings->mSecEnabled;

            // Example: primary off, secondary on with its watermark checked gives true; with the
            // secondary output off, only the primary checkbox counts.
            bool bEnabled = mSettings->mPrmWatermark || (mSettings->mSecEnabled && mSettings->mSecWatermark);
            watermarkPositionTitle.Enabled = bEnabled;
            watermarkPositionPopup.Enabled = bEnabled;
            watermarkChooseTitle.Enabled = bEnabled;
            watermarkChooseButton.Enabled = bEnabled;
            watermarkPathTitle.Enabled = bEnabled;
            watermarkPathText.Enabled = bEnabled;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// The sample shows each rule's number in order; a rule of type 0 has none.
        /// </summary>
        private static unsafe string NamingSampleText(BatchSettings.BatchNaming* slots, int* order, int count)
        {
            // Example: order {2, 0}, slot 2 of a non-zero type starting at 5 and slot 0 of type 0
            // gives "5"; an empty list gives an empty string.
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < count; ++i)
            {
                BatchSettings.BatchNaming* naming = slots + order[i];
                if (naming->mSequenceType != 0)
                {
                    text.Append(Module1.NewSystemString(naming->mSequenceStart));
                }
            }

            return text.ToString();
        }

        public unsafe void UpdatePrmNamingSampleText()
        {
            // Public so each naming view can refresh the sample after editing its rule; the add
            // and delete methods call it too.
            prmNamingSampleText.Text = NamingSampleText(&mSettings->mPrmNaming0, mSettings->mPrmNamingOrder, mSettings->mPrmNamingCount);
        }

        public unsafe void UpdateSecNamingSampleText()
        {
            secNamingSampleText.Text = NamingSampleText(&mSettings->mSecNaming0, mSettings->mSecNamingOrder, mSettings->mSecNamingCount);
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// Copies text into a settings path buffer of 260 characters, cut to fit with its NUL.
        /// </summary>
        private static unsafe void SetPath(char* path, string text)
        {
            // Example: a 300-character path keeps its first 259 characters and puts the NUL at
            // index 259; an empty string writes only the NUL. The label shown to the user takes
            // the full string.
            int length = Math.Min(text.Length, 259);
            for (int i = 0; i < length; ++i)
            {
                path[i] = text[i];
            }

            path[length] = '\0';
        }

        private unsafe void ChooseFolder(char* path, Label pathText)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            // The browser starts at the path already stored; on cancel both the buffer and the
            // label stay unchanged.
            dialog.SelectedPath = new string(path);
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                SetPath(path, dialog.SelectedPath);
                pathText.Text = dialog.SelectedPath;
            }
        }

        /// <summary>
        /// The source, primary and secondary folder buttons share ChooseFolder, each with its own
        /// buffer and label.
        /// </summary>
        private unsafe void srcChooseButton_Click(object sender, EventArgs e)
        {
            ChooseFolder(mSettings->mSrcPath, srcPathText);
        }

        private unsafe void prmDstChooseButton_Click(object sender, EventArgs e)
        {
            ChooseFolder(mSettings->mPrmDstPath, prmDstPathText);
        }

        private unsafe void secDstChooseButton_Click(object sender, EventArgs e)
        {
            ChooseFolder(mSettings->mSecDstPath, secDstPathText);
        }

        /// <summary>
        /// Unlike the folder buttons this does not start at the stored path; buffer and label
        /// change only on OK.
        /// </summary>
        private unsafe void watermarkChooseButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                SetPath(mSettings->mWatermarkPath, dialog.FileName);
                watermarkPathText.Text = dialog.FileName;
            }
        }

        private unsafe void presetPopup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Kept in the field and in the struct at once.
            mPresetPopupIndex = presetPopup.SelectedIndex;
            mSettings->mPresetIndex = mPresetPopupIndex;
        }

        private unsafe void srcFoldersCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            mSettings->mSrcSubfolders = srcFoldersCheckbox.Checked;
        }

        private unsafe void prmDstTypePopup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching destination type turns the path controls on or off for type 0.
            mSettings->mPrmDstType = prmDstTypePopup.SelectedIndex;
            SetPrmDstTabEnabled();
        }

        private unsafe void prmDstFoldersCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            mSettings->mPrmDstSubfolders = prmDstFoldersCheckbox.Checked;
        }

        private unsafe void prmFileTypePopup_SelectedIndexChanged(object sender, EventArgs e)
        {
            mSettings->mPrmFileType = prmFileTypePopup.SelectedIndex;
            SetPrmFileTypeTabEnabled();
        }

        private unsafe void prmFileFlattenCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            mSettings->mPrmFlatten = prmFileFlattenCheckbox.Checked;
        }

        private unsafe void secEnableCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            // Turning the secondary output on or off cascades to its destination, naming, file and
            // watermark controls.
            mSettings->mSecEnabled = secEnableCheckbox.Checked;

            SetSecDstTabEnabled();
            SetSecNamingTabEnabled();
            SetSecFileTypeTabEnabled();

            SetWatermarkTabEnabled();
        }

        private unsafe void secDstTypePopup_SelectedIndexChanged(object sender, EventArgs e)
        {
            mSettings->mSecDstType = secDstTypePopup.SelectedIndex;
            SetSecDstTabEnabled();
        }

        private unsafe void secDstFoldersCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            mSettings->mSecDstSubfolders = secDstFoldersCheckbox.Checked;
        }

        private unsafe void secFileTypePopup_SelectedIndexChanged(object sender, EventArgs e)
        {
            mSettings->mSecFileType = secFileTypePopup.SelectedIndex;
            SetSecFileTypeTabEnabled();
        }

        private unsafe void secFileFlattenCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            mSettings->mSecFlatten = secFileFlattenCheckbox.Checked;
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// Stores the typed value clamped to the slider's range, because TrackBar.Value throws
        /// outside Minimum..Maximum; text that is no number keeps the stored value.
        /// </summary>
        private unsafe void OptionsEditChanged(TextBox edit, TrackBar slider, int* value)
        {
            // Module1.SystemStringToInt writes the parsed number through the pointer, so the
            // struct field is updated in place.
            Module1.SystemStringToInt(edit.Text, value);
            *value = Math.Min(Math.Max(*value, slider.Minimum), slider.Maximum);
            // Setting Value does not raise Scroll, so this does not start a loop back through
            // OptionsSliderScrolled. Example: typing 450 into the sharpening amount stores 300,
            // the slider's maximum.
            slider.Value = *value;
        }

        private unsafe void OptionsSliderScrolled(TrackBar slider, TextBox edit, int* value)
        {
            *value = slider.Value;
            // Setting the text raises TextChanged, which reparses the same number and sets the
            // slider to the value it already has, so the round trip changes nothing.
            edit.Text = Module1.NewSystemString(*value);
        }

        /// <summary>
        /// On leaving, an option field shows the stored value again, so out-of-range input is
        /// replaced by what was kept.
        /// </summary>
        private void numericEdit_Leave(object sender, EventArgs e)
        {
            // All eight fields are rewritten, not only the one being left, since SetOptionsText
            // has no per-field form.
            SetOptionsText();
        }

        private unsafe void optionsFilmGrainsEnableCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            // Only the flag changes; the amount field and slider stay usable whatever its value.
            mSettings->mFilmGrain = optionsFilmGrainsEnableCheckbox.Checked;
        }

        private unsafe void optionsFilmGrainsAmountEdit_TextChanged(object sender, EventArgs e)
        {
            OptionsEditChanged(optionsFilmGrainsAmountEdit, optionsFilmGrainsAmountSlider, &mSettings->mFilmGrainAmount);
        }

        private unsafe void optionsFilmGrainsAmountSlider_Scroll(object sender, EventArgs e)
        {
            OptionsSliderScrolled(optionsFilmGrainsAmountSlider, optionsFilmGrainsAmountEdit, &mSettings->mFilmGrainAmount);
        }

        /// <summary>
        /// The defaults are the sliders' starting values in InitializeComponent.
        /// </summary>
        private unsafe void optionsFilmGrainsDefault_Click(object sender, EventArgs e)
        {
            // Only the amount is reset; the enable checkbox keeps its state, and SetOptionsText
            // moves the slider through TextChanged.
            mSettings->mFilmGrainAmount = 40;
            SetOptionsText();
        }

        private unsafe void optionsSharpeningEnableCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            mSettings->mSharpening = optionsSharpeningEnableCheckbox.Checked;
        }

        private unsafe void optionsSharpeningMethodPopup_SelectedIndexChanged(object sender, EventArgs e)
        {
            mSettings->mSharpeningMethod = optionsSharpeningMethodPopup.SelectedIndex;
        }

        private unsafe void optionsSharpeningAmountEdit_TextChanged(object sender, EventArgs e)
        {
            OptionsEditChanged(optionsSharpeningAmountEdit, optionsSharpeningAmountSlider, &mSettings->mSharpeningAmount);
        }

        private unsafe void optionsSharpeningAmountSlider_Scroll(object sender, EventArgs e)
        {
            OptionsSliderScrolled(optionsSharpeningAmountSlider, optionsSharpeningAmountEdit, &mSettings->mSharpeningAmount);
        }

        private unsafe void optionsSharpeningRadiusEdit_TextChanged(object sender, EventArgs e)
        {
            OptionsEditChanged(optionsSharpeningRadiusEdit, optionsSharpeningRadiusSlider, &mSettings->mSharpeningRadius);
        }

        private unsafe void optionsSharpeningRadiusSlider_Scroll(object sender, EventArgs e)
        {
            OptionsSliderScrolled(optionsSharpeningRadiusSlider, optionsSharpeningRadiusEdit, &mSettings->mSharpeningRadius);
        }

        private unsafe void optionsSharpeningThresholdEdit_TextChanged(object sender, EventArgs e)
        {
            OptionsEditChanged(optionsSharpeningThresholdEdit, optionsSharpeningThresholdSlider, &mSettings->mSharpeningThreshold);
        }

        private unsafe void optionsSharpeningThresholdSlider_Scroll(object sender, EventArgs e)
        {
            OptionsSliderScrolled(optionsSharpeningThresholdSlider, optionsSharpeningThresholdEdit, &mSettings->mSharpeningThreshold);
        }

        private unsafe void optionsSharpeningShadowEdit_TextChanged(object sender, EventArgs e)
        {
            OptionsEditChanged(optionsSharpeningShadowEdit, optionsSharpeningShadowSlider, &mSettings->mSharpeningShadow);
        }

        private unsafe void optionsSharpeningShadowSlider_Scroll(object sender, EventArgs e)
        {
            OptionsSliderScrolled(optionsSharpeningShadowSlider, optionsSharpeningShadowEdit, &mSettings->mSharpeningShadow);
        }

        private unsafe void optionsSharpeningDefault_Click(object sender, EventArgs e)
        {
            // The method is reset in the struct and in the popup; the popup's handler then writes
            // the same 0 again.
            mSettings->mSharpeningMethod = 0;
            mSettings->mSharpeningAmount = 100;
            mSettings->mSharpeningRadius = 2;
            mSettings->mSharpeningThreshold = 30;
            // The shadow slider has no starting Value in InitializeComponent, so 0, its minimum,
            // is its default.
            mSettings->mSharpeningShadow = 0;
            optionsSharpeningMethodPopup.SelectedIndex = 0;
            SetOptionsText();
        }

        private unsafe void optionsTextureAmountEdit_TextChanged(object sender, EventArgs e)
        {
            OptionsEditChanged(optionsTextureAmountEdit, optionsTextureAmountSlider, &mSettings->mTextureAmount);
        }

        private unsafe void optionsTextureAmountSlider_Scroll(object sender, EventArgs e)
        {
            OptionsSliderScrolled(optionsTextureAmountSlider, optionsTextureAmountEdit, &mSettings->mTextureAmount);
        }

        private unsafe void optionsTextureThresholdEdit_TextChanged(object sender, EventArgs e)
        {
            OptionsEditChanged(optionsTextureThresholdEdit, optionsTextureThresholdSlider, &mSettings->mTextureThreshold);
        }

        private unsafe void optionsTextureThresholdSlider_Scroll(object sender, EventArgs e)
        {
            OptionsSliderScrolled(optionsTextureThresholdSlider, optionsTextureThresholdEdit, &mSettings->mTextureThreshold);
        }

        private unsafe void optionsTextureSmoothnessEdit_TextChanged(object sender, EventArgs e)
        {
            OptionsEditChanged(optionsTextureSmoothnessEdit, optionsTextureSmoothnessSlider, &mSettings->mTextureSmoothness);
        }

        private unsafe void optionsTextureSmoothnessSlider_Scroll(object sender, EventArgs e)
        {
            OptionsSliderScrolled(optionsTextureSmoothnessSlider, optionsTextureSmoothnessEdit, &mSettings->mTextureSmoothness);
        }

        private unsafe void optionsTextureDefault_Click(object sender, EventArgs e)
        {
            // Texture has no enable checkbox and no method, so only its three numbers are reset.
            mSettings->mTextureAmount = 3;
            mSettings->mTextureThreshold = 25;
            mSettings->mTextureSmoothness = 0;
            SetOptionsText();
        }

        private unsafe void watermarkEnableCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            // The primary watermark checkbox is wired to this handler, whose name has no prm
            // prefix.
            mSettings->mPrmWatermark = prmWatermarkEnableCheckbox.Checked;
            SetWatermarkTabEnabled();
        }

        private unsafe void secWatermarkEnableCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            mSettings->mSecWatermark = secWatermarkEnableCheckbox.Checked;
            // Either watermark checkbox changes whether the shared position and file controls are
            // usable.
            SetWatermarkTabEnabled();
        }

        private unsafe void watermarkPositionPopup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The popup index is stored as it stands.
            mSettings->mWatermarkPosition = watermarkPositionPopup.SelectedIndex;
        }

        //--------------------------------------------------------------------------
        private void applyButton_Click(object sender, EventArgs e)
        {
            // The settings were written as the controls changed; OK ends the modal dialog.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Saves the settings as they stand to a file, byte for byte.
        /// </summary>
        private unsafe void saveButton_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                // sizeof(BatchSettings) is the struct's unmanaged size, so the file holds its
                // whole in-memory image, path buffers and naming order included.
                byte[] bytes = new byte[sizeof(BatchSettings)];
                System.Runtime.InteropServices.Marshal.Copy((IntPtr)mSettings, bytes, 0, bytes.Length);
                File.WriteAllBytes(dialog.FileName, bytes);
            }
        }

        /// <summary>
        /// Reads settings saved by saveButton_Click and shows them, naming views included.
        /// </summary>
        private unsafe void loadButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                byte[] bytes = File.ReadAllBytes(dialog.FileName);
                // At most the struct's size is copied. Example: a 100-byte file overwrites only
                // the first 100 bytes and the rest keeps its current values; bytes past the
                // struct's size are ignored.
                System.Runtime.InteropServices.Marshal.Copy(bytes, 0, (IntPtr)mSettings, Math.Min(bytes.Length, sizeof(BatchSettings)));

                // The old naming views are detached so the rebuilt views are not drawn over them.
                prmNamingViewPane.Controls.Clear();
                secNamingViewPane.Controls.Clear();
                // Views are rebuilt from the loaded order and counts before InitializeControls,
                // whose enable refresh walks the new arrays.
                InitializeNamingViews();
                InitializeControls();
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Only the result is set; values already written into *mSettings by the handlers
            // remain there.
            DialogResult = DialogResult.Cancel;
        }

        private unsafe void helpButton_Click(object sender, EventArgs e)
        {
            // The help path is the common application data folder joined with three strings that
            // Module1.GetEncodedString returns for the given numbers; Module1.OpenWithShell then
            // opens it.
            string topic_path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

            string first_folder;
            string second_folder;
            first_folder = new string(Module1.GetEncodedString(1108));
            topic_path = Path.Combine(topic_path, first_folder);
            second_folder = new string(Module1.GetEncodedString(4142));
            topic_path = Path.Combine(topic_path, second_folder);
            string help_path;
            help_path = new string(Module1.GetEncodedString(4121));
            topic_path = Path.Combine(topic_path, help_path);

            Module1.OpenWithShell(topic_path);
        }

        private void numericEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // Starts as invalid so that with Shift held every key is refused, including shifted
            // digit keys.
            mOptionsEditIsInvalid = true;

            if (e.Shift == false)
            {
                // Without Shift, the key is accepted only if Module1.IsNumber or Module1.IsDelete
                // approves it.
                mOptionsEditIsInvalid = ((Module1.IsNumber(e) || Module1.IsDelete(e)) == false);
            }
        }

        private void numericEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking the press handled keeps a refused character out of the edit. Keys such as
            // the arrows raise no KeyPress and so are never blocked here.
            e.Handled = mOptionsEditIsInvalid;
        }

        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // On explicit disposal the component container goes first and base.Dispose runs even
            // if that throws; from a finalizer only base.Dispose(false) runs.
            if (disposing)
            {
                try
                {
                    DisposeComponents();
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

        /// <summary>
        /// Created in InitializeComponent as the owner of toolTip and released by
        /// DisposeComponents.
        /// </summary>
        private System.ComponentModel.IContainer components;
    }
}

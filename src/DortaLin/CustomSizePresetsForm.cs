/*
 * Edits a list of custom size presets in a grid with name, width, height and unit columns. It adds
 * add, remove and duplicate buttons, and OK and Cancel buttons that close the dialog with their
 * DialogResult. The caller supplies a BindingList through setBindingList and an add handler
 * through setPlusAction, and the grid edits that list in place. The button handlers and the enable
 * logic all use the CurrencyManager that the form's BindingContext keeps for the list, and treat
 * its Position as the selected preset.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;

namespace DortaLin {
    public class CustomSizePresetsForm : Form {
        EventHandler _plusAction;

        private System.Windows.Forms.Button CustomSizesCancelButton;
        private System.Windows.Forms.Button CustomSizesOKButton;
        private System.Windows.Forms.Label Separator;
        private System.Windows.Forms.DataGridView CustomSizePresetsGrid;
        private System.Windows.Forms.Button PlusButton;
        private System.Windows.Forms.Button MinusButton;
        private System.Windows.Forms.Button DuplicateButton;
        private DataGridViewTextBoxColumn PresetName;
        private DataGridViewTextBoxColumn Width;
        private DataGridViewTextBoxColumn Height;
        private DataGridViewComboBoxColumn Units;
        BindingList<CustomPreset> _presetsList;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// InitializeComponent must run first, because InitializeCustomComponent changes the grid
        /// and columns it creates.
        /// </summary>
        public CustomSizePresetsForm() {
            InitializeComponent();
            InitializeCustomComponent();
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomSizePresetsForm));
            this.CustomSizesCancelButton = new System.Windows.Forms.Button();
            this.CustomSizesOKButton = new System.Windows.Forms.Button();
            this.Separator = new System.Windows.Forms.Label();
            this.CustomSizePresetsGrid = new System.Windows.Forms.DataGridView();
            this.PlusButton = new System.Windows.Forms.Button();
            this.MinusButton = new System.Windows.Forms.Button();
            this.DuplicateButton = new System.Windows.Forms.Button();
            this.PresetName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Width = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Height = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Units = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.CustomSizePresetsGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // CustomSizesCancelButton
            // 
            resources.ApplyResources(this.CustomSizesCancelButton, "CustomSizesCancelButton");
            this.CustomSizesCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CustomSizesCancelButton.Name = "CustomSizesCancelButton";
            this.CustomSizesCancelButton.UseVisualStyleBackColor = true;
            this.CustomSizesCancelButton.Click += new System.EventHandler(this.CustomSizesCancelButton_Click);
            // 
            // CustomSizesOKButton
            // 
            this.CustomSizesOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.CustomSizesOKButton, "CustomSizesOKButton");
            this.CustomSizesOKButton.Name = "CustomSizesOKButton";
            this.CustomSizesOKButton.UseVisualStyleBackColor = true;
            // 
            // Separator
            // 
            resources.ApplyResources(this.Separator, "Separator");
            this.Separator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Separator.Name = "Separator";
            // 
            // CustomSizePresetsGrid
            // 
            this.CustomSizePresetsGrid.AllowUserToResizeRows = false;
            resources.ApplyResources(this.CustomSizePresetsGrid, "CustomSizePresetsGrid");
            this.CustomSizePresetsGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.CustomSizePresetsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CustomSizePresetsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PresetName,
            this.Width,
            this.Height,
            this.Units});
            this.CustomSizePresetsGrid.Name = "CustomSizePresetsGrid";
            this.CustomSizePresetsGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.CustomSizePresetsGrid.RowHeadersVisible = false;
            this.CustomSizePresetsGrid.RowTemplate.Height = 24;
            // 
            // PlusButton
            // 
            resources.ApplyResources(this.PlusButton, "PlusButton");
            this.PlusButton.Name = "PlusButton";
            this.PlusButton.TabStop = false;
            this.PlusButton.UseVisualStyleBackColor = true;
            this.PlusButton.Click += new System.EventHandler(this.PlusButton_Click);
            // 
            // MinusButton
            // 
            resources.ApplyResources(this.MinusButton, "MinusButton");
            this.MinusButton.Name = "MinusButton";
            this.MinusButton.TabStop = false;
            this.MinusButton.UseVisualStyleBackColor = true;
            this.MinusButton.Click += new System.EventHandler(this.MinusButton_Click);
            // 
            // DuplicateButton
            // 
            resources.ApplyResources(this.DuplicateButton, "DuplicateButton");
            this.DuplicateButton.Name = "DuplicateButton";
            this.DuplicateButton.TabStop = false;
            this.DuplicateButton.UseVisualStyleBackColor = true;
            this.DuplicateButton.Click += new System.EventHandler(this.DuplicateButton_Click);
            // 
            // PresetName
            // 
            this.PresetName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.PresetName.DataPropertyName = "Name";
            resources.ApplyResources(this.PresetName, "PresetName");
            this.PresetName.Name = "PresetName";
            this.PresetName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Width
            // 
            this.Width.DataPropertyName = "Width";
            resources.ApplyResources(this.Width, "Width");
            this.Width.Name = "Width";
            this.Width.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Height
            // 
            this.Height.DataPropertyName = "Height";
            resources.ApplyResources(this.Height, "Height");
            this.Height.Name = "Height";
            this.Height.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Units
            // 
            this.Units.DataPropertyName = "Units";
            resources.ApplyResources(this.Units, "Units");
            this.Units.Items.AddRange(new object[] {
            "percent",
            "pixels",
            "inches",
            "cm",
            "mm",
            "points",
            "picas"});
            this.Units.Name = "Units";
            this.Units.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // CustomSizePresetsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DuplicateButton);
            this.Controls.Add(this.MinusButton);
            this.Controls.Add(this.PlusButton);
            this.Controls.Add(this.CustomSizePresetsGrid);
            this.Controls.Add(this.Separator);
            this.Controls.Add(this.CustomSizesOKButton);
            this.Controls.Add(this.CustomSizesCancelButton);
            this.Name = "CustomSizePresetsForm";
            ((System.ComponentModel.ISupportInitialize)(this.CustomSizePresetsGrid)).EndInit();
            this.ResumeLayout(false);

        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void CustomSizesCancelButton_Click(object sender, EventArgs e) {

        }

        private void button1_Click_1(object sender, EventArgs e) {

        }

        /// <summary>
        /// Binds the grid to the caller's list, so edits, removals and insertions change that list
        /// directly. It also subscribes to position changes so the remove and duplicate buttons
        /// follow the selection. Call it before any button is clicked, since the handlers look the
        /// list up through BindingContext.
        /// </summary>
        public void setBindingList(BindingList<CustomPreset> presetList) {
            _presetsList = presetList;
            CustomSizePresetsGrid.DataSource = presetList;
            (BindingContext[_presetsList] as CurrencyManager).CurrentChanged += new EventHandler(BindingContext_CurrentChanged);
        }

        public void setPlusAction(EventHandler action) {
            _plusAction = action;
        }

        public void setMinusAction(EventHandler action) {

        }

        public void setDuplicateAction(EventHandler action) {

        }

        private void InitializeCustomComponent() {
            // Columns come only from the designer, each bound by DataPropertyName to a preset
            // property, and the first unit entry is replaced with a capitalized label.
            CustomSizePresetsGrid.AutoGenerateColumns = false;
            string Percent = "Percent";
            Units.Items[0] = Percent;
            CustomSizePresetsGrid.MultiSelect = false;
            CustomSizePresetsGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            if (CustomSizePresetsGrid.SelectedRows == null) {
                MinusButton.Enabled = false;
                DuplicateButton.Enabled = false;
            }
        }

        /// <summary>
        /// Enables remove and duplicate only while the position points at an existing row, for
        /// example 0 to 2 for three presets.
        /// </summary>
        void BindingContext_CurrentChanged(object sender, EventArgs e) {
            if ((BindingContext[_presetsList] as CurrencyManager).Position >= 0  && (BindingContext[_presetsList] as CurrencyManager).Position < _presetsList.Count) {
                MinusButton.Enabled = true;
                DuplicateButton.Enabled = true;
            } else {
                MinusButton.Enabled = false;
                DuplicateButton.Enabled = false;
            }
        }

        /// <summary>
        /// Delegates creation to the handler from setPlusAction, then selects the last row, which
        /// is where a preset appended by that handler ends up.
        /// </summary>
        void PlusButton_Click(object sender, EventArgs e) {
            _plusAction(sender,e);
            (BindingContext[_presetsList] as CurrencyManager).Position = _presetsList.Count - 1;
        }

        void MinusButton_Click(object sender, EventArgs e) {
            int pos = (BindingContext[_presetsList] as CurrencyManager).Position;
            if (pos >= 0) {
                CustomPreset p = (CustomPreset)(BindingContext[_presetsList] as CurrencyManager).Current;
                // When the last row is removed, the selection first moves back one so it stays on
                // a row: with three presets at position 2, position becomes 1 before the preset is
                // removed.
                if (pos >= _presetsList.Count - 1) {
                    (BindingContext[_presetsList] as CurrencyManager).Position = _presetsList.Count - 2;
                }
                _presetsList.Remove(p);
            }
        }

        void DuplicateButton_Click(object sender, EventArgs e) {
            if ((BindingContext[_presetsList] as CurrencyManager).Position >= 0) {
                CustomPreset newPre, pre = (CustomPreset)(BindingContext[_presetsList] as CurrencyManager).Current;
                if (pre != null) {
                    // The copy is built from the current preset, gets " Copy" appended to its
                    // name, is inserted right after it and is then selected: duplicating "A" at
                    // position 0 inserts "A Copy" at 1 and moves there.
                    newPre = new CustomPreset(pre);
                    string copy = "Copy";
                    newPre.Name = newPre.Name + " " + copy;
                    _presetsList.Insert((BindingContext[_presetsList] as CurrencyManager).Position + 1, newPre);
                    (BindingContext[_presetsList] as CurrencyManager).Position += 1;
                }
            }
        }
    }
}

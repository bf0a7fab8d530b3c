using System.Collections.Generic;

namespace DortaLin
{
    partial class ExpressPixelDimensionsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
          this.bridaTixCollapsibleView1 = new ValvoNix.BridaTixCollapsibleView();
          this.ResetButton = new System.Windows.Forms.Button();
          this.PixelHeightUnitsComboBox = new System.Windows.Forms.ComboBox();
          this.PixelWidthUnitsComboBox = new System.Windows.Forms.ComboBox();
          this.PixelHeightTextBox = new System.Windows.Forms.TextBox();
          this.PixelWidthTextBox = new System.Windows.Forms.TextBox();
          this.PixelHeightLabel = new ValvoNix.BridaTixLabel();
          this.PixelWidthLabel = new ValvoNix.BridaTixLabel();
          this.ImageSizeTextBox = new ValvoNix.BridaTixLabel();
          this.ImageSizeLabel = new ValvoNix.BridaTixLabel();
          this.bridaTixCollapsibleHeaderView1 = new ValvoNix.BridaTixCollapsibleHeaderView();
          this.collapsibleHeaderLabel = new ValvoNix.BridaTixLabel();
          this.bridaTixCollapsibleView1.SuspendLayout();
          this.bridaTixCollapsibleHeaderView1.SuspendLayout();
          this.SuspendLayout();
          // 
          // bridaTixCollapsibleView1
          // 
          this.bridaTixCollapsibleView1.Controls.Add(this.ResetButton);
          this.bridaTixCollapsibleView1.Controls.Add(this.PixelHeightUnitsComboBox);
          this.bridaTixCollapsibleView1.Controls.Add(this.PixelWidthUnitsComboBox);
          this.bridaTixCollapsibleView1.Controls.Add(this.PixelHeightTextBox);
          this.bridaTixCollapsibleView1.Controls.Add(this.PixelWidthTextBox);
          this.bridaTixCollapsibleView1.Controls.Add(this.PixelHeightLabel);
          this.bridaTixCollapsibleView1.Controls.Add(this.PixelWidthLabel);
          this.bridaTixCollapsibleView1.Controls.Add(this.ImageSizeTextBox);
          this.bridaTixCollapsibleView1.Controls.Add(this.ImageSizeLabel);
          this.bridaTixCollapsibleView1.Controls.Add(this.bridaTixCollapsibleHeaderView1);
          this.bridaTixCollapsibleView1.ExpandAnimationSpeed = ValvoNix.AnimationSpeed.Medium;
          this.bridaTixCollapsibleView1.Expanded = true;
          this.bridaTixCollapsibleView1.Header = this.bridaTixCollapsibleHeaderView1;
          this.bridaTixCollapsibleView1.Location = new System.Drawing.Point(12, 12);
          this.bridaTixCollapsibleView1.Margin = new System.Windows.Forms.Padding(0);
          this.bridaTixCollapsibleView1.Name = "ExpressPixelDimensionsPane";
          this.bridaTixCollapsibleView1.Size = new System.Drawing.Size(240, 113);
          this.bridaTixCollapsibleView1.TabIndex = 0;
          this.bridaTixCollapsibleView1.Text = "Pixel Dimensions";
          this.bridaTixCollapsibleView1.Title = "Pixel Dimensions";
          // 
          // ResetButton
          // 
          this.ResetButton.FlatAppearance.BorderSize = 0;
          this.ResetButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.ResetButton.Location = new System.Drawing.Point(174, 30);
          this.ResetButton.Name = "ResetButton";
          this.ResetButton.Size = new System.Drawing.Size(55, 20);
          this.ResetButton.TabIndex = 8;
          this.ResetButton.Text = "Reset";
          this.ResetButton.UseVisualStyleBackColor = true;
          // 
          // PixelHeightUnitsComboBox
          // 
          this.PixelHeightUnitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
          this.PixelHeightUnitsComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.PixelHeightUnitsComboBox.FormattingEnabled = true;
          this.PixelHeightUnitsComboBox.Items.AddRange(new object[] {
            "Pixels",
            "Percent"});
          this.PixelHeightUnitsComboBox.Location = new System.Drawing.Point(139, 82);
          this.PixelHeightUnitsComboBox.Name = "PixelHeightUnitsComboBox";
          this.PixelHeightUnitsComboBox.Size = new System.Drawing.Size(90, 21);
          this.PixelHeightUnitsComboBox.TabIndex = 7;
          // 
          // PixelWidthUnitsComboBox
          // 
          this.PixelWidthUnitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
          this.PixelWidthUnitsComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.PixelWidthUnitsComboBox.FormattingEnabled = true;
          this.PixelWidthUnitsComboBox.Items.AddRange(new object[] {
            "Pixels",
            "Percent"});
          this.PixelWidthUnitsComboBox.Location = new System.Drawing.Point(139, 56);
          this.PixelWidthUnitsComboBox.Name = "PixelWidthUnitsComboBox";
          this.PixelWidthUnitsComboBox.Size = new System.Drawing.Size(90, 21);
          this.PixelWidthUnitsComboBox.TabIndex = 6;
          // 
          // PixelHeightTextBox
          // 
          this.PixelHeightTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.PixelHeightTextBox.Location = new System.Drawing.Point(73, 82);
          this.PixelHeightTextBox.Name = "PixelHeightTextBox";
          this.PixelHeightTextBox.Size = new System.Drawing.Size(60, 20);
          this.PixelHeightTextBox.TabIndex = 5;
          // 
          // PixelWidthTextBox
          // 
          this.PixelWidthTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.PixelWidthTextBox.Location = new System.Drawing.Point(73, 56);
          this.PixelWidthTextBox.Name = "PixelWidthTextBox";
          this.PixelWidthTextBox.Size = new System.Drawing.Size(60, 20);
          this.PixelWidthTextBox.TabIndex = 4;
          // 
          // PixelHeightLabel
          // 
          this.PixelHeightLabel.AutoSize = true;
          this.PixelHeightLabel.BackColor = System.Drawing.Color.Transparent;
          this.PixelHeightLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.PixelHeightLabel.ForeColor = System.Drawing.SystemColors.InfoText;
          this.PixelHeightLabel.HasShadow = false;
          this.PixelHeightLabel.Location = new System.Drawing.Point(26, 85);
          this.PixelHeightLabel.Name = "PixelHeightLabel";
          this.PixelHeightLabel.ShadowColor = System.Drawing.Color.Black;
          this.PixelHeightLabel.ShadowOffset = new System.Drawing.Size(2, 2);
          this.PixelHeightLabel.Size = new System.Drawing.Size(41, 13);
          this.PixelHeightLabel.TabIndex = 0;
          this.PixelHeightLabel.Text = "Height:";
          // 
          // PixelWidthLabel
          // 
          this.PixelWidthLabel.AutoSize = true;
          this.PixelWidthLabel.BackColor = System.Drawing.Color.Transparent;
          this.PixelWidthLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.PixelWidthLabel.ForeColor = System.Drawing.SystemColors.InfoText;
          this.PixelWidthLabel.HasShadow = false;
          this.PixelWidthLabel.Location = new System.Drawing.Point(29, 59);
          this.PixelWidthLabel.Name = "PixelWidthLabel";
          this.PixelWidthLabel.ShadowColor = System.Drawing.Color.Black;
          this.PixelWidthLabel.ShadowOffset = new System.Drawing.Size(2, 2);
          this.PixelWidthLabel.Size = new System.Drawing.Size(38, 13);
          this.PixelWidthLabel.TabIndex = 0;
          this.PixelWidthLabel.Text = "Width:";
          // 
          // ImageSizeTextBox
          // 
          this.ImageSizeTextBox.BackColor = System.Drawing.Color.Transparent;
          this.ImageSizeTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.ImageSizeTextBox.ForeColor = System.Drawing.SystemColors.InfoText;
          this.ImageSizeTextBox.HasShadow = false;
          this.ImageSizeTextBox.Location = new System.Drawing.Point(73, 35);
          this.ImageSizeTextBox.Name = "ImageSizeTextBox";
          this.ImageSizeTextBox.ShadowColor = System.Drawing.Color.Black;
          this.ImageSizeTextBox.ShadowOffset = new System.Drawing.Size(2, 2);
          this.ImageSizeTextBox.Size = new System.Drawing.Size(96, 13);
          this.ImageSizeTextBox.TabIndex = 0;
          this.ImageSizeTextBox.Text = "100000000000";
          // 
          // ImageSizeLabel
          // 
          this.ImageSizeLabel.AutoSize = true;
          this.ImageSizeLabel.BackColor = System.Drawing.Color.Transparent;
          this.ImageSizeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.ImageSizeLabel.ForeColor = System.Drawing.SystemColors.InfoText;
          this.ImageSizeLabel.HasShadow = false;
          this.ImageSizeLabel.Location = new System.Drawing.Point(18, 35);
          this.ImageSizeLabel.Name = "ImageSizeLabel";
          this.ImageSizeLabel.ShadowColor = System.Drawing.Color.Black;
          this.ImageSizeLabel.ShadowOffset = new System.Drawing.Size(2, 2);
          this.ImageSizeLabel.Size = new System.Drawing.Size(49, 13);
          this.ImageSizeLabel.TabIndex = 1;
          this.ImageSizeLabel.Text = "File Size:";
          // 
          // bridaTixCollapsibleHeaderView1
          // 
          this.bridaTixCollapsibleHeaderView1.Controls.Add(this.collapsibleHeaderLabel);
          this.bridaTixCollapsibleHeaderView1.Location = new System.Drawing.Point(1, 1);
          this.bridaTixCollapsibleHeaderView1.Margin = new System.Windows.Forms.Padding(0);
          this.bridaTixCollapsibleHeaderView1.Name = "bridaTixCollapsibleHeaderView1";
          this.bridaTixCollapsibleHeaderView1.Size = new System.Drawing.Size(238, 26);
          this.bridaTixCollapsibleHeaderView1.TabIndex = 0;
          this.bridaTixCollapsibleHeaderView1.Text = "Pixel Dimensions";
          this.bridaTixCollapsibleHeaderView1.Title = "Pixel Dimensions";
          // 
          // collapsibleHeaderLabel
          // 
          this.collapsibleHeaderLabel.AutoSize = true;
          this.collapsibleHeaderLabel.BackColor = System.Drawing.Color.Transparent;
          this.collapsibleHeaderLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.collapsibleHeaderLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(175)))), ((int)(((byte)(175)))));
          this.collapsibleHeaderLabel.HasShadow = false;
          this.collapsibleHeaderLabel.Location = new System.Drawing.Point(12, 6);
          this.collapsibleHeaderLabel.Name = "collapsibleHeaderLabel";
          this.collapsibleHeaderLabel.ShadowColor = System.Drawing.Color.Black;
          this.collapsibleHeaderLabel.ShadowOffset = new System.Drawing.Size(2, 2);
          this.collapsibleHeaderLabel.Size = new System.Drawing.Size(86, 13);
          this.collapsibleHeaderLabel.TabIndex = 2;
          this.collapsibleHeaderLabel.Text = "Pixel Dimensions";
          // 
          // ExpressPixelDimensionsForm
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.ClientSize = new System.Drawing.Size(442, 266);
          this.Controls.Add(this.bridaTixCollapsibleView1);
          this.Name = "ExpressPixelDimensionsForm";
          this.Text = "ExpressPixelDimensionsForm";
          this.bridaTixCollapsibleView1.ResumeLayout(false);
          this.bridaTixCollapsibleView1.PerformLayout();
          this.bridaTixCollapsibleHeaderView1.ResumeLayout(false);
          this.bridaTixCollapsibleHeaderView1.PerformLayout();
          this.ResumeLayout(false);

        }

        #endregion

        private ValvoNix.BridaTixCollapsibleView bridaTixCollapsibleView1;
        private ValvoNix.BridaTixCollapsibleHeaderView bridaTixCollapsibleHeaderView1;
        private System.Windows.Forms.Button ResetButton;
        private ValvoNix.BridaTixLabel ImageSizeLabel;
        private ValvoNix.BridaTixLabel PixelWidthLabel;
        private ValvoNix.BridaTixLabel ImageSizeTextBox;
        private System.Windows.Forms.TextBox PixelHeightTextBox;
        private System.Windows.Forms.TextBox PixelWidthTextBox;
        private ValvoNix.BridaTixLabel PixelHeightLabel;
        private ValvoNix.BridaTixLabel collapsibleHeaderLabel;
        private System.Windows.Forms.ComboBox PixelHeightUnitsComboBox;
        private System.Windows.Forms.ComboBox PixelWidthUnitsComboBox;
    }
}

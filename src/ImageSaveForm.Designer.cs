namespace TorraRa
{
    partial class ImageSaveForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.cancelButton = new DevComponents.DotNetBar.ButtonX();
            this.okButton = new DevComponents.DotNetBar.ButtonX();
            this.line1 = new DevComponents.DotNetBar.Controls.Line();
            this.currentViewSaveRadioButton = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.sizeSaveRadioButton = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.widthLabel = new DevComponents.DotNetBar.LabelX();
            this.widthIntegerInput = new DevComponents.Editors.IntegerInput();
            this.heightIntegerInput = new DevComponents.Editors.IntegerInput();
            this.heightLabel = new DevComponents.DotNetBar.LabelX();
            this.fitViewCheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.backgroundTransparentCheckBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.imageTypeLabel = new DevComponents.DotNetBar.LabelX();
            this.imageTypeComboBox = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.widthIntegerInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.heightIntegerInput)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(188, 205);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.cancelButton.TabIndex = 12;
            this.cancelButton.Text = "キャンセル";
            // 
            // okButton
            // 
            this.okButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(107, 205);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.okButton.TabIndex = 11;
            this.okButton.Text = "OK";
            // 
            // line1
            // 
            this.line1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.line1.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.line1.Location = new System.Drawing.Point(4, 176);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(265, 23);
            this.line1.TabIndex = 10;
            this.line1.Text = "line1";
            // 
            // currentViewSaveRadioButton
            // 
            this.currentViewSaveRadioButton.AutoSize = true;
            // 
            // 
            // 
            this.currentViewSaveRadioButton.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.currentViewSaveRadioButton.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.currentViewSaveRadioButton.Checked = true;
            this.currentViewSaveRadioButton.CheckState = System.Windows.Forms.CheckState.Checked;
            this.currentViewSaveRadioButton.CheckValue = "Y";
            this.currentViewSaveRadioButton.FocusCuesEnabled = false;
            this.currentViewSaveRadioButton.Location = new System.Drawing.Point(12, 12);
            this.currentViewSaveRadioButton.Name = "currentViewSaveRadioButton";
            this.currentViewSaveRadioButton.Size = new System.Drawing.Size(197, 18);
            this.currentViewSaveRadioButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.currentViewSaveRadioButton.TabIndex = 0;
            this.currentViewSaveRadioButton.Text = "現在の3Dビューの状態のまま保存する";
            // 
            // sizeSaveRadioButton
            // 
            this.sizeSaveRadioButton.AutoSize = true;
            // 
            // 
            // 
            this.sizeSaveRadioButton.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sizeSaveRadioButton.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.sizeSaveRadioButton.FocusCuesEnabled = false;
            this.sizeSaveRadioButton.Location = new System.Drawing.Point(12, 36);
            this.sizeSaveRadioButton.Name = "sizeSaveRadioButton";
            this.sizeSaveRadioButton.Size = new System.Drawing.Size(126, 18);
            this.sizeSaveRadioButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.sizeSaveRadioButton.TabIndex = 1;
            this.sizeSaveRadioButton.Text = "指定サイズで保存する";
            // 
            // widthLabel
            // 
            this.widthLabel.AutoSize = true;
            // 
            // 
            // 
            this.widthLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.widthLabel.Location = new System.Drawing.Point(35, 60);
            this.widthLabel.Name = "widthLabel";
            this.widthLabel.Size = new System.Drawing.Size(67, 18);
            this.widthLabel.TabIndex = 2;
            this.widthLabel.Text = "幅(ピクセル):";
            // 
            // widthIntegerInput
            // 
            // 
            // 
            // 
            this.widthIntegerInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.widthIntegerInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.widthIntegerInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.widthIntegerInput.Location = new System.Drawing.Point(120, 60);
            this.widthIntegerInput.MaxValue = 4096;
            this.widthIntegerInput.MinValue = 64;
            this.widthIntegerInput.Name = "widthIntegerInput";
            this.widthIntegerInput.ShowUpDown = true;
            this.widthIntegerInput.Size = new System.Drawing.Size(80, 21);
            this.widthIntegerInput.TabIndex = 3;
            this.widthIntegerInput.Value = 64;
            // 
            // heightIntegerInput
            // 
            // 
            // 
            // 
            this.heightIntegerInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.heightIntegerInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.heightIntegerInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.heightIntegerInput.Location = new System.Drawing.Point(120, 87);
            this.heightIntegerInput.MaxValue = 4096;
            this.heightIntegerInput.MinValue = 64;
            this.heightIntegerInput.Name = "heightIntegerInput";
            this.heightIntegerInput.ShowUpDown = true;
            this.heightIntegerInput.Size = new System.Drawing.Size(80, 21);
            this.heightIntegerInput.TabIndex = 5;
            this.heightIntegerInput.Value = 64;
            // 
            // heightLabel
            // 
            this.heightLabel.AutoSize = true;
            // 
            // 
            // 
            this.heightLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.heightLabel.Location = new System.Drawing.Point(35, 87);
            this.heightLabel.Name = "heightLabel";
            this.heightLabel.Size = new System.Drawing.Size(75, 18);
            this.heightLabel.TabIndex = 4;
            this.heightLabel.Text = "高さ(ピクセル):";
            // 
            // fitViewCheckBox
            // 
            this.fitViewCheckBox.AutoSize = true;
            // 
            // 
            // 
            this.fitViewCheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.fitViewCheckBox.FocusCuesEnabled = false;
            this.fitViewCheckBox.Location = new System.Drawing.Point(35, 114);
            this.fitViewCheckBox.Name = "fitViewCheckBox";
            this.fitViewCheckBox.Size = new System.Drawing.Size(89, 18);
            this.fitViewCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.fitViewCheckBox.TabIndex = 6;
            this.fitViewCheckBox.Text = "ビューに収める";
            // 
            // backgroundTransparentCheckBox
            // 
            this.backgroundTransparentCheckBox.AutoSize = true;
            // 
            // 
            // 
            this.backgroundTransparentCheckBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.backgroundTransparentCheckBox.FocusCuesEnabled = false;
            this.backgroundTransparentCheckBox.Location = new System.Drawing.Point(160, 153);
            this.backgroundTransparentCheckBox.Name = "backgroundTransparentCheckBox";
            this.backgroundTransparentCheckBox.Size = new System.Drawing.Size(107, 18);
            this.backgroundTransparentCheckBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.backgroundTransparentCheckBox.TabIndex = 9;
            this.backgroundTransparentCheckBox.Text = "背景を透明にする";
            // 
            // imageTypeLabel
            // 
            this.imageTypeLabel.AutoSize = true;
            // 
            // 
            // 
            this.imageTypeLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.imageTypeLabel.Location = new System.Drawing.Point(12, 153);
            this.imageTypeLabel.Name = "imageTypeLabel";
            this.imageTypeLabel.Size = new System.Drawing.Size(56, 18);
            this.imageTypeLabel.TabIndex = 7;
            this.imageTypeLabel.Text = "画像形式:";
            // 
            // imageTypeComboBox
            // 
            this.imageTypeComboBox.DisplayMember = "Text";
            this.imageTypeComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.imageTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.imageTypeComboBox.FormattingEnabled = true;
            this.imageTypeComboBox.ItemHeight = 16;
            this.imageTypeComboBox.Location = new System.Drawing.Point(70, 151);
            this.imageTypeComboBox.Name = "imageTypeComboBox";
            this.imageTypeComboBox.Size = new System.Drawing.Size(81, 22);
            this.imageTypeComboBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.imageTypeComboBox.TabIndex = 8;
            // 
            // ImageSaveForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(276, 240);
            this.Controls.Add(this.imageTypeComboBox);
            this.Controls.Add(this.imageTypeLabel);
            this.Controls.Add(this.backgroundTransparentCheckBox);
            this.Controls.Add(this.fitViewCheckBox);
            this.Controls.Add(this.heightIntegerInput);
            this.Controls.Add(this.heightLabel);
            this.Controls.Add(this.widthIntegerInput);
            this.Controls.Add(this.widthLabel);
            this.Controls.Add(this.sizeSaveRadioButton);
            this.Controls.Add(this.currentViewSaveRadioButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.line1);
            this.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = global::TorraRa.Properties.Resources.main;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImageSaveForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "イメージ保存";
            ((System.ComponentModel.ISupportInitialize)(this.widthIntegerInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.heightIntegerInput)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.ButtonX cancelButton;
        private DevComponents.DotNetBar.ButtonX okButton;
        private DevComponents.DotNetBar.Controls.Line line1;
        private DevComponents.DotNetBar.Controls.CheckBoxX currentViewSaveRadioButton;
        private DevComponents.DotNetBar.Controls.CheckBoxX sizeSaveRadioButton;
        private DevComponents.DotNetBar.LabelX widthLabel;
        private DevComponents.Editors.IntegerInput widthIntegerInput;
        private DevComponents.Editors.IntegerInput heightIntegerInput;
        private DevComponents.DotNetBar.LabelX heightLabel;
        private DevComponents.DotNetBar.Controls.CheckBoxX fitViewCheckBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX backgroundTransparentCheckBox;
        private DevComponents.DotNetBar.LabelX imageTypeLabel;
        private DevComponents.DotNetBar.Controls.ComboBoxEx imageTypeComboBox;
    }
}

namespace TorraRa
{
    partial class MainForm
    {
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.fovyIntegerInput.Location = new System.Drawing.Point(492, 10);
            this.fovyIntegerInput.MaxValue = 80;
            this.fovyIntegerInput.MinValue = 20;
            this.fovyIntegerInput.Name = "fovyIntegerInput";
            this.fovyIntegerInput.ShowUpDown = true;
            this.fovyIntegerInput.Size = new System.Drawing.Size(55, 21);
            this.fovyIntegerInput.TabIndex = 8;
            this.fovyIntegerInput.Value = 20;
            // 
            // fovyLabel
            // 
            this.fovyLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.fovyLabel.AutoSize = true;
            this.fovyLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.fovyLabel.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.fovyLabel.ForeColor = System.Drawing.Color.White;
            this.fovyLabel.Location = new System.Drawing.Point(450, 10);
            this.fovyLabel.Name = "fovyLabel";
            this.fovyLabel.Size = new System.Drawing.Size(39, 21);
            this.fovyLabel.TabIndex = 7;
            this.fovyLabel.Text = "画角:";
            // 
            // bgColorPickerButton
            // 
            this.bgColorPickerButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bgColorPickerButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.bgColorPickerButton.AutoExpandOnClick = true;
            this.bgColorPickerButton.ColorTable = DevComponents.DotNetBar.eButtonColor.White;
            this.bgColorPickerButton.FocusCuesEnabled = false;
            this.bgColorPickerButton.Image = ((System.Drawing.Image)(resources.GetObject("bgColorPickerButton.Image")));
            this.bgColorPickerButton.Location = new System.Drawing.Point(372, 9);
            this.bgColorPickerButton.Name = "bgColorPickerButton";
            this.bgColorPickerButton.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
            this.bgColorPickerButton.Size = new System.Drawing.Size(68, 23);
            this.bgColorPickerButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.bgColorPickerButton.TabIndex = 6;
            // 
            // bgColorLabel
            // 
            this.bgColorLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.bgColorLabel.AutoSize = true;
            this.bgColorLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.bgColorLabel.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bgColorLabel.ForeColor = System.Drawing.Color.White;
            this.bgColorLabel.Location = new System.Drawing.Point(320, 10);
            this.bgColorLabel.Name = "bgColorLabel";
            this.bgColorLabel.Size = new System.Drawing.Size(52, 21);
            this.bgColorLabel.TabIndex = 5;
            this.bgColorLabel.Text = "背景色:";
            // 
            // fitViewButton
            // 
            this.fitViewButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.fitViewButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.fitViewButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.fitViewButton.FocusCuesEnabled = false;
            this.fitViewButton.Image = global::TorraRa.Properties.Resources.fitView;
            this.fitViewButton.Location = new System.Drawing.Point(249, 5);
            this.fitViewButton.Name = "fitViewButton";
            this.fitViewButton.Size = new System.Drawing.Size(60, 30);
            this.fitViewButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.fitViewButton.TabIndex = 4;
            this.fitViewButton.Tooltip = "ビューに収める";
            // 
            // resetViewButton
            // 
            this.resetViewButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.resetViewButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.resetViewButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.resetViewButton.FocusCuesEnabled = false;
            this.resetViewButton.Image = global::TorraRa.Properties.Resources.resetView;
            this.resetViewButton.Location = new System.Drawing.Point(188, 5);
            this.resetViewButton.Name = "resetViewButton";
            this.resetViewButton.Size = new System.Drawing.Size(60, 30);
            this.resetViewButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.resetViewButton.TabIndex = 3;
            this.resetViewButton.Tooltip = "ビューをリセット";
            // 
            // translateButton
            // 
            this.translateButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.translateButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.translateButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.translateButton.FocusCuesEnabled = false;
            this.translateButton.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.translateButton.Image = global::TorraRa.Properties.Resources.translate;
            this.translateButton.Location = new System.Drawing.Point(66, 5);
            this.translateButton.Name = "translateButton";
            this.translateButton.Size = new System.Drawing.Size(60, 30);
            this.translateButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.translateButton.TabIndex = 1;
            this.translateButton.Tooltip = "カメラ移動";
            // 
            // zoomButton
            // 
            this.zoomButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.zoomButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.zoomButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.zoomButton.FocusCuesEnabled = false;
            this.zoomButton.Image = global::TorraRa.Properties.Resources.zoom;
            this.zoomButton.Location = new System.Drawing.Point(127, 5);
            this.zoomButton.Name = "zoomButton";
            this.zoomButton.Size = new System.Drawing.Size(60, 30);
            this.zoomButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.zoomButton.TabIndex = 2;
            this.zoomButton.Tooltip = "カメラズーム";
            // 
            // rotateButton
            // 
            this.rotateButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.rotateButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rotateButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.rotateButton.FocusCuesEnabled = false;
            this.rotateButton.Image = global::TorraRa.Properties.Resources.rotate;
            this.rotateButton.Location = new System.Drawing.Point(5, 5);
            this.rotateButton.Name = "rotateButton";
            this.rotateButton.Size = new System.Drawing.Size(60, 30);
            this.rotateButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.rotateButton.TabIndex = 0;
            this.rotateButton.Tooltip = "文字を回転";
            // 
            // smoothLayoutControlItem
            // 
            this.smoothLayoutControlItem.Control = this.smoothDegreePanel;
            this.smoothLayoutControlItem.Height = 36;
            this.smoothLayoutControlItem.MinSize = new System.Drawing.Size(32, 20);
            this.smoothLayoutControlItem.Name = "smoothLayoutControlItem";
            this.smoothLayoutControlItem.Text = "距離:";
            this.smoothLayoutControlItem.TextAlignment = DevComponents.DotNetBar.Layout.eTextAlignment.Right;
            this.smoothLayoutControlItem.TextLineAlignment = DevComponents.DotNetBar.Layout.eTextLineAlignment.Near;
            this.smoothLayoutControlItem.Width = 100;
            this.smoothLayoutControlItem.WidthType = DevComponents.DotNetBar.Layout.eLayoutSizeType.Percent;
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.ClientSize = new System.Drawing.Size(1008, 641);
            this.Controls.Add(this.propertySuperTabControl);
            this.Controls.Add(this.viewPanel);
            this.Controls.Add(this.mainToolBar);
            this.Controls.Add(this.mainMenuBar);
            this.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = global::TorraRa.Properties.Resources.main;
            this.MinimumSize = new System.Drawing.Size(1024, 680);
            this.Name = "MainForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Cool Logo 3D";
            ((System.ComponentModel.ISupportInitialize)(this.mainMenuBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainToolBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertySuperTabControl)).EndInit();
            this.propertySuperTabControl.ResumeLayout(false);
            this.textPropertySuperTabControlPanel.ResumeLayout(false);
            this.textPropertyLayoutControl.ResumeLayout(false);
            this.characterSpacingPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.characterSpacingDoubleInput)).EndInit();
            this.rowSpacingPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rowSpacingDoubleInput)).EndInit();
            this.materialPropertySuperTabControlPanel.ResumeLayout(false);
            this.materialPropertyLayoutControl.ResumeLayout(false);
            this.light0Panel.ResumeLayout(false);
            this.light1Panel.ResumeLayout(false);
            this.light2Panel.ResumeLayout(false);
            this.light3Panel.ResumeLayout(false);
            this.shininessPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.shininessIntegerInput)).EndInit();
            this.texturePanel.ResumeLayout(false);
            this.texturePanel.PerformLayout();
            this.textureScalePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textureScaleDoubleInput)).EndInit();
            this.geometryPropertySuperTabControlPanel.ResumeLayout(false);
            this.geometryPropertyLayoutControl.ResumeLayout(false);
            this.bevelDistancePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bevelDistanceIntegerInput)).EndInit();
            this.bevelOffsetPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bevelOffsetIntegerInput)).EndInit();
            this.bevelTypePanel.ResumeLayout(false);
            this.thicknessPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.thicknessIntegerInput)).EndInit();
            this.finenessPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.finenessIntegerInput)).EndInit();
            this.smoothDegreePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.smoothDegreeDoubleInput)).EndInit();
            this.boldnessPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.boldnessIntegerInput)).EndInit();
            this.effectPropertySuperTabControlPanel.ResumeLayout(false);
            this.effectPropertyLayoutControl.ResumeLayout(false);
            this.shadowBlurPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.shadowBlurIntegerInput)).EndInit();
            this.alphaPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.alphaIntegerInput)).EndInit();
            this.viewPanel.ResumeLayout(false);
            this.glViewPanel.ResumeLayout(false);
            this.glViewPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fovyIntegerInput)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

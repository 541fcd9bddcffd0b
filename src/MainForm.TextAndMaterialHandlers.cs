/*
 * Turns changes made in the text and material panel into edits of Document.TextEntity and its
 * TextSetting.Material. Each edit goes through Document.ModifyParameter with a getter, a setter
 * lambda and a target value. The setter writes the value into the model and back into the matching
 * panel controls, so the same lambda can be replayed with any value. Related edits are bracketed
 * by BeginMultiCommands and EndMultiCommands. Light positions, back flags and texture rotation and
 * translation read their previous value from cached saved* fields, which each handler refreshes
 * after its edit. The preset dialogs preview choices on the live document and restore the state
 * from before the dialog before a choice is applied or dropped.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using DalvaNo.VelteTia;

namespace TorraRa {
    public partial class MainForm : System.Windows.Forms.Form {

        #region control event handlers

        /// <summary>
        /// Resets the text, font family, bold, italic, horizontal alignment, character and row
        /// spacing and vertical orientation in one bracketed group. Nothing is done while
        /// ControlBlock is raised, so a reset that starts while another setter is writing the
        /// controls is ignored.
        /// </summary>
        private void textSettingClearButton_Click (object sender, EventArgs e) {
            if (Document == null || ControlBlock) {
                return ;
            }
            Document.CommandProcessor.BeginMultiCommands() ;
            // Every setter raises ControlBlock while it writes back into the panel controls, so
            // the writes do not re-enter the controls' handlers and record more commands. This
            // handler records the initial text, font, alignment, spacing and orientation values.
            Document.ModifyParameter(() => { return Document.TextEntity.Text; }, (object val) => { ControlBlock = true; textTextBox.Text = Document.TextEntity.Text = (string)val; ControlBlock = false; }, Logo3DTextEntity.INIT_TEXT, Logo3DGLControl.UpdateGLParam.BuildTextPath) ;
            // Each font setter calls setTextBoxFont after storing the value, so the text box shows
            // the family, bold and italic state that the model now holds.
            Document.ModifyParameter(() => { return Document.TextEntity.TextSetting.FontFamily; }, val => {
                ControlBlock = true;
                fontComboBoxItem.Text = Document.TextEntity.TextSetting.FontFamily = (string)val;
                setTextBoxFont();
                ControlBlock = false;
            }, Logo3DTextSetting.INIT_FONTFAMILY) ;
            Document.ModifyParameter(() => { return Document.TextEntity.TextSetting.FontBold; }, val => {
                ControlBlock = true;
                _ = fontBoldButtonItem.Checked = Document.TextEntity.TextSetting.FontBold = (bool)val;
                setTextBoxFont();
                ControlBlock = false;
            }, false) ;
            Document.ModifyParameter(() => { return Document.TextEntity.TextSetting.FontItalic; }, val => {
                ControlBlock = true;
                _ = fontItalicButtonItem.Checked = Document.TextEntity.TextSetting.FontItalic = (bool)val;
                setTextBoxFont();
                ControlBlock = false;
            }, false) ;
            // The setter does not write one radio button directly. setAlignRadioButtons reads the
            // alignment back from the entity, so it must run after the assignment.
            Document.ModifyParameter(() => { return Document.TextEntity.HorizontalAlignment; }, val => {
                ControlBlock = true;
                Document.TextEntity.HorizontalAlignment = (Logo3DTextEntity.HorizontalAlignmentType)val;
                setAlignRadioButtons();
                ControlBlock = false;
            }, Logo3DTextEntity.HorizontalAlignmentType.Left) ;
            // The slider is the double input's value read back and scaled by 100 and rounded. For
            // example 0.25 gives 25, and -0.125 gives -12 because Math.Round rounds halves to
            // even. The row spacing setter below follows the same rule.
            Document.ModifyParameter(() => { return Document.TextEntity.CharacterSpacingOffset; }, (object val) => { ControlBlock = true; characterSpacingDoubleInput.Value = (double)(Document.TextEntity.CharacterSpacingOffset = (float)val); characterSpacingSlider.Value = (int)Math.Round(characterSpacingDoubleInput.Value * 100.0); ControlBlock = false; }, Logo3DTextEntity.INIT_CHAR_SPACING) ;
            Document.ModifyParameter(() => { return Document.TextEntity.RowSpacingOffset; }, (object val) => { ControlBlock = true; rowSpacingDoubleInput.Value = (double)(Document.TextEntity.RowSpacingOffset = (float)val); rowSpacingSlider.Value = (int)Math.Round(rowSpacingDoubleInput.Value * 100.0); ControlBlock = false; }, Logo3DTextEntity.INIT_ROW_SPACING) ;
            Document.ModifyParameter(() => { return Document.TextEntity.IsVertical; }, (object val) => { ControlBlock = true; verticalSwitchButton.Value = Document.TextEntity.IsVertical = (bool)val; ControlBlock = false; }, false, Logo3DGLControl.UpdateGLParam.BuildTextPath) ;
            Document.CommandProcessor.EndMultiCommands() ;
        }
        /// <summary>
        /// Opens the preset material picker. Each preview replaces the material but keeps the
        /// texture image, translation, rotation and scaling of the material in place before the
        /// dialog opened.
        /// </summary>
        private void presetMaterialButton_Click (object sender, EventArgs e) {
            if (Document == null) {
                return ;
            }
            // This holds the reference to the material from before the dialog. It is both the
            // value restored on OK or cancel and the source of the texture fields copied onto
            // every chosen material.
            Logo3DMaterial savedMaterial = Document.TextEntity.TextSetting.Material ;
            // The callback runs for each preview while the dialog is open. A null preset leaves
            // the document as it is. The texture fields are written onto the preset's Material
            // object itself once it has been assigned.
            var materialForm = new MaterialTemplateForm(pmat => {
                if (pmat != null) {
                    Document.TextEntity.TextSetting.Material = pmat .Material ;
                    Document.TextEntity.TextSetting.Material.TextureImage = savedMaterial.TextureImage ;
                    Document.TextEntity.TextSetting.Material.TextureTranslation = savedMaterial.TextureTranslation ;
                    Document.TextEntity.TextSetting.Material.TextureRotationDegree = savedMaterial.TextureRotationDegree ;
                    Document.TextEntity.TextSetting.Material.TextureScaling = savedMaterial.TextureScaling ;
                    Document.UpdateAllViews (null, 1, null) ;
                }
            });
            materialForm.StartPosition = FormStartPosition.CenterScreen ;
            // On OK the saved material is put back first, so the getter given to ModifyParameter
            // returns the material from before the dialog as the old value. The chosen preset
            // material is the target.
            if (materialForm.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                Document.TextEntity.TextSetting.Material = savedMaterial;
                // The setter copies the texture fields of the saved material again on every call,
                // so replaying either value keeps the texture. updatePropertyControls then
                // refreshes the panel from the model.
                Document.ModifyParameter(() => { return Document.TextEntity.TextSetting.Material; }, (object val) => {
                    Document.TextEntity.TextSetting.Material = (Logo3DMaterial)val;
                    Document.TextEntity.TextSetting.Material.TextureImage = savedMaterial.TextureImage;
                    Document.TextEntity.TextSetting.Material.TextureTranslation = savedMaterial.TextureTranslation;
                    Document.TextEntity.TextSetting.Material.TextureRotationDegree = savedMaterial.TextureRotationDegree;
                    Document.TextEntity.TextSetting.Material.TextureScaling = savedMaterial.TextureScaling;
                    updatePropertyControls();
                }, materialForm.SelectedMaterial.Material) ;
            }
            else {
                Document.TextEntity.TextSetting.Material = savedMaterial;
                Document.UpdateAllViews (null, 1, null) ;
            }
        }
        /// <summary>
        /// Saves the current material as a preset file. The preset holds a 128 by 128 sample image
        /// taken from the GL control and the material object of the text setting.
        /// </summary>
        private void saveMaterialButton_Click (object sender, EventArgs e) {
            if (Document == null) {
                return ;
            }

            // save material preset form
            var presetMaterial = new Logo3DPresetMaterial();
            // The sample image is captured before the save dialog opens, so it shows the view as
            // it was when the button was pressed.
            presetMaterial.SampleImage = glControl.SaveImage(128, 128, true, false);
            presetMaterial.Material = Document.TextEntity.TextSetting.Material;
            var saveDlg = new SaveFileDialog();
            saveDlg.Filter = "glomatファイル (*.glomat)|*.glomat";
            if (saveDlg.ShowDialog() == DialogResult.OK) {
                // The XML is fully written into memory before the target file is opened, so an
                // exception thrown while serializing happens before the file is created or
                // truncated.
                using (var ms = new MemoryStream()) {
                    {
                        XElement xelementCO = new XElement("presetmaterial");
                        presetMaterial.XMLSerialize(xelementCO, true);
                        // The root element presetmaterial gets an XML declaration of version 1.0,
                        // encoding utf-8 and standalone yes. It is saved through a UTF-8
                        // StreamWriter over the memory stream.
                        XDocument xdocCO = new XDocument(new XDeclaration("1.0", "utf-8", "yes"), xelementCO);
                        xdocCO.Save(new StreamWriter(ms, Encoding.UTF8));
                        // The stream is rewound so the copy loop below reads from the first byte.
                        ms.Position = 0;
                    }

                    // FileMode.Create replaces any existing file of that name. The loop copies one
                    // byte at a time until ReadByte returns -1 at the end of the memory stream.
                    using (var fs = new FileStream(saveDlg.FileName, FileMode.Create)) {
                        int ip;
                        while ((ip = ms.ReadByte()) != -1) {
                            fs.WriteByte((byte)ip);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores light 0's position and back flag from its circle control. The getters read the
        /// cached savedLight0Pos and savedLight0IsBack, so the old value is the one cached at the
        /// end of the previous call, while the target is the material's current value.
        /// </summary>
        private void light0CircleArea_UVChanged (object sender, DalvaNo.VelteTia.COAreaControl.COUVChangeEventArgs e) {
            COCircleAreaControl canvas = sender as COCircleAreaControl;
            if (Document == null || canvas == null) {
                return ;
            }
            Document.CommandProcessor.BeginMultiCommands() ;
            // The setter writes one value into the material, the cache and the canvas, so a
            // replayed value moves the control as well as the light.
            Document.ModifyParameter(() => { return this.savedLight0Pos; }, val => { Document.TextEntity.TextSetting.Material.Light0.Position = this.savedLight0Pos = canvas.UV = (PointF)val; }, Document.TextEntity.TextSetting.Material.Light0.Position) ;
            Document.ModifyParameter(() => { return this.savedLight0IsBack; }, val => { Document.TextEntity.TextSetting.Material.Light0.IsBackPosition = this.savedLight0IsBack = canvas.IsBack = (bool)val; }, Document.TextEntity.TextSetting.Material.Light0.IsBackPosition) ;
            Document.CommandProcessor.EndMultiCommands() ;
            // Refreshing the cache after the group makes the next event's getter see this result
            // as its old value. Without it, every later edit would report the same stale old
            // value.
            this.savedLight0Pos = Document.TextEntity.TextSetting.Material.Light0.Position ;
            this.savedLight0IsBack = Document.TextEntity.TextSetting.Material.Light0.IsBackPosition ;
        }

        /// <summary>
        /// Same pattern as the light 0 handler, for light 1 and its savedLight1 fields.
        /// </summary>
        private void light1CircleArea_UVChanged (object sender, DalvaNo.VelteTia.COAreaControl.COUVChangeEventArgs e) {
            COCircleAreaControl canvas = sender as COCircleAreaControl;
            if (Document == null || canvas == null) {
                return ;
            }
            Document.CommandProcessor.BeginMultiCommands() ;
            Document.ModifyParameter(() => { return this.savedLight1Pos; }, val => { Document.TextEntity.TextSetting.Material.Light1.Position = this.savedLight1Pos = canvas.UV = (PointF)val; }, Document.TextEntity.TextSetting.Material.Light1.Position) ;
            Document.ModifyParameter(() => { return this.savedLight1IsBack; }, val => { Document.TextEntity.TextSetting.Material.Light1.IsBackPosition = this.savedLight1IsBack = canvas.IsBack = (bool)val; }, Document.TextEntity.TextSetting.Material.Light1.IsBackPosition) ;
            Document.CommandProcessor.EndMultiCommands() ;
            this.savedLight1Pos = Document.TextEntity.TextSetting.Material.Light1.Position ;
            this.savedLight1IsBack = Document.TextEntity.TextSetting.Material.Light1.IsBackPosition ;
        }

        /// <summary>
        /// Same pattern as the light 0 handler, for light 2 and its savedLight2 fields.
        /// </summary>
        private void light2CircleArea_UVChanged (object sender, DalvaNo.VelteTia.COAreaControl.COUVChangeEventArgs e) {
            COCircleAreaControl canvas = sender as COCircleAreaControl;
            if (Document == null || canvas == null) {
                return ;
            }
            Document.CommandProcessor.BeginMultiCommands() ;
            Document.ModifyParameter(() => { return this.savedLight2Pos; }, val => { Document.TextEntity.TextSetting.Material.Light2.Position = this.savedLight2Pos = canvas.UV = (PointF)val; }, Document.TextEntity.TextSetting.Material.Light2.Position) ;
            Document.ModifyParameter(() => { return this.savedLight2IsBack; }, val => { Document.TextEntity.TextSetting.Material.Light2.IsBackPosition = this.savedLight2IsBack = canvas.IsBack = (bool)val; }, Document.TextEntity.TextSetting.Material.Light2.IsBackPosition) ;
            Document.CommandProcessor.EndMultiCommands() ;
            this.savedLight2Pos = Document.TextEntity.TextSetting.Material.Light2.Position ;
            this.savedLight2IsBack = Document.TextEntity.TextSetting.Material.Light2.IsBackPosition ;
        }

        /// <summary>
        /// Same pattern as the light 0 handler, for light 3 and its savedLight3 fields.
        /// </summary>
        private void light3CircleArea_UVChanged (object sender, DalvaNo.VelteTia.COAreaControl.COUVChangeEventArgs e) {
            COCircleAreaControl canvas = sender as COCircleAreaControl;
            if (Document == null || canvas == null) {
                return ;
            }
            Document.CommandProcessor.BeginMultiCommands() ;
            Document.ModifyParameter(() => { return this.savedLight3Pos; }, val => { Document.TextEntity.TextSetting.Material.Light3.Position = this.savedLight3Pos = canvas.UV = (PointF)val; }, Document.TextEntity.TextSetting.Material.Light3.Position) ;
            Document.ModifyParameter(() => { return this.savedLight3IsBack; }, val => { Document.TextEntity.TextSetting.Material.Light3.IsBackPosition = this.savedLight3IsBack = canvas.IsBack = (bool)val; }, Document.TextEntity.TextSetting.Material.Light3.IsBackPosition) ;
            Document.CommandProcessor.EndMultiCommands() ;
            this.savedLight3Pos = Document.TextEntity.TextSetting.Material.Light3.Position ;
            this.savedLight3IsBack = Document.TextEntity.TextSetting.Material.Light3.IsBackPosition ;
        }

        /// <summary>
        /// Accepts a dropped file as the texture. Only the first path is used, and only when its
        /// lowercased extension is one of the image types offered by the browse dialog. Other drops
        /// are ignored without a message.
        /// </summary>
        private void texturePanel_DragDrop (object sender, DragEventArgs e) {
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
                var filePaths = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                if (filePaths.Length > 0) {
                    // 左端にあるファイルのみ取得する
                    var file = filePaths[0];
                    var dropExt = Path.GetExtension(file).ToLower();
                    if (dropExt == ".bmp" || dropExt == ".gif" || dropExt == ".jpg" || dropExt == ".jpeg" || dropExt == ".tif" || dropExt == ".tiff" || dropExt == ".png" || dropExt == ".emf" || dropExt == ".wmf") {
                        loadTextureFile(file, true);
                    }
                }
            }

        }

        /// <summary>
        /// Opens the texture template picker. Previews call loadTextureFile with false, and only
        /// the confirmed choice loads with true, the same flag that drops and the browse dialog
        /// use.
        /// </summary>
        private void texturePresetButton_Click (object sender, EventArgs e) {
            if (Document == null) {
                return ;
            }
            var templateForm = new TextureTemplateForm(textureFilePath => { loadTextureFile(textureFilePath, false); });
            templateForm.StartPosition = FormStartPosition.CenterScreen;
            // This holds the texture image from before the dialog. It is restored on both paths,
            // so previews leave no image behind.
            Bitmap texture = Document.TextEntity.TextSetting.Material.TextureImage;
            if (templateForm.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                // The original image is put back before the chosen file is loaded, so the final
                // load starts from the state before the dialog rather than from the last preview.
                Document.TextEntity.TextSetting.Material.TextureImage = texture;
                loadTextureFile(templateForm.SelectedTexturePath, true);
            }
            else {
                Document.TextEntity.TextSetting.Material.TextureImage = texture;
                // After a cancel the panel preview is repainted, and the views are asked to
                // refresh both the texture and its projection, because a preview may have changed
                // the image.
                textureInnerPanel.Invalidate();
                Document.UpdateAllViews(null, 1, Logo3DGLControl.UpdateGLParam.Texture | Logo3DGLControl.UpdateGLParam.TextureProjection);
            }
        }

        /// <summary>
        /// Shows an open dialog limited to the same image extensions that the drag and drop handler
        /// accepts, and loads the picked file with the flag true.
        /// </summary>
        private void textureFileBrowseButton_Click (object sender, EventArgs e) {
            var openDlg = new OpenFileDialog();
            openDlg.Filter = "すべての画像ファイル(*.bmp,*.gif,*.jpg,*.jpeg,*.tif,*.tiff,*.png,*.emf,*.wmf)|*.bmp;*.gif;*.jpg;*.jpeg;*.tif;*.tiff;*.png;*.emf;*.wmf";
            if (openDlg.ShowDialog() == DialogResult.OK) {
                loadTextureFile(openDlg.FileName, true);
            }
        }

        /// <summary>
        /// Same cache pattern as the light handlers. savedTextureRotateDegree supplies the old
        /// value, and the setter also moves the rotation control through SetUVFromDegree. Only the
        /// texture projection is refreshed.
        /// </summary>
        private void textureRotateCircleArea_UVChanged (object sender, DalvaNo.VelteTia.COAreaControl.COUVChangeEventArgs e) {
            if (Document == null) {
                return ;
            }
            Document.ModifyParameter(() => { return this.savedTextureRotateDegree; }, val => {
                this.savedTextureRotateDegree =
                Document.TextEntity.TextSetting.Material.TextureRotationDegree = (float)val;
                textureRotateCircleArea.SetUVFromDegree((float)val);
            }, Document.TextEntity.TextSetting.Material.TextureRotationDegree,
            Logo3DGLControl.UpdateGLParam.TextureProjection) ;
            this.savedTextureRotateDegree = Document.TextEntity.TextSetting.Material.TextureRotationDegree ;
        }
        /// <summary>
        /// The texture translation edit uses the same cache pattern, with savedTextureTranslation
        /// as the getter's source and the square control's UV updated by the setter.
        /// </summary>
        private void textureTranslationSquareArea_UVChanged (object sender, DalvaNo.VelteTia.COAreaControl.COUVChangeEventArgs e) {
            if (Document == null) {
                return ;
            }
            Document.ModifyParameter(() => { return this.savedTextureTranslation; }, val => {
                Document.TextEntity.TextSetting.Material.TextureTranslation = this.savedTextureTranslation =
                textureTranslationSquareArea.UV = (PointF)val;
            }, Document.TextEntity.TextSetting.Material.TextureTranslation,
            Logo3DGLControl.UpdateGLParam.TextureProjection) ;
            this.savedTextureTranslation = Document.TextEntity.TextSetting.Material.TextureTranslation ;
        }

        /// <summary>
        /// Clears the texture in one group. The image becomes null, rotation 0, translation the
        /// centre point (0.5, 0.5) and scaling 0.
        /// </summary>
        private void textureClearButton_Click (object sender, EventArgs e) {
            Document.CommandProcessor.BeginMultiCommands();
            Document.ModifyParameter(() => { return Document.TextEntity.TextSetting.Material.TextureImage; }, val => { ChangeTexture(val); }, null, Logo3DGLControl.UpdateGLParam.Texture | Logo3DGLControl.UpdateGLParam.TextureProjection);
            Document.ModifyParameter(() => { return Document.TextEntity.TextSetting.Material.TextureRotationDegree; }, val => { ChangeTextureRotationDegree(val); }, 0.0f);
            // Translation goes through savedTextureTranslation, so the cache stays in step with
            // the translation handler's getter.
            Document.ModifyParameter(() => { return this.savedTextureTranslation; }, val => {
                Document.TextEntity.TextSetting.Material.TextureTranslation = this.savedTextureTranslation =
                textureTranslationSquareArea.UV = (PointF)val;
            }, new PointF(0.5f, 0.5f));
            Document.ModifyParameter(() => { return Document.TextEntity.TextSetting.Material.TextureScaling; }, val => { ChangeTextureScaling(val); }, 0.0f);
            // The projection refresh runs inside the group, after every texture field has been
            // reset.
            Document.UpdateAllViews (null, 1, Logo3DGLControl.UpdateGLParam.TextureProjection) ;
            Document.CommandProcessor.EndMultiCommands();
        }
        /// <summary>
        /// Resets all four lights (enabled flags, intensities, positions and back flags), ambient,
        /// diffuse, specular, shininess and every texture field to the material's INIT constants in
        /// one group.
        /// </summary>
        private void materialSettingClearButton_Click (object sender, EventArgs e) {
            if (Document == null || ControlBlock) {
                return ;
            }
            Document.CommandProcessor.BeginMultiCommands() ;
            Document.ModifyParameter(() => { return Document.TextEntity.TextSetting.Material.UseLight0; }, val => { ChangeLight0Enabled(val); }, Logo3DMaterial.INIT_USE_LIGHT0) ;
            Document.ModifyParameter(() => { return Document.TextEntity.TextSetting.Material.UseLight1; }, val => { ChangeLight1Enabled(val); }, Logo3DMaterial.INIT_USE_LIGHT1) ;
            Document.ModifyParameter(() => { return Document.TextEntity.TextSetting.Material.UseLight2; }, val => { ChangeLight2Enabled(val); }, Logo3DMaterial.INIT_USE_LIGHT2) ;
            Document.ModifyParameter(() => { return Document.TextEntity.TextSetting.Material.UseLight3; }, val => { ChangeLight3Enabled(val); }, Logo3DMaterial.INIT_USE_LIGHT3) ;
            Document.ModifyParameter(() => { return Document.TextEntity.TextSetting.Material.Light0.Intensity; }, val => { ChangeLight0ColorPickerButton(val); }, Logo3DMaterial.INIT_LIGHT0_INTENSITY) ;
            Document.ModifyParameter(() => { return Document.TextEntity.TextSetting.Material.Light1.Intensity; }, val => { ChangeLight1ColorPickerButton(val); }, Logo3DMaterial.INIT_LIGHT1_INTENSITY) ;
            Document.ModifyParameter(() => { return Document.TextEntity.TextSetting.Material.Light2.Intensity; }, val => { ChangeLight2ColorPickerButton(val); }, Logo3DMaterial.INIT_LIGHT2_INTENSITY) ;
            Document.ModifyParameter(() => { return Document.TextEntity.TextSetting.Material.Light3.Intensity; }, val => { ChangeLight3ColorPickerButton(val); }, Logo3DMaterial.INIT_LIGHT3_INTENSITY) ;
            // Light positions and back flags are reset through the saved* caches and written into
            // the circle controls, so the next UVChanged on any light reads the reset value as its
            // old value.
            Document.ModifyParameter(() => { return this.savedLight0Pos; }, val => { Document.TextEntity.TextSetting.Material.Light0.Position = this.savedLight0Pos = light0CircleArea.UV = (PointF)val; }, Logo3DMaterial.INIT_LIGHT0_POSITION) ;
            Document.ModifyParameter(() => { return this.savedLight0IsBack; }, val => { Document.TextEntity.TextSetting.Material.Light0.IsBackPosition = this.savedLight0IsBack = light0CircleArea.IsBack = (bool)val; }, false) ;
            Document.ModifyParameter(() => { return this.savedLight1Pos; }, val => { Document.TextEntity.TextSetting.Material.Light1.Position = this.savedLight1Pos = light1CircleArea.UV = (PointF)val; }, Logo3DMaterial.INIT_LIGHT1_POSITION) ;
            Document.ModifyParameter(() => { return this.savedLight1IsBack; }, val => { Document.TextEntity.TextSetting.Material.Light1.IsBackPosition = this.savedLight1IsBack = light1CircleArea.IsBack = (bool)val; }, false) ;
            Document.ModifyParameter(() => { return this.savedLight2Pos; }, val => { Document.TextEntity.TextSetting.Material.Light2.Position = this.savedLight2Pos = light2CircleArea.UV = (PointF)val; }, Logo3DMaterial.INIT_LIGHT2_POSITION) ;
            Document.ModifyParameter(() => { return this.savedLight2IsBack; }, val => { Document.TextEntity.TextSetting.Material.Light2.IsBackPosition = this.savedLight2IsBack = light2CircleArea.IsBack = (bool)val; }, false) ;
            Document.ModifyParameter(() => { return this.savedLight3Pos; }, val => { Document.TextEntity.TextSetting.Material.Light3.Position = this.savedLight3Pos = light3CircleArea.UV = (PointF)val; }, Logo3DMaterial.INIT_LIGHT3_POSITION) ;
            Document.ModifyParameter(() => { return this.savedLight3IsBack; }, val => { Document.TextEntity.TextSetting.Material.Light3.IsBackPosition = this.savedLight3IsBack = light3CircleArea.IsBack = (bool)val; }, false) ;
            Document.ModifyParameter(() => { return Document.TextEntity.TextSetting.Material.Ambient; }, val => { ChangeAmbientColorPickerButton(val); }, Logo3DMaterial.INIT_AMBIENT) ;
            Document.ModifyParameter(() => { return Document.TextEntity.TextSetting.Material.Diffuse; }, val => { ChangeDiffuseColorPickerButton(val); }, Logo3DMaterial.INIT_DIFFUSE) ;
            Document.ModifyParameter(() => { return Document.TextEntity.TextSetting.Material.Specular; }, val => { ChangeSpecularColorPickerButton(val); }, Logo3DMaterial.INIT_SPECULAR) ;
            // INIT_SHININESS is passed through GetShininessFrom before it is used as the target,
            // so the target is in the form the Shininess property holds.
            Document.ModifyParameter(() => { return Document.TextEntity.TextSetting.Material.Shininess; }, val => { ChangeShininessSlider(val); }, Logo3DMaterial.GetShininessFrom(Logo3DMaterial.INIT_SHININESS)) ;
            // Only the texture image edit asks for both the texture and the projection refresh.
            // The three texture edits that follow ask for the projection only.
            Document.ModifyParameter(() => { return Document.TextEntity.TextSetting.Material.TextureImage; }, val => { ChangeTextureImage(val); }, null, Logo3DGLControl.UpdateGLParam.Texture | Logo3DGLControl.UpdateGLParam.TextureProjection) ;
            Document.ModifyParameter(() => { return this.savedTextureRotateDegree; }, val => { this.savedTextureRotateDegree = Document.TextEntity.TextSetting.Material.TextureRotationDegree = (float)val; textureRotateCircleArea.SetUVFromDegree((float)val); }, Logo3DMaterial.INIT_TEXTURE_ROTATION_DEGREE, Logo3DGLControl.UpdateGLParam.TextureProjection) ;
            Document.ModifyParameter(() => { return this.savedTextureTranslation; }, val => { Document.TextEntity.TextSetting.Material.TextureTranslation = this.savedTextureTranslation = textureTranslationSquareArea.UV = (PointF)val; }, Logo3DMaterial.INIT_TEXTURE_TRANSLATION, Logo3DGLControl.UpdateGLParam.TextureProjection) ;
            // The getter and the new value are the scaling itself, as ChangeTextureScale stores it.
            Document.ModifyParameter(() => { return Document.TextEntity.TextSetting.Material.TextureScaling; }, val => {
                ChangeTextureScale(val);
            }, Logo3DMaterial.INIT_TEXTURE_SCALING, Logo3DGLControl.UpdateGLParam.TextureProjection) ;
            Document.CommandProcessor.EndMultiCommands() ;
        }

        private void bevelTypeRadioButton_CheckedChanged (object sender, EventArgs e) {
            // Radio buttons raise CheckedChanged on both the button being cleared and the one
            // being set, so only the sender that became checked is acted on and the change runs
            // once.
            if (!((DevComponents.DotNetBar.Controls.CheckBoxX)sender).Checked || Document == null || ControlBlock) {
                return ;
            }
            // The bevel type handling itself lives in bevelTypeRadioButtonChanged. It runs only
            // once per change, for the radio button that became checked.
            bevelTypeRadioButtonChanged() ;
        }
        #endregion
    }
}

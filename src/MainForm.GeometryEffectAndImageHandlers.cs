/*
 * These MainForm handlers move values between the form's controls and the current Document. Edits
 * go through Document.ModifyParameter, which gets a getter for the old value, a setter that writes
 * the model, the saved copy and the control, and the new value. Clearing the effect settings sends
 * five such modifications as one batch to the command processor. Image export renders the GL
 * control to a bitmap, draws freeText over it and writes the file in the chosen format.
 * refreshPropertyControls reloads every control from the Document, or from the INIT_ constants
 * when there is none, with ControlBlock raised so that handlers guarded by it make no
 * modifications meanwhile.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace TorraRa
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Acts only when this button becomes checked, not when it is unchecked because a sibling
		/// was picked, so one bevel-type choice leads to one bevelTypeRadioButtonChanged call. The
		/// handler is skipped with no Document or while ControlBlock is set, as during
		/// refreshPropertyControls.
		/// </summary>
		private void bevelTypeConvexBezierRadioButton_CheckedChanged(object o, EventArgs e)
		{
			if (bevelTypeConvexBezierRadioButton.Checked && Document != null && !ControlBlock)
			{
				bevelTypeRadioButtonChanged();
			}
		}

		/// <summary>
		/// Mirrors the convex handler: only the newly checked button triggers
		/// bevelTypeRadioButtonChanged, and nothing runs without a Document or while ControlBlock
		/// is set.
		/// </summary>
		private void bevelTypeSunkenBezierRadioButton_CheckedChanged(object o, EventArgs e)
		{
			if (bevelTypeSunkenBezierRadioButton.Checked && Document != null && !ControlBlock)
			{
				bevelTypeRadioButtonChanged();
			}
		}

		private void shadowDirectionCircleArea_UVChanged(object o, DalvaNo.VelteTia.COAreaControl.COUVChangeEventArgs e)
		{
			// The getter returns savedShadowDirectionPos, the direction held from before this
			// change, and the new value is the effect's current ShadowDirection. The setter writes
			// one PointF into three places at once: the saved copy, the effect and the circle
			// control's UV.
			Document.ModifyParameter(() => this.savedShadowDirectionPos, val => this.savedShadowDirectionPos = Document.TextEntity.TextSetting.Effect.ShadowDirection = this.shadowDirectionCircleArea.UV = (PointF)val, Document.TextEntity.TextSetting.Effect.ShadowDirection);
			// Resynchronises the saved copy with the effect, so the next change's getter reports
			// this direction as the old value.
			this.savedShadowDirectionPos = Document.TextEntity.TextSetting.Effect.ShadowDirection;
		}

		private void effectSetttingClearButton_Click(object o, EventArgs e)
		{
			if (Document != null && !ControlBlock)
			{
				// Begin and End bracket the five resets, so the command processor receives them as
				// a single batch. Every Begin here is matched by the End below.
				Document.CommandProcessor.BeginMultiCommands();
				// Alpha, shadow use, colour and blur go through the named Change methods, while
				// the direction has an inline setter that also keeps savedShadowDirectionPos and
				// the circle control in step.
				Document.ModifyParameter(() => Document.TextEntity.TextSetting.Effect.Alpha, ChangeAlpha, Logo3DEffect.INIT_ALPHA);
				Document.ModifyParameter(() => Document.TextEntity.TextSetting.Effect.UseShadow, ChangeUseShadow, Logo3DEffect.INIT_USE_SHADOW);
				Document.ModifyParameter(() => Document.TextEntity.TextSetting.Effect.ShadowColor, ChangeShadowColor, Logo3DEffect.INIT_SHADOW_COLOR);
				Document.ModifyParameter(() => Document.TextEntity.TextSetting.Effect.ShadowBlurDiameter, ChangeShadowBlurDiameter, Logo3DEffect.INIT_SHADOW_BLUR_DIAMETER);
				Document.ModifyParameter(() => this.savedShadowDirectionPos, val => this.savedShadowDirectionPos = Document.TextEntity.TextSetting.Effect.ShadowDirection = this.shadowDirectionCircleArea.UV = (PointF)val, Logo3DEffect.INIT_SHADOW_DIRECTION);
				Document.CommandProcessor.EndMultiCommands();
			}
		}

		private void newDocumentCommand_Executed(object o, EventArgs e)
		{
			// Nothing happens unless confirmDocumentModified returns true, so declining that
			// prompt leaves the current document untouched.
			if (confirmDocumentModified())
			{
				CreateNewDocument();
				// The views are fully updated first. Only then is the fitting camera position read
				// from the GL control, stored in both the Document and savedCameraPos, and pushed
				// out with a View-only update.
				Document.UpdateAllViews(null, 1, Logo3DGLControl.UpdateGLParam.All);
				this.savedCameraPos = Document.CameraPosition = this.glControl.GetCameraPosInFittingView();
				Document.UpdateAllViews(null, 1, Logo3DGLControl.UpdateGLParam.View);
				// Controls and command states are refreshed last, after the new document and its
				// camera are in place.
				updatePropertyControls();
				Document.CommandProcessor.UpdateCommand();
			}
		}

		private void saveButton_Click(object o, EventArgs e)
		{
			if (Document != null)
			{
				ImageSaveForm imageSaveForm = new ImageSaveForm();
				imageSaveForm.StartPosition = FormStartPosition.CenterScreen;
				// These defaults preload the export dialog: current size, transparent, 1024 by
				// 960, fit, PNG. GetParam overwrites all six if the user confirms.
				bool isCurrent = true;
				bool isTransparent = true;
				int width = 1024;
				int height = 960;
				bool fit = true;
				string format = "png";
				imageSaveForm.SetParam(isCurrent, isTransparent, width, height, fit, format);
				if (imageSaveForm.ShowDialog() == DialogResult.OK)
				{
					imageSaveForm.GetParam(out isCurrent, out isTransparent, out width, out height, out fit, out format);
					SaveFileDialog saveFileDialog = new SaveFileDialog();
					// The filter and the encoder follow the chosen format. For any other format
					// string no filter is set. GDI+ has no EMF or WMF encoder, so those stay PNG.
					System.Drawing.Imaging.ImageFormat imageFormat = System.Drawing.Imaging.ImageFormat.Png;
					switch (format)
					{
						case "png":
							saveFileDialog.Filter = "pngファイル (*.png)|*.png";
							break;
						case "jpg":
							saveFileDialog.Filter = "jpgファイル (*.jpg;*.jpeg)|*.jpg;*.jpeg";
							imageFormat = System.Drawing.Imaging.ImageFormat.Jpeg;
							break;
						case "bmp":
							saveFileDialog.Filter = "bmpファイル (*.bmp)|*.bmp";
							imageFormat = System.Drawing.Imaging.ImageFormat.Bmp;
							break;
						case "gif":
							saveFileDialog.Filter = "gifファイル (*.gif)|*.gif";
							imageFormat = System.Drawing.Imaging.ImageFormat.Gif;
							break;
						case "tif":
							saveFileDialog.Filter = "tifファイル (*.tif;*.tiff)|*.tif;*.tiff";
							imageFormat = System.Drawing.Imaging.ImageFormat.Tiff;
							break;
						case "emf":
							saveFileDialog.Filter = "emfファイル (*.emf)|*.emf";
							break;
						case "wmf":
							saveFileDialog.Filter = "wmfファイル (*.wmf)|*.wmf";
							break;
					}
					if (saveFileDialog.ShowDialog() == DialogResult.OK)
					{
						Bitmap image = null;
						// The current size ignores fit and uses the control's own width
						// and height.
						if (isCurrent)
						{
							// For the current-size path fit is passed as false.
							image = glControl.SaveImage(glControl.Width, glControl.Height, false, isTransparent);
						}
						else
						{
							image = this.glControl.SaveImage(width, height, fit, isTransparent);
						}
						using (Graphics graphics = Graphics.FromImage(image))
						{
							// The watermark works in a square of the larger side. For a 1024×960
							// image, biggerSide is 1024 and half is 512. The font size is 1024/70,
							// about 14.6 units, drawn five times larger, so about 73 pixels.
							int biggerSide = Math.Max(image.Width, image.Height);
							int half = biggerSide >> 1;
							graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
							// The transforms scale by 5 and rotate by −45° about the point (half,
							// half), which is the image centre only when the image is square. For
							// 1024×960 the pivot is (512, 512) and the centre is (512, 480).
							graphics.TranslateTransform(half, half);
							graphics.RotateTransform(-45);
							graphics.ScaleTransform(5, 5);
							graphics.TranslateTransform(-half, -half);
							graphics.PageUnit = GraphicsUnit.Pixel;
							// freeText is drawn in red at alpha 50 of 255, so it is translucent
							// over the render.
							graphics.DrawString(freeText, new Font(Font.FontFamily, biggerSide / 70f, FontStyle.Bold), new SolidBrush(Color.FromArgb(50, 255, 0, 0)), new Rectangle(0, 0, biggerSide, biggerSide));
						}
						// The assembly title is the caption of both result message boxes.
						var attr = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute));
						try
						{
							// Save is given the chosen format: with the file name alone, a bitmap
							// made in memory is always written as PNG. Any exception is reported
							// as a failed save instead of being thrown further.
							image.Save(saveFileDialog.FileName, imageFormat);
							MessageBox.Show("画像の保存に成功しました。", attr.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
						catch (Exception)
						{
							MessageBox.Show("画像の保存に失敗しました。", attr.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						// The bitmap is disposed whether the save succeeded or failed, because the
						// catch above absorbs the exception.
						image.Dispose();
					}
					saveFileDialog.Dispose();
				}
				// Both dialogs are disposed at the end of their own branches, the file dialog
				// whether or not a file was picked.
				imageSaveForm.Dispose();
			}
		}

		private void refreshPropertyControls()
		{
			// While ControlBlock is true, the handlers guarded by it see the flag and do nothing.
			// Setting the controls below therefore does not send the values back as new
			// modifications. The flag is cleared at the end.
			this.ControlBlock = true;
			// The null drag anchors ptRot, ptTransXY and ptTransZ make any drag in progress start
			// again from scratch. The primary screen size is cached alongside them.
			this.ptRot = null;
			savedModelRotX = Document != null ? Document.TextEntity.TextSetting.Geometry.RotationX : Logo3DGeometry.INIT_MODEL_ROTATE_X;
			savedModelRotY = Document != null ? Document.TextEntity.TextSetting.Geometry.RotationY : Logo3DGeometry.INIT_MODEL_ROTATE_Y;
			this.screenWidth = Screen.PrimaryScreen.Bounds.Width;
			this.screenHeight = Screen.PrimaryScreen.Bounds.Height;
			this.ptTransXY = null;
			savedCameraPos = Document != null ? Document.CameraPosition : Logo3DDocument.INIT_CAMERA_POSITION;
			this.ptTransZ = null;
			bgColorPickerButton.SelectedColor = Document != null ? Document.BackgroundColor : Logo3DDocument.INIT_BACKGROUND_COLOR;
			// Each line falls back to an INIT_ constant when Document is null, so the form also
			// shows sensible values with no document open.
			fovyIntegerInput.Value = fovySlider.Value = (int)(Document != null ? Document.VerticalFovyDegree : Logo3DDocument.INIT_VERTICAL_FOVY);
			textTextBox.Text = Document != null ? Document.TextEntity.Text : Logo3DTextEntity.INIT_TEXT;
			setTextBoxFont();
			setFontComboBox();
			fontBoldButtonItem.Checked = Document != null ? Document.TextEntity.TextSetting.FontBold : Logo3DTextSetting.INIT_FONT_BOLD;
			fontItalicButtonItem.Checked = Document != null ? Document.TextEntity.TextSetting.FontItalic : Logo3DTextSetting.INIT_FONT_ITALIC;
			setAlignRadioButtons();
			characterSpacingDoubleInput.Value = Document != null ? Document.TextEntity.CharacterSpacingOffset : Logo3DTextEntity.INIT_CHAR_SPACING;
			// Sliders hold the value times 100, rounded. A spacing of 1.25 puts the slider at 125.
			characterSpacingSlider.Value = (int)Math.Round(characterSpacingDoubleInput.Value * 100);
			rowSpacingDoubleInput.Value = Document != null ? Document.TextEntity.RowSpacingOffset : Logo3DTextEntity.INIT_ROW_SPACING;
			rowSpacingSlider.Value = (int)Math.Round(rowSpacingDoubleInput.Value * 100);
			verticalSwitchButton.Value = Document != null ? Document.TextEntity.IsVertical : Logo3DTextEntity.INIT_IS_VERTICAL;
			light0SwitchButton.Value = Document != null ? Document.TextEntity.TextSetting.Material.UseLight0 : Logo3DMaterial.INIT_USE_LIGHT0;
			light1SwitchButton.Value = Document != null ? Document.TextEntity.TextSetting.Material.UseLight1 : Logo3DMaterial.INIT_USE_LIGHT1;
			light2SwitchButton.Value = Document != null ? Document.TextEntity.TextSetting.Material.UseLight2 : Logo3DMaterial.INIT_USE_LIGHT2;
			light3SwitchButton.Value = Document != null ? Document.TextEntity.TextSetting.Material.UseLight3 : Logo3DMaterial.INIT_USE_LIGHT3;
			light0ColorPickerButton.SelectedColor = Document != null ? Document.TextEntity.TextSetting.Material.Light0.Intensity : Logo3DMaterial.INIT_LIGHT0_INTENSITY;
			light1ColorPickerButton.SelectedColor = Document != null ? Document.TextEntity.TextSetting.Material.Light1.Intensity : Logo3DMaterial.INIT_LIGHT1_INTENSITY;
			light2ColorPickerButton.SelectedColor = Document != null ? Document.TextEntity.TextSetting.Material.Light2.Intensity : Logo3DMaterial.INIT_LIGHT2_INTENSITY;
			light3ColorPickerButton.SelectedColor = Document != null ? Document.TextEntity.TextSetting.Material.Light3.Intensity : Logo3DMaterial.INIT_LIGHT3_INTENSITY;
			this.savedLight0Pos = Document != null ? Document.TextEntity.TextSetting.Material.Light0.Position : Logo3DMaterial.INIT_LIGHT0_POSITION;
			// With no Document, each light's saved back-position flag defaults to false, as there
			// is no INIT_ constant for it.
			this.savedLight0IsBack = Document != null ? Document.TextEntity.TextSetting.Material.Light0.IsBackPosition : false;
			light0CircleArea.UV = Document != null ? Document.TextEntity.TextSetting.Material.Light0.Position : Logo3DMaterial.INIT_LIGHT0_POSITION;
			this.savedLight1Pos = Document != null ? Document.TextEntity.TextSetting.Material.Light1.Position : Logo3DMaterial.INIT_LIGHT1_POSITION;
			this.savedLight1IsBack = Document != null ? Document.TextEntity.TextSetting.Material.Light1.IsBackPosition : false;
			light1CircleArea.UV = Document != null ? Document.TextEntity.TextSetting.Material.Light1.Position : Logo3DMaterial.INIT_LIGHT1_POSITION;
			this.savedLight2Pos = Document != null ? Document.TextEntity.TextSetting.Material.Light2.Position : Logo3DMaterial.INIT_LIGHT2_POSITION;
			this.savedLight2IsBack = Document != null ? Document.TextEntity.TextSetting.Material.Light2.IsBackPosition : false;
			light2CircleArea.UV = Document != null ? Document.TextEntity.TextSetting.Material.Light2.Position : Logo3DMaterial.INIT_LIGHT2_POSITION;
			this.savedLight3Pos = Document != null ? Document.TextEntity.TextSetting.Material.Light3.Position : Logo3DMaterial.INIT_LIGHT3_POSITION;
			this.savedLight3IsBack = Document != null ? Document.TextEntity.TextSetting.Material.Light3.IsBackPosition : false;
			light3CircleArea.UV = Document != null ? Document.TextEntity.TextSetting.Material.Light3.Position : Logo3DMaterial.INIT_LIGHT3_POSITION;
			ambientColorPickerButton.SelectedColor = Document != null ? Document.TextEntity.TextSetting.Material.Ambient : Logo3DMaterial.INIT_AMBIENT;
			diffuseColorPickerButton.SelectedColor = Document != null ? Document.TextEntity.TextSetting.Material.Diffuse : Logo3DMaterial.INIT_DIFFUSE;
			specularColorPickerButton.SelectedColor = Document != null ? Document.TextEntity.TextSetting.Material.Specular : Logo3DMaterial.INIT_SPECULAR;
			// The stored shininess goes through Logo3DMaterial.GetShininessFrom before it reaches
			// the integer input and the slider.
			shininessIntegerInput.Value = shininessSlider.Value = Logo3DMaterial.GetShininessFrom(Document != null ? Document.TextEntity.TextSetting.Material.Shininess : Logo3DMaterial.INIT_SHININESS);
			// Invalidate repaints the texture preview panel.
			textureInnerPanel.Invalidate();
			this.savedTextureRotateDegree = Document != null ? Document.TextEntity.TextSetting.Material.TextureRotationDegree : Logo3DMaterial.INIT_TEXTURE_ROTATION_DEGREE;
			// The rotation is kept in degrees and converted to a point on the circle control by
			// SetUVFromDegree.
			textureRotateCircleArea.SetUVFromDegree(savedTextureRotateDegree);
			this.savedTextureTranslation = Document != null ? Document.TextEntity.TextSetting.Material.TextureTranslation : Logo3DMaterial.INIT_TEXTURE_TRANSLATION;
			textureTranslationSquareArea.UV = savedTextureTranslation;
			textureScaleDoubleInput.Value = Document != null ? Document.TextEntity.TextSetting.Material.TextureScaling : Logo3DMaterial.INIT_TEXTURE_SCALING;
			textureScaleSlider.Value = (int)Math.Round(textureScaleDoubleInput.Value * 100);
			useBevelSwitchButton.Value = Document != null ? Document.TextEntity.TextSetting.Geometry.UseBevel : Logo3DGeometry.INIT_USE_BEVEL;

			// Bevel radio buttons are set while ControlBlock is still true, so the two
			// CheckedChanged handlers above skip bevelTypeRadioButtonChanged.
			setBevelTypeRadioButtons();

			bevelDistanceIntegerInput.Value = bevelDistanceSlider.Value = Document != null ? Document.TextEntity.TextSetting.Geometry.BevelDistance : Logo3DGeometry.INIT_BEVEL_DISTANCE;
			bevelOffsetIntegerInput.Value = bevelOffsetSlider.Value = Document != null ? Document.TextEntity.TextSetting.Geometry.BevelOffset : Logo3DGeometry.INIT_BEVEL_OFFSET;
			thicknessIntegerInput.Value = thicknessSlider.Value = Document != null ? Document.TextEntity.TextSetting.Geometry.Thickness : Logo3DGeometry.INIT_THICKNESS;
			boldnessIntegerInput.Value = boldnessSlider.Value = Document != null ? Document.TextEntity.TextSetting.Geometry.Boldness : Logo3DGeometry.INIT_BOLDNESS;
			finenessIntegerInput.Value = finenessSlider.Value = Document != null ? Document.TextEntity.TextSetting.Geometry.Fineness : Logo3DGeometry.INIT_FINENESS;
			smoothDegreeDoubleInput.Value = Document != null ? Document.TextEntity.TextSetting.Geometry.SmoothingDegree : Logo3DGeometry.INIT_SMOOTHING_DEGREE;
			smoothDegreeSlider.Value = (int)Math.Round(smoothDegreeDoubleInput.Value * 100);
			flatShadingSwitchButton.Value = Document != null ? Document.TextEntity.TextSetting.Geometry.FlatShading : Logo3DGeometry.INIT_FLAT_SHADING;
			alphaIntegerInput.Value = alphaSlider.Value = Document != null ? Document.TextEntity.TextSetting.Effect.Alpha : Logo3DEffect.INIT_ALPHA;
			useShadowSwitchButton.Value = Document != null ? Document.TextEntity.TextSetting.Effect.UseShadow : Logo3DEffect.INIT_USE_SHADOW;
			shadowColorPickerButton.SelectedColor = Document != null ? Document.TextEntity.TextSetting.Effect.ShadowColor : Logo3DEffect.INIT_SHADOW_COLOR;
			shadowBlurIntegerInput.Value = shadowBlurSlider.Value = Document != null ? Document.TextEntity.TextSetting.Effect.ShadowBlurDiameter : Logo3DEffect.INIT_SHADOW_BLUR_DIAMETER;
			// Shadow direction is written to the saved copy as well as the control, so the next
			// UVChanged sees it as the old value.
			savedShadowDirectionPos = shadowDirectionCircleArea.UV = Document != null ? Document.TextEntity.TextSetting.Effect.ShadowDirection : Logo3DEffect.INIT_SHADOW_DIRECTION;

			this.ControlBlock = false;
		}
	}
}

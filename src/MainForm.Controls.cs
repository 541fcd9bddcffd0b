/*
 * Turns mouse drags on three buttons into model rotation, camera pan and camera zoom, and connects
 * toolbar and panel controls to settings of the document's text entity. Every drag runs in the
 * same order: MouseDown stores the cursor point, reads the screen size and hides the cursor. Each
 * MouseMove then measures movement since that point, moves the cursor back and applies a scaled
 * change with a view update. MouseUp records the result through ModifyParameter and shows the
 * cursor again. The saved rotation and camera fields hold the last recorded values, and the
 * recorded getters read them back. The Change* methods and the font and alignment setters raise
 * ControlBlock while they write into controls, so handlers here that check it return early.
 */
using DevComponents.Editors;
using OpenTK;
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace TorraRa
{
    public partial class MainForm : Form
    {

        #region Class Members

        // For 3D model rotation handling
        private Point? ptRot = null;

        // For screen size
        private int screenWidth = 0;
        private int screenHeight = 0;

        private void rotateButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Only drags that include the left button are handled; the flag test also accepts
            // presses with other buttons held at the same time.
            if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
            {
                return;
            }

            // With no document nothing is stored, so ptRot stays null and the matching MouseMove
            // returns early.
            if (Document == null)
            {
                return;
            }

            // Save mouse pos
            ptRot = Cursor.Position;

            // Get screen size
            Screen screen = Screen.FromControl(this);
            // The screen size is read again on each press, so a form moved to another monitor uses
            // that monitor's size as the divisor that turns pixels into angle or distance.
            screenWidth = screen.Bounds.Width;
            screenHeight = screen.Bounds.Height;

            // Hide cursor
            hideCursor();
        }

        /// <summary>
        /// Runs for every mouse event while the button is held, and adds the movement since the
        /// last event to the model angles.
        /// </summary>
        private void rotateButton_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
            {
                return;
            }

            if (Document == null)
            {
                return;
            }

            // ptRot is null before a press begins a drag and after MouseUp, so moves outside an
            // active drag change nothing.
            if (ptRot == null)
            {
                return;
            }

            // Move cursor to the old position then calc diff to deal rotating.
            Size diff = new Size(Cursor.Position.X - ptRot.Value.X, Cursor.Position.Y - ptRot.Value.Y);
            // Moving the cursor back to the press point makes each event's diff the movement since
            // the previous event. It also keeps the hidden cursor away from the screen edge, so a
            // drag can spin without limit.
            Cursor.Position = ptRot.Value;

            // Flip rotation axis working for wide use.
            Document.TextEntity.TextSetting.Geometry.RotationX += (float)Math.PI * 2.0f * diff.Height * 2.0f / screenWidth;
            Document.TextEntity.TextSetting.Geometry.RotationY += (float)Math.PI * 2.0f * diff.Width * 2.0f / screenHeight;

            // Update views
            Document.UpdateAllViews(null, 1, Logo3DGLControl.UpdateGLParam.ModelRotation);
        }

        /// <summary>
        /// Ends a rotation drag and records both angles between BeginMultiCommands and
        /// EndMultiCommands on the command processor.
        /// </summary>
        private void rotateButton_MouseUp(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
            {
                return;
            }

            if (Document == null)
            {
                return;
            }

            // Add Command
            Document.CommandProcessor.BeginMultiCommands();
            // The getter reads savedModelRotX, which still holds the angle from before the drag,
            // and the third argument is the angle reached. The setter writes the saved field and
            // the geometry in one chained assignment, so the two stay equal whenever the value is
            // applied.
            Document.ModifyParameter(() => savedModelRotX,
                                     (val) => savedModelRotX = Document.TextEntity.TextSetting.Geometry.RotationX = (float)val,
                                     Document.TextEntity.TextSetting.Geometry.RotationX,
                                     Logo3DGLControl.UpdateGLParam.ModelRotation);
            Document.ModifyParameter(() => savedModelRotY,
                                     (val) => savedModelRotY = Document.TextEntity.TextSetting.Geometry.RotationY = (float)val,
                                     Document.TextEntity.TextSetting.Geometry.RotationY,
                                     Logo3DGLControl.UpdateGLParam.ModelRotation);
            Document.CommandProcessor.EndMultiCommands();

            // Save
            savedModelRotX = Document.TextEntity.TextSetting.Geometry.RotationX;
            savedModelRotY = Document.TextEntity.TextSetting.Geometry.RotationY;

            // Delete temporary variables
            ptRot = null;

            // Show cursor
            showCursor();
        }

        // For XY
        private Point? ptXY = null;

        /// <summary>
        /// Starts a camera pan drag the same way rotateButton_MouseDown starts a rotation, but
        /// stores the press point in ptXY.
        /// </summary>
        private void translateButton_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
            {
                return;
            }

            if (Document == null)
            {
                return;
            }

            // Save mouse pos
            ptXY = Cursor.Position;

            // Get screen size
            Screen screen = Screen.FromControl(this);
            screenWidth = screen.Bounds.Width;
            screenHeight = screen.Bounds.Height;

            // Hide cursor
            hideCursor();
        }

        /// <summary>
        /// Camera position as of the last recorded change. A pan keeps its Z and a zoom keeps its X
        /// and Y, so each drag moves only its own axes away from the recorded state, and the
        /// MouseUp getters return it as the earlier value.
        /// </summary>
        private Vector3 savedCameraPos;

        /// <summary>
        /// Pans the camera by the movement since the last event, using the same cursor snap-back as
        /// rotation.
        /// </summary>
        private void translateButton_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
            {
                return;
            }

            if (Document == null)
            {
                return;
            }

            // ptXY is set only by translateButton_MouseDown and is cleared on MouseUp.
            if (ptXY == null)
            {
                return;
            }

            // Move cursor to the old position then calc diff to deal with xy moving.
            Size diff = new Size(Cursor.Position.X - ptXY.Value.X, Cursor.Position.Y - ptXY.Value.Y);
            // The new position moves X against horizontal mouse motion and adds to Y when the
            // mouse moves down, at 4 units per full screen. With screenWidth 1920, a 96 pixel move
            // to the right lowers X by 96·4/1920 = 0.2.
            Cursor.Position = ptXY.Value;

            // Change camera pos xy
            Document.CameraPosition = new Vector3(Document.CameraPosition.X - diff.Width * 4.0f / screenWidth,
                                                  Document.CameraPosition.Y + diff.Height * 4.0f / screenHeight,
                                                  savedCameraPos.Z);
            Document.UpdateAllViews(null, 1, Logo3DGLControl.UpdateGLParam.View);
        }

        /// <summary>
        /// Records the pan as one ModifyParameter call. Its getter returns savedCameraPos, the
        /// position before the drag, and its setter writes both that field and the document's
        /// camera.
        /// </summary>
        private void translateButton_MouseUp(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
            {
                return;
            }

            if (Document == null)
            {
                return;
            }

            // Add Command
            Document.ModifyParameter(() => savedCameraPos,
                                     (val) => savedCameraPos = Document.CameraPosition = (Vector3)val,
                                     Document.CameraPosition,
                                     Logo3DGLControl.UpdateGLParam.View);

            // Save
            savedCameraPos = Document.CameraPosition;

            // Delete temporary variables
            ptXY = null;

            // Show cursor
            showCursor();
        }

        // For Z
        private Point? ptZ = null;

        /// <summary>
        /// Starts a zoom drag and stores the press point in ptZ.
        /// </summary>
        private void zoomButton_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
            {
                return;
            }

            if (Document == null)
            {
                return;
            }

            // Save mouse pos
            ptZ = Cursor.Position;

            // Get screen size
            Screen screen = Screen.FromControl(this);
            screenWidth = screen.Bounds.Width;
            screenHeight = screen.Bounds.Height;

            // Hide cursor
            hideCursor();
        }

        /// <summary>
        /// Zooms by changing only camera Z. X and Y are taken from savedCameraPos, not from the
        /// current document position.
        /// </summary>
        private void zoomButton_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
            {
                return;
            }

            if (Document == null)
            {
                return;
            }

            if (ptZ == null)
            {
                return;
            }

            // Move cursor to the old position then calc diff to deal with z-axis moveing.
            float diffZ = (Cursor.Position.Y - ptZ.Value.Y);
            // Only vertical movement counts. Moving down by a full screen height adds 15 to Z, so
            // with screenHeight 1080 a 72 pixel move adds 72·15/1080 = 1.0.
            Cursor.Position = ptZ.Value;

            // Change camera pos z
            Document.CameraPosition = new Vector3(savedCameraPos.X,
                                                  savedCameraPos.Y,
                                                  Document.CameraPosition.Z + diffZ * 15.0f / screenHeight);
            Document.UpdateAllViews(null, 1, Logo3DGLControl.UpdateGLParam.View);
        }

        /// <summary>
        /// Records the zoom the same way translateButton_MouseUp records a pan. Both share
        /// savedCameraPos, so a pan after a zoom starts from the zoomed Z.
        /// </summary>
        private void zoomButton_MouseUp(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
            {
                return;
            }

            if (Document == null)
            {
                return;
            }

            // Add Command
            Document.ModifyParameter(() => savedCameraPos,
                                     (val) => savedCameraPos = Document.CameraPosition = (Vector3)val,
                                     Document.CameraPosition,
                                     Logo3DGLControl.UpdateGLParam.View);

            // Save
            savedCameraPos = Document.CameraPosition;

            // Delete temporary variables
            ptZ = null;

            // Show cursor
            showCursor();
        }

        // Restore Model Angle
        private void restoreAngleButtonItem_Click(object sender, EventArgs e)
        {
            // Four changes are recorded between BeginMultiCommands and EndMultiCommands: both
            // model angles go to their initial constants, the camera goes to INIT_CAMERA_POSITION,
            // and then the camera goes to the fitting view.
            Document.CommandProcessor.BeginMultiCommands();
            Document.ModifyParameter(() => Document.TextEntity.TextSetting.Geometry.RotationX,
                                     (val) => Document.TextEntity.TextSetting.Geometry.RotationX = (float)val,
                                     Logo3DGeometry.INIT_MODEL_ROTATE_X);
            Document.ModifyParameter(() => Document.TextEntity.TextSetting.Geometry.RotationY,
                                     (val) => Document.TextEntity.TextSetting.Geometry.RotationY = (float)val,
                                     Logo3DGeometry.INIT_MODEL_ROTATE_Y);
            Document.ModifyParameter(() => Document.CameraPosition,
                                     (val) => Document.CameraPosition = (Vector3)val,
                                     Logo3DDocument.INIT_CAMERA_POSITION, Logo3DGLControl.UpdateGLParam.View);
            // GetCameraPosInFittingView is evaluated only after the three earlier calls have
            // returned. The getter reads savedCameraPos, not the document, so this step's earlier
            // value is the last recorded camera position.
            Document.ModifyParameter(() => savedCameraPos,
                                     (val) => savedCameraPos = Document.CameraPosition = (Vector3)val,
                                     glControl.GetCameraPosInFittingView(), Logo3DGLControl.UpdateGLParam.View);
            Document.CommandProcessor.EndMultiCommands();

            // Save
            savedModelRotX = Document.TextEntity.TextSetting.Geometry.RotationX;
            savedModelRotY = Document.TextEntity.TextSetting.Geometry.RotationY;
            savedCameraPos = Document.CameraPosition;
        }

        // Reset CameraPosition
        private void resetCameraPosButtonItem_Click(object sender, EventArgs e)
        {
            // Records a single change to the fitting-view camera position and leaves the model
            // angles alone; the getter returns the last recorded position.
            Document.ModifyParameter(() => savedCameraPos,
                                     (val) => savedCameraPos = Document.CameraPosition = (Vector3)val,
                                     glControl.GetCameraPosInFittingView(),
                                     Logo3DGLControl.UpdateGLParam.View);
            // Copies into the saved field whatever camera position the document holds after the
            // call returns.
            savedCameraPos = Document.CameraPosition;

        }

        // Rearange and load registry to default
        private void restoreUIButtonItem_Click(object sender, EventArgs e)
        {
            // Rearange glControl
            glControl.Size = new Size((int)(680 * this.ratioX), (int)(497 * this.ratioY));

            // Reload registory data to reset layout on glControl
            this.loadRegistry();

            // Reset camera position
            savedCameraPos = Document.CameraPosition = glControl.GetCameraPosInFittingView();
            // The camera is refitted after the resize and loadRegistry, so
            // GetCameraPosInFittingView sees the restored size. This reset is assigned directly
            // and is not recorded through ModifyParameter. The cast above truncates: at ratioY 1.5
            // the height is (int)745.5 = 745.
            Document.UpdateAllViews(null, 1, Logo3DGLControl.UpdateGLParam.View);
        }

        // Show DocumentForm or TextBox Freely
        Form freeForm = null;
        string freeText = "";

        /// <summary>
        /// On every entry into the GL control, shows freeForm, places it at the control's client
        /// origin in screen coordinates, then opens a FreeMessageForm modally, so the handler
        /// returns only after that dialog closes. freeForm starts null, so it must be assigned
        /// before these handlers are attached.
        /// </summary>
        private void GLControl_FreeMouseEnter(object sender, EventArgs e)
        {
            if (isFirst)
            {
                // isFirst is cleared before the start call, so that call runs only on the first
                // entry, even if it throws past the catch.
                isFirst = false;
                // Mono on Linux finds xdg-open for a URL and still reports failure (mono/mono#19836),
                // so there xdg-open is run by name.
                try { System.Diagnostics.Process.Start("https://vendor.example/user.html"); }
                catch (System.ComponentModel.Win32Exception) { System.Diagnostics.Process.Start("xdg-open", "https://vendor.example/user.html"); }
            }

            freeForm.Show();
            // ClientRectangle.Location is the client origin, so PointToScreen gives the screen
            // point of the control's top-left client corner.
            freeForm.Location = glControl.PointToScreen(glControl.ClientRectangle.Location);
            (new FreeMessageForm { StartPosition = FormStartPosition.CenterScreen }).ShowDialog();
        }

        /// <summary>
        /// Keeps freeForm the same size as the GL control and positioned over it. Invalidate
        /// repaints it because the painted text's layout depends on the form's size.
        /// </summary>
        private void GLControl_FreeResize(object sender, EventArgs e)
        {
            freeForm.Size = new Size(glControl.Width, glControl.Height);
            freeForm.Location = glControl.PointToScreen(glControl.ClientRectangle.Location);
            freeForm.Invalidate();
        }

        private void GLControl_FreeMove(object sender, EventArgs e)
        {
            // Follows moves of the control so the overlay stays on top of it.
            freeForm.Location = glControl.PointToScreen(glControl.ClientRectangle.Location);
        }

        /// <summary>
        /// w is the larger client side, and the text is laid out in a w by w square. GDI+ prepends
        /// each transform, so points are shifted by −hw, scaled ×5, rotated −45° and shifted back;
        /// the text is enlarged five times and tilted about the square's centre. With a 700×500
        /// client, w is 700, hw is 350 and the font size is 700/70 = 10, drawn at five times that.
        /// </summary>
        private void GLControl_FreeCoPaint(object sender, PaintEventArgs e)
        {
            int w = Math.Max(freeForm.ClientRectangle.Width, freeForm.ClientRectangle.Height);
            int hw = w >> 1;
            e.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
            e.Graphics.TranslateTransform(hw, hw);
            e.Graphics.RotateTransform(-45.0f);
            e.Graphics.ScaleTransform(5.0f, 5.0f);
            e.Graphics.TranslateTransform(-hw, -hw);
            e.Graphics.PageUnit = GraphicsUnit.Pixel;
            Font f = new Font(this.Font.FontFamily, w / 70f, FontStyle.Bold);
            e.Graphics.DrawString(freeText, f, new SolidBrush(Color.FromArgb(0xff, 0x00, 0x00)), (RectangleF)new Rectangle(0, 0, w, w));
        }

        protected static readonly string REG_FORM_KEY = "Form";
        protected static readonly string REG_SETTING_KEY = "Setting";
        public static readonly string SERIAL_NUMBER = "SERIAL-NUMBER-PLACEHOLDER";

        public static readonly string REG_MRU_KEY = "MRU";

        // For Combobox
        public static System.Collections.Generic.List<ComboItem> SystemFontComboBoxItems = new System.Collections.Generic.List<ComboItem>();
        /// <summary>
        /// Runs once, when MainForm's static fields are initialized, and fills
        /// SystemFontComboBoxItems on a thread-pool thread. List is not synchronized, so code that
        /// reads the list should wait on this task first. Only families that report a Regular style
        /// are added, each shown and tagged by its family name at size 10.
        /// </summary>
        public static System.Threading.Tasks.Task FontReadTask = System.Threading.Tasks.Task.Run(() =>
                {
                    InstalledFontCollection fonts = new InstalledFontCollection();
                    foreach (System.Drawing.FontFamily family in fonts.Families)
                    {
                        // Any exception while checking or adding one family is swallowed, so only
                        // that family is skipped and the loop continues.
                        try
                        {
                            if (family.IsStyleAvailable(FontStyle.Regular))
                            {
                                ComboItem item = new ComboItem();
                                item.FontName = family.Name;
                                item.FontSize = 10;
                                item.Text = family.Name;
                                item.Tag = family.Name;
                                SystemFontComboBoxItems.Add(item);
                            }
                        }
                        catch
                        {

                        }
                    }
                });

        // Font combo box interactive
        private void fontComboBoxItem_TextChanged(object sender, EventArgs e)
        {
            // Records the combo text as the new font family. The setter writes the value into both
            // the document and the combo, then calls setTextBoxFont, all while ControlBlock is
            // raised.
            if (Document == null)
            {
                return;
            }

            // ControlBlock is true while a setter or a Change* method writes into the controls.
            // The change events that this writing causes stop here instead of recording another
            // command.
            if (ControlBlock)
            {
                return;
            }

            // Propagate change
            Document.ModifyParameter(() => Document.TextEntity.TextSetting.FontFamily,
                                     (val) => { ControlBlock = true; fontComboBoxItem.Text = Document.TextEntity.TextSetting.FontFamily = (string)val; setTextBoxFont(); ControlBlock = false; },
                                     fontComboBoxItem.Text, Logo3DGLControl.UpdateGLParam.BuildTextPath);
        }

        /// <summary>
        /// Same pattern as the font combo, using the button's Checked state as the new FontBold
        /// value.
        /// </summary>
        private void fontBoldButtonItem_CheckedChanged(object sender, EventArgs e)
        {
            if (Document == null)
            {
                return;
            }

            if (ControlBlock)
            {
                return;
            }

            // Propagate change
            Document.ModifyParameter(() => Document.TextEntity.TextSetting.FontBold,
                         (val) => { ControlBlock = true; fontBoldButtonItem.Checked = Document.TextEntity.TextSetting.FontBold = (bool)val; setTextBoxFont(); ControlBlock = false; },
                         fontBoldButtonItem.Checked, Logo3DGLControl.UpdateGLParam.BuildTextPath);
        }

        /// <summary>
        /// Same pattern again, for FontItalic.
        /// </summary>
        private void fontItalicButtonItem_CheckedChanged(object sender, EventArgs e)
        {
            if (Document == null)
            {
                return;
            }

            if (ControlBlock)
            {
                return;
            }

            // Propagate change
            Document.ModifyParameter(() => Document.TextEntity.TextSetting.FontItalic,
                         (val) => { ControlBlock = true; fontItalicButtonItem.Checked = Document.TextEntity.TextSetting.FontItalic = (bool)val; setTextBoxFont(); ControlBlock = false; },
                         fontItalicButtonItem.Checked, Logo3DGLControl.UpdateGLParam.BuildTextPath);
        }

        #endregion

        #region Command

        // Alpha
        private void ChangeAlpha(object val)
        {
            // Takes its value boxed as object, in the same shape as the (val) setters passed to
            // ModifyParameter above, and casts it; a boxed value of another type throws
            // InvalidCastException. The slider and the integer input are set in one chained
            // assignment while ControlBlock is raised.
            ControlBlock = true;
            alphaIntegerInput.Value = alphaSlider.Value = (int)val;
            Document.TextEntity.TextSetting.Effect.Alpha = (int)val;
            ControlBlock = false;
        }

        // UseShadow
        private void ChangeUseShadow(object val)
        {
            // Writes the same flag into the switch and the effect settings, under ControlBlock.
            ControlBlock = true;
            useShadowSwitchButton.Value = Document.TextEntity.TextSetting.Effect.UseShadow = (bool)val;
            ControlBlock = false;
        }

        // ShadowColor
        private void ChangeShadowColor(object val)
        {
            ControlBlock = true;
            shadowColorPickerButton.SelectedColor = Document.TextEntity.TextSetting.Effect.ShadowColor = (System.Drawing.Color)val;
            ControlBlock = false;
        }

        // ShadowBlurDiameter
        private void ChangeShadowBlurDiameter(object val)
        {
            // Same steps as ChangeAlpha, for the shadow blur slider and input.
            ControlBlock = true;
            shadowBlurIntegerInput.Value = shadowBlurSlider.Value = (int)val;
            Document.TextEntity.TextSetting.Effect.ShadowBlurDiameter = (int)val;
            ControlBlock = false;
        }

        // TextSetting.Material
        private void ChangeTexture(object val)
        {
            // ControlBlock is not raised here. The image goes into the material, and
            // textureInnerPanel is invalidated so that it repaints.
            Document.TextEntity.TextSetting.Material.TextureImage = (Bitmap)val;
            textureInnerPanel.Invalidate();
        }

        private void ChangeTextureRotationDegree(object val)
        {
            // Sets the rotation and moves textureRotateCircleArea to match through
            // SetUVFromDegree, without raising ControlBlock.
            Document.TextEntity.TextSetting.Material.TextureRotationDegree = (float)val;
            textureRotateCircleArea.SetUVFromDegree((float)val);
        }

        private void ChangeTextureScaling(object val)
        {
            // The slider holds the scale in hundredths, rounded from the float value, so 1.25
            // becomes 125.
            ControlBlock = true;
            textureScaleDoubleInput.Value = Document.TextEntity.TextSetting.Material.TextureScaling = (float)val;
            textureScaleSlider.Value = (int)Math.Round((float)val * 100);
            ControlBlock = false;
        }

        #endregion

        #region Command

        // TempText
        private void ChangeTempText(object val)
        {
            // Puts the same string into the text box and the entity while ControlBlock is raised.
            ControlBlock = true;
            textTextBox.Text = Document.TextEntity.Text = (string)val;
            ControlBlock = false;
        }

        private void ChangeCharacterSpacing(object val)
        {
            // The slider value comes from the double input times 100, and Math.Round rounds halves
            // to even, so an offset of 0.125 gives 12.5, which is stored as 12.
            ControlBlock = true;
            characterSpacingDoubleInput.Value = Document.TextEntity.CharacterSpacingOffset = (float)val;
            characterSpacingSlider.Value = (int)Math.Round(characterSpacingDoubleInput.Value * 100);
            ControlBlock = false;
        }

        private void ChangeRowSpacing(object val)
        {
            ControlBlock = true;
            // Same hundredths mapping as character spacing, for row spacing.
            rowSpacingDoubleInput.Value = Document.TextEntity.RowSpacingOffset = (float)val;
            rowSpacingSlider.Value = (int)Math.Round(rowSpacingDoubleInput.Value * 100);
            ControlBlock = false;
        }

        private void ChangeVertical(object val)
        {
            // Writes the vertical-layout flag into the switch and the entity under ControlBlock.
            ControlBlock = true;
            verticalSwitchButton.Value = Document.TextEntity.IsVertical = (bool)val;
            ControlBlock = false;
        }

        private void ChangeLight0Enabled(object val)
        {
            // The four light switch methods differ only in which switch and which UseLight flag
            // they set.
            ControlBlock = true;
            light0SwitchButton.Value = Document.TextEntity.TextSetting.Material.UseLight0 = (bool)val;
            ControlBlock = false;
        }

        private void ChangeLight1Enabled(object val)
        {
            ControlBlock = true;
            light1SwitchButton.Value = Document.TextEntity.TextSetting.Material.UseLight1 = (bool)val;
            ControlBlock = false;
        }

        private void ChangeLight2Enabled(object val)
        {
            ControlBlock = true;
            light2SwitchButton.Value = Document.TextEntity.TextSetting.Material.UseLight2 = (bool)val;
            ControlBlock = false;
        }

        private void ChangeLight3Enabled(object val)
        {
            ControlBlock = true;
            light3SwitchButton.Value = Document.TextEntity.TextSetting.Material.UseLight3 = (bool)val;
            ControlBlock = false;
        }

        private void ChangeLight0ColorPickerButton(object val)
        {
            ControlBlock = true;
            // The color picker methods for the four lights follow one pattern, each setting a
            // picker and that light's Intensity.
            light0ColorPickerButton.SelectedColor = Document.TextEntity.TextSetting.Material.Light0.Intensity = (Color)val;
            ControlBlock = false;
        }

        private void ChangeLight1ColorPickerButton(object val)
        {
            ControlBlock = true;
            light1ColorPickerButton.SelectedColor = Document.TextEntity.TextSetting.Material.Light1.Intensity = (Color)val;
            ControlBlock = false;
        }

        private void ChangeLight2ColorPickerButton(object val)
        {
            ControlBlock = true;
            light2ColorPickerButton.SelectedColor = Document.TextEntity.TextSetting.Material.Light2.Intensity = (Color)val;
            ControlBlock = false;
        }

        private void ChangeLight3ColorPickerButton(object val)
        {
            ControlBlock = true;
            light3ColorPickerButton.SelectedColor = Document.TextEntity.TextSetting.Material.Light3.Intensity = (Color)val;
            ControlBlock = false;
        }

        private void ChangeAmbientColorPickerButton(object val)
        {
            ControlBlock = true;
            // Ambient, diffuse and specular colors are written the same way, into a picker and the
            // material.
            ambientColorPickerButton.SelectedColor = Document.TextEntity.TextSetting.Material.Ambient = (Color)val;
            ControlBlock = false;
        }

        private void ChangeDiffuseColorPickerButton(object val)
        {
            ControlBlock = true;
            diffuseColorPickerButton.SelectedColor = Document.TextEntity.TextSetting.Material.Diffuse = (Color)val;
            ControlBlock = false;
        }

        private void ChangeSpecularColorPickerButton(object val)
        {
            ControlBlock = true;
            specularColorPickerButton.SelectedColor = Document.TextEntity.TextSetting.Material.Specular = (Color)val;
            ControlBlock = false;
        }

        private void ChangeShininessSlider(object val)
        {
            // The controls keep the raw integer, while the material gets that value converted by
            // Logo3DMaterial.GetShininessFrom, so the stored shininess need not equal the slider
            // value.
            ControlBlock = true;
            shininessIntegerInput.Value = shininessSlider.Value = (int)val;
            Document.TextEntity.TextSetting.Material.Shininess = Logo3DMaterial.GetShininessFrom((int)val);
            ControlBlock = false;
        }

        private void ChangeTextureImage(object val)
        {
            // Same steps as ChangeTexture.
            Document.TextEntity.TextSetting.Material.TextureImage = (Bitmap)val;
            textureInnerPanel.Invalidate();
        }

        private void ChangeTextureScale(object val)
        {
            // Unlike ChangeTextureScaling, this rounds the double input's value after it is set,
            // not the float argument.
            ControlBlock = true;
            textureScaleDoubleInput.Value = Document.TextEntity.TextSetting.Material.TextureScaling = (float)val;
            textureScaleSlider.Value = (int)Math.Round(textureScaleDoubleInput.Value * 100);
            ControlBlock = false;
        }

        #endregion

        // Horizontal Align
        private void alignLeftButtonItem_Click(object sender, EventArgs e)
        {
            // Each alignment button records a fixed HorizontalAlignment value. The setter applies
            // it and calls setAlignRadioButtons while ControlBlock is raised.
            if (Document == null)
            {
                return;
            }

            if (ControlBlock)
            {
                return;
            }

            Document.ModifyParameter(() => Document.TextEntity.HorizontalAlignment,
                                     (val) => { ControlBlock = true; Document.TextEntity.HorizontalAlignment = (Logo3DTextEntity.HorizontalAlignmentType)val; setAlignRadioButtons(); ControlBlock = false; },
                                     Logo3DTextEntity.HorizontalAlignmentType.Left, Logo3DGLControl.UpdateGLParam.BuildTextPath);
        }

        /// <summary>
        /// Records Center in the same way as the left button.
        /// </summary>
        private void alignCenterButtonItem_Click(object sender, EventArgs e)
        {
            if (Document == null)
            {
                return;
            }

            if (ControlBlock)
            {
                return;
            }

            Document.ModifyParameter(() => Document.TextEntity.HorizontalAlignment,
                                     (val) => { ControlBlock = true; Document.TextEntity.HorizontalAlignment = (Logo3DTextEntity.HorizontalAlignmentType)val; setAlignRadioButtons(); ControlBlock = false; },
                                     Logo3DTextEntity.HorizontalAlignmentType.Center, Logo3DGLControl.UpdateGLParam.BuildTextPath);
        }

        /// <summary>
        /// Records Right in the same way.
        /// </summary>
        private void alignRightButtonItem_Click(object sender, EventArgs e)
        {
            if (Document == null)
            {
                return;
            }

            if (ControlBlock)
            {
                return;
            }

            Document.ModifyParameter(() => Document.TextEntity.HorizontalAlignment,
                                     (val) => { ControlBlock = true; Document.TextEntity.HorizontalAlignment = (Logo3DTextEntity.HorizontalAlignmentType)val; setAlignRadioButtons(); ControlBlock = false; },
                                     Logo3DTextEntity.HorizontalAlignmentType.Right, Logo3DGLControl.UpdateGLParam.BuildTextPath);

        }

        /// <summary>
        /// The justify button records the Average member of HorizontalAlignmentType.
        /// </summary>
        private void alignJustifyButtonItem_Click(object sender, EventArgs e)
        {
            if (Document == null)
            {
                return;
            }

            if (ControlBlock)
            {
                return;
            }

            Document.ModifyParameter(() => Document.TextEntity.HorizontalAlignment,
                                     (val) => { ControlBlock = true; Document.TextEntity.HorizontalAlignment = (Logo3DTextEntity.HorizontalAlignmentType)val; setAlignRadioButtons(); ControlBlock = false; },
                                     Logo3DTextEntity.HorizontalAlignmentType.Average, Logo3DGLControl.UpdateGLParam.BuildTextPath);
        }
    }
}

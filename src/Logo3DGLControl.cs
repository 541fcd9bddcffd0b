/*
 * Renders the document's 3D text into a WinForms OpenGL control, using one shader program with
 * lighting, an optional shadow-map pass and an optional projected texture. The constructor
 * subscribes to the document's update observer. Each flag in an update hint runs one step: a
 * modify method that recomputes a matrix or GL state, or a geometry rebuild through glBuild. After
 * the steps, Invalidate leads to OnPaint and then render. OnLoad must run before anything draws:
 * it links the shaders, creates the depth texture and framebuffer, and only at its end sets
 * isGlInit, which render and OnResize check. SaveImage temporarily changes the control size and
 * the document's camera and background, renders, reads the pixels back, and then restores
 * everything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

using OpenTK;
using OpenTK.Graphics.OpenGL;

using DalvaNo.COMath;

namespace TorraRa
{
	/// <summary>
	/// 3D描画用のOpenGLコントロール
	/// </summary>
	public class Logo3DGLControl : OpenTK.GLControl
	{
		/// <summary>
		/// Logo3DDocumentの特定のパラメータの変更を通知するイベントに割り当てるハンドラで
		/// 上記Logo3DDocumentのイベント引数のhintの型
		/// 複数のパラメータの組み合わせ
		/// </summary>
		[Flags]
		public enum UpdateGLParam
		{
			/// <summary>
			/// Each value is a separate bit so that one hint can combine several changes. The
			/// handler tests each bit on its own, in declaration order.
			/// </summary>
			BackgroundColor		= 1 << 0,
			View				= 1 << 1,
			Fovy				= 1 << 2,
			ModelRotation		= 1 << 3,
			BuildTextPath		= 1 << 4,
			ChangeTextOffset	= 1 << 5,
			ChangeGeometry		= 1 << 6,
			Texture				= 1 << 7,
			TextureProjection	= 1 << 8,

			/// <summary>
			/// All sets every bit, so a hint of All runs every update step, including glBuild three
			/// times: (true,true), then (false,true), then (false,false).
			/// </summary>
			All					= BackgroundColor | View | Fovy | ModelRotation | BuildTextPath | ChangeTextOffset | ChangeGeometry | Texture | TextureProjection
		}

		#region フィールド
		//初期化されているか
		protected bool isGlInit;

		//サイズ変更をブロックするか
		protected bool resizeBlock;

		//定数
		protected static readonly float NEAR_CLIP = 0.1f;
		/// <summary>
		/// Together with NEAR_CLIP, this bounds all three perspective matrices here: the camera
		/// projection, the shadow projection and the texture projector. Geometry more than 64 units
		/// in front of the eye is clipped.
		/// </summary>
		protected static readonly float FAR_CLIP = 64.0f;
		/// <summary>
		/// The depth texture is allocated at this size, the shadow pass sets its viewport to it,
		/// and OnLoad also passes the size to the shader as uniforms.
		/// </summary>
		protected static readonly int SHADOW_MAP_WIDTH = 2048;
		protected static readonly int SHADOW_MAP_HEIGHT = 2048;
		/// <summary>
		/// Maps clip space into texture space in homogeneous form: x' = 0.5x + 0.5w, so after
		/// dividing by w, -1 becomes 0 and 1 becomes 1. render appends it after
		/// shadowView*shadowProj to build ShadowMatrix.
		/// </summary>
		protected static readonly Matrix4 SHADOW_SCALE = new Matrix4(
			new Vector4(0.5f, 0.0f, 0.0f, 0.0f),
			new Vector4(0.0f, 0.5f, 0.0f, 0.0f),
			new Vector4(0.0f, 0.0f, 0.5f, 0.0f),
			new Vector4(0.5f, 0.5f, 0.5f, 1.0f));

		//シェーダーとテクスチャの識別子たち
		protected int vertexShader = -1;
		/// <summary>
		/// -1 means the object has not been created; modifyTexture and Dispose test
		/// projectionTexture &gt;= 0 before deleting it.
		/// </summary>
		protected int fragmentShader = -1;
		protected int shaderProgram = -1;
		protected int projectionTexture = -1;
		protected int depthTexture = -1;
		/// <summary>
		/// A depth-only framebuffer that the shadow pass renders into in place of the window.
		/// </summary>
		protected int frameBuffer = -1;

		//行列
		protected Matrix4 model = Matrix4.Identity;
		/// <summary>
		/// modifyView rebuilds this from the document camera position. render multiplies it after
		/// model, and GetCameraPosInFittingView inverts it to get the camera's orientation.
		/// </summary>
		protected Matrix4 view = Matrix4.Identity;
		protected Matrix4 projection = Matrix4.Identity;
		/// <summary>
		/// render uploads this only while a texture image exists; otherwise it sends a zero matrix.
		/// </summary>
		protected Matrix4 textureProjection = Matrix4.Identity;
		#endregion

		#region コンポーネントデザイナー生成コード
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			//
			// コンポーネントデザイナー
			//
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public Logo3DGLControl()
			:base(new OpenTK.Graphics.GraphicsMode(
					new OpenTK.Graphics.ColorFormat(8, 8, 8, 8), 24/*depth*/, 0, 8))
		{
			InitializeComponent();


			// The document is read once here. If it is null, no observer is registered, so later
			// document edits never invalidate this control.
			Logo3DDocument doc = MainForm.Document;
			if(doc != null)
			{
				//Logo3DDocumentの編集を通知するイベント時
				doc.AddUpdateObserver((sender, param, hint) =>
				{
					// Only updates whose param has bit 0 set are handled; any other update returns
					// before Invalidate, so it causes no repaint.
					if((param & 1) != 1) return;

					// A null hint skips every modify step but still reaches Invalidate, so the
					// control repaints with its current state.
					if(hint != null)
					{
						UpdateGLParam UpdateParam = (UpdateGLParam)hint;
						if((UpdateParam & UpdateGLParam.BackgroundColor) == UpdateGLParam.BackgroundColor) modifyBackgroundColor();
						if((UpdateParam & UpdateGLParam.View) == UpdateGLParam.View) modifyView();
						// The field of view feeds the projection, so a Fovy change goes through
						// modifySize, which also rebuilds the view.
						if((UpdateParam & UpdateGLParam.Fovy) == UpdateGLParam.Fovy) modifySize();
						if((UpdateParam & UpdateGLParam.ModelRotation) == UpdateGLParam.ModelRotation) modifyModelRotation();
						// The three build flags differ in what glBuild is asked to redo:
						// BuildTextPath rebuilds the path and the offsets, ChangeTextOffset only
						// the offsets, and ChangeGeometry neither.
						if((UpdateParam & UpdateGLParam.BuildTextPath) == UpdateGLParam.BuildTextPath) glBuild(true, true);
						if((UpdateParam & UpdateGLParam.ChangeTextOffset) == UpdateGLParam.ChangeTextOffset) glBuild(false, true);
						if((UpdateParam & UpdateGLParam.ChangeGeometry) == UpdateGLParam.ChangeGeometry) glBuild(false, false);
						if((UpdateParam & UpdateGLParam.Texture) == UpdateGLParam.Texture) modifyTexture();
						if((UpdateParam & UpdateGLParam.TextureProjection) == UpdateGLParam.TextureProjection) modifyTextureProjection();
					}

					// Invalidate schedules OnPaint, which calls render with the matrices just
					// updated.
					Invalidate();
				});
			}
		}

		/// <summary>
		/// 点の集合(テキストの頂点たち)すべてが視野の範囲内に入りかつ点の集合の外接直方体の頂点が
		/// なるべく視野の際になるようにしたカメラの座標。
		/// モデルの回転を考慮している。
		/// </summary>
		/// <returns>カメラの座標</returns>
		public Vector3 GetCameraPosInFittingView()
		{
			// Without a document this returns the zero vector.
			if(MainForm.Document == null) return new Vector3();


			Vector3 bbMin = MainForm.Document.TextEntity.BoundingBoxMin;
			Vector3 bbMax = MainForm.Document.TextEntity.BoundingBoxMax;

			// Refreshes model first so that the bounding box is rotated by the document's current
			// rotation.
			modifyModelRotation();//モデルに変更があったかもしれないので
			Quaternion modelRot = model.ExtractRotation(true);


			// The eight corners of the bounding box, turned by the model rotation only; the model
			// matrix here holds no translation.
			List<Vector3> boxVs = new List<Vector3>{
				Vector3.Transform(new Vector3(bbMin.X, bbMin.Y, bbMin.Z), modelRot),
				Vector3.Transform(new Vector3(bbMin.X, bbMin.Y, bbMax.Z), modelRot),
				Vector3.Transform(new Vector3(bbMin.X, bbMax.Y, bbMin.Z), modelRot),
				Vector3.Transform(new Vector3(bbMin.X, bbMax.Y, bbMax.Z), modelRot),
				Vector3.Transform(new Vector3(bbMax.X, bbMin.Y, bbMin.Z), modelRot),
				Vector3.Transform(new Vector3(bbMax.X, bbMin.Y, bbMax.Z), modelRot),
				Vector3.Transform(new Vector3(bbMax.X, bbMax.Y, bbMin.Z), modelRot),
				Vector3.Transform(new Vector3(bbMax.X, bbMax.Y, bbMax.Z), modelRot)
			};


			// Degrees to radians: for example, 60° becomes about 1.047.
			float fovy = (float)(Math.PI * MainForm.Document.VerticalFovyDegree / 180.0);
			float halfFovy = 0.5f * fovy;
			// halfFovx is the horizontal half-angle: tan(halfFovx) = tan(fovy/2) * Width / Height.
			// For fovy 60° on 1600×900, 0.577 becomes about 1.026, so halfFovx is about 45.7°.
			float halfFovx = (float)Math.Atan((float)Math.Tan(halfFovy) * Width / Height);
			float sinHalfFovy = (float)Math.Sin(halfFovy);
			float cosHalfFovy = (float)Math.Cos(halfFovy);
			float sinHalfFovx = (float)Math.Sin(halfFovx);
			float cosHalfFovx = (float)Math.Cos(halfFovx);

			// Outward normals of the frustum's four side planes in camera space, with the camera
			// looking down -Z. For example, ypperp · (0, sin h, -cos h) = 0, so ypperp is
			// perpendicular to the top edge and points to +Y.
			Vector3 ynperp = new Vector3(0.0f, -cosHalfFovy, sinHalfFovy);
			Vector3 ypperp = new Vector3(0.0f, cosHalfFovy, sinHalfFovy);
			Vector3 xnperp = new Vector3(-cosHalfFovx, 0.0f, sinHalfFovx);
			Vector3 xpperp = new Vector3(cosHalfFovx, 0.0f, sinHalfFovx);
			// The camera's orientation in world space, used to turn the plane normals and the
			// final offset into world coordinates.
			Quaternion cameraRot = view.Inverted().ExtractRotation(true);
			// The farthest any corner reaches along the camera's +Z (its back direction). The
			// camera must sit at least NEAR_CLIP beyond this so the near plane does not cut the
			// box.
			float NearClipRoom = boxVs.Max(bp => Vector3.Dot(bp, Vector3.Transform(new Vector3(0.0f, 0.0f, 1.0f), cameraRot)));

			// For each side plane, the largest projection of any corner onto its normal. A plane
			// through the camera touches the box exactly when the camera's own projection on that
			// normal equals this value.
			float yn = boxVs.Max(bp => Vector3.Dot(bp, Vector3.Transform(ynperp, cameraRot)));
			float yp = boxVs.Max(bp => Vector3.Dot(bp, Vector3.Transform(ypperp, cameraRot)));
			float xn = boxVs.Max(bp => Vector3.Dot(bp, Vector3.Transform(xnperp, cameraRot)));
			float xp = boxVs.Max(bp => Vector3.Dot(bp, Vector3.Transform(xpperp, cameraRot)));

			// Solves the camera position from the pairs of touching planes. For the horizontal
			// pair, xp = cos·cx + sin·cz and xn = -cos·cx + sin·cz, which give cx = (xp-xn)/(2cos)
			// and cz = (xp+xn)/(2sin). With xp = xn = 1 and a 45° half angle, cx = 0 and cz ≈
			// 1.414. Z takes the largest of the three candidates, so both axes and the near plane
			// fit.
			return Vector3.Transform(new Vector3(
				0.5f * (xp - xn) / cosHalfFovx,
				0.5f * (yp - yn) / cosHalfFovy,
				COMathUtils.Max(0.5f * (xn + xp) / sinHalfFovx, 0.5f * (yp + yn) / sinHalfFovy, NearClipRoom + NEAR_CLIP)), cameraRot);
		}

		/// <summary>
		/// 指定した設定で描画した画像を取得
		/// 現在のユーザーの表示もこのコントロールのパラメータの変更も必要
		/// </summary>
		/// <param name="width">横幅</param>
		/// <param name="height">高さ</param>
		/// <param name="fit">テキスト全体がぴったり収まるようにするか</param>
		/// <param name="backTransparent">背景を透明にするか</param>
		/// <returns>指定した設定で描画した画像</returns>
		public Bitmap SaveImage(int width, int height, bool fit, bool backTransparent)
		{
			// The control stays hidden while it is temporarily resized to the export size and
			// rendered.
			this.Visible = false;

			int lastW = this.Width;//ラストサイズ
			int lastH = this.Height;
			// resizeBlock makes OnResize return early, so modifySize does not run mid-change; it
			// is called explicitly at 223, after the camera and background are set.
			resizeBlock = true;
			this.Width = width;
			this.Height = height;
			resizeBlock = false;

			//現在のカメラ座標
			Vector3 lastCameraPos = MainForm.Document.CameraPosition;
			// Called after the resize, so the fitting uses the export aspect ratio. The new camera
			// position takes effect through modifySize → modifyView.
			if(fit) MainForm.Document.CameraPosition = GetCameraPosInFittingView();//カメラ座標の変更

			//現在の背景色
			Color lastBackColor = MainForm.Document.BackgroundColor;
			// modifyBackgroundColor always uses alpha 1, so a transparent background sets the GL
			// clear color directly. The document color keeps alpha 0 for the shadow pass's
			// ClearColor uniform.
			if(backTransparent)
			{
				//背景色の変更
				MainForm.Document.BackgroundColor = Color.FromArgb(0, 255, 255, 255);
				GL.ClearColor(OpenTK.Graphics.Color4.Transparent);
			}

			modifySize();//サイズの更新
			modifyModelRotation();//回転を更新
			// render ends with SwapBuffers, so the finished frame is in the front buffer, which is
			// then read.
			render();//描画

			//描かれた画像の取得
			Bitmap image = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			// Format32bppArgb stores each pixel as B,G,R,A bytes, which matches the
			// Bgra/UnsignedByte read below. The 32-bit rows let ReadPixels fill Scan0 directly.
			BitmapData pixels = image.LockBits(
				new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			GL.ReadBuffer(ReadBufferMode.Front);
			GL.ReadPixels(0, 0, width, height, OpenTK.Graphics.OpenGL.PixelFormat.Bgra, PixelType.UnsignedByte, pixels.Scan0);
			image.UnlockBits(pixels);
			// GL returns rows bottom-up; a 180° rotation plus a horizontal flip is a vertical
			// flip, which puts the image right side up.
			image.RotateFlip(RotateFlipType.Rotate180FlipX);//180度回転

			resizeBlock = true;
			this.Width = lastW;//ラストサイズに戻す
			this.Height = lastH;
			resizeBlock = false;

			if(fit) MainForm.Document.CameraPosition = lastCameraPos;//カメラ座標を戻す
			if(backTransparent)
			{
				MainForm.Document.BackgroundColor = lastBackColor;//背景色を戻す
				// Restores the GL clear color from the document color, with alpha back at 1.
				modifyBackgroundColor();
			}

			// Recomputes the projection and view for the restored size and camera, then renders so
			// the visible front buffer shows the normal view again.
			modifySize();
			modifyModelRotation();
			render();//描画

			this.Visible = true;


			return image;
		}

		#region OpenGL

		/// <summary>
		/// ロード時。
		/// こちらでglInitする
		/// </summary>
		/// <param name="e">イベント引数</param>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// In the designer this returns before any GL object exists, leaving isGlInit false, so
			// render, OnResize and Dispose do no GL work.
			if(DesignMode) return;


			//頂点シェーダ
			//オブジェクト作成
			vertexShader = GL.CreateShader(ShaderType.VertexShader);
			//ソースを取り込む
			GL.ShaderSource(vertexShader, Properties.Resources.default_vert);
			//ソースのコンパイル
			GL.CompileShader(vertexShader);
			//コンパイル結果
			int[] res = new int[1];
			GL.GetShader(vertexShader, ShaderParameter.CompileStatus, out res[0]);
			// A failed compile throws with the driver's log, and the exception propagates out of
			// OnLoad.
			if(res[0] == 0) throw new ApplicationException(GL.GetShaderInfoLog(vertexShader));

			//フラグメントシェーダ
			fragmentShader = GL.CreateShader(ShaderType.FragmentShader);
			GL.ShaderSource(fragmentShader, Properties.Resources.default_frag);
			GL.CompileShader(fragmentShader);
			GL.GetShader(fragmentShader, ShaderParameter.CompileStatus, out res[0]);
			if(res[0] == 0) throw new ApplicationException(GL.GetShaderInfoLog(fragmentShader));


			//プログラムオブジェクト作成
			shaderProgram = GL.CreateProgram();
			//attribute変数の利用位置指定
			GL.BindAttribLocation(shaderProgram, 0, "VertexPosition");
			GL.BindAttribLocation(shaderProgram, 1, "VertexNormal");
			//プログラムオブジェクトにシェーダをアタッチする
			GL.AttachShader(shaderProgram, vertexShader);
			GL.AttachShader(shaderProgram, fragmentShader);
			// Deleting attached shaders only marks them; GL frees them once they are detached from
			// the program.
			GL.DeleteShader(vertexShader);
			GL.DeleteShader(fragmentShader);
			//プログラムオブジェクトをリンク
			GL.LinkProgram(shaderProgram);
			GL.GetProgram(shaderProgram, GetProgramParameterName.LinkStatus, out res[0]);
			if(res[0] == 0) throw new ApplicationException(GL.GetProgramInfoLog(shaderProgram));
			// The program stays bound for the control's lifetime, and every setUniform call
			// targets it.
			GL.UseProgram(shaderProgram);

			//その他の設定
			GL.Enable(EnableCap.DepthTest);
			GL.Enable(EnableCap.Blend);
			// Standard alpha blending, which the Alpha uniform set in render relies on.
			GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);

			modifyBackgroundColor();
			modifyView();
			modifyModelRotation();
			modifySize();

			// The depth texture lives on unit 0, matching the ShadowMap = 0 uniform set in render.
			depthTexture = GL.GenTexture();
			GL.ActiveTexture(TextureUnit.Texture0);
			GL.BindTexture(TextureTarget.Texture2D, depthTexture);
			// A null data pointer allocates storage only.
			GL.TexImage2D(TextureTarget.Texture2D, 0, PixelInternalFormat.DepthComponent, SHADOW_MAP_WIDTH, SHADOW_MAP_HEIGHT, 0,//Depthテクスチャ
				OpenTK.Graphics.OpenGL.PixelFormat.DepthComponent, PixelType.UnsignedByte, IntPtr.Zero);
			GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Linear);
			GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)TextureMagFilter.Linear);
			GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapS, (int)TextureWrapMode.ClampToBorder);
			GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapT, (int)TextureWrapMode.ClampToBorder);
			// Outside the map, the border reads as depth 1.0, so the Lequal comparison passes for
			// any depth up to 1.
			GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureBorderColor, new float[]{1.0f, 0.0f, 0.0f, 0.0f});
			// Compare mode makes sampling return the depth-comparison result instead of the stored
			// depth.
			GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureCompareMode, (int)TextureCompareMode.CompareRToTexture);
			GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureCompareFunc, (int)DepthFunction.Lequal);
			setUniform("ShadowMapWidth", SHADOW_MAP_WIDTH);
			setUniform("ShadowMapHeight", SHADOW_MAP_HEIGHT);

			// This framebuffer has only a depth attachment, so DrawBuffer None marks that there is
			// no color output. Binding 0 afterwards sends normal drawing back to the window.
			frameBuffer = GL.GenFramebuffer();
			GL.BindFramebuffer(FramebufferTarget.Framebuffer, frameBuffer);//デフォルトにレンダリングせず、こっちにレンダリング
			GL.FramebufferTexture2D(FramebufferTarget.Framebuffer, FramebufferAttachment.DepthAttachment, TextureTarget.Texture2D, depthTexture, 0);
			GL.DrawBuffer(DrawBufferMode.None);
			GL.BindFramebuffer(FramebufferTarget.Framebuffer, 0);//おわり

			GL.Hint(HintTarget.PolygonSmoothHint, HintMode.Nicest);

			// The text geometry is built before isGlInit is set.
			glBuild(true, true);//テキストをビルドして


			// Set last, so render and OnResize do nothing until every object above exists.
			isGlInit = true;
		}

		/// <summary>
		/// リサイズ時
		/// </summary>
		/// <param name="e">イベント引数</param>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);

			// modifySize is skipped before initialization, in the designer, and while SaveImage
			// blocks resizes.
			if(!isGlInit || DesignMode || resizeBlock) return;

			modifySize();
		}

		/// <summary>
		/// 描画時
		/// </summary>
		/// <param name="e">イベント引数</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			render();
		}

		/// <summary>
		/// 描画
		/// </summary>
		protected void render()
		{
			// Returns before initialization, in the designer, or without a document.
			if(!isGlInit || DesignMode || MainForm.Document == null) return;


			//ライト
			Action<int, Logo3DLight, bool> setLight = (index, light, valid) =>
			{
				// Light positions are moved to eye space with view only, not model, so the lights
				// do not turn with the text rotation.
				Vector4 lightPos = Vector4.Transform(light.Get3DSpacePosition(), view);
				setUniform(string.Format("Lights[{0}].Position", index), ref lightPos);

				Vector3 lightIntensity = light.GetIntensityVector();
				setUniform(string.Format("Lights[{0}].Intensity", index), ref lightIntensity);

				// Each of the four lights is always uploaded, and the Valid flag tells the shader
				// whether it is enabled.
				setUniform(string.Format("Lights[{0}].Valid", index), valid);
			};
			setLight(0, MainForm.Document.TextEntity.TextSetting.Material.Light0, MainForm.Document.TextEntity.TextSetting.Material.UseLight0);
			setLight(1, MainForm.Document.TextEntity.TextSetting.Material.Light1, MainForm.Document.TextEntity.TextSetting.Material.UseLight1);
			setLight(2, MainForm.Document.TextEntity.TextSetting.Material.Light2, MainForm.Document.TextEntity.TextSetting.Material.UseLight2);
			setLight(3, MainForm.Document.TextEntity.TextSetting.Material.Light3, MainForm.Document.TextEntity.TextSetting.Material.UseLight3);

			//マテリアル
			//Updateしてるのが描画の度だと効率悪いかも
			Vector3 ka = MainForm.Document.TextEntity.TextSetting.Material.GetAmbientVector();
			Vector3 kd = MainForm.Document.TextEntity.TextSetting.Material.GetDiffuseVector();
			Vector3 ks = MainForm.Document.TextEntity.TextSetting.Material.GetSpecularVector();
			setUniform("Ka", ref ka);
			setUniform("Kd", ref kd);
			setUniform("Ks", ref ks);
			setUniform("Shininess", MainForm.Document.TextEntity.TextSetting.Material.Shininess);

			//テキスト面全体の透過度
			setUniform("Alpha", MainForm.Document.TextEntity.TextSetting.Effect.Alpha / 100.0f);

			//テクスチャ番号
			setUniform("ProjectionTex", 1);
			if(MainForm.Document.TextEntity.TextSetting.Material.TextureImage != null) setUniform("ProjMapMatrix", ref textureProjection);
			else
			{
				Matrix4 m = Matrix4.Zero;
				setUniform("ProjMapMatrix", ref m);//テクスチャ画像がなければ0行列
			}

			//モデルビュー行列とそれに伴う行列
			Matrix4 modelView = model * view;
			setUniform("ModelViewMatrix", ref modelView);
			// A 3×3 built from the first three columns of modelView is the transpose of its
			// upper-left block, with the translation dropped.
			Matrix3 normal = new Matrix3(
				new Vector3(modelView.Column0),
				new Vector3(modelView.Column1),
				new Vector3(modelView.Column2));
			setUniform("NormalMatrix", ref normal);

			Matrix4 mvp = modelView * projection;
			setUniform("MVP", ref mvp);

			///////////////////////////////////////////////////////////////////////////////////
			//影有無
			if(MainForm.Document.TextEntity.TextSetting.Effect.UseShadow)
			{
				//Step①:シャドウマップの作成-光源から見たシーンの描画-
				GL.Clear(ClearBufferMask.DepthBufferBit);//ここではデプスバッファのみクリア
				setUniform("RenderType", 1);

				// The light distance is the larger bounding-box maximum divided by 2·tan(fovy/2).
				// For a maximum of 2 and a 60° fovy: 2 / (2·0.577) ≈ 1.73. The light then sits at
				// twice that height, offset by ShadowDirection.
				float fovy = (float)(Math.PI * MainForm.Document.VerticalFovyDegree / 180.0);
				float distance = Math.Max(MainForm.Document.TextEntity.BoundingBoxMax.X, MainForm.Document.TextEntity.BoundingBoxMax.Y)
					/ (float)(2.0 * Math.Tan(fovy / 2.0));

				Matrix4 shadowView = Matrix4.LookAt(
					new Vector3(
						-MainForm.Document.TextEntity.TextSetting.Effect.ShadowDirection.X * 2.0f * distance,
						MainForm.Document.TextEntity.TextSetting.Effect.ShadowDirection.Y * 2.0f * distance,
						2.0f * distance),//光源位置
					new Vector3(0.0f, 0.0f, 0.0f),//光源が向いている視線
					new Vector3(0.0f, 1.0f, 0.0f));//上方向のベクトル
				// The aspect is 1 because the shadow map is square.
				Matrix4 shadowProj = Matrix4.CreatePerspectiveFieldOfView(fovy, 1.0f, NEAR_CLIP, FAR_CLIP);

				Matrix4 shadow = shadowView * shadowProj * SHADOW_SCALE;
				setUniform("ShadowMatrix", ref shadow);

				// This MVP has no model matrix, so the shadow pass draws the text without the
				// model rotation.
				Matrix4 mvpShadow = shadowView * shadowProj;
				setUniform("MVP", ref mvpShadow);

				setUniform("ShadowMap", 0);

				// The clear at 434 hit the window's depth buffer; this one clears the shadow
				// framebuffer's depth before drawing into it.
				GL.BindFramebuffer(FramebufferTarget.Framebuffer, frameBuffer);
				GL.Clear(ClearBufferMask.DepthBufferBit);
				GL.Viewport(0, 0, SHADOW_MAP_WIDTH, SHADOW_MAP_HEIGHT);

				//文字列の描画
				MainForm.Document.TextEntity.GLDraw();

				GL.Disable(EnableCap.PolygonOffsetFill);
				// Rebinds the window framebuffer before the wall pass.
				GL.BindFramebuffer(FramebufferTarget.Framebuffer, 0);

				//Step②:壁の描画
				GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);
				GL.Viewport(0, 0, Width, Height);

				setUniform("MVP", ref mvp);

				Vector3 shadowColorVect = new Vector3(
					MainForm.Document.TextEntity.TextSetting.Effect.ShadowColor.R / 255.0f,
					MainForm.Document.TextEntity.TextSetting.Effect.ShadowColor.G / 255.0f,
					MainForm.Document.TextEntity.TextSetting.Effect.ShadowColor.B / 255.0f);
				setUniform("ShadowColor", ref shadowColorVect);

				Vector4 clearColor = new Vector4(
					MainForm.Document.BackgroundColor.R / 255.0f,
					MainForm.Document.BackgroundColor.G / 255.0f,
					MainForm.Document.BackgroundColor.B / 255.0f,
					MainForm.Document.BackgroundColor.A / 255.0f);
				// This color includes alpha, so a transparent background set by SaveImage reaches
				// the wall pass.
				setUniform("ClearColor", ref clearColor);

				setUniform("ShadowMapBlurDiameter", MainForm.Document.TextEntity.TextSetting.Effect.ShadowBlurDiameter);

				setUniform("RenderType", 2);

				//壁描画
				MainForm.Document.TextEntity.GLDrawWallForShadow();
			}
			///////////////////////////////////////////////////////////////////////////////////
			//影有無ここまで
			else GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);


			// The final pass draws the text with the camera MVP and the window viewport, in both
			// the shadow and no-shadow paths.
			setUniform("RenderType", 0);

			GL.Viewport(0, 0, Width, Height);

			setUniform("MVP", ref mvp);

			//文字列の描画
			MainForm.Document.TextEntity.GLDraw();

			// Presents the frame; SaveImage reads the front buffer after this.
			SwapBuffers();
		}

		/// <summary>
		/// GLを再接続
		/// </summary>
		/// <param name="buildTextPath">テキストのパス作成を行うか</param>
		/// <param name="changeTextOffset">テキストがパスに対して変化している部分を作成しなおすか</param>
		protected void glBuild(bool buildTextPath, bool changeTextOffset)
		{
			if(MainForm.Document == null) return;

			// The two flags are passed straight through; the handler uses (true,true),
			// (false,true) or (false,false).
			MainForm.Document.TextEntity.GLBuild(buildTextPath, changeTextOffset);
		}

		/// <summary>
		/// 背景色を更新
		/// </summary>
		protected void modifyBackgroundColor()
		{
			if(MainForm.Document == null) return;

			Color c = MainForm.Document.BackgroundColor;
			// Alpha is always 1 here, whatever the document color's alpha.
			GL.ClearColor(c.R / 255.0f, c.G / 255.0f, c.B / 255.0f, 1.0f);
		}

		/// <summary>
		/// サイズ更新
		/// 画面サイズとfovy角度
		/// </summary>
		protected void modifySize()
		{
			if(MainForm.Document == null) return;

			GL.Viewport(0, 0, Width, Height);
			float fovy = (float)(Math.PI * MainForm.Document.VerticalFovyDegree / 180.0);
			// Width/Height is the aspect ratio: a 1600×900 control gives about 1.78.
			projection = Matrix4.CreatePerspectiveFieldOfView(fovy, (float)Width / Height, NEAR_CLIP, FAR_CLIP);

			// Also refreshes the view, so one call updates both the projection and the view.
			modifyView();
		}

		/// <summary>
		/// 視野更新
		/// </summary>
		protected void modifyView()
		{
			if(MainForm.Document == null) return;

			// LookAt from (0,0,2) toward the origin has an identity rotation. The next lines
			// replace its translation row with the negated camera position, so the camera sits at
			// CameraPosition looking down -Z.
			view = Matrix4.LookAt(new Vector3(0.0f, 0.0f, 2.0f), new Vector3(0.0f, 0.0f, 0.0f), new Vector3(0.0f, 1.0f, 0.0f));//上向きのy軸はWindowに対して真上のy軸
			view.M41 = -MainForm.Document.CameraPosition.X;
			view.M42 = -MainForm.Document.CameraPosition.Y;
			view.M43 = -MainForm.Document.CameraPosition.Z;
		}

		/// <summary>
		/// 回転行列を更新
		/// </summary>
		protected void modifyModelRotation()
		{
			if(MainForm.Document == null) return;

			// With row vectors, the Y rotation is applied first and then the X rotation; both
			// angles are passed to CreateRotation, which takes radians.
			model = Matrix4.CreateRotationY(MainForm.Document.TextEntity.TextSetting.Geometry.RotationY)
				* Matrix4.CreateRotationX(MainForm.Document.TextEntity.TextSetting.Geometry.RotationX);
		}

		/// <summary>
		/// テクスチャ画像を更新
		/// </summary>
		protected void modifyTexture()
		{
			if(MainForm.Document == null) return;

			// Deletes the previous upload before any new one.
			if(projectionTexture >= 0) GL.DeleteTexture(projectionTexture);

			if(MainForm.Document.TextEntity.TextSetting.Material.TextureImage != null)
			{
				// The document's image is cloned, so the flip below leaves the original unchanged;
				// the clone is disposed after upload.
				Bitmap im = (Bitmap)MainForm.Document.TextEntity.TextSetting.Material.TextureImage.Clone();
				// A vertical flip, because GL texture rows start at the bottom.
				im.RotateFlip(RotateFlipType.Rotate180FlipX);
				// Unit 1 matches the ProjectionTex uniform set in render.
				GL.ActiveTexture(TextureUnit.Texture1);
				projectionTexture = GL.GenTexture();
				GL.BindTexture(TextureTarget.Texture2D, projectionTexture);
				GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Linear);
				GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)TextureMagFilter.Linear);
				// Repeat wrap tiles the image beyond the 0..1 range.
				GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapS, (int)TextureWrapMode.Repeat);
				GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapT, (int)TextureWrapMode.Repeat);
				// Locking as Format32bppArgb gives B,G,R,A bytes, which are uploaded as Bgra.
				BitmapData data = im.LockBits(
					new Rectangle(0, 0, im.Width, im.Height), ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
				GL.TexImage2D(TextureTarget.Texture2D, 0, PixelInternalFormat.Rgba, im.Width, im.Height, 0,
					OpenTK.Graphics.OpenGL.PixelFormat.Bgra, PixelType.UnsignedByte, data.Scan0);
				im.UnlockBits(data);
				im.Dispose();
			}
		}

		/// <summary>
		/// テクスチャ画像の投影行列を更新
		/// </summary>
		protected void modifyTextureProjection()
		{
			if(MainForm.Document == null) return;

			// TextureTranslation is centered at 0.5: (0.5, 0.5) gives no shift, and the X offset
			// is negated.
			Matrix4 translate = Matrix4.CreateTranslation(
				-(MainForm.Document.TextEntity.TextSetting.Material.TextureTranslation.X - 0.5f),
				MainForm.Document.TextEntity.TextSetting.Material.TextureTranslation.Y - 0.5f,
				0.0f);

			// Degrees to radians, negated; the rotation is about Z.
			Matrix4 rotate = Matrix4.CreateRotationZ(-(float)Math.PI * MainForm.Document.TextEntity.TextSetting.Material.TextureRotationDegree / 180.0f);

			// Scaling s ≥ 0 gives 1/(0.9s+1), and s < 0 gives -0.9s+1: s = 10 gives 0.1, s = 0
			// gives 1, and s = -10 gives 10.
			float scaleFactor = MainForm.Document.TextEntity.TextSetting.Material.TextureScaling >= 0 ?
				1.0f / (9.0f * MainForm.Document.TextEntity.TextSetting.Material.TextureScaling / 10.0f + 1.0f) :
				-9.0f * MainForm.Document.TextEntity.TextSetting.Material.TextureScaling / 10.0f + 1.0f;
			Matrix4 scale = Matrix4.CreateScale(scaleFactor, scaleFactor, 1.0f);

			Matrix4 projectorView = Matrix4.LookAt(new Vector3(0.0f, 0.0f, 2.0f), new Vector3(0.0f, 0.0f, 0.0f), new Vector3(0.0f, 1.0f, 0.0f));//上向きのy軸はWindowに対して真上のy軸
			// The projector uses the current fovy and aspect ratio with the camera's clip planes.
			Matrix4 proj = Matrix4.CreatePerspectiveFieldOfView((float)(Math.PI * MainForm.Document.VerticalFovyDegree / 180.0), (float)Width / Height, NEAR_CLIP, FAR_CLIP);

			// Applied in order: translation, then rotation, then scale, then the projector's view
			// and projection.
			textureProjection = translate * rotate * scale * projectorView * proj;
		}
		#endregion

		#region シェーダへのUniform変数のセット用

		/// <summary>
		/// 指定した名前のUniform変数の位置を返す
		/// </summary>
		/// <param name="name">Uniform変数名</param>
		/// <returns>Uniform変数の位置</returns>
		protected int getUniformLocation(string name)
		{
			// Names that are not active in the program give -1, and every setter below skips them.
			return GL.GetUniformLocation(shaderProgram, name);
		}

		/// <summary>
		/// シェーダの指定した名前のUGlsl float3 Uniform変数をセットする
		/// </summary>
		/// <param name="name">Uniform変数名</param>
		/// <param name="x">x要素</param>
		/// <param name="y">y要素</param>
		/// <param name="z">z要素</param>
		protected void setUniform(string name, float x, float y, float z)
		{
			int loc = getUniformLocation(name);
			if(loc >= 0) GL.Uniform3(loc, x, y, z);
		}

		/// <summary>
		/// シェーダの指定した名前のUGlsl float3 Uniform変数をセットする
		/// </summary>
		/// <param name="name">Uniform変数名</param>
		/// <param name="v">Vector3型オブジェクトへの参照</param>
		protected void setUniform(string name, ref Vector3 v)
		{
			setUniform(name, v.X, v.Y, v.Z);
		}

		/// <summary>
		/// シェーダの指定した名前のUGlsl float4 Uniform変数をセットする
		/// </summary>
		/// <param name="name">Uniform変数名</param>
		/// <param name="v">Vector4型オブジェクトへの参照</param>
		protected void setUniform(string name, ref Vector4 v)
		{
			int loc = getUniformLocation(name);
			if(loc >= 0) GL.Uniform4(loc, v.X, v.Y, v.Z, v.W);
		}

		/// <summary>
		/// シェーダの指定した名前のUGlsl mat4 Uniform変数をセットする
		/// </summary>
		/// <param name="name">Uniform変数名</param>
		/// <param name="m">Matrix4型オブジェクトへの参照</param>
		protected void setUniform(string name, ref Matrix4 m)
		{
			int loc = getUniformLocation(name);
			if(loc >= 0) GL.UniformMatrix4(loc, false, ref m);
		}

		/// <summary>
		/// シェーダの指定した名前のUGlsl mat3 Uniform変数をセットする
		/// </summary>
		/// <param name="name">Uniform変数名</param>
		/// <param name="m">Matrix3型オブジェクトへの参照</param>
		protected void setUniform(string name, ref Matrix3 m)
		{
			int loc = getUniformLocation(name);
			if(loc >= 0) GL.UniformMatrix3(loc, false, ref m);
		}

		/// <summary>
		/// シェーダの指定した名前のUGlsl float Uniform変数をセットする
		/// </summary>
		/// <param name="name">Uniform変数名</param>
		/// <param name="val">値</param>
		protected void setUniform(string name, float val)
		{
			int loc = getUniformLocation(name);
			if(loc >= 0) GL.Uniform1(loc, val);
		}

		/// <summary>
		/// シェーダの指定した名前のUGlsl int Uniform変数をセットする
		/// </summary>
		/// <param name="name">Uniform変数名</param>
		/// <param name="val">値</param>
		protected void setUniform(string name, int val)
		{
			int loc = getUniformLocation(name);
			if(loc >= 0) GL.Uniform1(loc, val);
		}

		/// <summary>
		/// シェーダの指定した名前のUGlsl bool Uniform変数をセットする
		/// </summary>
		/// <param name="name">Uniform変数名</param>
		/// <param name="val">値</param>
		protected void setUniform(string name, bool val)
		{
			int loc = getUniformLocation(name);
			// GL has no bool uniform setter here, so the value is sent as 1 or 0.
			if(loc >= 0) GL.Uniform1(loc, val ? 1 : 0);
		}
		#endregion

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null)) components.Dispose();

			//dispose時
			// GL objects are deleted while the context still exists, since base.Dispose destroys
			// it. In the designer OnLoad returns before any GL object is made.
			if(disposing && isGlInit)
			{
				// Makes this control's context current so the deletions apply to its objects.
				MakeCurrent();
				GL.DeleteProgram(shaderProgram);

				if(projectionTexture >= 0) GL.DeleteTexture(projectionTexture);
				if(depthTexture >= 0) GL.DeleteTexture(depthTexture);
			}

			base.Dispose(disposing);
		}
	}
}

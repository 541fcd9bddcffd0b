/*
 * Checks that after a new document the default logo text has been built into geometry with a real
 * extent, a frame renders with no OpenGL error, and the overlay form is the same size as the GL
 * view.
 */
using System.Reflection;
using OpenTK.Graphics.OpenGL;
using TorraRa;
using Xunit;

[Collection("App")]
public class StartupTests
{
    private readonly AppFixture app;

    public StartupTests(AppFixture app) { this.app = app; }

    [Fact]
    public void StartsWithTheLogoBuiltAndRendersAFrame()
    {
        this.app.NewDocument();
        var gl = this.app.Get<Logo3DGLControl>("glControl");
        this.app.Run(() =>
        {
            // Reads the private vertexCount through reflection; over 1000 shows that the default
            // text was turned into geometry.
            int vertexCount = (int)typeof(Logo3DTextEntity).GetField("vertexCount", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(MainForm.Document.TextEntity);
            Assert.True(vertexCount > 1000);
            Assert.True(MainForm.Document.TextEntity.BoundingBoxMax.X > MainForm.Document.TextEntity.BoundingBoxMin.X);
            Assert.IsType<Logo3DRenderer>(MainForm.Document.Renderer);
            // Makes the control's context current before rendering, so GL.GetError reports on that
            // frame.
            gl.MakeCurrent();
            AppFixture.Call(gl, "render");
            Assert.Equal(ErrorCode.NoError, GL.GetError());
        });
        Assert.Equal(gl.Size, this.app.Get<System.Windows.Forms.Form>("freeForm").Size);
    }
}

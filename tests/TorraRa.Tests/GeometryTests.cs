/*
 * Builds the text mesh on the main form's GL context and reads back what reached GPU memory. One
 * test reads the triangle positions from the vertex array's position buffer and checks that they
 * form a closed surface. The other compares buffer names before and after a rebuild to show the
 * old ones are deleted. The private vaoHandle and vertexCount are read through reflection, and
 * every GL call runs inside app.Run after MakeCurrent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using TorraRa;
using Xunit;

[Collection("App")]
public class GeometryTests
{
    private readonly AppFixture app;

    public GeometryTests(AppFixture app) { this.app = app; }

    /// <summary>The triangles GLBuild uploaded, read back from the vertex buffer.</summary>
    private static Vector3[] BuiltTriangles(Logo3DTextEntity entity)
    {
        Func<string, int> field = name => (int)typeof(Logo3DTextEntity).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(entity);
        var positions = new Vector3[field("vertexCount")];
        GL.BindVertexArray(field("vaoHandle"));
        // The buffer bound to attribute 0 holds the positions. They are read as packed Vector3s,
        // one per vertex and three per triangle.
        GL.GetVertexAttrib(0, (VertexAttribParameter)GetPName.VertexAttribArrayBufferBinding, out int buffer);
        GL.BindBuffer(BufferTarget.ArrayBuffer, buffer);
        GL.GetBufferSubData(BufferTarget.ArrayBuffer, IntPtr.Zero, (IntPtr)(positions.Length * Vector3.SizeInBytes), positions);
        return positions;
    }

    /// <summary>Edges not shared by exactly two triangles: none in a closed surface.</summary>
    private static int OpenEdges(Vector3[] triangles)
    {
        var edges = new Dictionary<(Vector3, Vector3), int>();
        for (int i = 0; i < triangles.Length; i += 3)
            for (int k = 0; k < 3; k++)
            {
                Vector3 a = triangles[i + k], b = triangles[i + (k + 1) % 3];
                // The ends of each edge are ordered by X, then Y, then Z, so a→b and b→a count as
                // the same edge.
                var key = a.X < b.X || (a.X == b.X && (a.Y < b.Y || (a.Y == b.Y && a.Z < b.Z))) ? (a, b) : (b, a);
                edges[key] = edges.TryGetValue(key, out int n) ? n + 1 : 1;
            }
        // In a closed surface each edge belongs to exactly two triangles. A count of 1 marks a
        // boundary, and 3 or more marks extra faces on the same edge.
        return edges.Values.Count(n => n != 2);
    }

    [Theory]
    [InlineData("Logo", false)]
    [InlineData("あ\nB", false)]
    [InlineData("Logo", true)]
    [InlineData("あ\nB", true)]
    public void TextBuildsIntoAClosedMesh(string text, bool useBevel)
    {
        this.app.NewDocument();
        this.app.Run(() =>
        {
            Logo3DTextEntity entity = MainForm.Document.TextEntity;
            entity.Text = text;
            entity.TextSetting.Geometry.UseBevel = useBevel;
            this.app.Get<Logo3DGLControl>("glControl").MakeCurrent();
            entity.GLBuild(true, true);
            Vector3[] triangles = BuiltTriangles(entity);
            // More than 300 vertices, that is more than 100 triangles, rules out an empty or
            // trivial build.
            Assert.True(triangles.Length > 300);
            Assert.Equal(0, OpenEdges(triangles));
        });
    }

    [Fact]
    public void RebuildDeletesThePreviousBuffers()
    {
        this.app.NewDocument();
        // The vertex array and the position and normal buffers it reads, as the last build left them.
        Func<int[]> handles = () =>
        {
            this.app.Get<Logo3DGLControl>("glControl").MakeCurrent();
            int vao = (int)typeof(Logo3DTextEntity).GetField("vaoHandle", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(MainForm.Document.TextEntity);
            GL.BindVertexArray(vao);
            // Attribute 0 reads the position buffer and attribute 1 the normal buffer.
            GL.GetVertexAttrib(0, (VertexAttribParameter)GetPName.VertexAttribArrayBufferBinding, out int positions);
            GL.GetVertexAttrib(1, (VertexAttribParameter)GetPName.VertexAttribArrayBufferBinding, out int normals);
            return new[] { vao, positions, normals };
        };
        int[] before = this.app.Run(handles);
        // The thickness edit makes the document rebuild the mesh.
        this.app.Run(() => this.app.Get<DevComponents.DotNetBar.Controls.Slider>("thicknessSlider").Value = 60);
        int[] after = this.app.Run(handles);
        // A non-zero position buffer shows the first build did create buffers, so the checks below
        // mean something.
        Assert.NotEqual(0, before[1]);
        // A deleted name may be handed out again by the rebuild itself.
        this.app.Run(() =>
        {
            // Each old name must either reappear among the new ones or no longer be a GL object.
            Assert.True(after[0] == before[0] || !GL.IsVertexArray(before[0]));
            Assert.True(after.Skip(1).Contains(before[1]) || !GL.IsBuffer(before[1]));
            Assert.True(after.Skip(1).Contains(before[2]) || !GL.IsBuffer(before[2]));
        });
    }
}

/*
 * Turns the entity's text and layout settings into a triangle mesh of extruded 3D letters and
 * uploads it to OpenGL vertex buffers. buildTextPath lays characters out one by one into a GDI+
 * path at a large fixed em size. buildPathVertices flattens that path, merges it with Clipper into
 * outer and hole contours, triangulates the front face with Poly2Tri and fixes the path-to-model
 * coordinate mapping. GLBuild reuses those cached results unless asked to rebuild, adds the front
 * or bevelled face, back face, side walls and bevel rings, computes per-vertex normals and fills a
 * vertex array object. GLDraw and GLDrawWallForShadow depend on the buffers and bounding box left
 * by the last GLBuild, and every GL call needs a current context.
 */
using ClipperLib;
using DalvaNo.COMath;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using Poly2Tri;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Xml.Linq;

namespace TorraRa
{
    public class Logo3DTextEntity : IXMLSerializable
    {
        /// <summary>
        /// Em size in path units used both for laying glyphs out and as the divisor in
        /// convertXPos/convertYPos, so a glyph about 10000 units tall ends up roughly one model
        /// unit tall.
        /// </summary>
        protected static readonly float TEXT_HEIGHT_FOR_GENERATE = 10000;
        /// <summary>
        /// Path units per unit of CharacterSpacingOffset; an offset of 2 adds 200 path units (0.02
        /// model units) between neighbouring characters of a row.
        /// </summary>
        protected static readonly float TEXT_CHAR_SPACING_RATIO_FOR_GENERATE = 100f;
        /// <summary>
        /// Path units per unit of RowSpacingOffset, applied cumulatively so row i is shifted by
        /// RowSpacingOffset * 100 * i.
        /// </summary>
        protected static readonly float TEXT_ROW_SPACING_RATIO_FOR_GENERATE = 100f;

        public static readonly string INIT_TEXT = "Cool Logo";
        public static readonly float INIT_CHAR_SPACING = 0f;
        public static readonly float INIT_ROW_SPACING = 0f;
        public static readonly bool INIT_IS_VERTICAL = false;
        /// <summary>
        /// Extrusion depth per unit of the geometry's Thickness: Thickness 20 puts the back face at
        /// z = -0.1.
        /// </summary>
        public static readonly float DEPTH_RATIO = 0.005f;
        /// <summary>
        /// Font family and bold/italic flags used by buildTextPath; written and read as a child
        /// element by XMLSerialize.
        /// </summary>
        public Logo3DTextSetting TextSetting { get; set; } = new Logo3DTextSetting();
        public string Text { get; set; } = INIT_TEXT;
        /// <summary>
        /// Extra spacing between characters in a row, scaled by
        /// TEXT_CHAR_SPACING_RATIO_FOR_GENERATE; not used for rows of two or more characters when
        /// HorizontalAlignment is Average.
        /// </summary>
        public float CharacterSpacingOffset { get; set; } = INIT_CHAR_SPACING;
        public float RowSpacingOffset { get; set; } = INIT_ROW_SPACING;
        public HorizontalAlignmentType HorizontalAlignment { get; set; } = HorizontalAlignmentType.Center;
        /// <summary>
        /// When true, rows become columns laid out right to left and characters stack downward;
        /// alignment then works along Y instead of X.
        /// </summary>
        public bool IsVertical { get; set; } = INIT_IS_VERTICAL;

        /// <summary>
        /// Placement of each row within the longest row. Average stretches multi-character rows to
        /// the longest row's length by spreading the slack evenly between characters, and centres
        /// single-character rows.
        /// </summary>
        public enum HorizontalAlignmentType
        {
            Left = 0,
            Center = 1,
            Right = 2,
            Average = 3,
        }

        /// <summary>
        /// Mesh vertex pairing the point in path units (Origin, used as the triangulation
        /// coordinate) with its model-space position, plus the distinct unit normals of the faces
        /// that touch it.
        /// </summary>
        protected class GLVertex
        {
            public Vector2 Origin { get; set; }
            public Vector3 Point { get; set; }
            public Vector3 Normal
            {
                // Sums the stored unit normals and renormalises, so each distinct face direction
                // counts equally however many triangles share it; with nothing added the sum is
                // the zero vector.
                get
                {
                    Vector3 sumNormal = new Vector3();
                    normals.ForEach((n) =>
                    {
                        sumNormal += n;
                    });
                    return sumNormal.Normalized();
                }
            }
            public void AddNormal(Vector3 normal)
            {
                // 完全に付加されていた場合は追加しない
                // Stored normals are unit length, so the new one is normalised before comparing.
                normal = normal.Normalized();
                // Drops a normal whose components are all within 0.001 of one already stored, so
                // two coplanar wall quads or triangles meeting at a vertex add their direction
                // only once.
                if (normals.Exists((n) =>
                    COMathUtils.NearlyEqual(n.X, normal.X, 0.001) &&
                    COMathUtils.NearlyEqual(n.Y, normal.Y, 0.001) &&
                    COMathUtils.NearlyEqual(n.Z, normal.Z, 0.001)))
                {
                    return;
                }
                normals.Add(normal);
            }

            public int NormalsCount { get { return normals.Count; } }

            /// <summary>
            /// Called at the start of GLBuild because contour vertices survive between builds when
            /// buildPathVertices is not rerun; without it old side-wall normals would pile up.
            /// </summary>
            public void NormalsClear()
            {
                normals.Clear();
            }

            protected List<Vector3> normals = new List<Vector3>();
        }

        /// <summary>
        /// Smallest model-space corner over every vertex emitted by the last GLBuild;
        /// GLDrawWallForShadow sizes its quad from this and BoundingBoxMax.
        /// </summary>
        protected Vector3 boundingBoxMin;
        public Vector3 BoundingBoxMin { get { return boundingBoxMin; } }

        protected Vector3 boundingBoxMax;
        public Vector3 BoundingBoxMax { get { return boundingBoxMax; } }

        /// <summary>
        /// Every Clipper contour as a polygon of vertices at z = 0, in the depth-first order of the
        /// poly tree; its vertices are the same objects the front-face triangles refer to.
        /// </summary>
        protected List<GLPathPolygon> pathPolygons = new List<GLPathPolygon>();
        /// <summary>
        /// Front face as a flat triangle list, three entries per triangle, at z = 0; the back face
        /// is built from it in reverse order.
        /// </summary>
        protected List<GLVertex> frontPolygonVertices = new List<GLVertex>();

        /// <summary>
        /// Map path units to model units: centre the flattened path's bounds on the origin, flip Y
        /// (GDI+ grows downward) and divide by TEXT_HEIGHT_FOR_GENERATE. With bounds X = 0, Width =
        /// 20000, x = 20000 maps to 1.0 and x = 0 to -1.0. Set only by buildPathVertices and reused
        /// by the bevel code.
        /// </summary>
        protected Func<float, float> convertXPos;
        protected Func<float, float> convertYPos;

        /// <summary>
        /// One contour of the merged outline. ClipperPoints keeps the integer contour so the bevel
        /// code can offset it again; IsHole comes from the Clipper tree.
        /// </summary>
        protected class GLPathPolygon
        {
            public List<GLVertex> Vertices { get; set; } = new List<GLVertex>();
            public List<ClipperLib.IntPoint> ClipperPoints { get; set; }
            public bool IsHole { get; set; }
        }

        /// <summary>
        /// Writes or reads the text settings, text, alignment, spacing offsets and vertical flag on
        /// the given element. When loading, a missing child or attribute, or one that fails to
        /// parse, leaves the current value unchanged; the alignment integer is cast straight to the
        /// enum and any nonzero isvertical means vertical.
        /// </summary>
        public void XMLSerialize(XElement element, bool isStoring)
        {
            if (isStoring)
            {
                var textSettingElement = new XElement("textsetting");
                element.Add(textSettingElement);
                TextSetting.XMLSerialize(textSettingElement, true);
                element.SetAttributeValue("text", this.Text);
                element.SetAttributeValue("horzalign", (int)HorizontalAlignment);
                // Floats go through XAttribute value conversion, which writes culture-independent
                // text; the load branch parses them with the invariant culture to match.
                element.SetAttributeValue("charspaceoffs", CharacterSpacingOffset);
                element.SetAttributeValue("rowspaceoffs", RowSpacingOffset);
                element.SetAttributeValue("isvertical", IsVertical ? 1 : 0);
            }
            else
            {
                var textSettingElement = element.Element("textsetting");
                if (textSettingElement != null)
                {
                    TextSetting.XMLSerialize(textSettingElement, false);
                }
                XAttribute attr = null;
                attr = element.Attribute("text");
                if (attr != null)
                {
                    this.Text = attr.Value;
                }
                attr = element.Attribute("horzalign");
                int iVal = 0;
                if (attr != null && int.TryParse(attr.Value, out iVal))
                {
                    HorizontalAlignment = (HorizontalAlignmentType)iVal;
                }
                attr = element.Attribute("charspaceoffs");
                float fVal = 0f;
                if (attr != null && float.TryParse(attr.Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out fVal))
                {
                    this.CharacterSpacingOffset = fVal;
                }
                attr = element.Attribute("rowspaceoffs");
                if (attr != null && float.TryParse(attr.Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out fVal))
                {
                    this.RowSpacingOffset = fVal;
                }
                attr = element.Attribute("isvertical");
                if (attr != null && int.TryParse(attr.Value, out iVal))
                {
                    IsVertical = iVal != 0;
                }
            }
        }

        /// <summary>
        /// One laid-out character and its rectangle in path units; buildTextPath keeps one list per
        /// non-empty row and rewrites Bounds as alignment and spacing are applied.
        /// </summary>
        protected class RowInformation
        {
            public string Character { get; set; } = string.Empty;
            public RectangleF Bounds { get; set; } = RectangleF.Empty;
        }

        /// <summary>
        /// Caches of the laid-out glyph outline from buildTextPath and of the merged Clipper
        /// contours from buildPathVertices; a null value makes GLBuild rebuild that stage.
        /// </summary>
        protected GraphicsPath textPath = null;
        protected PolyTree polyTree = null;

        /// <summary>
        /// Fills pathPolygons and frontPolygonVertices from textPath and sets
        /// convertXPos/convertYPos. The path is flattened into line segments, every figure becomes
        /// an integer Clipper polygon, and a non-zero union merges overlapping glyph parts into
        /// outer contours and holes. The resulting tree is then walked to collect contours and
        /// triangulate each outer contour with its holes.
        /// </summary>
        protected void buildPathVertices()
        {
            // Both lists are cleared before the early return, so missing text or path leaves them
            // empty and GLBuild then stops without building a mesh.
            pathPolygons.Clear();
            frontPolygonVertices.Clear();

            if (MainForm.Document == null || MainForm.Document.TextEntity.Text.Length <= 0 || textPath == null) return;

            var dstPolyTree = new PolyTree();
            // Flattening a clone keeps the cached textPath with its curves, so a later change of
            // Fineness can flatten it again.
            var textPathFlatten = textPath.Clone() as GraphicsPath;
            textPathFlatten.Flatten(new Matrix(), getPathFlatness());
            // The bounds of the flattened path fix the centre used by the coordinate converters
            // for all later vertices, including bevel rings.
            var pathBound = textPathFlatten.GetBounds();
            convertXPos = posX =>
            (posX - (pathBound.X + pathBound.Width / 2f)) / TEXT_HEIGHT_FOR_GENERATE;
            convertYPos = posY =>
            (-posY + (pathBound.Y + pathBound.Height / 2f)) / TEXT_HEIGHT_FOR_GENERATE;
            // textPathをclipper用に変換する
            // めんどいからモノが多い場合は最適化が必要
            GraphicsPathIterator it = new GraphicsPathIterator(textPathFlatten);
            it.Rewind();
            GraphicsPath sub = new GraphicsPath();

            Clipper clipper = new Clipper(0);
            var srcPolys = new List<List<IntPoint>>();
            // Visits each marker-delimited section, then each figure inside it, adding every
            // figure's points as one polygon; the coordinates become integers for Clipper.
            while (it.NextMarker(sub) > 0)
            {
                GraphicsPathIterator subIt = new GraphicsPathIterator(sub);
                subIt.Rewind();
                bool isClosed = false;
                GraphicsPath subSub = new GraphicsPath();
                while (subIt.NextSubpath(subSub, out isClosed) > 0)
                {
                    var path = new List<IntPoint>();
                    foreach (var pt in subSub.PathPoints)
                    {
                        path.Add(new IntPoint(pt.X, pt.Y));
                    }
                    srcPolys.Add(path);
                }
            }
            // All figures are added as closed subject paths; with no clip paths the union only
            // resolves their overlaps under the non-zero rule.
            clipper.AddPaths(srcPolys, PolyType.ptSubject, true);
            // Boldness above 1 thickens the outline: first union into a flat list, then offset
            // outward by Boldness * 3 path units with mitred joins (miter limit 2). Boldness 10
            // grows every edge by 30 path units, 0.003 model units. The offset writes straight
            // into the PolyTree, so hole nesting is rebuilt.
            if (MainForm.Document.TextEntity.TextSetting.Geometry.Boldness > 1)
            {
                var tmpPolys = new List<List<IntPoint>>();
                clipper.Execute(ClipType.ctUnion, tmpPolys, PolyFillType.pftNonZero, PolyFillType.pftNonZero);
                var offset = new ClipperOffset(2, 0.25);
                offset.AddPaths(tmpPolys, JoinType.jtMiter, EndType.etClosedPolygon);
                offset.Execute(ref dstPolyTree, MainForm.Document.TextEntity.TextSetting.Geometry.Boldness * 3);
            }
            else
            {
                clipper.Execute(ClipType.ctUnion, dstPolyTree, PolyFillType.pftNonZero, PolyFillType.pftNonZero);
            }
            polyTree = dstPolyTree;
            if (polyTree == null) return;

            Poly2Tri.Polygon currentPoly = null;

            // Triangulates one Poly2Tri polygon and appends its triangle corners to
            // frontPolygonVertices. Corners tagged with a contour's GLVertex reuse that object; an
            // untagged point gets a fresh vertex at z = 0.
            Action<Poly2Tri.Polygon> subdivide = poly =>
            {
                P2T.Triangulate(poly);
                foreach (var pt in poly.Triangles.SelectMany(tri => tri.Points))
                {
                    var glVertex = pt.Tag as GLVertex;
                    if (glVertex == null)
                    {
                        glVertex = new GLVertex()
                        {
                            Origin = new Vector2(pt.Xf, pt.Yf),
                            Point = new Vector3(convertXPos(pt.Xf), convertYPos(pt.Yf), 0)
                        };
                    }
                    frontPolygonVertices.Add(glVertex);
                }
            };

            // Recursive depth-first walk over the Clipper tree. Each child contour becomes a
            // GLPathPolygon and a list of Poly2Tri points tagged with its vertices; a hole is
            // attached to the most recent outer contour, and a new outer contour first
            // triangulates the pending one. Recursion into a child's own children happens after
            // the child is handled.
            Action<PolyNode> clipperToInfoList = null;
            clipperToInfoList = polyNode =>
            {
                polyNode.Childs.ForEach(childNode =>
                {
                    // pathPoly : 座標値の整理を兼ねて
                    var pathPolygon = new GLPathPolygon()
                    {
                        ClipperPoints = childNode.Contour,
                        IsHole = childNode.IsHole
                    };
                    pathPolygons.Add(pathPolygon);
                    var points = new List<PolygonPoint>();
                    childNode.Contour.ForEach(pt =>
                    {
                        var glVertex = new GLVertex()
                        {
                            Origin = new Vector2(pt.X, pt.Y),
                            Point = new Vector3(convertXPos(pt.X), convertYPos(pt.Y), 0)
                        };
                        pathPolygon.Vertices.Add(glVertex);

                        // Poly2Tri works in path units (the integer contour), and the tag lets the
                        // triangulation output find the same GLVertex.
                        var p2tPoint = new PolygonPoint(pt.X, pt.Y);
                        p2tPoint.Tag = glVertex;
                        points.Add(p2tPoint);
                    });

                    // A hole seen before any outer contour is dropped because there is no polygon
                    // to attach it to.
                    if (childNode.IsHole)
                    {
                        if (currentPoly != null)
                        {
                            currentPoly.AddHole(new Polygon(points));
                        }
                    }
                    else
                    {
                        if (currentPoly != null)
                        {
                            subdivide(currentPoly);
                        }
                        currentPoly = new Polygon(points);
                    }
                    clipperToInfoList(childNode);
                });
            };

            // The last outer contour has no successor to trigger its triangulation, so it is done
            // here.
            clipperToInfoList(polyTree);
            if (currentPoly != null)
            {
                subdivide(currentPoly);
            }
        }

        /// <summary>
        /// Flatness in path units for GraphicsPath.Flatten: Fineness 100 gives 0.2 and Fineness 1
        /// gives 20, so higher Fineness means more segments per curve. With no document it returns
        /// 0.25.
        /// </summary>
        protected float getPathFlatness()
        {
            if (MainForm.Document == null) return 0.25f;
            return 0.2f * (101 - MainForm.Document.TextEntity.TextSetting.Geometry.Fineness);
        }

        /// <summary>
        /// Lays out Text one character at a time and returns the combined glyph outline in path
        /// units at em size TEXT_HEIGHT_FOR_GENERATE. A first pass measures each character and
        /// splits the text into rows at line breaks; a second pass repositions the rows for
        /// vertical or horizontal layout, alignment and spacing, then adds each character's outline
        /// at its final location. Empty text, or text of only line breaks, returns an empty path.
        /// </summary>
        protected GraphicsPath buildTextPath()
        {
            GraphicsPath gp = new GraphicsPath();
            if (Text.Length <= 0) return gp;
            List<List<RowInformation>> allRowInfos = new List<List<RowInformation>>();

            StringFormat sf = new StringFormat(StringFormat.GenericTypographic);
            // Trailing spaces are measured so a space still advances the layout instead of
            // collapsing to zero width.
            sf.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            if (IsVertical) sf.FormatFlags |= StringFormatFlags.DirectionVertical;

            float x = 0;
            float y = 0;
            float maxY = 0;

            FontStyle style = FontStyle.Regular;
            if (TextSetting.FontBold)
            {
                style |= FontStyle.Bold;
            }
            if (TextSetting.FontItalic)
            {
                style |= FontStyle.Italic;
            }
            // Font and StringFormat are disposed on both return paths after layout; the Graphics
            // is disposed by its using block.
            Font font = new Font(TextSetting.FontFamily, TEXT_HEIGHT_FOR_GENERATE, style);
            using (Graphics g = MainForm.Form.CreateGraphics())
            {
                List<RowInformation> rowInfos = null;
                for (int i = 0; i < Text.Length; i++)
                {
                    string str = Text[i].ToString();
                    GraphicsPath textOne = new GraphicsPath();
                    textOne.AddString(str, font.FontFamily, (int)style, TEXT_HEIGHT_FOR_GENERATE, new PointF(), sf);
                    // The measured size is divided by 1.3 before use, so both advance and row
                    // height are 1/1.3 of the measured box.
                    var siz = g.MeasureString(str, font, new PointF(), sf);
                    siz.Width /= 1.3f;
                    siz.Height /= 1.3f;
                    // maxY is updated before the line-break test, so a break character's own
                    // height counts toward the row height it closes.
                    maxY = Math.Max(maxY, siz.Height);
                    // \r, \n and \r\n each end a row: x returns to 0, y grows by the tallest
                    // character seen, and the next printable character starts a new row list.
                    // Consecutive breaks leave no row list but still advance y.
                    if (str == "\r" || str == "\n")
                    {
                        rowInfos = null;
                        x = 0;
                        y += maxY;
                        maxY = 0;
                        if (str == "\r" && (i + 1) < Text.Length)
                        {
                            if (Text[i + 1].ToString() == "\n")
                            {
                                i++;
                            }
                        }
                    }
                    else
                    {
                        if (rowInfos == null)
                        {
                            rowInfos = new List<RowInformation>();
                            allRowInfos.Add(rowInfos);
                        }
                        // First-pass rectangle: x is the running advance within the row and y the
                        // accumulated row heights.
                        rowInfos.Add(new RowInformation() { Bounds = new RectangleF(x, y, siz.Width, siz.Height), Character = str });
                        x += siz.Width;
                    }
                }
            }
            if (allRowInfos.Count <= 0) { font.Dispose(); sf.Dispose(); return gp; }
            // Vertical layout: each row becomes a column. Columns go leftward from x = 0, each as
            // wide as its widest character, with narrower characters centred in it; characters are
            // restacked from y = 0. Only non-empty rows exist in allRowInfos, so blank lines add
            // no empty column.
            if (IsVertical)
            {
                // 一行のY座標を計算
                float totalX = 0;
                for (int i = 0; i < allRowInfos.Count; i++)
                {
                    var rowInfos = allRowInfos[i];
                    float maxWidth = rowInfos.Max(rowInfo => rowInfo.Bounds.Width);
                    totalX -= maxWidth;
                    float eachY = 0;
                    for (int j = 0; j < rowInfos.Count; j++)
                    {
                        var rowInfo = rowInfos[j];
                        rowInfo.Bounds = new RectangleF(totalX + (maxWidth - rowInfo.Bounds.Width) / 2, eachY, rowInfo.Bounds.Width, rowInfo.Bounds.Height);
                        eachY += rowInfo.Bounds.Height;
                    }
                    eachY = 0;
                }
                // そろえられるようにする
                float totalY = allRowInfos.Max(rowInfos => rowInfos.Sum(rowInfo => rowInfo.Bounds.Height) + CharacterSpacingOffset * TEXT_CHAR_SPACING_RATIO_FOR_GENERATE * (rowInfos.Count - 1));
                for (int i = 0; i < allRowInfos.Count; i++)
                {
                    var rowInfos = allRowInfos[i];
                    if (rowInfos.Count > 0)
                    {
                        float locationY = 0;
                        var rowY = rowInfos.Sum(buildInfo => buildInfo.Bounds.Height);
                        var rowTotalY = rowY + CharacterSpacingOffset * TEXT_CHAR_SPACING_RATIO_FOR_GENERATE * (rowInfos.Count - 1);
                        // Example with totalY = 300 and rowTotalY = 200: Center shifts the column
                        // by 50, Right by 100, Left by 0. Average shifts only a single-character
                        // column, by the same 50 as Center.
                        switch (HorizontalAlignment)
                        {
                            case HorizontalAlignmentType.Average:
                                if (rowInfos.Count == 1)
                                {
                                    locationY = (totalY - rowTotalY) / 2;
                                }
                                break;
                            case HorizontalAlignmentType.Center:
                                locationY = (totalY - rowTotalY) / 2;
                                break;
                            case HorizontalAlignmentType.Right:
                                locationY = (totalY - rowTotalY);
                                break;
                            case HorizontalAlignmentType.Left:
                                break;
                        }
                        for (int j = 0; j < rowInfos.Count; j++)
                        {
                            var rowInfo = rowInfos[j];
                            float charLocationY = CharacterSpacingOffset * TEXT_CHAR_SPACING_RATIO_FOR_GENERATE * j;
                            if (HorizontalAlignment == HorizontalAlignmentType.Average && rowInfos.Count > 1)
                            {
                                // Average with several characters leaves out
                                // CharacterSpacingOffset and spreads the slack evenly: totalY 300,
                                // rowY 200 and three characters give extra offsets 0, 50 and 100,
                                // so the last character ends at totalY.
                                charLocationY = j * (totalY - rowY) / (rowInfos.Count - 1);
                            }
                            rowInfo.Bounds = new RectangleF(rowInfo.Bounds.X, rowInfo.Bounds.Y + locationY + charLocationY, rowInfo.Bounds.Width, rowInfo.Bounds.Height);
                        }
                    }
                }
                for (int i = 0; i < allRowInfos.Count; i++)
                {
                    var rowInfos = allRowInfos[i];
                    // Row spacing moves column i further left by RowSpacingOffset * 100 * i,
                    // widening gaps between columns when positive.
                    var rowSpacingLocationX = RowSpacingOffset * TEXT_ROW_SPACING_RATIO_FOR_GENERATE * i;
                    for (int j = 0; j < rowInfos.Count; j++)
                    {
                        var rowInfo = rowInfos[j];
                        rowInfo.Bounds = new RectangleF(rowInfo.Bounds.X - (rowSpacingLocationX), rowInfo.Bounds.Y, rowInfo.Bounds.Width, rowInfo.Bounds.Height);
                        // If adding the outline with the chosen family throws, the character is
                        // added again with a fixed fallback family, switched to a second one when
                        // the current family name contains the given substring.
                        try
                        {
                            gp.AddString(rowInfo.Character, font.FontFamily, (int)style, TEXT_HEIGHT_FOR_GENERATE, rowInfo.Bounds.Location, sf);
                        }
                        catch
                        {
                            // できなかった持のかえる
                            var fontName = "ＭＳ ゴシック";
                            if (font.FontFamily.Name.IndexOf("明朝") >= 0)
                            {
                                fontName = "ＭＳ 明朝";
                            }
                            gp.AddString(rowInfo.Character, new FontFamily(fontName), (int)style, TEXT_HEIGHT_FOR_GENERATE, rowInfo.Bounds.Location, sf);
                        }
                    }
                }
            }
            else
            {
                // Horizontal layout keeps the first pass's y values; totalY stays 0, so only x is
                // realigned here.
                float totalY = 0;
                // Width of the widest row including character spacing. Example: rows of widths 300
                // and 200 with no spacing give 300, so Center moves the shorter row right by 50
                // and Right by 100.
                float maxLineWidth = allRowInfos.Max(rowInfos => rowInfos.Sum(rowInfo => rowInfo.Bounds.Width) + CharacterSpacingOffset * TEXT_CHAR_SPACING_RATIO_FOR_GENERATE * (rowInfos.Count - 1));
                for (int i = 0; i < allRowInfos.Count; i++)
                {
                    var rowInfos = allRowInfos[i];
                    if (rowInfos.Count > 0)
                    {
                        float locationX = 0;
                        var rowWidth = rowInfos.Sum(rowInfo => rowInfo.Bounds.Width);
                        var rowTotalWidth = rowWidth + CharacterSpacingOffset * TEXT_CHAR_SPACING_RATIO_FOR_GENERATE * (rowInfos.Count - 1);
                        switch (HorizontalAlignment)
                        {
                            case HorizontalAlignmentType.Average:
                                if (rowInfos.Count == 1)
                                {
                                    locationX = (maxLineWidth - rowTotalWidth) / 2;
                                }
                                break;
                            case HorizontalAlignmentType.Center:
                                locationX = (maxLineWidth - rowTotalWidth) / 2;
                                break;
                            case HorizontalAlignmentType.Right:
                                locationX = maxLineWidth - rowTotalWidth;
                                break;
                            case HorizontalAlignmentType.Left:
                                break;
                        }
                        for (int j = 0; j < rowInfos.Count; j++)
                        {
                            var rowInfo = rowInfos[j];
                            float charLocationX = CharacterSpacingOffset * TEXT_CHAR_SPACING_RATIO_FOR_GENERATE * j;
                            if (HorizontalAlignment == HorizontalAlignmentType.Average && rowInfos.Count > 1)
                            {
                                // Average spreads a multi-character row across maxLineWidth: slack
                                // 100 over three characters gives offsets 0, 50 and 100.
                                charLocationX = j * (maxLineWidth - rowWidth) / (rowInfos.Count - 1);
                            }
                            rowInfo.Bounds = new RectangleF(rowInfo.Bounds.X + locationX + charLocationX, rowInfo.Bounds.Y + totalY, rowInfo.Bounds.Width, rowInfo.Bounds.Height);
                        }
                    }
                }
                float spacingOffsetY = 0;
                for (int i = 0; i < allRowInfos.Count; i++)
                {
                    var rowInfos = allRowInfos[i];
                    // Row i moves down by RowSpacingOffset * 100 * i; spacingOffsetY remains 0.
                    var rowSpacingLocationY = RowSpacingOffset * TEXT_ROW_SPACING_RATIO_FOR_GENERATE * i;
                    for (int j = 0; j < rowInfos.Count; j++)
                    {
                        var rowInfo = rowInfos[j];
                        rowInfo.Bounds = new RectangleF(rowInfo.Bounds.X, rowInfo.Bounds.Y + spacingOffsetY + rowSpacingLocationY, rowInfo.Bounds.Width, rowInfo.Bounds.Height);
                        try
                        {
                            gp.AddString(rowInfo.Character, font.FontFamily, (int)style, TEXT_HEIGHT_FOR_GENERATE, rowInfo.Bounds.Location, sf);
                        }
                        catch
                        {
                            // できなかった持のかえる
                            var fontName = "ＭＳ ゴシック";
                            if (font.FontFamily.Name.IndexOf("明朝") >= 0)
                            {
                                fontName = "ＭＳ 明朝";
                            }
                            gp.AddString(rowInfo.Character, new FontFamily(fontName), (int)style, TEXT_HEIGHT_FOR_GENERATE, rowInfo.Bounds.Location, sf);
                        }
                    }
                }
            }
            font.Dispose();
            sf.Dispose();
            return gp;
        }

        protected int vaoHandle;
        protected int[] buffers = new int[2];
        protected int vertexCount = 0;

        /// <summary>
        /// Builds and uploads the mesh. buildTextPath forces a new layout and changeTextOffset
        /// forces a new Clipper merge and front triangulation; either stage also runs when its
        /// cache is null, and a new text path alone does not rebuild the polygons when a tree
        /// already exists. Bevel, thickness, smoothing and shading options are read from the
        /// document's text entity.
        /// </summary>
        public void GLBuild(bool buildTextPath, bool changeTextOffset)
        {
            // Resetting first means an early return leaves GLDraw drawing nothing.
            vertexCount = 0;
            List<GLVertex> vertices = new List<GLVertex>();
            if (buildTextPath || textPath == null)
            {
                textPath = this.buildTextPath();
            }
            if (changeTextOffset || polyTree == null)
            {
                buildPathVertices();
            }
            if (pathPolygons.Count <= 0) return;

            // Contour vertices are kept from the previous build, so their accumulated wall normals
            // are cleared before new walls add theirs.
            pathPolygons.ForEach(poly => poly.Vertices.ForEach(v => v.NormalsClear()));
            // 面の位置座標を記録していく。
            // 下に行くほど関数を無視したローカル変数意識的に使う
            // どうせ寿命も用途もかぶってないし
            if (!MainForm.Document.TextEntity.TextSetting.Geometry.UseBevel)
            {
                // Without a bevel the front face is a copy of the cached front triangles at z = 0
                // with normal +Z; copying keeps the contour vertices' wall normals out of the flat
                // face.
                frontPolygonVertices.ForEach(v =>
                {
                    var glVertex = new GLVertex()
                    {
                        Origin = v.Origin,
                        Point = v.Point
                    };
                    glVertex.AddNormal(new Vector3(0, 0, 1));
                    vertices.Add(glVertex);
                });
            }
            // 背面作成
            float depth = DEPTH_RATIO * MainForm.Document.TextEntity.TextSetting.Geometry.Thickness;
            // Back face: the front triangle list walked in reverse, which reverses each triangle's
            // winding so it faces -Z. With [a b c][d e f] the output is [f e d][c b a]; triples
            // stay aligned because the count is a multiple of three.
            for (int i = 0; i < frontPolygonVertices.Count; i++)
            {
                var v = frontPolygonVertices[frontPolygonVertices.Count - i - 1];
                var glVertex = new GLVertex()
                {
                    Origin = v.Origin,
                    Point = new Vector3(v.Point.X, v.Point.Y, -depth)
                };
                glVertex.AddNormal(new Vector3(0, 0, -1));
                vertices.Add(glVertex);
            }
            // 文字の各ポリゴンを押し出した部分を作る
            pathPolygons.ForEach(pathPoly =>
            {

                // 厚みをつける
                var frontVertices = new List<GLVertex>();
                // Back vertices are fresh per contour but shared by the two wall quads that meet
                // at them, so each collects both walls' normals; front vertices are the contour's
                // own vertices.
                var backVertices = new List<GLVertex>();
                pathPoly.Vertices.ForEach(v =>
                {
                    frontVertices.Add(v);
                    backVertices.Add(new GLVertex()
                    {
                        Origin = v.Origin,
                        Point = new Vector3(v.Point.X, v.Point.Y, -(depth))
                    });
                });
                // One wall quad per contour edge, the last edge wrapping to vertex 0: v0/v3 on the
                // front, v1/v2 on the back, emitted as triangles v0-v2-v1 and v0-v3-v2. The cross
                // product of the quad's edges is added to all four corners.
                for (int i = 0; i < pathPoly.Vertices.Count; i++)
                {
                    int iVert = i;
                    int jVert = (i == pathPoly.Vertices.Count - 1) ? 0 : i + 1;
                    var v0 = frontVertices[iVert];
                    var v1 = backVertices[iVert];
                    var v2 = backVertices[jVert];
                    var v3 = frontVertices[jVert];
                    var normal = Vector3.Cross(v1.Point - v0.Point, v2.Point - v1.Point);
                    v0.AddNormal(normal);
                    v1.AddNormal(normal);
                    v2.AddNormal(normal);
                    v3.AddNormal(normal);
                    vertices.Add(v0);
                    vertices.Add(v2);
                    vertices.Add(v1);
                    vertices.Add(v0);
                    vertices.Add(v3);
                    vertices.Add(v2);
                }
            });
            // ベベル設定
            if (MainForm.Document.TextEntity.TextSetting.Geometry.UseBevel)
            {
                // フロントとバックとの間にベベルを作成する。
                GraphicsPath bevelPath = new GraphicsPath(MainForm.Document.TextEntity.TextSetting.Geometry.BevelPath.Points, MainForm.Document.TextEntity.TextSetting.Geometry.BevelPath.Types);
                // The bevel profile is flattened finely; point 0 is the start and each later point
                // defines one ring, its Y giving the inward offset and its X the ring's height.
                bevelPath.Flatten(new Matrix(), 0.01f);
                // このパスの要素を、directionを参照して上下左右に押し出し、面を構成する
                // Clipperで計算する
                var prePathPolygons = new List<GLPathPolygon>();
                this.pathPolygons.ForEach(pathPolygon =>
                {
                    var prePathPolygon = new GLPathPolygon()
                    {
                        ClipperPoints = pathPolygon.ClipperPoints,
                        IsHole = pathPolygon.IsHole
                    };
                    // The starting ring copies the contour vertices at z = 0 and carries over
                    // their averaged wall normal, so the first bevel triangles blend with the
                    // walls.
                    pathPolygon.Vertices.ForEach(v =>
                    {
                        var startVertex = new GLVertex()
                        {
                            Origin = v.Origin,
                            Point = v.Point,
                        };
                        prePathPolygon.Vertices.Add(startVertex);
                        startVertex.AddNormal(v.Normal);
                    });
                    // Every ring is offset from the original contour with the total delta of its
                    // profile point, not from the previous ring.
                    ClipperOffset clipperOffset = new ClipperOffset();
                    clipperOffset.AddPath(pathPolygon.ClipperPoints, JoinType.jtMiter, EndType.etClosedPolygon);
                    for (int i = 1; i < bevelPath.PathPoints.Length; i++)
                    {
                        var directionMove = bevelPath.PathPoints[i];
                        // BevelOffset scales the inward move from 1x (BevelOffset 1) to 2x
                        // (BevelOffset 100): a profile Y of 0.5 gives 50 path units at 1 and 100
                        // at 100. The ring's z is profile X * BevelDistance * 0.001.
                        float offsetDelta = directionMove.Y * 100 * (1 + (MainForm.Document.TextEntity.TextSetting.Geometry.BevelOffset - 1) / 99f);
                        float distance = directionMove.X * MainForm.Document.TextEntity.TextSetting.Geometry.BevelDistance * 0.001f;
                        var prePolygonPoints = new List<PolygonPoint>();
                        prePathPolygon.Vertices.ForEach(vert =>
                        {
                            var p2tPoint = new PolygonPoint(vert.Origin.X, vert.Origin.Y);
                            p2tPoint.Tag = vert;
                            prePolygonPoints.Add(p2tPoint);
                        });
                        var offsetPathPolygon = new GLPathPolygon();
                        var offsetSolution = new List<List<IntPoint>>();
                        // Z+はベベルでは負
                        clipperOffset.Execute(ref offsetSolution, (pathPolygon.IsHole ? offsetDelta : -offsetDelta));
                        // Outer contours get a negative delta and holes a positive one. An empty
                        // result skips the ring without advancing prePathPolygon; otherwise only
                        // the first result polygon is used.
                        if (offsetSolution.Count > 0)
                        {
                            var firstSolution = offsetSolution[0];
                            var currentPoints = new List<IntPoint>();
                            // たまにおなじ点が連続して出力されるので排除したものを作る。
                            for (int j = 0; j < firstSolution.Count; j++)
                            {
                                // A point is kept only if its squared distance to the preceding
                                // point of the raw result (the last one for the first point)
                                // exceeds 2, i.e. it is more than about 1.41 path units away.
                                var prevPoint = j > 0 ? firstSolution[j - 1] : firstSolution[firstSolution.Count - 1];
                                var point = firstSolution[j];
                                if ((prevPoint.X - point.X) * (prevPoint.X - point.X) + (prevPoint.Y - point.Y) * (prevPoint.Y - point.Y) > 2)
                                {
                                    currentPoints.Add(point);
                                }
                            }
                            offsetPathPolygon = new GLPathPolygon()
                            {
                                ClipperPoints = currentPoints,
                                IsHole = pathPolygon.IsHole
                            };
                            var currentPolyPoints = new List<Poly2Tri.PolygonPoint>();
                            for (int j = 0; j < currentPoints.Count; j++)
                            {
                                var point = currentPoints[j];
                                var v = new GLVertex()
                                {
                                    Origin = new Vector2(point.X, point.Y),
                                    Point = new Vector3(
                                        convertXPos(point.X), convertYPos(point.Y), distance)
                                };
                                offsetPathPolygon.Vertices.Add(v);
                                var p2tPoint = new PolygonPoint(point.X, point.Y);
                                p2tPoint.Tag = v;
                                currentPolyPoints.Add(p2tPoint);
                            }
                            // The strip between the previous ring and the new one is triangulated
                            // as a polygon with a hole: for an outer contour the new, smaller ring
                            // is the hole; for a hole contour the new ring is the outer boundary.
                            Polygon polygon = null;
                            if (pathPolygon.IsHole)
                            {
                                polygon = new Polygon(currentPolyPoints);
                                polygon.AddHole(new Polygon(prePolygonPoints));
                            }
                            else
                            {
                                polygon = new Polygon(prePolygonPoints);
                                polygon.AddHole(new Polygon(currentPolyPoints));
                            }
                            // A failed triangulation skips this ring; prePathPolygon stays the
                            // same, so the next ring is stitched to the last one that succeeded.
                            try
                            {
                                P2T.Triangulate(polygon);
                            }
                            catch
                            {
                                continue;
                            }
                            // 三角形のポリゴンを作る
                            var vertexList = new List<GLVertex>();
                            // Tagged corners reuse ring vertices, so shared vertices collect the
                            // normals of strip triangles on both sides.
                            foreach (var p in polygon.Triangles.SelectMany(tri => tri.Points))
                            {
                                var v = p.Tag as GLVertex;
                                if (v == null)
                                {
                                    v = new GLVertex()
                                    {
                                        Origin = new Vector2(p.Xf, p.Yf),
                                        Point = new Vector3(convertXPos(p.Xf), convertYPos(p.Yf), 0)
                                    };
                                }
                                vertexList.Add(v);
                            }
                            // Triangles are emitted in the swapped order v0-v2-v1, matching the
                            // walls and back face.
                            for (int j = 0; j < vertexList.Count; j += 3)
                            {
                                var v0 = vertexList[j];
                                var v1 = vertexList[j + 1];
                                var v2 = vertexList[j + 2];
                                var normal = Vector3.Cross(v1.Point - v0.Point, v2.Point - v1.Point);
                                v0.AddNormal(normal);
                                v1.AddNormal(normal);
                                v2.AddNormal(normal);
                                vertices.Add(v0);
                                vertices.Add(v2);
                                vertices.Add(v1);
                            }
                            // 次へ
                            prePathPolygon = offsetPathPolygon;
                        }
                    }
                    if (prePathPolygon != null)
                    {
                        prePathPolygons.Add(prePathPolygon);
                    }
                });

                // ベベル部分のフロント面を作る
                // ↑からなんか同じ処理が出てきたので関数にしました。2018/11/17
                //こっちは三角ポリゴンを作る（平面）
                Action<Poly2Tri.Polygon> subdivide = poly =>
                {
                    // Bevel cap: triangulated from the innermost rings with fresh vertices at z =
                    // BevelDistance * 0.001 and a fixed +Z normal, so the cap stays flat. A hole
                    // is attached to the most recent outer ring as in buildPathVertices.
                    P2T.Triangulate(poly);
                    foreach (var pt in poly.Triangles.SelectMany(tri => tri.Points))
                    {
                        var glVertex = new GLVertex()
                        {
                            Origin = new Vector2(pt.Xf, pt.Yf),
                            Point = new Vector3(convertXPos(pt.Xf), convertYPos(pt.Yf), MainForm.Document.TextEntity.TextSetting.Geometry.BevelDistance * 0.001f)
                        };
                        glVertex.AddNormal(new Vector3(0, 0, 1));
                        vertices.Add(glVertex);
                    }
                };
                Poly2Tri.Polygon currentPoly = null;
                prePathPolygons.ForEach(pathPoly =>
                {
                    var points = new List<PolygonPoint>();
                    pathPoly.Vertices.ForEach(vert =>
                    {
                        points.Add(new PolygonPoint(vert.Origin.X, vert.Origin.Y) { Tag = vert });
                    });
                    if (pathPoly.IsHole)
                    {
                        if (currentPoly != null)
                        {
                            currentPoly.AddHole(new Polygon(points));
                        }
                    }
                    else
                    {
                        if (currentPoly != null)
                        {
                            subdivide(currentPoly);
                        }
                        currentPoly = new Poly2Tri.Polygon(points);
                    }
                });
                if (currentPoly != null)
                {
                    subdivide(currentPoly);
                }
            }
            // VBO作り中
            float smoothingAngle = MathHelper.Pi * MainForm.Document.TextEntity.TextSetting.Geometry.SmoothingDegree / 180;

            // Smoothing threshold in radians: SmoothingDegree 30 gives about 0.524.
            var positionArray = vertices.Select(v => v.Point).ToArray();
            var normals = new List<Vector3>();
            for (int i = 0; i < vertices.Count; i += 3)
            {
                var v0 = vertices[i];
                var v1 = vertices[i + 1];
                var v2 = vertices[i + 2];

                // The face normal is negated because triangles were emitted with two corners
                // swapped.
                var polyNormal = -Vector3.Cross(v1.Point - v0.Point, v2.Point - v1.Point);
                polyNormal.Normalize();
                // 回転の向きによって法線の向きが変わるので注意
                if (MainForm.Document.TextEntity.TextSetting.Geometry.FlatShading)
                {
                    // Flat shading gives all three corners the face normal.
                    normals.Add(polyNormal);
                    normals.Add(polyNormal);
                    normals.Add(polyNormal);
                }
                else
                {
                    // Smooth shading uses a vertex's averaged normal only while it is within
                    // smoothingAngle of the face normal; otherwise the corner falls back to the
                    // face normal, keeping edges such as wall-to-face corners hard.
                    Func<GLVertex, Vector3> smoothing = vertex =>
                    {
                        var normal = vertex.Normal;
                        if (!(Math.Abs(Vector3.CalculateAngle(polyNormal, normal)) < smoothingAngle))
                        {
                            return polyNormal;
                        }
                        return normal;
                    };
                    normals.Add(smoothing(v0));
                    normals.Add(smoothing(v1));
                    normals.Add(smoothing(v2));
                }
            }
            // Bounds over every emitted position, used by GLDrawWallForShadow.
            boundingBoxMin.X = vertices.Select(v => v.Point.X).Min();
            boundingBoxMin.Y = vertices.Select(v => v.Point.Y).Min();
            boundingBoxMin.Z = vertices.Select(v => v.Point.Z).Min();
            boundingBoxMax.X = vertices.Select(v => v.Point.X).Max();
            boundingBoxMax.Y = vertices.Select(v => v.Point.Y).Max();
            boundingBoxMax.Z = vertices.Select(v => v.Point.Z).Max();
            // New buffers and a new vertex array are created on every build; the previous build's
            // are deleted first (the zero handles before any build are ignored).
            GL.DeleteBuffers(2, buffers);
            GL.DeleteVertexArrays(1, ref vaoHandle);
            GL.GenBuffers(2, buffers);
            int positionBuffer = buffers[0];
            int normalBuffer = buffers[1];
            GL.BindBuffer(BufferTarget.ArrayBuffer, positionBuffer);
            GL.BufferData(BufferTarget.ArrayBuffer, (IntPtr)(positionArray.Length * Vector3.SizeInBytes), positionArray, BufferUsageHint.StaticDraw);
            GL.BindBuffer(BufferTarget.ArrayBuffer, normalBuffer);
            GL.BufferData(BufferTarget.ArrayBuffer, (IntPtr)(normals.Count * Vector3.SizeInBytes), normals.ToArray(), BufferUsageHint.StaticDraw);
            GL.GenVertexArrays(1, out vaoHandle);
            GL.BindVertexArray(vaoHandle);
            // Positions go to attribute 0 and normals to attribute 1, each as tightly packed
            // three-float vectors; the vertex array records both bindings so GLDraw only needs to
            // bind it.
            GL.EnableVertexAttribArray(0);
            GL.EnableVertexAttribArray(1);
            GL.BindBuffer(BufferTarget.ArrayBuffer, positionBuffer);
            GL.VertexAttribPointer(0, 3, VertexAttribPointerType.Float, false, 0, 0);
            GL.BindBuffer(BufferTarget.ArrayBuffer, normalBuffer);
            GL.VertexAttribPointer(1, 3, VertexAttribPointerType.Float, false, 0, 0);
            // Set last, equal to the position count, which matches the normal count since both get
            // one entry per emitted corner.
            vertexCount = positionArray.Length;
        }
        /// <summary>
        /// Draws the last uploaded mesh as triangles; needs the same GL context that GLBuild used.
        /// </summary>
        public void GLDraw()
        {
            GL.BindVertexArray(vaoHandle);
            GL.DrawArrays(PrimitiveType.Triangles, 0, vertexCount);
        }
        /// <summary>
        /// Draws one immediate-mode quad on the back plane (z = BoundingBoxMin.Z), extending half
        /// the mesh's width and height past each side so it is twice as wide and tall. Bounds X
        /// -1..1 give a quad from -2 to 2. Corners run counter-clockwise seen from +Z.
        /// </summary>
        public void GLDrawWallForShadow()
        {
            float z = boundingBoxMin.Z;
            float dw = boundingBoxMax.X - boundingBoxMin.X;
            float minW = boundingBoxMin.X - dw / 2;
            float maxW = boundingBoxMax.X + dw / 2;
            float dh = boundingBoxMax.Y - boundingBoxMin.Y;
            float minH = boundingBoxMin.Y - dh / 2;
            float maxH = boundingBoxMax.Y + dh / 2 ;
            GL.Begin(PrimitiveType.Quads);
            GL.Vertex3(maxW, maxH, z);
            GL.Vertex3(minW, maxH, z);
            GL.Vertex3(minW, minH, z);
            GL.Vertex3(maxW, minH, z);
            GL.End();
        }
    }
}

/*
 * Turns a tree of movie objects into SWF tags by visiting each kind of element and emitting
 * definitions, placements and frame markers. Visit(FlashMovieClip) must run first: it builds the
 * header, creates the MovieBuilder held in movie, points container at it, walks the frames and
 * finally writes everything to the output stream, while every other visit dereferences movie.
 * Definition tags go to movie, while placements and ShowFrame tags go to container, which
 * Visit(Animation2) swaps to a sprite while that animation's frames are compiled and then
 * restores. The compiledIds table maps each compiled source object to its character id, so
 * repeated visits return early and later placements and button records can look the id up. Pixel
 * values are multiplied by 20 throughout because SWF measures coordinates in twips.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text;
using TagWriters;
using cEq5xdHCmH6Vkh9AJSK;
using K6Yvd4WRhnYELBQtkXS;
using TagContainers;
using RDyoAEfON5MRoq3NtGb;
using Drawing.Styles;
using dj;
using aq;
using al;
using vVTDvdlgGkT8OWEoxGr;
using lsLdTHlbkKgAu5CJAUl;
using OLUhVrlQ9bhP3neDS1k;
using cGpiOUZGexu4cOhPOSt;
using fRwTeOZmTxmuC40QRri;
using EsmyB2ZYJFCd1BQxB8P;
using Drawing.Colors;
using eb4XvcpNpepEpukM1cj;
using GradientModel;
using LqnXFR2oGF9O3AiCosh;
using fUlTAbjJc731VBxrIY8;
using yn8RYywFBS7ayw3K7Bw;
using NorvoLix.Converters.Characters;
using Ix0FnktOFA2bqlBZj9f;
using ah;
using Iyr8WhlmRTFxe4DsCpd;
using dg;
using Polygons;
using dn;
using ca;
using SceneGraph;
using Protocol.Frames;
using bb;
using VniQLyZR6vEIeq1GqJd;
using uoisf5AgCOtOG1jPSHC;
using XN5OJMZTh5caAaaxqmL;
using ad;
using sju9hUjmsCXFAdsQZSA;
using DedwNbVS9x8XLcNuKe1;
using Styling;
using txLZ9C2YkSL7naZN2l6;
using l0QAaPAUm0n7e1vv9KH;
using ct;
using Placements;
using Animations;
using BV60EmWrcG3FjslMKNL;
using dhWvPuLHaff2qBN78q7;
using PeURarfxVOAqA7p2yfg;
using fNtCTUfVGTDF4mLIiY7;
using SrYrodLsmophHXwnTYQ;
using e8GGUMjGFTqy9ItC32U;
using XrTukHAl19IL8aFrLfi;
using cvkcvYwJ2ZByxqwU5Wd;
using lBCrxswRJSFcXFI2jRX;
using PnrXFDpV1tUKx6AQfHn;
using Pw5ZPDL3SlLreq0evfZ;
using i4vL7cLBD7ZaXQXSjJa;
using eS52uMV4kNEhb119A1Q;
using HuJM4AfNATwrUFcJvEi;
using Drawing.Labels;
using ody4VcwmaHXeHPOMp02;
using Ix3xhrth86rih0I59ls;
using ffWhUCwG57RFlsiMuRM;
using vcuaMGUgnJaZHa49hVZ;
using UET1BlrzcgyOWMe73MV;
using dBeB25l1mrHyHsvAVw1;
using OFST6ccyohKWwybGbst;
using ULy4JXViNE6T8FMoDbe;
using rkaumPcfGDSjkD5rc8C;
using gexpM7HzQccdNPNiaBM;
using H8aYVHVOljY9rNkIfqj;
using ToDxhZw7CMicqN9kpqW;
using k1hxlCNzV91NKbCKd4Z;
using MbQYJYwYApXf2LpBuGP;
using dp;
using cTURc7UeyHyldHFlVgX;
using k9NxBddDt1dR2B14c2x;
using ImageElements;
using qhCZq8dRV7AYovMq0a;
using dsIikULAwhnTuVqSgQo;
using ba;
using vDNh4pZJNvIVUUsiY7s;
using vbgAfQZIe8l1YToCvlb;
using klLgegf3aK1rJSwJ1w4;
using App.ShapeData;
using EndShapes;
using eScVokHv9yTwtH19ukB;
using J8Q0MnjoVnHnUliOvJ8;
using Adjustments2;
using Swf.Graphics;
using j;
using RrrHvoV8oZpjXaJdTG3;
using cx;
using AudioFileReader;
using n9yeSfpztngyICNdWND;
using Shapes.FillStyles;
using ShapeTags;
using StyledShapes;
using Fills;

namespace SwfExport {
    /// <summary>
    /// Writes a movie and its elements as SWF tags
    /// </summary>
    internal class SwfMovieWriter : TagWriterBase {

        /// <summary>
        /// Maps each compiled source object to its boxed ushort character id. A present key makes
        /// most visits return at once, and placements read the id back with a ushort cast, which
        /// throws if the object was never compiled.
        /// </summary>
        private Hashtable compiledIds;
        /// <summary>
        /// Font definitions keyed by TextLabel. Each label is registered once, with an id from
        /// movie.SRFfyExe3, and its tag is added to the movie before any text that refers to it.
        /// </summary>
        private ResourceMap fontMap;
        /// <summary>
        /// Null until Visit(FlashMovieClip) creates it from the header. It receives the definition
        /// tags and hands out character ids through SRFfyExe3.
        /// </summary>
        private MovieBuilder movie;
        /// <summary>
        /// Target for placement, frame reference and ShowFrame tags: the movie at top level, or a
        /// SpriteTag while an animation's frames are being compiled.
        /// </summary>
        private ITagContainer container;

        /// <summary>
        /// Initialize the writer
        /// </summary>
        /// <param name="output">Where the generated SWF goes</param>
        internal SwfMovieWriter(Stream output) {
            // Init runs first so the id and font tables exist before any visit; the stream is only
            // stored here and is written at the end of Visit(FlashMovieClip).
            Init();
            OutputStreamField = output;
        }

        /// <summary>
        /// Initialize all member variables
        /// </summary>
        protected override void Init() {
            // Base state is reset before the tables are replaced, so calling Init again drops
            // every recorded id and font.
            base.Init();

            compiledIds = new Hashtable();

            fontMap = new ResourceMap();
        }

        /// <summary>
        /// Convert a pen to a SWF line style
        /// </summary>
        /// <param name="pen">Source pen object that you want to convert</param>
        /// <param name="withAlpha">Does the shape tag support alpha?</param>
        /// <param name="points">Key points of the path</param>
        /// <returns>Line style</returns>
        private LineStyle CreateLineStyle(PenStyle pen, bool withAlpha, PointList points) {
            // A null pen yields no style; the shape visits in this class already check the pen
            // before calling.
            if (pen == null)
                return null;

            LineStyle style = new LineStyle();
            // Thickness is in pixels and SWF widths are in twips, so a 1.5 pixel pen becomes 30;
            // the cast to ushort drops any fraction.
            style.VF4UDq9xE((ushort)(pen.get_Thickness() * 20d));

            // Only tags that carry alpha get the ArgbColor form; otherwise the colour goes through
            // SwfColorConverter.agc.
            if (withAlpha)
                style.emcsPvMMD(rjJaJMAc3JMGa8Efmvi.ArgbColor.eUyfPxISj(pen.get_Color()));
            else
                style.emcsPvMMD(SwfColorConverter.agc(pen.get_Color()));

            return style;
        }

        /// <summary>
        /// Convert a fill pattern to a SWF fill style
        /// </summary>
        /// <param name="pattern">Fill pattern</param>
        /// <param name="withAlpha">Does the shape tag support alpha?</param>
        /// <param name="bounds">Bounds of the filled shape</param>
        /// <returns>Fill style, or null for unsupported patterns</returns>
        private ShapeFillStyle CreateFillStyle(FillPattern pattern, bool withAlpha, Rectangle bounds) {
            // Only these two pattern types are handled; any other pattern, and a null one, falls
            // through to a null result.
            if (pattern is BitmapFillSource)
                return CreateSolidFill((BitmapFillSource)pattern, withAlpha, bounds);
            else if (pattern is GradientFillSource)
                return CreateGradientFill((GradientFillSource)pattern, withAlpha, bounds);

            return null;
        }

        /// <summary>
        /// Convert a single color fill to a SWF fill style
        /// </summary>
        /// <param name="source">Source fill</param>
        /// <param name="withAlpha">Does the shape tag support alpha?</param>
        /// <param name="bounds">Bounds of the filled shape</param>
        /// <returns>Fill style</returns>
        private ShapeFillStyle CreateSolidFill(BitmapFillSource source, bool withAlpha, Rectangle bounds) {
            if (source == null)
                return null;

            // Only the colour from GetColor is used; the bounds play no part in a solid fill.
            SolidFill fill = new SolidFill();

            if (withAlpha)
                fill.eUyfPxISj(rjJaJMAc3JMGa8Efmvi.ArgbColor.eUyfPxISj(source.GetColor()));
            else
                fill.eUyfPxISj(SwfColorConverter.agc(source.GetColor()));

            return fill;
        }

        /// <summary>
        /// Convert a gradient fill to a SWF fill style
        /// </summary>
        /// <param name="source">Source gradient</param>
        /// <param name="withAlpha">Does the shape tag support alpha?</param>
        /// <param name="bounds">Bounds of the filled shape</param>
        /// <returns>Fill style</returns>
        private ShapeFillStyle CreateGradientFill(GradientFillSource source, bool withAlpha, Rectangle bounds) {
            if (source == null)
                return null;

            GradientKind kind;
            // A style value of 0 selects a linear gradient and any other value a radial one.
            if (source.GetStyle() == 0)
                kind = GradientKind.LinearGradient;
            else
                kind = GradientKind.RadialGradient;

            GradientFill fill = new GradientFill(kind);

            // Each AlphaColor stop becomes one GradientRecord carrying its alpha byte and colour,
            // in the order GetRecords yields them.
            foreach (AlphaColor stop in source.GetRecords()) {
                GradientRecord record = new GradientRecord();
                record.c2ZUaaxVq((byte)stop.get_Alpha());
                if (withAlpha)
                    record.cVFsgOwiF(rjJaJMAc3JMGa8Efmvi.ArgbColor.eUyfPxISj(stop.get_Color()));
                else
                    record.cVFsgOwiF(SwfColorConverter.agc(stop.get_Color()));

                // The stop collection is created lazily on the first stop, so a gradient with no
                // stops never gets one.
                if (fill.keuv4cFF6() == null)
                    fill.aeb(new GradientStopCollection());
                fill.keuv4cFF6().AddStop(record);
            }

            // The gradient is centred on the shape: for bounds with Left 10 and Width 100 the
            // centre is (10 + 50) * 20 = 1200 twips; integer division drops the half pixel of an
            // odd width.
            int centerX = (bounds.Left + bounds.Width / 2) * 20;
            int centerY = (bounds.Top + bounds.Height / 2) * 20;
            // A fresh matrix is attached first, and the translation and scale below are applied to
            // it through aea().
            fill.eUyfPxISj(new TransformMatrix());

            // The SWF gradient square spans 32768 twips, so shape size in twips over 32768 fits it
            // to the bounds: a 100 pixel wide shape gives 2000 / 32768, about 0.061. A zero width
            // or height gives a scale of 0.
            double scaleX = 1d / (32768d / (bounds.Width * 20d));
            double scaleY = 1d / (32768d / (bounds.Height * 20d));

            fill.aea().Translate(centerX, centerY);
            fill.aea().Scale(scaleX, scaleY);

            return fill;
        }

        /// <summary>
        /// Fill style tags produce no output
        /// </summary>
        /// <param name="tag"></param>
        internal override void Visit(FillStyleTag tag) {
        }

        /// <summary>
        /// Compile an ellipse shape into SWF
        /// </summary>
        /// <param name="shape">Shape to be compiled</param>
        internal override void Visit(DrawableShape shape) {
            // An already compiled shape is skipped, so a shape shared by several placements is
            // defined only once.
            if (compiledIds.Contains(shape))
                return;

            // The shape tag variant comes from CurrentMode, and only a DefineShape3Tag gets alpha
            // colours below.
            ShapeCharacter tag = ShapeCharacter.CreateByTypeId((uint)CurrentMode);
            // Bounds in twips: Left 10, Top 5, Width 100 and Height 60 give x from 200 to 2200 and
            // y from 100 to 1300.
            tag.GetBounds().SetXMin(shape.GetBounds().Left * 20);
            tag.GetBounds().SetXMax((shape.GetBounds().Width + shape.GetBounds().Left) * 20);
            tag.GetBounds().SetYMin(shape.GetBounds().Top * 20);
            tag.GetBounds().SetYMax((shape.GetBounds().Top + shape.GetBounds().Height) * 20);

            bool withAlpha = tag is DefineShape3Tag;

            #region    LineStyle
            // Each style is appended only when present, so the shape has at most one line style
            // and one fill style.
            if (shape.LineStyle != null) {
                LineStyle lineStyle = CreateLineStyle(shape.LineStyle, withAlpha, null);
                tag.GetShapeData().bRNxEvNbH().re(lineStyle);
            }
            #endregion

            #region    FillStyle
            if (shape.FillStyle != null) {
                // CreateFillStyle gets the same bounds so a gradient is centred and scaled to this
                // shape.
                ShapeFillStyle fillStyle = CreateFillStyle(shape.FillStyle, withAlpha, shape.GetBounds());
                tag.GetShapeData().N3RUSNq7O().AppendFillStyle(fillStyle);
            }
            #endregion

            #region    Draw
            // The pen starts at the top centre of the bounding box in absolute twips; the curve
            // records that follow are relative, so the ellipse is traced from there.
            MoveRecord move = new MoveRecord((shape.GetBounds().Left + shape.GetBounds().Width / 2) * 20, (shape.GetBounds().Top) * 20);
            // Index 1 is passed only when the matching style was added above; without a style that
            // value is left unset.
            if (shape.LineStyle != null)
                move.IDXWRUNBM(1);
            if (shape.FillStyle != null)
                move.CdApI8ZD2(1);
            tag.GetShapeData().QqbnsrHsi().AddRecord(move);

            // The ellipse is drawn as 360 / 8 = 45 quadratic curves. Each control point is pushed
            // out along the tangent by tan(4 degrees) times the radius so the curve bulges toward
            // the true arc. The radii are half the width and height in twips, the curves go round
            // from the top centre, and each record holds deltas from the point before.
            int step = 8;
            // lastX and lastY start at the top centre relative to the ellipse centre, (0, -Height
            // * 10), which is where the move record put the pen; half a pixel size times 20 is the
            // size times 10.
            int lastX = 0;
            int lastY = -shape.GetBounds().Height * 10;
            // Angles run -82, -74 and so on up to 270 degrees, which is the top again, so the
            // outline closes on the start point.
            for (int angle = step - 90; angle <= 270; angle += step) {
                // Worked case for Width 100 and Height 60 at -82 degrees: the anchor is about
                // (139.2, -594.2) and the control about (69.9, -600.0), so from (0, -600) the
                // record holds control delta (69, 0) and anchor delta (70, 6).
                double anchorX = (shape.GetBounds().Width * 10 * Math.Cos(DegreeConverter.cBtrMSB4o(angle)));
                double anchorY = (shape.GetBounds().Height * 10 * Math.Sin(DegreeConverter.cBtrMSB4o(angle)));
                //  由中心点计算方法求得曲线上任一点的半径，并计算出这个半径所代表的角度
                //  * tan(是八等份圆形的角度 / 2) * cos(当前计算出的半径角 减去 90度)
                //  90度转换为颠倒一条半径的位置
                double controlX = anchorX + (shape.GetBounds().Width * 10 * Math.Tan(DegreeConverter.cBtrMSB4o(step / 2)) * Math.Cos(DegreeConverter.cBtrMSB4o(angle - 90)));
                double controlY = anchorY + (shape.GetBounds().Height * 10 * Math.Tan(DegreeConverter.cBtrMSB4o(step / 2)) * Math.Sin(DegreeConverter.cBtrMSB4o(angle - 90)));

                CurvedEdgeRecord curve = new CurvedEdgeRecord();
                // Every delta is taken between truncated values and lastX and lastY keep the
                // truncated anchor, so after each record the pen sits exactly on that anchor and
                // rounding errors do not add up round the outline.
                curve.hXUMFd5fq((int)controlX - lastX);
                curve.XfoBOErX4((int)controlY - lastY);
                curve.hjmxLqnUM((int)anchorX - (int)controlX);
                curve.I0tcsWQIF((int)anchorY - (int)controlY);

                tag.GetShapeData().QqbnsrHsi().AddRecord(curve);
                lastX = (int)anchorX;
                lastY = (int)anchorY;
            }
            #endregion

            // The id is taken only after the shape is built, and the shape is recorded in
            // compiledIds after the tag is added, so later placements can find it.
            ushort id = movie.SRFfyExe3();
            tag.CharacterId = id;
            movie.Add(tag);

            compiledIds.Add(shape, id);
        }

        /// <summary>
        /// Compile a closed polygon into SWF
        /// </summary>
        /// <param name="polygon">Polygon to be compiled</param>
        internal override void Visit(PolygonShape polygon) {
            if (compiledIds.Contains(polygon))
                return;

            // An empty point list produces no shape and no id, so a later lookup of this polygon
            // in compiledIds finds nothing.
            if (polygon.GetPoints().Count == 0)
                return;

            ShapeCharacter tag = ShapeCharacter.CreateByTypeId((uint)CurrentMode);
            Rectangle bounds = polygon.GetBounds();
            tag.GetBounds().SetXMin(bounds.Left * 20);
            tag.GetBounds().SetXMax((bounds.Width + bounds.Left) * 20);
            tag.GetBounds().SetYMin(bounds.Top * 20);
            tag.GetBounds().SetYMax((bounds.Top + bounds.Height) * 20);

            bool withAlpha = tag is DefineShape3Tag;

            #region    LineStyle
            if (polygon.LineStyle != null) {
                LineStyle lineStyle = CreateLineStyle(polygon.LineStyle, withAlpha, polygon.GetPoints());
                tag.GetShapeData().bRNxEvNbH().re(lineStyle);
            }
            #endregion

            #region    FillStyle
            if (polygon.FillStyle != null) {
                ShapeFillStyle fillStyle = CreateFillStyle(polygon.FillStyle, withAlpha, bounds);
                tag.GetShapeData().N3RUSNq7O().AppendFillStyle(fillStyle);
            }
            #endregion

            #region    Draw
            // The path starts at first, converted to twips; current then tracks the pen position
            // in pixels so each edge can be a difference.
            Point first = polygon.GetPoints().ue(0);
            Point current = new Point(first.X, polygon.GetPoints().ue(0).Y);
            MoveRecord move = new MoveRecord(current.X * 20, current.Y * 20);
            if (polygon.LineStyle != null)
                move.IDXWRUNBM(1);
            if (polygon.FillStyle != null)
                move.CdApI8ZD2(1);
            tag.GetShapeData().QqbnsrHsi().AddRecord(move);

            //  Draw line by line except the first point
            IEnumerator points = polygon.GetPoints().GetEnumerator();
            int index = 0;
            while (points.MoveNext()) {
                if (index != 0) {
                    Point next = (Point)points.Current;
                    int deltaX = (next.X - current.X) * 20;
                    int deltaY = (next.Y - current.Y) * 20;
                    LineEdgeRecord edge = new LineEdgeRecord(deltaX, deltaY);
                    tag.GetShapeData().QqbnsrHsi().AddRecord(edge);
                    current = next;
                } else
                    index++;
            }

            //  Close path by drawing the first point again
            Point start = (Point)polygon.GetPoints().ue(0);
            int closeX = (start.X - current.X) * 20;
            int closeY = (start.Y - current.Y) * 20;
            LineEdgeRecord closingEdge = new LineEdgeRecord(closeX, closeY);
            tag.GetShapeData().QqbnsrHsi().AddRecord(closingEdge);
            #endregion

            ushort id = movie.SRFfyExe3();
            tag.CharacterId = id;
            movie.Add(tag);

            compiledIds.Add(polygon, id);
        }

        /// <summary>
        /// Compile an open line into SWF
        /// </summary>
        /// <param name="line">Line to be compiled</param>
        internal override void Visit(LineStyleTag line) {
            if (compiledIds.Contains(line))
                return;

            // Fewer than two points cannot form an edge, so such lines are not compiled and get no
            // id.
            if (line.wafNu9obv().Count < 2)
                return;

            // Bounds come from H05rYUkOm and are converted to twips like those of the other
            // shapes.
            ShapeCharacter tag = ShapeCharacter.CreateByTypeId((uint)CurrentMode);
            Rectangle bounds = line.H05rYUkOm();
            tag.GetBounds().SetXMin(bounds.Left * 20);
            tag.GetBounds().SetXMax((bounds.Width + bounds.Left) * 20);
            tag.GetBounds().SetYMin(bounds.Top * 20);
            tag.GetBounds().SetYMax((bounds.Top + bounds.Height) * 20);

            #region    LineStyle
            // An open line has no fill style; its move record only selects the line style, and the
            // path is left open with no closing edge.
            if (line.LineStyle != null) {
                bool withAlpha = tag is DefineShape3Tag;
                LineStyle lineStyle = CreateLineStyle(line.LineStyle, withAlpha, line.wafNu9obv());
                tag.GetShapeData().bRNxEvNbH().re(lineStyle);
            }
            #endregion

            #region    Draw
            Point first = line.wafNu9obv().ue(0);
            Point current = new Point(first.X, line.wafNu9obv().ue(0).Y);
            MoveRecord move = new MoveRecord(current.X * 20, current.Y * 20);
            if (line.LineStyle != null)
                move.IDXWRUNBM(1);
            tag.GetShapeData().QqbnsrHsi().AddRecord(move);

            //  Draw line by line except the first point
            IEnumerator points = line.wafNu9obv().GetEnumerator();
            int index = 0;
            while (points.MoveNext()) {
                if (index != 0) {
                    Point next = (Point)points.Current;
                    int deltaX = (next.X - current.X) * 20;
                    int deltaY = (next.Y - current.Y) * 20;
                    LineEdgeRecord edge = new LineEdgeRecord(deltaX, deltaY);
                    tag.GetShapeData().QqbnsrHsi().AddRecord(edge);
                    current = next;
                } else
                    index++;
            }
            #endregion

            ushort id = movie.SRFfyExe3();
            tag.CharacterId = id;
            movie.Add(tag);

            compiledIds.Add(line, id);
        }

        /// <summary>
        /// Compile all frames of a timeline into SWF
        /// </summary>
        /// <param name="timeline">Timeline to be compiled</param>
        internal override void Visit(Timeline2 timeline) {
            // A null timeline is ignored.
            if (timeline == null)
                return;

            //  Compile all frames
            for (uint frame = 0; frame < timeline.SlotCount(); frame++) {
                FrameCollection continuing = timeline.GetContinuingElements(frame);
                if (continuing != null) {
                    IEnumerator items = continuing.GetEnumerator();
                    while (items.MoveNext()) {
                        Element element = (Element)items.Current;
                        // From mode 3 up the reference carries only the yElAYWRNk value; below
                        // that the block also needs the element's character id, which must already
                        // be in compiledIds or the unboxing cast throws.
                        if (CurrentMode >= 3) {
                            CharacterRef reference = new CharacterRef((ushort)element.yElAYWRNk());
                            container.Tags.AddItem(reference);
                        } else {
                            ushort id = (ushort)compiledIds[element];
                            CharacterRefBlock block = new CharacterRefBlock(id, (ushort)element.yElAYWRNk());
                            container.Tags.AddItem(block);
                        }
                    }
                }

                FrameCollection starting = timeline.GetElementsStartingAt(frame);
                IEnumerator enumerator = starting.GetEnumerator();

                while (enumerator.MoveNext()) {
                    // Only elements whose content is a Timelines.Sprite are expanded; its frames
                    // are copied into this timeline from the current frame on, and the sprite
                    // itself gets no definition since its Visit is empty.
                    if (((Element)enumerator.Current).X2Lsf0hvU() != null && ((Element)enumerator.Current).X2Lsf0hvU() is Timelines.Sprite) {
                        uint duration = ((Element)enumerator.Current).ifJmuK1eP();
                        Timelines.Sprite sprite = (Timelines.Sprite)((Element)enumerator.Current).X2Lsf0hvU();
                        // PlayOnce copies duration frames and SingleFrame copies one. Loop copies
                        // the whole sprite back to back until the start reaches frame + duration:
                        // with duration 10 and a four frame sprite, copies start at frame, frame +
                        // 4 and frame + 8.
                        if (sprite.GetKind() == FrameRepeatMode.PlayOnce)
                            timeline.CopyRange(sprite.Frames, frame, duration);
                        else if (sprite.GetKind() == FrameRepeatMode.SingleFrame)
                            timeline.CopyRange(sprite.Frames, frame, 1);
                        else if (sprite.GetKind() == FrameRepeatMode.Loop) {
                            uint position = frame;
                            while (position < frame + duration) {
                                timeline.CopyRange(sprite.Frames, position, sprite.Frames.SlotCount());
                                position += sprite.Frames.SlotCount();
                            }
                        }
                    }
                }

                // The CopyRange calls above write into this timeline, so the collection read
                // before them may no longer match it.
                starting = timeline.GetElementsStartingAt(frame);    //  Get again
                enumerator = starting.GetEnumerator();
                while (enumerator.MoveNext()) {
                    // Content is compiled before the element, so its definition is in the movie
                    // and its id is in compiledIds by the time the element's own visit places it.
                    // Elements with null content are neither compiled nor placed here.
                    if (((Element)enumerator.Current).X2Lsf0hvU() != null)
                        ((Element)enumerator.Current).X2Lsf0hvU().Compile(this);

                    // Sprite content is not placed as an element, because its frames were already
                    // copied into the timeline.
                    if (((Element)enumerator.Current).X2Lsf0hvU() != null && !(((Element)enumerator.Current).X2Lsf0hvU() is Timelines.Sprite))
                        ((Element)enumerator.Current).Compile(this);
                }

                // Action spans are compiled after all placements of the frame and before the layer
                // elements.
                CellBucket spans = timeline.GetSpansStartingAt(frame);
                IEnumerator spanEnumerator = spans.GetEnumerator();
                while (spanEnumerator.MoveNext())
                    ((ActionBlock)spanEnumerator.Current).Compile(this);

                // Layer elements are created for this frame and compiled last, just before the
                // frame is closed.
                FrameCollection layers = timeline.CreateLayerElements(frame);
                IEnumerator layerEnumerator = layers.GetEnumerator();
                while (layerEnumerator.MoveNext())
                    ((Element)layerEnumerator.Current).Compile(this);

                // Each pass adds one ShowFrameTag to container, ending the frame there.
                container.Tags.AddItem(new ShowFrameTag());

            }
        }

        /// <summary>
        /// Compile a styled shape with its state records into SWF
        /// </summary>
        /// <param name="style">Style to be compiled</param>
        internal override void Visit(ShapeStyle style) {
            // The style becomes one CharacterData holding up to four ButtonRecords, for the
            // outline, fill, shadow and border layers, followed by an optional ClipActionTag with
            // the same id.
            if (compiledIds.Contains(style))
                return;

            CharacterData definition = new CharacterData();
            definition.Y8iwBfRj1(false);

            // The outline's content is compiled first so its id can be read from compiledIds; if
            // no id was registered, GOkeFaaWB is not called. Besides its own flag agn, the outline
            // record turns on the flag of every other layer the style lacks.
            if (style.HasOutline()) {
                style.GetOutline().X2Lsf0hvU().Compile(this);
                ButtonRecord outlineRecord = new ButtonRecord();
                outlineRecord.agn(true);
                outlineRecord.ekMAto5Yo(style.HasFillPaint() ? false : true);
                outlineRecord.XhZqjRfVv(style.HasShadow() ? false : true);
                outlineRecord.agm(style.HasBorder() ? false : true);
                // qvcj9ud6V gets the layer element's yElAYWRNk value, while the character id comes
                // from compiledIds.
                outlineRecord.qvcj9ud6V((ushort)style.GetOutline().yElAYWRNk());
                if (compiledIds.Contains(style.GetOutline().X2Lsf0hvU()))
                    outlineRecord.GOkeFaaWB((ushort)compiledIds[style.GetOutline().X2Lsf0hvU()]);
                // Matrix and colour values come from CreateMatrix and CreateEnvelope, which accept
                // only a PlacedObject or a Sprites.Sprite as the layer element.
                outlineRecord.C9i55O0rS(CreateMatrix(style.GetOutline()));
                outlineRecord.agq(CreateEnvelope(style.GetOutline()));

                definition.ahSNscpdb().Add(outlineRecord);
            }

            // Each optional layer first compiles the object from zi().qk() when both are non-null,
            // so the ClipActionTag below can read its id, and then compiles the layer content. The
            // fill record turns on only ekMAto5Yo.
            if (style.HasFillPaint()) {

                if (style.GetFillPaint().zi() != null && style.GetFillPaint().zi().qk() != null) {
                    style.GetFillPaint().zi().qk().Compile(this);
                }
                style.GetFillPaint().X2Lsf0hvU().Compile(this);

                ButtonRecord fillRecord = new ButtonRecord();
                fillRecord.agn(false);
                fillRecord.ekMAto5Yo(true);
                fillRecord.XhZqjRfVv(false);
                fillRecord.agm(false);
                fillRecord.qvcj9ud6V((ushort)style.GetFillPaint().yElAYWRNk());
                if (compiledIds.Contains(style.GetFillPaint().X2Lsf0hvU()))
                    fillRecord.GOkeFaaWB((ushort)compiledIds[style.GetFillPaint().X2Lsf0hvU()]);
                fillRecord.C9i55O0rS(CreateMatrix(style.GetFillPaint()));
                fillRecord.agq(CreateEnvelope(style.GetFillPaint()));

                definition.ahSNscpdb().Add(fillRecord);
            }
            // Same steps as for the fill layer, with only XhZqjRfVv turned on.
            if (style.HasShadow()) {
                if (style.GetShadow().zi() != null && style.GetShadow().zi().qk() != null) {
                    style.GetShadow().zi().qk().Compile(this);
                }
                style.GetShadow().X2Lsf0hvU().Compile(this);

                ButtonRecord shadowRecord = new ButtonRecord();
                shadowRecord.agn(false);
                shadowRecord.ekMAto5Yo(false);
                shadowRecord.XhZqjRfVv(true);
                shadowRecord.agm(false);
                shadowRecord.qvcj9ud6V((ushort)style.GetShadow().yElAYWRNk());
                if (compiledIds.Contains(style.GetShadow().X2Lsf0hvU()))
                    shadowRecord.GOkeFaaWB((ushort)compiledIds[style.GetShadow().X2Lsf0hvU()]);
                shadowRecord.C9i55O0rS(CreateMatrix(style.GetShadow()));
                shadowRecord.agq(CreateEnvelope(style.GetShadow()));

                definition.ahSNscpdb().Add(shadowRecord);
            }
            // Same steps again, with only agm turned on.
            if (style.HasBorder()) {
                if (style.GetBorder().zi() != null && style.GetBorder().zi().qk() != null) {
                    style.GetBorder().zi().qk().Compile(this);
                }
                style.GetBorder().X2Lsf0hvU().Compile(this);

                ButtonRecord borderRecord = new ButtonRecord();
                borderRecord.agn(false);
                borderRecord.ekMAto5Yo(false);
                borderRecord.XhZqjRfVv(false);
                borderRecord.agm(true);
                borderRecord.qvcj9ud6V((ushort)style.GetBorder().yElAYWRNk());
                if (compiledIds.Contains(style.GetBorder().X2Lsf0hvU()))
                    borderRecord.GOkeFaaWB((ushort)compiledIds[style.GetBorder().X2Lsf0hvU()]);
                borderRecord.C9i55O0rS(CreateMatrix(style.GetBorder()));
                borderRecord.agq(CreateEnvelope(style.GetBorder()));

                definition.ahSNscpdb().Add(borderRecord);
            }

            // The definition gets its id and is added to the movie only after every layer's
            // content was compiled, so each tag it refers to is already in the movie.
            ushort id = movie.SRFfyExe3();
            definition.CharacterId = id;
            movie.Add(definition);

            // The ClipActionTag uses the same id and is added right after the definition. A layer
            // contributes to it only when its zi() is non-null, giving the id compiled above and a
            // definition built by CreateButtonDefinition.
            if (style.HasAnyLayer()) {
                ClipActionTag action = new ClipActionTag();
                action.CharacterId = id;
                if (style.HasOutline() && style.GetOutline().zi() != null) {
                    action.ls((ushort)compiledIds[style.GetOutline().zi().qk()]);
                    action.n7DhQLbTW(CreateButtonDefinition(style.GetOutline().zi()));
                }
                if (style.HasFillPaint() && style.GetFillPaint().zi() != null) {
                    action.oi8XNB6sK((ushort)compiledIds[style.GetFillPaint().zi().qk()]);
                    action.x9hUyRdYK(CreateButtonDefinition(style.GetFillPaint().zi()));
                }
                if (style.HasShadow() && style.GetShadow().zi() != null) {
                    action.WXUegID8F((ushort)compiledIds[style.GetShadow().zi().qk()]);
                    action.MKtZYBeu4(CreateButtonDefinition(style.GetShadow().zi()));
                }
                if (style.HasBorder() && style.GetBorder().zi() != null) {
                    action.j6d77fPaq((ushort)compiledIds[style.GetBorder().zi().qk()]);
                    action.AO2211TU7(CreateButtonDefinition(style.GetBorder().zi()));
                }
                movie.Add(action);
            }

            compiledIds.Add(style, id);
        }

        /// <summary>
        /// Return the fill and line values of an element
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        private MtkQ65459tmeDsgyXGA.ArgbColor CreateEnvelope(Element element) {
            // A PlacedObject gets a default ArgbColor; any other element is cast to
            // Sprites.Sprite, which throws InvalidCastException for other types.
            if (element is PlacedObject) {
                return new MtkQ65459tmeDsgyXGA.ArgbColor();
            } else {
                Sprites.Sprite sprite = (Sprites.Sprite)element;

                MtkQ65459tmeDsgyXGA.ArgbColor envelope = new MtkQ65459tmeDsgyXGA.ArgbColor();
                // Fill values go to the first four setters and line values to the other four; with
                // neither present the result stays as constructed.
                if (sprite.HasFill() || sprite.HasLine()) {
                    if (sprite.HasFill()) {
                        envelope.IDXWRUNBM(sprite.GetFillValue().XyjUsytNJ);
                        envelope.VINIF1q0c(sprite.GetFillValue().ua);
                        envelope.auo(sprite.GetFillValue().wafNu9obv);
                        envelope.b68uOe6uP(sprite.GetFillValue().d7JkcuhYZ);
                    }
                    if (sprite.HasLine()) {
                        envelope.tVhGmrkWZ(sprite.GetLineValue().XyjUsytNJ);
                        envelope.CdApI8ZD2(sprite.GetLineValue().ua);
                        envelope.Xt5LgjnoT(sprite.GetLineValue().wafNu9obv);
                        envelope.FOwEAQQRA(sprite.GetLineValue().d7JkcuhYZ);
                    }
                }
                return envelope;
            }
        }

        /// <summary>
        /// Return the SWF matrix of an element
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        private TransformMatrix CreateMatrix(Element element) {
            // As in CreateEnvelope, a PlacedObject gets a fresh matrix and anything else must be a
            // Sprites.Sprite.
            if (element is PlacedObject) {
                return new TransformMatrix();
            } else {
                Sprites.Sprite sprite = (Sprites.Sprite)element;
                int x, y;
                Point location = sprite.jI9kPYqZn();
                // A location of (5, 7) gives a starting translation of (100, 140) twips.
                x = location.X * 20;
                y = sprite.jI9kPYqZn().Y * 20;

                TransformMatrix matrix = new TransformMatrix(x, y);

                // Offset, skew, rotation and scale are applied in this fixed order, each only when
                // its Has check is true. Visit(Sprites.Sprite) applies them in the same order, so
                // both paths build the same transform.
                if (sprite.HasOffset()) {
                    matrix.Translate(sprite.OffsetX * 20, sprite.OffsetY * 20);
                }
                if (sprite.HasSkew()) {
                    matrix.Skew(sprite.Rotation, sprite.Skew);
                }
                if (sprite.HasDepth()) {
                    matrix.Rotate(sprite.Depth);
                }
                if (sprite.HasScale()) {
                    matrix.Scale(sprite.ScaleX, sprite.ScaleY);
                }
                return matrix;
            }
        }

        /// <summary>
        /// Compile an animation into a SWF sprite
        /// </summary>
        /// <param name="animation">Animation to be compiled</param>
        internal override void Visit(Animation2 animation) {
            // An animation is compiled once; later visits reuse the id in compiledIds.
            if (compiledIds.Contains(animation))
                return;

            SpriteTag sprite = new SpriteTag();

            // container is swapped so the frame placements and ShowFrame tags go into the sprite,
            // while definitions still go to movie and so come before the sprite tag. Restoring it
            // afterwards sends later placements back to the outer container.
            ITagContainer previous = container;
            container = sprite;

            animation.Frames.Accept(this);   //  Write frames into the sprite

            container = previous;

            // The sprite's id is assigned after its frames are compiled, and the sprite is added
            // to movie after every definition its frames produced.
            ushort id = movie.SRFfyExe3();
            sprite.CharacterId = id;

            movie.Add(sprite);
            compiledIds.Add(animation, id);
        }

        /// <summary>
        /// Converts a button instance to its SWF definition
        /// </summary>
        /// <param name="button">Button instance</param>
        /// <returns>Converted button definition</returns>
        private ButtonRecordDefinition CreateButtonDefinition(ButtonInstance button) {
            // vBdSBLhcq gets MAL0wKcS1 cast to ushort. Only ButtonKind.Menu sets aorDhXGry; other
            // kinds leave it unset.
            ButtonRecordDefinition definition = new ButtonRecordDefinition();

            definition.vBdSBLhcq((ushort)button.MAL0wKcS1());

            if (button.hgTQ4UexW() == ButtonKind.Menu)
                definition.aorDhXGry(true);

            definition.yiORpatTM(button.qi());
            definition.ui((uint)button.o63SR0RBY());
            definition.OH0l9cFY9((uint)button.siP7hRF0m());

            // Each action record becomes one ButtonActionCondition with its three values cast as
            // shown, in enumeration order; with no action source the list stays empty.
            if (button.QULNL5kxB() != null) {
                IEnumerator actions = button.QULNL5kxB().bbSr2ibjs().GetEnumerator();
                while (actions.MoveNext()) {
                    ButtonActionCondition condition = new ButtonActionCondition();
                    condition.wNqARDjSk((uint)((ButtonActionRecord)actions.Current).qbPrl7uof());
                    condition.uk((ushort)((ButtonActionRecord)actions.Current).zc());
                    condition.uj((ushort)((ButtonActionRecord)actions.Current).I9WxYD69o());

                    definition.pcK4LedaC().Add(condition);
                }
            }

            return definition;
        }

        /// <summary>
        /// Compile a button instance into SWF
        /// </summary>
        /// <param name="button">Button instance</param>
        internal override void Visit(ButtonInstance button) {
            // When qk() returns null the button emits nothing.
            if (button.qk() == null)
                return;

            // The target is compiled on demand, so a button may be visited before its target.
            // After this step its id must be in compiledIds, or the cast throws.
            if (!compiledIds.Contains(button.qk()))
                button.qk().Compile(this);

            ushort id = (ushort)compiledIds[button.qk()];

            // The AssetRegistry pairs the target id with the button definition and goes to
            // container, not movie, so inside an animation it ends up in the sprite.
            AssetRegistry registry = new AssetRegistry();
            registry.rM8Nd2UCf(id);
            registry.CLo1gNYKI(CreateButtonDefinition(button));

            container.Add(registry);
        }

        /// <summary>
        /// Compile an MP3 sound into a SWF sound stream
        /// </summary>
        /// <param name="sound">Sound element; its text is the file path</param>
        internal override void Visit(LabelElement sound) {
            // A sound is compiled once; its id is taken before the file is read.
            if (compiledIds.Contains(sound))
                return;

            ushort id = movie.SRFfyExe3();

            // The file named by the element's Text is opened and closed here, and its sample rate,
            // channel mode and frame count are read afterwards from the reader.
            Mp3FileReader reader = new Mp3FileReader();
            reader.Open(sound.Text);
            reader.Close();

            AudioSampleSettings settings = new AudioSampleSettings();
            settings.aql(1);

            // SWF rate codes: 44100 Hz is 3, 22050 is 2, 11025 is 1 and 5512 is 0; any other rate,
            // such as 48000, falls back to 3. The same mapping is repeated for the stream below.
            switch (reader.GetSampleRate()) {
                case 44100:
                    settings.aqk(3);
                    break;
                case 22050:
                    settings.aqk(2);
                    break;
                case 11025:
                    settings.aqk(1);
                    break;
                case 5512:
                    settings.aqk(0);
                    break;
                default:
                    settings.aqk(3);
                    break;
            }

            // The stream tag is created with the id taken above and the file path, and is marked
            // as MP3.
            AudioStreamTag stream = AudioStreamTag.rx1f99WRt(id, sound.Text);
            stream.wQiiJeXoH(AudioCompression.Mp3);
            switch (reader.GetSampleRate()) {
                case 44100:
                    stream.g29wftc7b(3);
                    break;
                case 22050:
                    stream.g29wftc7b(2);
                    break;
                case 11025:
                    stream.g29wftc7b(1);
                    break;
                case 5512:
                    stream.g29wftc7b(0);
                    break;
                default:
                    stream.g29wftc7b(3);
                    break;
            }
            stream.mO0O89Yhv(1);
            // Stereo and joint stereo both count as two channels; every other mode is written as
            // mono.
            if (reader.GetChannelMode() == AudioChannelMode.Stereo || reader.GetChannelMode() == AudioChannelMode.JointStereo)
                stream.fr1QHDi6e(1);
            else
                stream.fr1QHDi6e(0);
            // The sample count is the MP3 frame count times 1152, so 100 frames give 115200; the
            // product is cast to uint.
            stream.bncxuin3c((uint)(1152 * reader.GetFrameCount()));

            // The settings tag is added before the stream tag, and both go straight to the movie.
            movie.Add(settings);
            movie.Add(stream);

            compiledIds.Add(sound, id);
        }

        /// <summary>
        /// Compile a text detail into SWF
        /// </summary>
        /// <param name="detail">Text detail to be compiled</param>
        internal override void Visit(DetailRecord detail) {
            if (compiledIds.Contains(detail))
                return;

            TextLabel label = TextLabel.FromDetail(detail);

            // The font for this label is defined the first time any text element needs it, before
            // the text tag that refers to it.
            if (!fontMap.Contains(label)) {
                fontMap.cBtrMSB4o(label, movie.SRFfyExe3());
                movie.Add(fontMap.qdCNWp8Ro(label));
            }

            // Static details register only the font and are not recorded in compiledIds, so each
            // later visit repeats the font check but adds nothing else. Kinds other than Static
            // and Dynamic also add nothing beyond the font.
            if (detail.XDW2uihqe == TextKind.Static)
                return;

            if (detail.XDW2uihqe == TextKind.Dynamic) {
                EditTextTags.EditTextTag field = new EditTextTags.EditTextTag();
                field.CharacterId = movie.SRFfyExe3();
                field.SetFontId(fontMap.qdCNWp8Ro(label).CharacterId);
                // Font size times 20: a size of 12 gives a height of 240.
                field.SetFontHeight((ushort)(label.get_Font().Size * 20f));
                field.SetHtml(detail.iDLTMUCk8());
                bool isJustify = (detail.iixrSPmA4() == TextAlignment.Justify) ? true : false;
                field.SetReadOnly(isJustify);
                field.SetAutoSize(true);
                bool isCenter = detail.iixrSPmA4() == TextAlignment.Center ? true : false;
                field.SetMultiline(isCenter);
                bool isRightOrCenter = (detail.iixrSPmA4() == TextAlignment.Right || detail.iixrSPmA4() == TextAlignment.Center) ? true : false;
                field.SetPassword(isRightOrCenter);
                field.SetUseOutlines(false);
                // Initial text is set only when the detail's text is non-empty, and it is wrapped
                // in HTML by BuildHtmlText.
                if (detail.gOlusqmIs != null && detail.gOlusqmIs != string.Empty) {
                    field.SetInitialText(BuildHtmlText(detail));
                }
                field.SetWordWrap(false);
                field.SetAutoSize(false);
                field.SetReadOnly(false);
                field.SetBorder(detail.OMIVnax4s());
                field.SetAlignmentValue((byte)detail.vwF4cUS49);
                if (detail.qd() != null && detail.qd() != string.Empty) {
                    field.SetVariableName(detail.qd());
                }
                // The field's size is the detail's width and height in twips; margins, indent and
                // leading below are likewise pixel values times 20, cast to ushort.
                field.SetBounds(new NodeComparer(detail.Size.Width * 20, detail.Size.Height * 20));
                field.SetTextColor(rjJaJMAc3JMGa8Efmvi.ArgbColor.eUyfPxISj(detail.Color));
                field.SetLeftMargin((ushort)(((StyledElementBase)detail).heeANUEXf * 20));
                field.SetRightMargin((ushort)(((StyledElementBase)detail).emcsPvMMD * 20));
                field.SetIndent((ushort)(((StyledElementBase)detail).GgQJN5u0E * 20));
                field.SetLeading((ushort)(((StyledElementBase)detail).VF4UDq9xE * 20));

                movie.Add(field);
                // The field's own id is recorded, not the font's.
                compiledIds.Add(detail, field.CharacterId);
            }
        }

        /// <summary>
        /// Compile a text element into SWF
        /// </summary>
        /// <param name="text">Text element to be compiled</param>
        internal override void Visit(Data.Summaries.TextElement text) {
            if (compiledIds.Contains(text))
                return;

            TextLabel label = TextLabel.FromSummary(text);

            if (!fontMap.Contains(label)) {
                fontMap.cBtrMSB4o(label, movie.SRFfyExe3());
                movie.Add(fontMap.qdCNWp8Ro(label));
            }

            // The field gets its own id, separate from the font id it refers to.
            EditTextTags.EditTextTag field = new EditTextTags.EditTextTag();

            field.CharacterId = movie.SRFfyExe3();
            field.SetFontId(fontMap.qdCNWp8Ro(label).CharacterId);
            field.SetFontHeight((ushort)(label.get_Font().Size * 20f));
            field.SetHtml(text.GetItalic());
            bool isJustify = (text.GetAlignment() == TextAlignment.Justify) ? true : false;
            field.SetReadOnly(isJustify);
            field.SetAutoSize(false);
            bool isCenter = text.GetAlignment() == TextAlignment.Center ? true : false;
            field.SetMultiline(isCenter);
            bool isRightOrCenter = (text.GetAlignment() == TextAlignment.Right || text.GetAlignment() == TextAlignment.Center) ? true : false;
            field.SetPassword(isRightOrCenter);
            field.SetUseOutlines(false);
            // Unlike the detail path, the initial text is passed as it is, without BuildHtmlText.
            field.SetInitialText(text.gOlusqmIs);
            field.SetWordWrap(false);
            field.SetAutoSize(false);
            field.SetReadOnly(text.GetDirty());
            field.SetBorder(text.GetBold());
            field.SetAlignmentValue((byte)text.vwF4cUS49);
            if (text.GetText() != null && text.GetText() != string.Empty) {
                field.SetVariableName(text.GetText());
            }
            field.SetBounds(new NodeComparer(text.Size.Width * 20, text.Size.Height * 20));
            field.SetTextColor(rjJaJMAc3JMGa8Efmvi.ArgbColor.eUyfPxISj(text.Color));
            field.SetLeftMargin((ushort)(text.heeANUEXf * 20));
            field.SetRightMargin((ushort)(text.emcsPvMMD * 20));
            field.SetIndent((ushort)(text.GgQJN5u0E * 20));
            field.SetLeading((ushort)(text.VF4UDq9xE * 20));
            // A size of 0 or less leaves the maximum length unset; larger sizes are cast to
            // ushort.
            if (text.GetSize() > 0)
                field.SetMaxLength((ushort)text.GetSize());

            movie.Add(field);
            compiledIds.Add(text, field.CharacterId);
        }

        /// <summary>
        /// Compile a static or input text source into SWF
        /// </summary>
        /// <param name="record">Text source to be compiled</param>
        internal override void Visit(SourceRecord record) {
            if (compiledIds.Contains(record))
                return;

            TextLabel label = TextLabel.FromRecord(record);

            if (!fontMap.Contains(label)) {
                fontMap.cBtrMSB4o(label, movie.SRFfyExe3());
                movie.Add(fontMap.qdCNWp8Ro(label));
            }

            // Static text becomes a text definition: the string is recorded against the label in
            // fontMap through AddItem, and one text record lists a glyph entry per character.
            if (record.XDW2uihqe == TextKind.Static) {
                fontMap.AddItem(label, record.gOlusqmIs);

                TextDefinitionTag definition = null;
                // From mode 3 up DefineTextTag and alpha colours are used; below that the legacy
                // tag and SwfColorConverter.agc.
                if (CurrentMode >= 3) {
                    definition = new DefineTextTag();
                } else {
                    definition = new DefineTextTagLegacy();
                }

                definition.CharacterId = movie.SRFfyExe3();
                definition.UNrxDuQFX().SetRectangle(new Rectangle(0, 0, record.Size.Width, record.Size.Height));

                TextRecordTag textRecord = new TextRecordTag();
                // The record refers to the label's font by id and passes the font size times 20 to
                // two setters, once as ushort and once as short.
                textRecord.g29wftc7b(fontMap.qdCNWp8Ro(label).CharacterId);
                textRecord.B46uWFgG6((ushort)(label.get_Font().Size * 20f));
                textRecord.wQiiJeXoH((short)(label.get_Font().Size * 20f));
                if (CurrentMode >= 3) {
                    textRecord.mO0O89Yhv(rjJaJMAc3JMGa8Efmvi.ArgbColor.eUyfPxISj(record.Color));
                } else {
                    textRecord.mO0O89Yhv(SwfColorConverter.agc(record.Color));
                }

                // Whitespace is dropped, so "Hi there" produces seven glyph entries.
                System.CharEnumerator chars = record.gOlusqmIs.GetEnumerator();
                while (chars.MoveNext()) {
                    if (!Char.IsWhiteSpace(chars.Current)) {
                        textRecord.aorDhXGry().Add(new GlyphEntry(chars.Current));
                    }
                }

                definition.aen().Add(textRecord);

                movie.Add(definition);
                compiledIds.Add(record, definition.CharacterId);
                // Static records stop here; only Dynamic records go on, and any other kind
                // produces just the font.
                return;
            }

            // Dynamic records always get HTML text built by BuildHtmlText, word wrap on and no
            // border.
            if (record.XDW2uihqe == TextKind.Dynamic) {
                EditTextTags.EditTextTag field = new EditTextTags.EditTextTag();
                field.CharacterId = movie.SRFfyExe3();
                field.SetFontId(fontMap.qdCNWp8Ro(label).CharacterId);
                field.SetFontHeight((ushort)(label.get_Font().Size * 20f));
                field.SetHtml(true);
                field.SetReadOnly(false);
                field.SetAutoSize(true);
                field.SetMultiline(false);
                field.SetUseOutlines(false);
                field.SetInitialText(BuildHtmlText(record));
                field.SetWordWrap(true);
                field.SetAutoSize(false);
                field.SetBorder(false);
                field.SetAlignmentValue((byte)record.vwF4cUS49);
                field.SetBounds(new NodeComparer(record.Size.Width * 20, record.Size.Height * 20));
                field.SetTextColor(rjJaJMAc3JMGa8Efmvi.ArgbColor.eUyfPxISj(record.Color));
                field.SetLeftMargin((ushort)(record.heeANUEXf * 20));
                field.SetRightMargin((ushort)(record.emcsPvMMD * 20));
                field.SetIndent((ushort)(record.GgQJN5u0E * 20));
                field.SetLeading((ushort)(record.VF4UDq9xE * 20));

                movie.Add(field);
                compiledIds.Add(record, field.CharacterId);
            }
        }

        /// <summary>
        /// 返回 SWF HTML 文本的内容
        /// </summary>
        /// <param name="element">待转换的文本元素</param>
        /// <returns></returns>
        private string BuildHtmlText(StyledElementBase element) {
            // Builds one paragraph: a p tag with an align attribute always, a font tag only when
            // the element has a font, an anchor only for a LinkedTextSource with a link, and b or
            // i from the font's Bold and Italic. Tags are closed in the reverse order they were
            // opened.
            StringBuilder html = new StringBuilder();

            html.Append("<p align=\"");
            // An alignment outside the four cases leaves the attribute empty, giving align="".
            switch (element.vwF4cUS49) {
                case TextAlignType.Left:
                    html.Append("left");
                    break;
                case TextAlignType.Right:
                    html.Append("right");
                    break;
                case TextAlignType.Center:
                    html.Append("center");
                    break;
                case TextAlignType.Justify:
                    html.Append("justify");
                    break;
            }
            html.Append("\">");

            // For a Center element with a bold font face Sans of size 12 and text Hi, the result
            // is <p align="center"><font face="Sans" size="12" color="..."
            // letterSpacing="..."><b>Hi</b></font></p>; the colour string comes from
            // ColorFormatter.H05rYUkOm.
            if (element.QShbbflcm != null) {
                html.Append("<font face=\"");
                html.Append(element.QShbbflcm.Name);
                html.Append("\" size=\"");
                html.Append(element.QShbbflcm.Size.ToString());
                html.Append("\" color=\"");
                html.Append(ColorFormatter.H05rYUkOm(element.Color));
                html.Append("\" letterSpacing=\"");
                html.Append(element.K6Qp4SBXR);
                html.Append("\">");
            }


            StringPair link = null;
            // The anchor is opened whenever the link is non-null, with href only for a non-null
            // Name and Target only for a non-null Value; link stays null otherwise, so no closing
            // anchor is written.
            if (element is LinkedTextSource) {  //  有超链接
                link = ((LinkedTextSource)element).Link;
                if (link != null) {
                    html.Append("<a ");
                    if (link.Name != null) {
                        html.Append("href=\"");
                        html.Append(link.Name);
                        html.Append("\"");
                    }

                    if (link.Value != null) {
                        html.Append(" Target=\"");
                        html.Append(link.Value);
                        html.Append("\"");
                    }
                    html.Append(">");
                }
            }

            if (element.QShbbflcm != null && element.QShbbflcm.Bold) html.Append("<b>");
            if (element.QShbbflcm != null && element.QShbbflcm.Italic) html.Append("<i>");

            // The text is appended as it is, between the style tags.
            html.Append(element.gOlusqmIs);

            if (element.QShbbflcm != null && element.QShbbflcm.Italic) html.Append("</i>");
            if (element.QShbbflcm != null && element.QShbbflcm.Bold) html.Append("</b>");

            if (link != null) html.Append("</a>");

            if (element.QShbbflcm != null) html.Append("</font>");
            html.Append("</p>");

            return html.ToString();
        }

        /// <summary>
        /// Place a sprite on the display list
        /// </summary>
        /// <param name="sprite">Sprite to be placed</param>
        internal override void Visit(Sprites.Sprite sprite) {
            // When zi() is non-null, caHf1dJ6u is called on it with this writer before the
            // placement is built.
            if (sprite.zi() != null)
                sprite.zi().caHf1dJ6u(this);
            BranchNode placement = null;
            ushort id;
            int x, y;
            // With an element and a jBHfIelH4() of 0, the placement refers to the element's
            // compiled id, which must already be in compiledIds, at the location in twips.
            // Otherwise a BranchNode without a character id argument is built for yElAYWRNk, with
            // V9mYtcKVj set and a matrix at the location.
            if (sprite.GetElement() != null && sprite.jBHfIelH4() == 0) {
                id = (ushort)compiledIds[sprite.GetElement()];
                Point location = sprite.jI9kPYqZn();
                x = location.X * 20;
                Point position = sprite.jI9kPYqZn();
                y = position.Y * 20;

                placement = new BranchNode(id, sprite.yElAYWRNk(), x, y);
            } else {
                placement = new BranchNode();
                placement.pRwaPT5CN((ushort)sprite.yElAYWRNk());
                placement.V9mYtcKVj(true);
                int matrixX, matrixY;
                Point location = sprite.jI9kPYqZn();
                matrixX = location.X * 20;
                matrixY = sprite.jI9kPYqZn().Y * 20;

                placement.lEIGpsDEc(new TransformMatrix(matrixX, matrixY));
            }

            // Each transform step creates a matrix when the placement has none, then applies
            // offset, skew, rotation and scale in that order, the same as CreateMatrix.
            if (sprite.HasOffset()) {
                if (placement.TxLbYcrqV() == null)
                    placement.lEIGpsDEc(new TransformMatrix());
                placement.TxLbYcrqV().Translate(sprite.OffsetX * 20, sprite.OffsetY * 20);
            }
            if (sprite.HasSkew()) {
                if (placement.TxLbYcrqV() == null)
                    placement.lEIGpsDEc(new TransformMatrix());
                placement.TxLbYcrqV().Skew(sprite.Rotation, sprite.Skew);
            }
            if (sprite.HasDepth()) {
                if (placement.TxLbYcrqV() == null)
                    placement.lEIGpsDEc(new TransformMatrix());
                placement.TxLbYcrqV().Rotate(sprite.Depth);
            }
            if (sprite.HasScale()) {
                if (placement.TxLbYcrqV() == null)
                    placement.lEIGpsDEc(new TransformMatrix());
                placement.TxLbYcrqV().Scale(sprite.ScaleX, sprite.ScaleY);
            }
            // The colour values are created lazily and filled the same way as in CreateEnvelope.
            if (sprite.HasFill() || sprite.HasLine()) {
                if (placement.DVMIVfYPF() == null)
                    placement.ama(new MtkQ65459tmeDsgyXGA.ArgbColor());
                if (sprite.HasFill()) {
                    placement.DVMIVfYPF().IDXWRUNBM(sprite.GetFillValue().XyjUsytNJ);
                    placement.DVMIVfYPF().VINIF1q0c(sprite.GetFillValue().ua);
                    placement.DVMIVfYPF().auo(sprite.GetFillValue().wafNu9obv);
                    placement.DVMIVfYPF().b68uOe6uP(sprite.GetFillValue().d7JkcuhYZ);
                }
                if (sprite.HasLine()) {
                    placement.DVMIVfYPF().tVhGmrkWZ(sprite.GetLineValue().XyjUsytNJ);
                    placement.DVMIVfYPF().CdApI8ZD2(sprite.GetLineValue().ua);
                    placement.DVMIVfYPF().Xt5LgjnoT(sprite.GetLineValue().wafNu9obv);
                    placement.DVMIVfYPF().FOwEAQQRA(sprite.GetLineValue().d7JkcuhYZ);
                }
            }
            // The placement goes to container, so it lands in the current sprite or in the movie.
            container.Add(placement);
        }

        /// <summary>
        /// Place an object on the display list
        /// </summary>
        /// <param name="placed">Object to be placed</param>
        internal override void Visit(PlacedObject placed) {
            if (placed.zi() != null)
                placed.zi().caHf1dJ6u(this);

            ushort id;
            int x, y;
            // Without a scale the object is placed with its owner's compiled id at the location in
            // twips: as a BranchNode from mode 3 up, as a PlacedDisplayTag below.
            if (!placed.ShouldSerializeScale()) {
                id = (ushort)compiledIds[placed.GetOwner()];
                Point location = placed.jI9kPYqZn();
                x = location.X * 20;
                y = placed.jI9kPYqZn().Y * 20;
                if (CurrentMode >= 3) {
                    BranchNode placement = new BranchNode(id, placed.yElAYWRNk(), x, y);
                    container.Add(placement);
                    return;
                }
                PlacedDisplayTag display = new PlacedDisplayTag(id, (ushort)placed.yElAYWRNk(), x, y);
                container.Add(display);
                return;
            }

            // With a scale, only mode 3 and above write a record, which carries yElAYWRNk and
            // GetScale; below mode 3 nothing is written.
            if (CurrentMode >= 3) {
                BranchNode modification = new BranchNode();
                modification.pRwaPT5CN((ushort)placed.yElAYWRNk());
                modification.bRVSyvert(placed.GetScale());
                container.Add(modification);
            }
        }

        /// <summary>
        /// Timeline sprites are expanded by the timeline itself
        /// </summary>
        /// <param name="sprite"></param>
        internal override void Visit(Timelines.Sprite sprite) {
        }

        /// <summary>
        /// Text elements of this kind produce no output
        /// </summary>
        /// <param name="text"></param>
        internal override void Visit(Elements.TextElement text) {
        }

        /// <summary>
        /// Compile an image into SWF
        /// </summary>
        /// <param name="image">Image element to be compiled</param>
        internal override void Visit(ImageElement image) {
            if (compiledIds.Contains(image))
                return;

            // The bitmap and the shape that shows it get separate ids, bitmap first. Only the
            // shape's id is recorded in compiledIds, so placements of the image refer to the
            // shape.
            ushort bitmapId = movie.SRFfyExe3();

            #region	添加位图数据
            DefineFontTag bitmap;
            // The bitmap tag is added straight to movie.Tags, before the shape that uses it.
            bitmap = FontFactory.KYWrAUXif(image.Image, bitmapId);

            //  添加位图紧缩数据
            movie.Tags.AddItem(bitmap);
            #endregion

            #region	为位图定义定标器形状
            int x, y, width, height;
            Point location = image.Location;
            x = location.X;
            y = image.Location.Y;
            Size size = image.Size;
            width = size.Width;
            height = image.Size.Height;

            FirstShapeRecord shape = new FirstShapeRecord();
            shape.CharacterId = movie.SRFfyExe3();
            // Coordinates are the image location in twips minus 1: a 100 by 50 image at (10, 20)
            // gives bounds 199, 399, 2199 and 1399.
            shape.SetBounds(new NodeComparer(x * 20 - 1, y * 20 - 1, (x + width) * 20 - 1, (y + height) * 20 - 1));

            FillStyleList fillStyles = new FillStyleList();
            // Two bitmap fills are listed; the second uses bitmapId, with its matrix at the same
            // shifted origin as the path.
            fillStyles.AppendFillStyle(new BitmapFill(GradientKind.ClippedBitmap, 65535, new TransformMatrix(0, 0, 20d, 20d)));
            fillStyles.AppendFillStyle(new BitmapFill(GradientKind.ClippedBitmap, bitmapId, new TransformMatrix(x * 20 - 1, y * 20 - 1, 20d, 20d)));

            // The line style list is left empty.
            LineStyleArray lineStyles = new LineStyleArray();

            PathGeometry path = new PathGeometry();
            // The path moves to the shifted top left corner and walks right, down, left and up by
            // the image size in twips. For the 100 by 50 example the edges are (2000, 0), (0,
            // 1000), (-2000, 0) and (0, -1000), ending at the start, and a ShapeEndRecord ends the
            // records.
            path.AddRecord(new MoveRecord(x * 20 - 1, y * 20 - 1, 2));
            path.AddRecord(new LineEdgeRecord(width * 20, 0));
            path.AddRecord(new LineEdgeRecord(0, height * 20));
            path.AddRecord(new LineEdgeRecord(-width * 20, 0));
            path.AddRecord(new LineEdgeRecord(0, -height * 20));
            path.AddRecord(new ShapeEndRecord());

            shape.SetShapeData(new ColorTransform(fillStyles, lineStyles, path));

            movie.Tags.AddItem(shape);

            compiledIds.Add(image, shape.CharacterId);
            #endregion
        }

        /// <summary>
        /// Compile a frame pair tween into SWF
        /// </summary>
        /// <param name="tween">Tween to be compiled</param>
        internal override void Visit(FramePairTween tween) {
            // Each tween adds a tag with a fresh id to the movie. There is no compiledIds check
            // here, so each tween must be visited once: Hashtable.Add throws ArgumentException for
            // a repeated key.
            MR4sJHAQHtAtWgYewwe.ProtectTag tag = new MR4sJHAQHtAtWgYewwe.ProtectTag();
            ushort id = movie.SRFfyExe3();
            tag.CharacterId = id;

            movie.Add(tag);
            compiledIds.Add(tween, id);
        }

        /// <summary>
        /// Adjustments produce no output
        /// </summary>
        /// <param name="adjustment"></param>
        internal override void Visit(Adjustment adjustment) {
        }

        /// <summary>
        /// Compile a whole movie into SWF and write it to the output stream
        /// </summary>
        /// <param name="clip">Movie to be compiled</param>
        internal override void Visit(FlashMovieClip clip) {
            // Stage size in twips: a 550 by 400 clip gives 11000 by 8000.
            MovieHeaderTag header = new MovieHeaderTag();
            header.ly25RjhgL(new NodeComparer(clip.GetWidth() * 20, clip.GetHeight() * 20));
            header.xz((byte)clip.GetSwfVersion());
            // SetCurrentMode receives the same version that goes into the header. The visits that
            // choose tag variants test CurrentMode, so it is set before any frame is compiled.
            SetCurrentMode(clip.GetSwfVersion());

            header.RZT4ouRca(clip.GetFrameRate());
            // The signature is "CWS" only when looping is on and the version is above 5; every
            // other clip gets "FWS".
            if (clip.GetLooping() && clip.GetSwfVersion() > 5)
                header.xx("CWS");
            else
                header.xx("FWS");

            // movie is created here, once the header is complete; the other visits dereference it,
            // so none can run before this point.
            movie = new MovieBuilder(header);

            // Only the R, G and B parts of the background colour are written.
            BackgroundColorTag background = new BackgroundColorTag(clip.GetBackgroundColor().R, clip.GetBackgroundColor().G, clip.GetBackgroundColor().B);  //  Set background color
            movie.Tags.AddItem(background);

            // The ProtectTag and the EnableDebugger2Tag are added only for a non-empty title, and
            // the title string is what goes to SetPasswordHash.
            if (clip.GetTitle() != null && clip.GetTitle() != string.Empty) {
                movie.Tags.AddItem(new ProtectTags.ProtectTag());
                DebuggerTags.EnableDebugger2Tag debugger = new DebuggerTags.EnableDebugger2Tag();
                debugger.SetPasswordHash(clip.GetTitle());
                movie.Tags.AddItem(debugger);
            }

            // container must be the movie before the frames are walked, so top level placements
            // and ShowFrame tags land in the movie itself.
            container = movie;

            // Accept drives the visits for the whole frame tree; the compiled tags collect in
            // movie.
            clip.Frames.Accept(this);

            // The movie is written to the stream stored by the constructor only after all frames
            // are compiled.
            MovieWriter writer = new MovieWriter(OutputStreamField);
            writer.rx1f99WRt(movie);
        }
    }
}

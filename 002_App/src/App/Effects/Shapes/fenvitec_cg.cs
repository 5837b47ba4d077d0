/*
 * Turns one character of a System.Drawing font into a vector path by reading the glyph's native
 * outline through GDI, and wraps an element so that compiling, cloning and place-mode queries go
 * to an inner element. GetGlyphPath makes a GDI font handle and a device context on a 1x1 bitmap.
 * It asks GetGlyphOutline for the outline's byte size, fetches the outline, and walks each contour
 * into move, line-edge and curved-edge records, ending with a shape end record. GetEmSquare
 * supplies the divisor that scales every coordinate into a 1024-unit space. FixedToDouble and
 * FixedToInt decode the 16.16 fixed values that the nested marshaling structs carry.
 */
using System.Drawing;
using System;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Office.Interop.PowerPoint;


 namespace App.Placement
{
    /// <summary>
    /// Holds another element in _inner and forwards Compile, Clone and GetPlaceMode to it, so each
    /// of these dereferences _inner when called.
    /// </summary>
    internal class DelegatingPlaceable : bb.Element
    {
        
        private bb.Element _inner;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal DelegatingPlaceable()
        {
            Init();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Init()
        {
            base.Init();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal Sprites.Sprite InnerPath()
        {
            // The as cast yields null instead of throwing when _inner is not a Sprites.Sprite, so
            // callers have to check the result.
            return _inner as Sprites.Sprite;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal Placements.PlacedObject InnerBrush()
        {
            // Like InnerPath, this returns null when _inner is not a Placements.PlacedObject.
            return _inner as Placements.PlacedObject;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void Compile(TagWriters.TagWriterBase writer)
        {
            _inner.Compile(writer);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns the inner element's clone itself, so the copy is not wrapped in a
            // DelegatingPlaceable.
            return _inner.Clone();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override M7Fm1uZeyuCEApmxr5i.PlaceMode GetPlaceMode()
        {
            return _inner.GetPlaceMode();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ValidatePlaceMode()
        {
            switch (_inner.GetPlaceMode())
            {
                case (M7Fm1uZeyuCEApmxr5i.PlaceMode)0:
                    break;
                case (M7Fm1uZeyuCEApmxr5i.PlaceMode)1:
                    break;
            }
        }
    }
}
 namespace App.Fonts.Glyphs
{
    /// <summary>
    /// 文字封装
    /// </summary>
    internal class GlyphPathBuilder : M2J1AQfAfeDn8Sw9wo9.jYYAKrfcmSdh5HWXHJK
    {

        /// <summary>
        /// Curve record type codes from the GDI native outline: 1 is a run of straight segments
        /// (TT_PRIM_LINE) and 2 is a run of quadratic spline points (TT_PRIM_QSPLINE).
        /// </summary>
        private static readonly uint TtPrimLine = 1u;
        private static readonly uint TtPrimQSpline = 2u;

        //静态c++导入函数  (结构,指针.引用，数组)

        [System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "GetGlyphIndices")]
        protected static extern uint GetGlyphIndices(
             IntPtr hdc,
             string text,
             int count,
             [System.Runtime.InteropServices.Out()] ushort[] indices,
             uint flags);
        /// <summary>
        /// Called twice by GetGlyphPath. With a zero size and a null buffer it returns the bytes
        /// the outline needs. With a buffer it fills it and returns nonzero on success. The matrix
        /// is applied to the outline.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "GetGlyphOutline", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern uint GetGlyphOutline(
             IntPtr hdc,
             uint character,
             uint format,
             out GlyphPathBuilder.GlyphMetrics metrics,
             uint bufferSize,
             IntPtr buffer,
             ref GlyphPathBuilder.Matrix2 matrix);
        [System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool DeleteObject(IntPtr hObject);
        /// <summary>
        /// Uses the same two-call pattern: a size of 0 with a null buffer reports the bytes needed
        /// for the whole metrics record.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "GetOutlineTextMetrics")]
        private static extern uint GetOutlineTextMetrics(
             IntPtr hdc,
             uint size,
             IntPtr buffer);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal GlyphPathBuilder()
        {
        }
        /// <summary>
        /// Reads the font's em square from the outline text metrics of the font in hdc. Returns 0
        /// when the size query fails or the second call fails, and GetGlyphPath divides by this
        /// value. The unmanaged buffer is freed in the finally block, even if marshaling throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private uint GetEmSquare(IntPtr hdc)
        {
            uint emSquare = 0u;
            uint size = GlyphPathBuilder.GetOutlineTextMetrics(hdc, 0u, IntPtr.Zero);
            if (size == 0u)
            {
                return 0u;
            }
            IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal((int)size);
            try
            {
                if (GlyphPathBuilder.GetOutlineTextMetrics(hdc, size, buffer) != 0u)
                {
                    GlyphPathBuilder.OutlineTextMetric metrics;
                    // PtrToStructure copies by field order, so OutlineTextMetric has to match the
                    // native layout up to EmSquare for this read to be right.
                    metrics = (GlyphPathBuilder.OutlineTextMetric)System.Runtime.InteropServices.Marshal.PtrToStructure(buffer, typeof(GlyphPathBuilder.OutlineTextMetric));
                    emSquare = metrics.EmSquare;
                }
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
            }
            return emSquare;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private double FixedToDouble(GlyphPathBuilder.Fixed value)
        {
            // Value is the signed integer part, and Fraction counts 1/65536 steps, read as
            // unsigned through the ushort cast. For example, Value 3 with Fraction 32768 gives
            // 3.5, and a Fraction stored as -32768 also reads as 32768.
            return (double)value.Value + (double)(ushort)value.Fraction * 1.52587890625E-05;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int FixedToInt(GlyphPathBuilder.Fixed value)
        {
            // The int cast truncates toward zero, so 2.75 becomes 2 and -2.75 becomes -2.
            // Coordinates lose their fraction before they are scaled.
            return (int)this.FixedToDouble(value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal YcHPRf49mi5NcFUASQ1.PathGeometry GetGlyphPath(System.Drawing.Font font, char character)
        {
            YcHPRf49mi5NcFUASQ1.PathGeometry path = new YcHPRf49mi5NcFUASQ1.PathGeometry();
            GlyphPathBuilder.GlyphMetrics metrics = default(GlyphPathBuilder.GlyphMetrics);
            GlyphPathBuilder.Matrix2 matrix = this.CreateIdentityMatrix();
            // ToHfont creates a GDI font handle, which DeleteObject releases after the drawing
            // objects are disposed.
            IntPtr hFont = font.ToHfont();
            // The 1x1 bitmap exists only to give a Graphics whose device context the GDI calls can
            // use.
            using (Bitmap bitmap = new Bitmap(1, 1))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    IntPtr hdc = graphics.GetHdc();
                    // Hands the device context and the font handle to iixrSPmA4 before any outline
                    // or metrics query runs on hdc.
                    GlyphPathBuilder.iixrSPmA4(hdc, hFont);
                    // Format 2 is GGO_NATIVE. The buffer holds, for each contour, a polygon header
                    // followed by curve records.
                    uint format = 2u;
                    uint bufferSize = GlyphPathBuilder.GetGlyphOutline(hdc, (uint)character, format, out metrics, 0u, IntPtr.Zero, ref matrix);
                    uint emSquare = this.GetEmSquare(hdc);
                    IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal((IntPtr)((long)bufferSize));
                    try
                    {
                        uint result;
                        // When bufferSize is 0 the loop never runs, and the path gets only its end
                        // record. Otherwise the second call must return nonzero, or the else
                        // branch throws.
                        if (bufferSize == 0u || (result = GlyphPathBuilder.GetGlyphOutline(hdc, (uint)character, format, out metrics, bufferSize, buffer, ref matrix)) > 0u)
                        {
                            // Under sequential layout these sizes are 16 bytes for PolygonHeader,
                            // 4 for Point16 and 8 for PointFx. They are the strides used to step
                            // through the buffer.
                            int headerSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(GlyphPathBuilder.PolygonHeader));
                            int curveSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(GlyphPathBuilder.Point16));
                            int pointSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(GlyphPathBuilder.PointFx));
                            int offset = 0;
                            bool isFirst = true;
                            // Each pass reads one contour: its header and start point, then its
                            // curve records up to the header's byte count.
                            while (offset < (long)bufferSize)
                            {
                                GlyphPathBuilder.PolygonHeader header = (GlyphPathBuilder.PolygonHeader)System.Runtime.InteropServices.Marshal.PtrToStructure(new IntPtr(buffer.ToInt64() + offset), typeof(GlyphPathBuilder.PolygonHeader));
                                int startX = this.FixedToInt(header.StartPoint.X);
                                // Y is negated to flip the outline's upward Y axis, and every
                                // point below is negated the same way.
                                int startY = -this.FixedToInt(header.StartPoint.Y);
                                ah.MoveRecord move = null;
                                // Scales into a 1024-unit em in long arithmetic, then truncates to
                                // short. For example, with emSquare 2048, a start X of 100 becomes
                                // 1024*100/2048 = 50.
                                startX = (short)(1024 * startX / (long)emSquare);
                                startY = (short)(1024 * startY / (long)emSquare);
                                // Only the first contour's move record is built with the extra
                                // argument 1. Later contours use the two-argument form.
                                if (isFirst)
                                {
                                    move = new ah.MoveRecord(startX, startY, 1);
                                    isFirst = false;
                                }
                                else
                                {
                                    move = new ah.MoveRecord(startX, startY);
                                }
                                path.xqBUHDWYn(move);
                                // ByteCount includes the header itself, so the end is taken from
                                // offset before the header is skipped. For example, one line
                                // record of 3 points gives 16 + 4 + 3*8 = 44 bytes.
                                int polygonEnd = offset + header.ByteCount;
                                offset += headerSize;
                                while (offset < polygonEnd)
                                {
                                    // Point16 is read as the curve record header: X holds the
                                    // record type and Y the number of PointFx values that follow.
                                    GlyphPathBuilder.Point16 curve = (GlyphPathBuilder.Point16)System.Runtime.InteropServices.Marshal.PtrToStructure(new IntPtr(buffer.ToInt64() + offset), typeof(GlyphPathBuilder.Point16));
                                    offset += curveSize;
                                    GlyphPathBuilder.PointFx[] points = new GlyphPathBuilder.PointFx[(int)curve.Y];
                                    for (int i = 0; i < (int)curve.Y; i++)
                                    {
                                        points[i] = (GlyphPathBuilder.PointFx)System.Runtime.InteropServices.Marshal.PtrToStructure(new IntPtr(buffer.ToInt64() + offset), typeof(GlyphPathBuilder.PointFx));
                                        offset += pointSize;
                                    }
                                    // Each point of a line run becomes one line edge to that
                                    // point, after the same flip and scaling as the start point.
                                    if (curve.X == (int)GlyphPathBuilder.TtPrimLine)
                                    {
                                        for (int i = 0; i < (int)curve.Y; i++)
                                        {
                                            short x = (short)this.FixedToInt(points[i].X);
                                            short y = (short)(-this.FixedToInt(points[i].Y));
                                            x = (short)(1024 * x / (long)emSquare);
                                            y = (short)(1024 * y / (long)emSquare);
                                            dn.LineEdgeRecord line = new dn.LineEdgeRecord((int)x, (int)y);
                                            path.xqBUHDWYn(line);
                                        }
                                    }
                                    else if (curve.X == (int)GlyphPathBuilder.TtPrimQSpline)
                                    {
                                        // A run of n spline points yields n-1 curves. Every point
                                        // but the last is a control point, and each curve ends at
                                        // the midpoint between its control point and the next one,
                                        // except the final curve, which ends at the last point.
                                        // For example, with n=3 you get (p0, mid p0-p1) and then
                                        // (p1, p2).
                                        for (int i = 0; i < (int)curve.Y - 1; i++)
                                        {
                                            GlyphPathBuilder.PointFx current = points[i];
                                            GlyphPathBuilder.PointFx next = points[i + 1];
                                            short x1 = (short)(1024 * this.FixedToInt(current.X) / (long)emSquare);
                                            short y1 = (short)(1024 * this.FixedToInt(current.Y) / (long)emSquare);
                                            short x2 = (short)(1024 * this.FixedToInt(next.X) / (long)emSquare);
                                            short y2 = (short)(1024 * this.FixedToInt(next.Y) / (long)emSquare);
                                            short controlX = x1;
                                            short controlY = (short)(-y1);
                                            short anchorX;
                                            short anchorY;
                                            if (i < (int)curve.Y - 2)
                                            {
                                                // The midpoint uses integer division after scaling,
                                                // so (3+4)/2 gives 3.
                                                anchorX = (short)((x1 + x2) / 2);
                                                // Y values are negated on the anchor as well as
                                                // on the control point.
                                                anchorY = (short)(-((y1 + y2) / 2));
                                            }
                                            else
                                            {
                                                // On the last iteration the anchor is the run's
                                                // final point instead of a midpoint.
                                                anchorX = x2;
                                                anchorY = (short)(-y2);
                                            }
                                            Iyr8WhlmRTFxe4DsCpd.CurvedEdgeRecord curveRecord = new Iyr8WhlmRTFxe4DsCpd.CurvedEdgeRecord((int)controlX, (int)controlY, (int)anchorX, (int)anchorY);
                                            path.xqBUHDWYn(curveRecord);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            throw new Exception("Could not retrieve glyph (GDI Error: 0x" + result.ToString("X") + ")");
                        }
                        // Returns the device context to the Graphics before the using block
                        // disposes it.
                        graphics.ReleaseHdc(hdc);
                    }
                    finally
                    {
                        System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
                    }
                }
            }
            GlyphPathBuilder.DeleteObject(hFont);
            // The end record goes after every contour, so the path's last record is always the
            // shape end.
            Xow187lTYPVbeNqSSko.ShapeEndRecord end = new Xow187lTYPVbeNqSSko.ShapeEndRecord();
            path.xqBUHDWYn(end);
            return path;
        }
     
        /// <summary>
        /// Only the integer parts are set, and the fractions stay 0 from default. That makes M11
        /// and M22 equal to 1.0 and the off-diagonal terms 0, so the outline is not transformed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private GlyphPathBuilder.Matrix2 CreateIdentityMatrix()
        {
            GlyphPathBuilder.Matrix2 matrix = default(GlyphPathBuilder.Matrix2);
            matrix.M11.Value = 1;
            matrix.M12.Value = 0;
            matrix.M21.Value = 0;
            matrix.M22.Value = 1;
            return matrix;
        }
        /// <summary>
        /// Mirrors the native OUTLINETEXTMETRIC layout for PtrToStructure. Only EmSquare is read,
        /// but every field before it has to keep its order and size for that offset to be right.
        /// </summary>
        internal struct OutlineTextMetric
        {
            internal uint Size;
            internal M2J1AQfAfeDn8Sw9wo9.jYYAKrfcmSdh5HWXHJK.RDgn24f2n0VAkxopswL TextMetrics;
            internal byte Filler;
            internal M2J1AQfAfeDn8Sw9wo9.jYYAKrfcmSdh5HWXHJK.jQl371fHEArTMwsiJ3W PanoseNumber;
            internal uint FsSelection;
            internal uint FsType;
            internal int SlopeRise;
            internal int SlopeRun;
            internal int ItalicAngle;
            internal uint EmSquare;
            internal int Ascent;
            internal int Descent;
            internal uint LineGap;
            internal uint CapEmHeight;
            internal uint XHeight;
            internal M2J1AQfAfeDn8Sw9wo9.jYYAKrfcmSdh5HWXHJK.ed FontBox;
            internal int MacAscent;
            internal int MacDescent;
            internal uint MacLineGap;
            internal uint MinimumPpem;
            internal M2J1AQfAfeDn8Sw9wo9.jYYAKrfcmSdh5HWXHJK.cx9XvLfs8a4qOmJI0Gg SubscriptSize;
            internal M2J1AQfAfeDn8Sw9wo9.jYYAKrfcmSdh5HWXHJK.cx9XvLfs8a4qOmJI0Gg SubscriptOffset;
            internal M2J1AQfAfeDn8Sw9wo9.jYYAKrfcmSdh5HWXHJK.cx9XvLfs8a4qOmJI0Gg SuperscriptSize;
            internal M2J1AQfAfeDn8Sw9wo9.jYYAKrfcmSdh5HWXHJK.cx9XvLfs8a4qOmJI0Gg SuperscriptOffset;
            internal uint StrikeoutSize;
            internal int StrikeoutPosition;
            internal int UnderscoreSize;
            internal int UnderscorePosition;
            internal uint FamilyName;
            internal uint FaceName;
            internal uint StyleName;
            internal uint FullName;
        }
        /// <summary>
        /// The 2x2 transform passed to GetGlyphOutline, with four Fixed entries in row order.
        /// </summary>
        protected struct Matrix2
        {
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            internal GlyphPathBuilder.Fixed M11;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            internal GlyphPathBuilder.Fixed M12;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            internal GlyphPathBuilder.Fixed M21;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            internal GlyphPathBuilder.Fixed M22;
        }
        /// <summary>
        /// Receives the glyph's box, origin and advance from GetGlyphOutline. GetGlyphPath fills it
        /// but reads none of its fields.
        /// </summary>
        protected struct GlyphMetrics
        {
            internal int BlackBoxX;
            internal int BlackBoxY;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            internal GlyphPathBuilder.PointFx GlyphOrigin;
            internal short CellIncX;
            internal short CellIncY;
        }
        /// <summary>
        /// A 16.16 fixed-point number with the fraction first, as in GDI's layout. The field order
        /// decides which half each short gets when marshaled.
        /// </summary>
        protected struct Fixed
        {
            internal short Fraction;
            internal short Value;
        }
        /// <summary>
        /// Two 16-bit values. GetGlyphPath uses it to read a curve record's type and point count.
        /// </summary>
        internal struct Point16
        {
            internal short X;
            internal short Y;
        }
        /// <summary>
        /// ByteCount is the contour's total size including this header, and StartPoint is where the
        /// contour begins.
        /// </summary>
        protected struct PolygonHeader
        {
            internal int ByteCount;
            internal int Type;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            internal GlyphPathBuilder.PointFx StartPoint;
        }
        /// <summary>
        /// A point whose X and Y are Fixed values, converted by FixedToInt before scaling.
        /// </summary>
        protected struct PointFx
        {
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            internal GlyphPathBuilder.Fixed X;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            internal GlyphPathBuilder.Fixed Y;
        }
    }
}

/*
 * Represents a placed text element together with display settings: scale, rotation, skew, depth,
 * offset, and fill and line color values. Each constructor runs Init and then hands its arguments,
 * in order, to SetElement and further setters. Init sets neutral defaults: scales of 1, other
 * numbers 0, and every color channel 256. Each Has method reports whether its group differs from
 * those defaults. The opacity properties convert between a 0–100 percentage and the 0–255 range of
 * a color channel, and Clone builds a new sprite and copies the settings across.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using bb;
using Elements2;
using Errors;
using k1hxlCNzV91NKbCKd4Z;
using M7Fm1uZeyuCEApmxr5i;
using TagWriters;

namespace Sprites
{
    internal sealed class Sprite : Element
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Sprite()
        {
            Init();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Sprite(TextElement element)
        {
            Init();
            SetElement(element);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Sprite(TextElement element, int layer)
        {
            Init();
            SetElement(element);
            ly25RjhgL(layer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Sprite(TextElement element, int layer, uint first, uint second)
        {
            // Init runs first so its defaults are in place before the arguments are applied. The
            // following calls take the arguments in the same order as the shorter overloads.
            Init();
            SetElement(element);
            ly25RjhgL(layer);
            akdXwOcOY(first);
            oDb816pZW(second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Sprite(TextElement element, int layer, Point location)
        {
            Init();
            SetElement(element);
            ly25RjhgL(layer);
            ox97sH1ep(location);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Sprite(TextElement element, int layer, uint first, uint second, Point location)
        {
            Init();
            SetElement(element);
            ly25RjhgL(layer);
            akdXwOcOY(first);
            oDb816pZW(second);
            ox97sH1ep(location);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Init()
        {
            base.Init();
            rotation = 0f;
            skew = 0f;
            depth = 0;
            scaleX = 1f;
            scaleY = 1f;
            offsetX = 0;
            offsetY = 0;
            zh(default(ElementState.Detached));
            // 256 lies outside the 0–255 range and marks a channel as unset. HasFill and HasLine
            // return false only while all four channels of a value are 256, so a new sprite has
            // neither.
            fillValue = new ColorFormatter.ColorValue(256, 256, 256, 256);
            lineValue = new ColorFormatter.ColorValue(256, 256, 256, 256);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal string GetName()
        {
            return name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal void SetName(string value)
        {
            name = value;
        }

        [Browsable(true)]
        internal int LineOpacity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ColorFormatter.ColorBuilder builder = ColorFormatter.JdR6hBhu3(lineValue);
                // Converts the percentage with integer division, for example 40 gives 255*40/100 =
                // 102. The result goes into wafNu9obv of a builder made from lineValue, and
                // lineValue is then rebuilt from that builder.
                builder.wafNu9obv = 255 * value / 100;
                lineValue = ColorFormatter.tz(builder);
            }
        }

        [Browsable(true)]
        internal int FillOpacity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int alpha = 0;
                alpha = fillValue.XyjUsytNJ;
                // Scales XyjUsytNJ from 0–255 back to 0–100 with integer division, so a round trip
                // can drop a point: setting 50 stores 127, which reads back as 127*100/255 = 49.
                // An unset channel of 256 reads as 25600/255 = 100.
                return alpha * 100 / 255;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Only 0 to 100 inclusive is accepted. Anything else throws before fillValue is
                // touched, so a failed set leaves the old value.
                if (value < 0 || value > 100)
                {
                    throw new InvalidArgumentException();
                }
                // 100 maps to 255 and 0 maps to 0; 50 maps to 12750/100 = 127 after integer
                // division.
                int alpha = 255 * value / 100;
                int first = 256;
                int second = 256;
                int third = 256;
                // Without an existing fill change, the three other channels stay at 256 so only
                // alpha is set. Otherwise the current fill channels are carried over.
                if (HasFill())
                {
                    first = fillValue.ua;
                    second = fillValue.wafNu9obv;
                    third = fillValue.d7JkcuhYZ;
                }
                // The result is written to fillValue, which the FillOpacity getter reads.
                fillValue = new ColorFormatter.ColorValue(first, second, third, alpha);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal ColorFormatter.ColorValue GetFillValue()
        {
            return fillValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal void SetFillValue(ColorFormatter.ColorValue value)
        {
            fillValue = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal ColorFormatter.ColorValue GetLineValue()
        {
            return lineValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal void SetLineValue(ColorFormatter.ColorValue value)
        {
            lineValue = value;
        }

        [Browsable(true)]
        internal Color FillColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ColorFormatter.VckQVdGjK(fillValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Setting the color replaces the whole fillValue, including any opacity set
                // earlier.
                fillValue = ColorFormatter.XrdxOkVFZ(value);
            }
        }

        [Browsable(true)]
        internal Color LineColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ColorFormatter.VckQVdGjK(lineValue);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                lineValue = ColorFormatter.XrdxOkVFZ(value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal bool HasFill()
        {
            // True once any one of the four channels differs from 256; only a value left fully at
            // the Init default reports no fill.
            return GetFillValue().XyjUsytNJ != 256 || GetFillValue().ua != 256 || GetFillValue().wafNu9obv != 256 || GetFillValue().d7JkcuhYZ != 256;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal bool HasLine()
        {
            return GetLineValue().XyjUsytNJ != 256 || GetLineValue().ua != 256 || GetLineValue().wafNu9obv != 256 || GetLineValue().d7JkcuhYZ != 256;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal TextElement GetElement()
        {
            // The cast throws InvalidCastException if the stored object is not a TextElement; null
            // passes through unchanged.
            return (TextElement)X2Lsf0hvU();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal void SetElement(TextElement element)
        {
            RZT4ouRca(element);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal bool HasOffset()
        {
            // Like the other Has checks, this compares against the Init default, so a new sprite
            // reports false until either offset is nonzero.
            return offsetY != 0 || offsetX != 0;
        }

        [Browsable(true)]
        internal int OffsetY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return offsetY;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                offsetY = value;
            }
        }

        [Browsable(true)]
        internal int OffsetX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return offsetX;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                offsetX = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal bool HasSkew()
        {
            // Rotation and skew are grouped, so either one being nonzero counts.
            return skew != 0f || rotation != 0f;
        }

        [Browsable(true)]
        internal float Skew
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return skew;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                skew = value;
            }
        }

        [Browsable(true)]
        internal float Rotation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return rotation;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                rotation = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal bool HasDepth()
        {
            return depth != 0;
        }

        [Browsable(true)]
        internal int Depth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return depth;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                depth = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal bool HasScale()
        {
            // This is an exact float comparison: any scale other than precisely 1, even one very
            // close to it, counts as scaled.
            return scaleY != 1f || scaleX != 1f;
        }

        [Browsable(true)]
        internal float ScaleY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return scaleY;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                scaleY = value;
            }
        }

        [Browsable(true)]
        internal float ScaleX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return scaleX;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                scaleX = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override PlaceMode GetPlaceMode()
        {
            // default(PlaceMode) is the zero value of that type.
            return default(PlaceMode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void Compile(TagWriterBase writer)
        {
            // Passing this lets the writer's Visit overload be chosen by the Sprite type.
            writer.Visit(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            var copy = new Sprite();
            // The new sprite starts from Init defaults and qbPrl7uof runs on it first. The
            // transform values and the zh state are then copied through properties, and the fill
            // and line values pass through H05rYUkOm before being stored.
            qbPrl7uof(copy);
            copy.ScaleX = ScaleX;
            copy.ScaleY = ScaleY;
            copy.Rotation = Rotation;
            copy.Skew = Skew;
            copy.Depth = Depth;
            copy.OffsetX = OffsetX;
            copy.OffsetY = OffsetY;
            copy.zh(jBHfIelH4());
            copy.SetFillValue(GetFillValue().H05rYUkOm());
            copy.SetLineValue(GetLineValue().H05rYUkOm());
            return copy;
        }

        private float scaleX;

        private float scaleY;

        private int depth;

        private int offsetX;

        private int offsetY;

        private float rotation;

        private float skew;

        private ColorFormatter.ColorValue fillValue;

        private ColorFormatter.ColorValue lineValue;

        private string name;
    }
}
